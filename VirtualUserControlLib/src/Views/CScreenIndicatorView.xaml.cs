using System.Windows.Controls;
using Caliburn.Micro;
using VirtualUserControlLib.ViewModels;

namespace VirtualUserControlLib.Views
{
    /// <summary>
    /// Interaction logic for CScreenIndicatorView.xaml.
    /// </summary>
    public partial class CScreenIndicatorView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CScreenIndicatorView"/> class.
        /// </summary>
        public CScreenIndicatorView()
        {
            InitializeComponent();
        }
    }
}
