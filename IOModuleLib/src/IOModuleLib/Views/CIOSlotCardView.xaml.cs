/*
 * Code-behind for a WPF user control defined by its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace IOModuleLib.Views
{
    /// <summary>
    /// スロットのビュー
    /// </summary>
    public partial class CIOSlotCardView : UserControl
    {
        public CIOSlotCardView() : base()
        {
            // Loads the markup after the base UserControl constructor runs.
            InitializeComponent();
        }

    }
}
