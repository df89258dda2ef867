using System.Runtime.InteropServices;
using System.Windows.Media;

namespace VirtualUserControlLib.ViewModels
{
    using System.Windows;
    using System.Windows.Media.Effects;
    using System.Windows.Media.Imaging;

    /// <summary>
    /// Groups one channel strip: ON, SEL and SOLO buttons, a rotary encoder and a fader, plus the
    /// strip's background brush, label and images. Everything is set in the constructor and exposed
    /// read-only.
    /// </summary>
    [ComVisible(true)]
    public class CVirtualFaderStripViewModel
    {
        private CButtonViewModel m_cVirtualONBtn;
        private CButtonViewModel m_cVirtualSELBtn;
        private CButtonViewModel m_cVirtualSOLOBtn;

        private CRotaryEncoderViewModel m_cRotaryEncoder;
        private CVirtualFaderViewModel m_cFaderControl;

        private SolidColorBrush m_scbFaderBackGColor;
        private string m_strFaderName;
        private BitmapImage m_imgFaderLEDImage;
        private BitmapImage m_imgFaderGEQBand;
        private BitmapImage m_imgFaderTop;
        private int m_nlabel;

        /// <summary>
        /// Initializes a new instance of the<see cref="CVirtualFaderStripViewModel"/> class.
        /// </summary>
        /// <param name="strFaderStripName">The fader strip name.</param>
        /// <param name="nFaderSliderTag">The slider tag.</param>
        /// <param name="nFaderONBtnTag">The ON BTN tag.</param>
        /// <param name="nFaderSELBtnTag">The SEL BTN tag.</param>
        /// <param name="nFaderSOLOBtnTag">The SOLO BTN tag.</param>
        /// <param name="nFaderRotaryKnobTag">The rotary knob tag.</param>
        /// <param name="nFaderLabel">The fader label.</param>
        /// <param name="stFaderStyle">The fader style.</param>
        /// <param name="dbFaderFillColor">Color of the fill.</param>
        /// <param name="dseFaderEffectColor">Color of the effect.</param>
        /// <param name="scbFaderStripBackGroundColor">Color of the fader strip back ground.</param>
        /// <param name="imgFaderMeter">The fader meter image.</param>
        /// <param name="imgGEQband">The GEQ band image.</param>
        /// <param name="imgFaderCap">The fader cap image.</param>
        public CVirtualFaderStripViewModel(string strFaderStripName,
            int nFaderSliderTag,
            int nFaderONBtnTag,
            int nFaderSELBtnTag,
            int nFaderSOLOBtnTag,
            int nFaderRotaryKnobTag,
            int nFaderLabel,
            Style stFaderStyle,
            DrawingBrush dbFaderFillColor,
            DropShadowEffect dseFaderEffectColor,
            SolidColorBrush scbFaderStripBackGroundColor,
            BitmapImage imgFaderMeter,
            BitmapImage imgGEQband,
            BitmapImage imgFaderCap)
        {
            // ON gets a second colour, so it has three colour slots: 0 off, 1 green, 2 red. SEL
            // and SOLO below pass E_COL_NONE and get only slots 0 and 1, so vUpdateElement(2) on
            // them changes nothing.
            this.m_cVirtualONBtn = new
                    CButtonViewModel(Common.eButtonColor.E_COL_GREEN,
                                     Common.eButtonColor.E_COL_RED,
                                     string.Empty,
                                     nFaderONBtnTag);

            this.m_cVirtualSELBtn = new
                    CButtonViewModel(Common.eButtonColor.E_COL_ORANGE,
                                     Common.eButtonColor.E_COL_NONE,
                                     string.Empty,
                                     nFaderSELBtnTag);

            this.m_cVirtualSOLOBtn = new
                    CButtonViewModel(Common.eButtonColor.E_COL_ORANGE,
                                     Common.eButtonColor.E_COL_NONE,
                                     string.Empty,
                                     nFaderSOLOBtnTag);

            this.m_cRotaryEncoder = new
                    CRotaryEncoderViewModel(nFaderRotaryKnobTag);

            // The style, fill, glow and cap image go to the fader view model; this class keeps no
            // copy of them.
            this.m_cFaderControl = new
                    CVirtualFaderViewModel(nFaderSliderTag,
                                           stFaderStyle,
                                           dbFaderFillColor,
                                           dseFaderEffectColor,
                                           imgFaderCap);

            m_strFaderName = strFaderStripName;

            this.m_scbFaderBackGColor = scbFaderStripBackGroundColor;

            this.m_nlabel = nFaderLabel;

            this.m_imgFaderLEDImage = imgFaderMeter;

            this.m_imgFaderGEQBand = imgGEQband;

            // This overload takes no top image, so FaderTop returns null; bindings must tolerate
            // that.
            this.m_imgFaderTop = null;
        }

        /// <summary>
        /// Same as the overload above, but also stores a top image for FaderTop.
        /// </summary>
        public CVirtualFaderStripViewModel(string strFaderStripName,
            int nFaderSliderTag,
            int nFaderONBtnTag,
            int nFaderSELBtnTag,
            int nFaderSOLOBtnTag,
            int nFaderRotaryKnobTag,
            int nFaderLabel,
            Style stFaderStyle,
            DrawingBrush dbFaderFillColor,
            DropShadowEffect dseFaderEffectColor,
            SolidColorBrush scbFaderStripBackGroundColor,
            BitmapImage imgFaderMeter,
            BitmapImage imgGEQband,
            BitmapImage imgFaderCap,
            BitmapImage imgFaderTop)
        {
            this.m_cVirtualONBtn = new
                    CButtonViewModel(Common.eButtonColor.E_COL_GREEN,
                                     Common.eButtonColor.E_COL_RED,
                                     string.Empty,
                                     nFaderONBtnTag);

            this.m_cVirtualSELBtn = new
                    CButtonViewModel(Common.eButtonColor.E_COL_ORANGE,
                                     Common.eButtonColor.E_COL_NONE,
                                     string.Empty,
                                     nFaderSELBtnTag);

            this.m_cVirtualSOLOBtn = new
                    CButtonViewModel(Common.eButtonColor.E_COL_ORANGE,
                                     Common.eButtonColor.E_COL_NONE,
                                     string.Empty,
                                     nFaderSOLOBtnTag);

            this.m_cRotaryEncoder = new
                    CRotaryEncoderViewModel(nFaderRotaryKnobTag);

            this.m_cFaderControl = new
                    CVirtualFaderViewModel(nFaderSliderTag,
                                           stFaderStyle,
                                           dbFaderFillColor,
                                           dseFaderEffectColor,
                                           imgFaderCap);

            m_strFaderName = strFaderStripName;

            this.m_scbFaderBackGColor = scbFaderStripBackGroundColor;

            this.m_nlabel = nFaderLabel;

            this.m_imgFaderLEDImage = imgFaderMeter;

            this.m_imgFaderGEQBand = imgGEQband;

            this.m_imgFaderTop = imgFaderTop;
        }

        /// <summary>
        /// Enables the GEQ band label of the fader.
        /// </summary>
        public void vEnableFaderGEQLabel()
        {
            // Writes only while the flag is still false, so repeated calls set it once; nothing
            // here turns it off again.
            if (false == this.m_cFaderControl.IsGEQBand)
            {
                this.m_cFaderControl.IsGEQBand = true;
            }
        }

        /// <summary>
        /// Null when the strip was built with the overload that has no top image.
        /// </summary>
        public BitmapImage FaderTop
        {
            get
            {
                return m_imgFaderTop;
            }
        }

        /// <summary>
        /// Gets the channel fader rotary.
        /// </summary>
        public CRotaryEncoderViewModel ChannelFaderRotary
        {
            get { return m_cRotaryEncoder; }
        }

        /// <summary>
        /// Gets the channel ON Button.
        /// </summary>
        public CButtonViewModel ChannelFaderON
        {
            get { return m_cVirtualONBtn; }
        }

        /// <summary>
        /// Gets the channel SEL Button.
        /// </summary>
        public CButtonViewModel ChannelFaderSEL
        {
            get { return m_cVirtualSELBtn; }
        }

        /// <summary>
        /// Gets the channel SOLO button.
        /// </summary>
        public CButtonViewModel ChannelFaderSOLO
        {
            get { return m_cVirtualSOLOBtn; }
        }

        /// <summary>
        /// Gets the channel fader.
        /// </summary>
        public CVirtualFaderViewModel ChannelFader
        {
            get { return m_cFaderControl; }
        }

        /// <summary>
        /// Gets the channel fader label.
        /// </summary>
        public int ChannelFaderLabel
        {
            // The integer the constructor received, passed through without any range check.
            get { return m_nlabel; }
        }

        /// <summary>
        /// Gets the fader strip back ground.
        /// </summary>
        public SolidColorBrush FaderStripBackGround
        {
            get { return m_scbFaderBackGColor; }
        }

        /// <summary>
        /// Gets the fader meter image.
        /// </summary>
        /// <value>
        /// The fader meter image.
        /// </value>
        public BitmapImage FaderMeterImage
        {
            get { return m_imgFaderLEDImage; }
        }

        public BitmapImage FaderGEQband
        {
            get
            {
                return m_imgFaderGEQBand;
            }
        }

    }
}
