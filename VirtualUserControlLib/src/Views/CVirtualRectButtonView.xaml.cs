using System.Windows;
using System.Windows.Controls;

namespace VirtualUserControlLib.Views
{
    /// <summary>
    /// Interaction logic for CVirtualRectButtonView.xaml
    /// </summary>
    public partial class CVirtualRectButtonView : Button
    {
        /// <summary>
        /// Builds the element tree from CVirtualRectButtonView.xaml, so the control is itself a
        /// Button rather than a wrapper around one.
        /// </summary>
        public CVirtualRectButtonView() { InitializeComponent(); }
    }
}
