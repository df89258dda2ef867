using System.Windows.Controls;

namespace VirtualUserControlLib.Views
{
    /// <summary>
    /// Interaction logic for CVirtualRoundButtonView.xaml: the round LEX button of the touch
    /// screen window, a Button bound to a CButtonViewModel.
    /// </summary>
    public partial class CVirtualRoundButtonView : Button
    {
        /// <summary>
        /// Builds the element tree from CVirtualRoundButtonView.xaml; the control is itself a
        /// Button.
        /// </summary>
        public CVirtualRoundButtonView() { InitializeComponent(); }
    }
}
