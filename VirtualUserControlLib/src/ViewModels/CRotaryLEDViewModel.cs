namespace VirtualUserControlLib.ViewModels
{
    using System.ComponentModel;
    using System.Windows.Media;
    using VirtualUserControlLib.Common;

    /// <summary>
    /// Holds the fill brush of one LED on a rotary encoder ring.
    /// </summary>
    public class CRotaryLEDViewModel : INotifyPropertyChanged
    {
        private SolidColorBrush m_LEDFillColor;

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        public CRotaryLEDViewModel()
        {
        }

        /// <summary>
        /// Gets or sets LED Color of the Rotary.
        /// </summary>
        public SolidColorBrush LEDFillColor
        {
            get
            {
                return m_LEDFillColor;
            }

            set
            {
                m_LEDFillColor = value;
                // Raises the change on every set, even when the same brush is assigned again.
                OnPropertyChanged("LEDFillColor");
            }
        }

        /// <summary>
        /// Called when [property changed].
        /// </summary>
        /// <param name="name">The name.</param>
        protected void OnPropertyChanged(string name)
        {
            // With no subscribers there is nothing to notify.
            if (null != PropertyChanged)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
