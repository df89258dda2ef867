/*
 * WPF user-control code-behind whose only job is loading the layout declared in its XAML.
 */
namespace VirtualExpression.Views {
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for CFaderStripView.xaml
    /// </summary>
    public partial class CFaderStripView : UserControl {

        #region Constructors
        public CFaderStripView(){

            // Loads the markup and connects its named elements to this instance.
            this.InitializeComponent();
        }
        #endregion

    }
}
