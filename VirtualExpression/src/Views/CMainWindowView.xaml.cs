/*
 * Code-behind for the ribbon main window; its constructor only loads the layout defined in XAML
 * through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using VCommonConsoleLib.Interfaces;
using VirtualExpression.Models;
using System.Windows.Controls.Ribbon;
using Caliburn.Micro;

namespace VirtualExpression.Views
{
    /// <summary>
    /// Interaction logic for CMainWindowView.xaml
    /// </summary>
    public partial class CMainWindowView : RibbonWindow
    {
        public CMainWindowView()
        {
            InitializeComponent();

        }
    }
}
