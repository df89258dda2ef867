/*
 * WPF user control whose constructor only calls InitializeComponent to build its XAML layout.
 */
namespace IOModuleLib.Views
{
    using IOModuleLib.ViewModels;
    using System.Windows;
    using System.Windows.Controls;

    public partial class CIOStageBoxView : UserControl
    {
        public CIOStageBoxView()
        {
            InitializeComponent();
        }
    }
}
