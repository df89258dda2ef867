using System.Windows;
using System.Windows.Controls;

namespace VirtualUserControlLib.Views
{
    /// <summary>
    /// Interaction logic for CVirtualSOLOButtonView.xaml
    /// </summary>
    public partial class CVirtualSOLOButtonView : Button
    {
        /// <summary>
        /// Builds the element tree from CVirtualSOLOButtonView.xaml; the control is itself a
        /// Button.
        /// </summary>
        public CVirtualSOLOButtonView() { InitializeComponent(); }
    }
}
