/*
 * A TextBox subclass that loads its XAML markup; the edit box view model holds it.
 */
namespace IOModuleLib.Views
{
    using System.Windows;
    using System.Windows.Controls;

    public partial class CEditTextBoxView : TextBox
    {
        public CEditTextBoxView()
        {
            InitializeComponent();
        }
    }
}
