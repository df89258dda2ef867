/*
 * Code-behind for the touch-screen window, whose constructor only loads its XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;

using VirtualUserControlLib.Properties;

namespace VirtualUserControlLib.Views
{
    /// <summary>
    /// Interaction logic for CTouchScreenView.xaml
    /// </summary>
    public partial class CTouchScreenView : Window
    {
        public CTouchScreenView(){ InitializeComponent(); }
    }
}
