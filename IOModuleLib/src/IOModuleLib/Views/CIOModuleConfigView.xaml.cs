namespace IOModuleLib.Views
{
    using System.Windows;

    /// <summary>
    /// The I/O-module window: the expansion-card slots, their input and output ranges, the 32
    /// connection lines between them and the stage box of each slot.
    /// </summary>
    public partial class CIOModuleConfigView : Window
    {
        /// <summary>
        /// InitializeComponent creates the PART_line polylines that CIOModuleConfigViewModel reads
        /// once the view is attached.
        /// </summary>
        public CIOModuleConfigView()
        {
            InitializeComponent();
        }
    }
}
