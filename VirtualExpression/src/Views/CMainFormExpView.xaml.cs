/*
 * Code-behind for a WPF user control whose constructor only builds the markup-defined content.
 */
using System.Windows;
using System.Windows.Forms;
using VirtualUserControlLib;

namespace VirtualExpression.Views
{
    /// <summary>
    /// Interaction logic for CMainFormExpView.xaml
    /// </summary>
    public partial class CMainFormExpView : System.Windows.Controls.UserControl
    {
        public CMainFormExpView()
        {
            // Named child elements exist only after this call, so any later setup must follow it.
            InitializeComponent();
        }
    }
}
