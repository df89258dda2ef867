/*
 * WPF user-control code-behind with no logic of its own beyond building its XAML-declared content.
 */
namespace VirtualExpression.Views {
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for CConsoleChooserView.xaml
    /// </summary>
    public partial class CConsoleChooserView : UserControl {

        #region Constructors
        public CConsoleChooserView(){

            // Named elements from the XAML stay null until this call has run.
            this.InitializeComponent();
        }
        #endregion

    }
}
