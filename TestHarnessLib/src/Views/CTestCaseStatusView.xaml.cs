/*
 * Code-behind for a WPF user control; it only loads the layout defined in its XAML and adds no
 * logic.
 */
using System.Windows;
using System.Windows.Controls;
using TestHarnessLib.Common;
using TestHarnessLib.Models;
using TestHarnessLib.ViewModels;

namespace TestHarnessLib.Views
{
    /// <summary>
    /// Interaction logic for CTestCaseStatusView.xaml
    /// </summary>
    public partial class CTestCaseStatusView : UserControl
    {       
        public CTestCaseStatusView()
        {
            // Builds the control's elements from the XAML; named child elements are null until
            // this runs.
            InitializeComponent();
        }
    }
}
