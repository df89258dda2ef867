using System.Windows;
using System.Windows.Controls;

namespace VirtualUserControlLib.Views
{
    /// <summary>
    /// CRotaryAdjusterView Control Class
    /// </summary>
    public partial class CRotaryAdjusterView : UserControl
    {
        /// <summary>
        /// default Constructor
        /// </summary>
        public CRotaryAdjusterView()
        {
            // Loads the knob's canvases from XAML; the rotary_knob canvas holds the grip path
            // drawn over the background ellipse.
            this.InitializeComponent();
        }
    }
}
