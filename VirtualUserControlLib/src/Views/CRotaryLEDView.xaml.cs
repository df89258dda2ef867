using System.Windows.Controls;

namespace VirtualUserControlLib.Views
{
    /// <summary>
    /// One LED of a rotary encoder ring; shows the LEDFillColor of its CRotaryLEDViewModel.
    /// </summary>
    public partial class CRotaryLEDView : UserControl
    {
        /// <summary>
        /// default Constructor
        /// </summary>
        public CRotaryLEDView()
        {
            InitializeComponent();
        }
    }
}
