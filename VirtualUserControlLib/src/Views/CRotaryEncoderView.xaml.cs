/*
 * Code-behind for the rotary encoder control; its constructor only loads the XAML-defined content.
 */
namespace VirtualUserControlLib.Views
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Media.Animation;

    public partial class CRotaryEncoderView : UserControl
    {
        public CRotaryEncoderView()
        {
            InitializeComponent();
        }
    }
}
