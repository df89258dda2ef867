using System.Windows;

namespace TestHarnessLib.Views
{
	/// <summary>
	/// Interaction logic for CTestHarnessWndView.xaml
	/// </summary>
	public partial class CTestHarnessWndView : Window
	{
		/// <summary>
		/// InitializeComponent loads the XAML, so the window's elements exist only after it
		/// returns.
		/// </summary>
		public CTestHarnessWndView()
		{
			InitializeComponent();
		}
	}
}
