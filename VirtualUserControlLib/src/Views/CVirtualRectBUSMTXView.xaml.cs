/*
 * Code-behind for a Button subclass whose look and content are defined in its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace VirtualUserControlLib.Views
{
    /// <summary>
    /// Interaction logic for CVirtualRectBUSMTXView.xaml
    /// </summary>
    public partial class CVirtualRectBUSMTXView : System.Windows.Controls.Button
    {
        public CVirtualRectBUSMTXView()
        {
            // Builds the markup-defined visual tree.
            InitializeComponent();
        }
    }
}
