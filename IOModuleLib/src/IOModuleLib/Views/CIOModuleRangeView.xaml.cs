/*
 * WPF user control code-behind that only loads its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace IOModuleLib.Views
{
    /// <summary>
    /// モジュール範囲のビュー
    /// </summary>
    public partial class CIOModuleRangeView : UserControl
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CIOModuleRangeView()
        {
            // Must run first so elements declared in the XAML exist.
            InitializeComponent();
        }
        #endregion
    }
}
