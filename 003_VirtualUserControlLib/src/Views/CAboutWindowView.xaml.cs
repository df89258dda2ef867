using System.Windows;

namespace VirtualUserControlLib.Views
{
    public sealed partial class CAboutWindowView
    {
        public CAboutWindowView()
        {
            InitializeComponent();
        }
    }
}
