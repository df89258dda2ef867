namespace VirtualUserControlLib.Views
{
    /// <summary>
    /// Interaction logic for CReportCrashView.xaml
    /// </summary>
    public partial class CReportCrashView
    {
        public CReportCrashView()
        {
            InitializeComponent();
        }
    }
}
