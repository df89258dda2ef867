namespace VirtualUserControlLib.ViewModels
{
    using System;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Effects;
    using System.Windows.Media.Imaging;
    using VirtualUserControlLib.Common;

    /// <summary>
    /// View model for one fader. The console sets its slider value and its glow (an EFaderGlow
    /// code); a press on the slider raises RaiseSliderEvent and a drag raises RaiseSliderDragEvent,
    /// both with the fader as sender.
    /// </summary>
    public class CVirtualFaderViewModel : INotifyPropertyChanged
    {
        #region Private Members

        /// <summary>
        /// /Fader Tag.
        /// </summary>
        private int m_nFaderTag;

        /// <summary>
        /// /Slider Value, in console units; its range is the fader style's (the console gets 1024 added).
        /// </summary>
        private double m_dSliderValue;

        /// <summary>
        /// /GEQ Band, shows the GEQ scale.
        /// </summary>
        private bool m_bGEQBand;

        /// <summary>
        /// /Slider pressed; only then a value change is a drag.
        /// </summary>
        private bool m_bMouseDown;

        /// <summary>
        /// /Fader Style.
        /// </summary>
        private Style m_stFaderStyle;

        /// <summary>
        /// /Fader Glow Brush.
        /// </summary>
        private DrawingBrush m_dbFaderBackGround;

        /// <summary>
        /// /Fader Drop Shadow Effect.
        /// </summary>
        private DropShadowEffect m_dseFaderEffect;

        #endregion

        #region Events

        /// <summary>
        /// /Raised when the slider is pressed.
        /// </summary>
        public event EventHandler RaiseSliderEvent;

        /// <summary>
        /// /Raised when the pressed slider moves; handlers read SliderValue.
        /// </summary>
        public event EventHandler RaiseSliderDragEvent;

        /// <summary>
        /// /Property changed event.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Constructor

        /// <summary>
        /// /Initializes a new instance of the<see cref="CVirtualFaderViewModel"/> class.
        /// </summary>
        /// <param name="nFaderTag">/Fader Tag.</param>
        /// <param name="stFaderStyle">/Slider Style.</param>
        /// <param name="dbFaderFillColor">/Glow Brush.</param>
        /// <param name="dseFaderEffectColor">/Glow Effect.</param>
        /// <param name="imgFaderCap">/Cap Image (no view shows it).</param>
        public CVirtualFaderViewModel(int nFaderTag, Style stFaderStyle, DrawingBrush dbFaderFillColor,
                                      DropShadowEffect dseFaderEffectColor, BitmapImage imgFaderCap)
        {
            m_nFaderTag = nFaderTag;
            m_stFaderStyle = stFaderStyle;
            m_dbFaderBackGround = dbFaderFillColor;
            m_dseFaderEffect = dseFaderEffectColor;
            m_bGEQBand = false;
        }

        #endregion

        #region Outside Methods

        /// <summary>
        /// /vUpdateFaderElement: sets the glow brush from the console's EFaderGlow code. The shared
        /// ControlColorProperty brushes are assigned, so callers compare them by reference; an
        /// unknown code leaves the glow as it is.
        /// </summary>
        /// <param name="nColorIndexData">/EFaderGlow code.</param>
        public void vUpdateFaderElement(int nColorIndexData)
        {
            switch ((EFaderGlow)nColorIndexData)
            {
                case EFaderGlow.E_FADER_GLOW_RED:
                    FaderBackGround = ControlColorProperty.m_dbfad_RED;
                    break;

                case EFaderGlow.E_FADER_GLOW_ORANGE:
                case EFaderGlow.E_FADER_GLOW_ORANGE_ALTERNATIVE:
                    FaderBackGround = ControlColorProperty.m_dbfad_ORANGE;
                    break;

                case EFaderGlow.E_FADER_GLOW_GREEN:
                    FaderBackGround = ControlColorProperty.m_dbfad_GREEN;
                    break;

                case EFaderGlow.E_FADER_GLOW_YELLOW:
                    FaderBackGround = ControlColorProperty.m_dbfad_YELLOW;
                    break;

                case EFaderGlow.E_FADER_GLOW_OFF:
                    FaderBackGround = ControlColorProperty.m_dbfad_OFF;
                    break;

                case EFaderGlow.E_FADER_GLOW_BLUE:
                    FaderBackGround = ControlColorProperty.m_dbfad_BLUE;
                    break;

                case EFaderGlow.E_FADER_GLOW_PURPLE:
                    FaderBackGround = ControlColorProperty.m_dbfad_PURPLE;
                    break;

                case EFaderGlow.E_FADER_GLOW_CYAN:
                    FaderBackGround = ControlColorProperty.m_dbfad_CYAN;
                    break;

                case EFaderGlow.E_FADER_GLOW_WHITE:
                    FaderBackGround = ControlColorProperty.m_dbfad_WHITE;
                    break;

                default:
                    break;
            }
        }

        #endregion

        #region Event Handler Methods

        /// <summary>
        /// /vOnSliderMouseDown: the slider is pressed.
        /// </summary>
        /// <param name="sender">/sender.</param>
        /// <param name="args">/args.</param>
        public void vOnSliderMouseDown(object sender, MouseButtonEventArgs args)
        {
            m_bMouseDown = true;
            if (RaiseSliderEvent != null)
            {
                RaiseSliderEvent(this, args);
            }
        }

        /// <summary>
        /// /vOnSliderMouseUp: the slider is released.
        /// </summary>
        /// <param name="sender">/sender.</param>
        /// <param name="args">/args.</param>
        public void vOnSliderMouseUp(object sender, MouseButtonEventArgs args)
        {
            m_bMouseDown = false;
        }

        /// <summary>
        /// /vOnSliderValueChanged: a move of the pressed slider is a drag; a value the console set
        /// is not sent back.
        /// </summary>
        /// <param name="sender">/sender.</param>
        /// <param name="args">/args.</param>
        public void vOnSliderValueChanged(object sender, RoutedPropertyChangedEventArgs<double> args)
        {
            if (m_bMouseDown == true)
            {
                SliderValue = args.NewValue;
                if (RaiseSliderDragEvent != null)
                {
                    RaiseSliderDragEvent(this, args);
                }
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the fader tag.
        /// </summary>
        public int FaderTag
        {
            get { return m_nFaderTag; }
        }

        /// <summary>
        /// Gets or sets the slider value.
        /// </summary>
        public double SliderValue
        {
            get { return m_dSliderValue; }
            set
            {
                m_dSliderValue = value;
                OnPropertyChanged("SliderValue");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the fader shows the GEQ scale.
        /// </summary>
        public bool IsGEQBand
        {
            get { return m_bGEQBand; }
            set
            {
                m_bGEQBand = value;
                OnPropertyChanged("IsGEQBand");
            }
        }

        /// <summary>
        /// Gets the fader glow brush.
        /// </summary>
        public DrawingBrush FaderBackGround
        {
            get { return m_dbFaderBackGround; }
            private set
            {
                m_dbFaderBackGround = value;
                OnPropertyChanged("FaderBackGround");
            }
        }

        /// <summary>
        /// Gets the fader glow effect.
        /// </summary>
        public DropShadowEffect FaderEffect
        {
            get { return m_dseFaderEffect; }
        }

        /// <summary>
        /// Gets the slider style.
        /// </summary>
        public Style FaderStyle
        {
            get { return m_stFaderStyle; }
        }

        #endregion

        #region Private Method

        /// <summary>
        /// Called when [property changed].
        /// </summary>
        /// <param name="name">The name.</param>
        protected void OnPropertyChanged(string name)
        {
            if (null != PropertyChanged)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion
    }
}
