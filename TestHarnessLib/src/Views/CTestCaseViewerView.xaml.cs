using System.Windows.Controls;

namespace TestHarnessLib.Views
{
	/// <summary>
	/// Interaction logic for CTestCaseViewerView.xaml
	/// </summary>
	public partial class CTestCaseViewerView : UserControl
	{
		/// <summary>
		/// InitializeComponent loads the XAML, so the named buttons and text block exist only after
		/// it returns.
		/// </summary>
		public CTestCaseViewerView()
		{
			InitializeComponent();
		}
	}
}
