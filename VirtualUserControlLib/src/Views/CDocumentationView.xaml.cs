using System.ComponentModel;
using System.Windows;

namespace VirtualUserControlLib.Views
{
    /// <summary>
    /// Interaction logic for CDocumentationView.xaml
    /// </summary>
    public partial class CDocumentationView : Window
    {
        /// <summary>
        /// Plain window; the view model finds the RichTextBox through the DocumentationPanel name,
        /// so renaming it in XAML breaks the release notes load.
        /// </summary>
        public CDocumentationView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Closing only hides the window, so that the view model can show it again.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            e.Cancel = true;
            Hide();
        }
    }
}
