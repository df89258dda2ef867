/*
 * Code-behind for a user control whose layout and bindings live in its XAML; construction only
 * loads that markup.
 */
using System.Windows;
using System.Windows.Controls;
using TestHarnessLib.Common;
using TestHarnessLib.Events;


namespace TestHarnessLib.Views
{
    /// <summary>
    /// Interaction logic for CTestCaseTreeNodeView.xaml
    /// </summary>
    public partial class CTestCaseTreeNodeView : UserControl
    {
        public CTestCaseTreeNodeView()
        {
            InitializeComponent();
        }
    }
}
