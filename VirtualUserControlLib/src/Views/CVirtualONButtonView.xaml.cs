/*
 * Code-behind for a Button subclass whose look and content are defined in its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace VirtualUserControlLib.Views
{
    /// <summary>
    /// Interaction logic for CVirtualONButtonView.xaml
    /// </summary>
    public partial class CVirtualONButtonView : System.Windows.Controls.Button
    {
        public CVirtualONButtonView()
        {
            // Builds the markup-defined visual tree.
            InitializeComponent();
        }
    }
}
