using System.ComponentModel;
using System.Windows;

namespace VirtualUserControlLib.Views
{
    public sealed partial class CAboutWindowView
    {
        public CAboutWindowView()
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
