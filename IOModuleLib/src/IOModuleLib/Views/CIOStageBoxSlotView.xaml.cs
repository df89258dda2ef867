/*
 * WPF user control whose constructor only loads the layout its XAML defines.
 */
namespace IOModuleLib.Views
{
    using System.Windows;
    using System.Windows.Controls;
    public partial class CIOStageBoxSlotView : UserControl
    {
        public CIOStageBoxSlotView()
        {
            InitializeComponent();
        }
    }
}
