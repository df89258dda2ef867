using System.Windows.Input;

namespace VirtualUserControlLib.ViewModels
{
    using System;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Media;
    using System.Windows.Media.Effects;
    using VirtualUserControlLib.Common;
    using VirtualUserControlLib.Interfaces;

    /// <summary>
    /// /CButtonViewModel.
    /// </summary>
    public class CButtonViewModel : IButtonViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// /BtnStateColor.
        /// </summary>
        protected int m_nBtnStateColorCnt = (int)eButtonColorState.E_ON_BUTTON_SECOND_COLOR;

        /// <summary>
        /// /ButtonCaption.
        /// </summary>
        protected string m_strButtonCaption;

        /// <summary>
        /// /ButtonTag.
        /// </summary>
        protected int m_nButtonTag;

        /// <summary>
        /// /ButtonStateBkgrnd.
        /// </summary>
        protected SolidColorBrush[] m_scbBtnStateBGrnd;

        /// <summary>
        /// /Button Text size.
        /// </summary>
        protected double m_nTextSize;

        /// <summary>
        /// /DropShadowEffect.
        /// </summary>
        protected DropShadowEffect[] m_dseBtnStateEffect;

        /// <summary>
        /// /ButtonState.
        /// </summary>
        protected DropShadowEffect m_dseBtnEffect;

        /// <summary>
        /// /ButtonBackground.
        /// </summary>
        protected SolidColorBrush m_scbBtnBackGround;

        /// <summary>
        /// /Button State.
        /// </summary>
        protected bool m_bMouseDown;

        /// <summary>
        /// /Key State.
        /// </summary>
        protected bool m_bKeyDown;

        /// <summary>
        /// /Button State.
        /// </summary>
        protected bool m_bBtnEnable;

        /// <summary>
        /// /Keyboard Shift State.
        /// </summary>
        private static bool m_bKeyBoardShiftPressed;

        /// <summary>
        /// /Held Button Tag.
        /// </summary>
        private static int m_nHeldButtonTag;

        /// <summary>
        /// /Property changed event.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// /raise left Mouse Handler.
        /// </summary>
        public event EventHandler RaiseOnMouseButtonEvnt;

        /// <summary>
        /// The held tag and shift flag are static and shared by every button, so they are set once
        /// here; building a button later leaves a held button held.
        /// </summary>
        static CButtonViewModel()
        {
            m_bKeyBoardShiftPressed = false;

            // initial is -1
            m_nHeldButtonTag = -1;
        }

        /// <summary>
        /// /Initializes a new instance of the<see cref="CButtonViewModel"/> class.
        /// </summary>
        /// <param name="eFirstBtnclr">/Button first color.</param>
        /// <param name="eSecondColor">/Button second color.</param>
        /// <param name="strButtonCaption">/Button Caption.</param>
        /// <param name="nBtnTag">/Button Tag.</param>
        public CButtonViewModel(eButtonColor eFirstBtnclr, eButtonColor eSecondColor, string strButtonCaption, int nBtnTag)
        {
            m_strButtonCaption = strButtonCaption;  // Save caption string
            m_nButtonTag = nBtnTag;

            // for grey out the buttons when they are disabled
            m_bBtnEnable = false;

            // Set Default Text Size
            m_nTextSize = 7d;

            // Check for second Btn State Color Added
            if (eSecondColor != eButtonColor.E_COL_NONE)
            {
                // The slot count starts at 2 (off and first colour) and becomes 3 only when a
                // second colour is given. Example: green/red gives 0 off, 1 green, 2 red;
                // orange/none gives 0 off, 1 orange.
                m_nBtnStateColorCnt = 3;
            }

            // Intiailze Button color according th sent parameter
            m_dseBtnStateEffect = new DropShadowEffect[m_nBtnStateColorCnt];
            m_scbBtnStateBGrnd = new SolidColorBrush[m_nBtnStateColorCnt];

            // Set State color at index
            m_scbBtnStateBGrnd[(int)eButtonColorState.E_ON_BUTTON_OFF_COLOR] = ControlColorProperty.m_scbColor_OFF;
            // Slot 0 always takes the static OFF brush and glow as they are at this moment. They
            // must be assigned before any button is built, and reassigning them later does not
            // reach existing buttons.
            m_dseBtnStateEffect[(int)eButtonColorState.E_ON_BUTTON_OFF_COLOR] = ControlColorProperty.m_dseGlo_OFF;

            // Set First Color State at Index
            vSetBtnColorAtIndex((int)eButtonColorState.E_ON_BUTTON_FIRST_COLOR, eFirstBtnclr);

            // Check For Add Second Button State
            if (eButtonColor.E_COL_NONE != eSecondColor)
            {
                // Set Second Color State at Index
                vSetBtnColorAtIndex((int)eButtonColorState.E_ON_BUTTON_SECOND_COLOR, eSecondColor);
            }

            // Set Default Button Color
            m_dseBtnEffect = m_dseBtnStateEffect[(int)eButtonColorState.E_ON_BUTTON_OFF_COLOR];
            // A new button shows the off colours and stays disabled until vUpdateElement or
            // vAssignElement enables it.
            m_scbBtnBackGround = m_scbBtnStateBGrnd[(int)eButtonColorState.E_ON_BUTTON_OFF_COLOR];
        }

        /// <summary>
        /// Gets or sets the tag of the held button.
        /// </summary>
        /// <value>
        /// The held button tag; -1 if no button is held.
        /// </value>
        public static int ButtonHeldID
        {
            // Shared by all buttons; -1 means no button is held. It is set only in the
            // static constructor, on a shift release and through this setter.
            get
            {
                return m_nHeldButtonTag;
            }
            set
            {
                m_nHeldButtonTag = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is shift key pressed.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is shift key pressed; otherwise, <c>false</c>.
        /// </value>
        public static bool IsShiftKeyPressed
        {
            // Shared by all buttons; false until set.
            get { return m_bKeyBoardShiftPressed; }
            set
            {
                m_bKeyBoardShiftPressed = value;
            }
        }

        /// <summary>
        /// /Method To Set The Text Size.
        /// </summary>
        public double SetFontSize
        {
            // Write-only; goes through the private TextSize setter so bound text picks up the
            // change.
            set
            {
                TextSize = value;
            }
        }

        /// <summary>
        /// Gets a Text Size.
        /// </summary>
        /// <value>
        /// The text size.
        /// </value>
        public double TextSize
        {
            get { return m_nTextSize; }

            private set
            {
                m_nTextSize = value;
                OnPropertyChanged("TextSize");
            }
        }

        /// <summary>
        /// /Gets a value indicating whether [button is enabled?] , which will grey if false, [is button enabled?].
        /// </summary>
        /// <value>
        ///   True, button is enabled and will respond to mouse clicks; false, enabled and is in the greyed state.
        /// </value>
        public bool IsBtnEnable
        {
            get { return m_bBtnEnable; }

            private set
            {
                m_bBtnEnable = value;
                OnPropertyChanged("IsBtnEnable");
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is mouse down.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is mouse down; otherwise, <c>false</c>.
        /// </value>
        public bool IsMouseDown
        {
            get { return m_bMouseDown; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is key pressed.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is key pressed; otherwise, <c>false</c>.
        /// </value>
        public bool IsKeyPressed
        {
            get { return m_bKeyDown; }
        }

        /// <summary>
        /// /Gets the ButtonCaption.
        /// </summary>
        /// <value>
        /// /.
        /// </value>
        public string ButtonCaption
        {
            get { return m_strButtonCaption; }
        }

        /// <summary>
        /// /Gets the ButtonBackGround.
        /// </summary>
        /// <value>
        /// /.
        /// </value>
        public SolidColorBrush ButtonBackGround
        {
            get { return m_scbBtnBackGround; }
            protected set
            {
                m_scbBtnBackGround = value;
                OnPropertyChanged("ButtonBackGround");
            }
        }

        /// <summary>
        /// /Gets the ButtonEffect.
        /// </summary>
        /// <value>
        /// /.
        /// </value>
        public DropShadowEffect ButtonEffect
        {
            get { return m_dseBtnEffect; }
            protected set
            {
                m_dseBtnEffect = value;
                OnPropertyChanged("ButtonEffect");
            }
        }

        /// <summary>
        /// /Gets the ButtonTag.
        /// </summary>
        /// <value>
        /// /.
        /// </value>
        public int ButtonTag
        {
            get { return m_nButtonTag; }
            // Changed only by vAssignElement and raises no change notification, so bindings on
            // ButtonTag do not refresh.
            private set
            {
                m_nButtonTag = value;
            }
        }

        /// <summary>
        /// /RaiseMouseButtonEvent.
        /// </summary>
        /// <param name="bMouseDown">/Mouse Handler.</param>
        /// <param name="sender">/sender.</param>
        /// <param name="args">/args.</param>
        private void RaiseMouseButtonEvent(bool bMouseDown, object sender, MouseButtonEventArgs args)
        {
            // With no subscriber, m_bMouseDown is not updated and IsMouseDown keeps its earlier
            // value.
            if (RaiseOnMouseButtonEvnt != null)
            {
                this.m_bMouseDown = bMouseDown;
                // The event args are null; handlers read IsMouseDown and ButtonTag from the sender
                // instead.
                RaiseOnMouseButtonEvnt(this, null);
            }
        }

        /// <summary>
        /// /vUpdateButtonProperty.
        /// </summary>
        /// <param name="BtnStateColorValue">/Button BackGround Color.</param>
        /// <param name="BtnEffectColorvalue">/Button Effect Color.</param>
        private void vUpdateButtonProperty(SolidColorBrush BtnStateColorValue, DropShadowEffect BtnEffectColorvalue)
        {
            // Compares brush references. The glow is replaced only together with a different
            // brush, so each slot's brush and glow must change as a pair.
            if (ButtonBackGround != BtnStateColorValue)
            {
                ButtonBackGround = BtnStateColorValue;
                ButtonEffect = BtnEffectColorvalue;
            }
        }

        /// <summary>
        /// /vSetBtnColorAtIndex.
        /// </summary>
        /// <param name="nColorIndex">/Button Color Index.</param>
        /// <param name="eButtonColor">/Active Color.</param>
        private void vSetBtnColorAtIndex(int nColorIndex, eButtonColor eButtonColor)
        {
            switch (eButtonColor)
            {
                case eButtonColor.E_COL_GREEN:
                    {
                        m_scbBtnStateBGrnd[nColorIndex] = ControlColorProperty.m_scbColor_GREEN;
                        m_dseBtnStateEffect[nColorIndex] = ControlColorProperty.m_dseGlo_GREEN;
                    }

                    break;

                case eButtonColor.E_COL_BLUE:
                    {
                        m_scbBtnStateBGrnd[nColorIndex] = ControlColorProperty.m_scbColor_BLUE;
                        m_dseBtnStateEffect[nColorIndex] = ControlColorProperty.m_dseGlo_BLUE;
                    }

                    break;

                case eButtonColor.E_COL_ORANGE:
                    {
                        m_scbBtnStateBGrnd[nColorIndex] = ControlColorProperty.m_scbColor_ORANGE;
                        m_dseBtnStateEffect[nColorIndex] = ControlColorProperty.m_dseGlo_ORANGE;
                    }

                    break;

                case eButtonColor.E_COL_PURPLE:
                    {
                        m_scbBtnStateBGrnd[nColorIndex] = ControlColorProperty.m_scbColor_PURPLE;
                        m_dseBtnStateEffect[nColorIndex] = ControlColorProperty.m_dseGlo_PURPLE;
                    }

                    break;

                case eButtonColor.E_COL_RED:
                    {
                        m_scbBtnStateBGrnd[nColorIndex] = ControlColorProperty.m_scbColor_RED;
                        m_dseBtnStateEffect[nColorIndex] = ControlColorProperty.m_dseGlo_RED;
                        break;
                    }

                case eButtonColor.E_COL_WHITE:
                    {
                        m_scbBtnStateBGrnd[nColorIndex] = ControlColorProperty.m_scbColor_WHITE;
                        m_dseBtnStateEffect[nColorIndex] = ControlColorProperty.m_dseGlo_WHITE;
                    }

                    break;

                case eButtonColor.E_COL_YELLOW:
                    {
                        m_scbBtnStateBGrnd[nColorIndex] = ControlColorProperty.m_scbColor_YELLOW;
                        m_dseBtnStateEffect[nColorIndex] = ControlColorProperty.m_dseGlo_YELLOW;
                    }

                    break;

                // E_COL_NONE or any unlisted value leaves the slot null; selecting that index
                // later sets the background and glow to null.
                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// /vUpdateElement.
        /// </summary>
        /// <param name="nColorIndexData"> /nColorIndexData .</param>
        public virtual void vUpdateElement(int nColorIndexData)
        {
            // Set Button enable for display
            if (this.m_bBtnEnable == false)
            {
                // Any update, even with an out-of-range index, enables the button.
                this.IsBtnEnable = true;
            }

            // Check for valid Index
            if (nColorIndexData < m_nBtnStateColorCnt)
            {
                // Only the upper bound is checked; callers must pass a non-negative index.
                vUpdateButtonProperty(m_scbBtnStateBGrnd[nColorIndexData], m_dseBtnStateEffect[nColorIndexData]);
            }
        }

        /// <summary>
        /// Calls to assign ButtonElement.
        /// </summary>
        /// <param name="cBtnViewModel">cBtnViewModel.</param>
        public void vAssignElement(CButtonViewModel cBtnViewModel)
        {
            if (this.IsBtnEnable == false)
            {
                this.IsBtnEnable = true;
            }

            // Takes over the other button's tag and its current brush and glow references. Colour
            // slots and caption are not copied, so a later vUpdateElement uses this button's own
            // slots.
            this.ButtonTag = cBtnViewModel.ButtonTag;
            this.ButtonBackGround = cBtnViewModel.ButtonBackGround;
            this.ButtonEffect = cBtnViewModel.ButtonEffect;
        }

        /// <summary>
        /// Calls to vDisableElement.
        /// </summary>
        public void vDisableElement()
        {
            // Sets the off colours directly, so change notifications fire even when the button is
            // already off.
            this.IsBtnEnable = false;
            this.ButtonBackGround = ControlColorProperty.m_scbColor_OFF;
            this.ButtonEffect = ControlColorProperty.m_dseGlo_OFF;
        }

        /// <summary>
        /// vOnButtonMouseDown.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="args">args.</param>
        public void vOnButtonMouseDown(object sender, MouseButtonEventArgs args)
        {
            // raise a Mouse down message with ButtonTag
            if (sender != null)
            {
                // A null sender raises nothing.
                RaiseMouseButtonEvent(true, sender, args);
            }
        }

        /// <summary>
        /// vOnButtonMouseUP.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="args">args.</param>
        public void vOnButtonMouseUP(object sender, MouseButtonEventArgs args)
        {
            // raise a Mouse up message with ButtonTag
            if (sender != null)
            {
                // Left Shift only. On release with Left Shift down, the mouse still captured and
                // no button held, this button becomes the held one and no release is reported, so
                // listeners still see it pressed. If another button is already held, the release
                // is reported as usual. Capture is released in both cases, and sender must be a
                // FrameworkElement.
                if (Keyboard.IsKeyDown(Key.LeftShift) && (sender as FrameworkElement).IsMouseCaptured && -1 == m_nHeldButtonTag)
                {
                    //enable the "momentary" mode where a single button is held while no other button is held
                    m_nHeldButtonTag = ButtonTag;
                }
                else
                {
                    RaiseMouseButtonEvent(false, sender, args);
                }

                (sender as FrameworkElement).ReleaseMouseCapture();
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
