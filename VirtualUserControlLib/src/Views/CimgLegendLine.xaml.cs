using System.Windows.Controls;

namespace VirtualUserControlLib.Views
{
    /// <summary>
    /// One line of a fader's scale legend.
    /// </summary>
    public partial class CimgLegendLine : UserControl
    {
        /// <summary>
        /// default Constructor
        /// </summary>
        public CimgLegendLine()
        {
            InitializeComponent();
        }
    }
}
