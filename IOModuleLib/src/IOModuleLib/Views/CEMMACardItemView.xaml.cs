/*
 * WPF user control code-behind with no logic beyond loading its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace IOModuleLib.Views
{
    /// <summary>
    /// カードアイテムのビュー
    /// </summary>
    public partial class CEMMACardItemView : UserControl
    {
        public CEMMACardItemView()
        {
            // Builds the visual tree from the XAML markup.
            InitializeComponent();
        }
    }
}
