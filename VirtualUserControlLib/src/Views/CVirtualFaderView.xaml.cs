/*
 * Code-behind for the fader control; its constructor only loads the XAML-defined content.
 */
namespace VirtualUserControlLib.Views
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Media.Animation;

    public partial class CVirtualFaderView : UserControl
    {
        public CVirtualFaderView()
        {
            InitializeComponent();
        }
    }
}
