/*
 * Code-behind for a user control; the constructor only loads its XAML-defined layout, and nothing
 * else happens here.
 */
using System.Windows;
using System.Windows.Controls;
using TestHarnessLib.Common;
using TestHarnessLib.Events;

namespace TestHarnessLib.Views
{
    /// <summary>
    /// Interaction logic for CTestNodeView.xaml
    /// </summary>
    public partial class CTestNodeView : UserControl
    {
        public CTestNodeView()
        {
            InitializeComponent();
        }
    }
}
