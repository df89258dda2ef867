using System.Windows;
using System.Windows.Controls;

namespace VirtualUserControlLib.Views
{
    /// <summary>
    /// Interaction logic for CVirtualSELButtonView.xaml
    /// </summary>
    public partial class CVirtualSELButtonView : Button
    {
        /// <summary>
        /// Builds the element tree from CVirtualSELButtonView.xaml; the control is itself a Button.
        /// </summary>
        public CVirtualSELButtonView() { InitializeComponent(); }
    }
}
