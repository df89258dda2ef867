/*
 * Backs a touch-screen window view with six caption buttons, four caption-less tap buttons, a LEX
 * button, a rotary knob and four rotary adjusters. Each one is built with a caller-supplied tag or
 * one counted upward from it. Each constructor builds these child view models and supplies a
 * default panel image and background brush when none is given. It then locates and binds its view
 * through Caliburn.Micro, which runs OnViewAttached to store the window, the Windows Forms panel
 * and its host, and to position the window. The event handlers record the key sender, character or
 * wheel direction in fields before raising this class's events, so subscribers read that state
 * through the matching properties; closing the window only hides it.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using VirtualUserControlLib.Common;
using VirtualUserControlLib.ViewModels;
using VirtualUserControlLib.Views;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;
using Panel = System.Windows.Forms.Panel;

namespace VirtualUserControlLib.ViewModels
{
    /// <summary>
    /// View Models for Virtual LEX WPF Control
    /// </summary>
    public class CTouchScreenViewModel : ViewAware
    {
        #region Private Members
        /// <summary>
        /// Caption buttons, each created white with the caption and tag passed to the constructor
        /// and exposed read-only through the matching properties.
        /// </summary>
        CButtonViewModel m_cMENUButton = null;
        CButtonViewModel m_cAPPLYButton = null;
        CButtonViewModel m_cCUELISTBtn = null;
        CButtonViewModel m_cSTOREBtn = null;
        CButtonViewModel m_cNEXTBtn = null;
        CButtonViewModel m_cRECALLBtn = null;

        /// <summary>
        /// Four blue tap buttons with empty captions and consecutive tags starting at the tap tag,
        /// plus the blue LEX button with its own caption and tag.
        /// </summary>
        CButtonViewModel m_cLEXTap1Btn = null;
        CButtonViewModel m_cLEXTap2Btn = null;
        CButtonViewModel m_cLEXTap3Btn = null;
        CButtonViewModel m_cLEXTap4Btn = null;
        CButtonViewModel m_cLEXButton = null;
        /// <summary>
        /// The knob is built with arguments 5, 20 and true, while the four adjusters below get 1, 1
        /// and false.
        /// </summary>
        CRotaryAdjusterViewModel m_cRotaryKnob = null;
        /// <summary>
        /// Starts Hidden in both constructors and changes only through ShowTouchWindow, which
        /// notifies the view.
        /// </summary>
        Visibility m_TouchWindowVisibility;
        /// <summary>
        /// The second constructor sets this to Visible explicitly; the first leaves it at the enum
        /// default, which is also Visible, so both start with the encoder shown.
        /// </summary>
        Visibility m_IsLexEncoderVisible;
        /// <summary>
        /// Sender of the last key-down event, cast to FrameworkElement; subscribers read it through
        /// GetFrameworkElement.
        /// </summary>
        FrameworkElement m_KeyObject = null;
        /// <summary>
        /// Taken from the view in OnViewAttached together with the panel, and null until the view
        /// is bound.
        /// </summary>
        WindowsFormsHost m_wfTouchHost = null;
        bool m_bNavPressedUP;
        /// <summary>
        /// Raised by vOnWindowsFormsHostKeyDown after the sender is stored and its mouse capture
        /// released.
        /// </summary>
        public event EventHandler RaiseTouchControlEvent; //event to set the input focus to windows form host
        /// <summary>
        /// Raised only after KeyPressVal has been updated with an accepted character.
        /// </summary>
        public event EventHandler RaiseTextInputEvent; //event to set Text to windows form host
        /// <summary>
        /// Raised with null event arguments when vOnTouchScreenClosed runs and has subscribers.
        /// </summary>
        public event EventHandler RaiseWndClosedEvent; //event raised when the touch screen window is closed
        /// <summary>
        /// Raised after IsNavPressedUP reflects the wheel direction; carries the original wheel
        /// arguments.
        /// </summary>
        public event MouseWheelEventHandler RaiseMouseEvent;
        //LEX Control
        CRotaryAdjusterViewModel m_cAdjusterLEX1 = null;
        /// <summary>
        /// Adjusters 2 to 4 take the tags that follow adjuster 1's; the AdjusterLEXnTag properties
        /// read each tag back from its adjuster.
        /// </summary>
        CRotaryAdjusterViewModel m_cAdjusterLEX2 = null;
        CRotaryAdjusterViewModel m_cAdjusterLEX3 = null;
        CRotaryAdjusterViewModel m_cAdjusterLEX4 = null;
        /// <summary>
        /// Either the caller's image or a default loaded from the library's Lexpanel.png resource.
        /// </summary>
        BitmapImage m_imgLexPanel = null;
        Panel m_wfPanel = null;
        /// <summary>
        /// Static, so every instance shares it: each OnViewAttached overwrites it, and TouchScreen
        /// and vOnTouchScreenClosing use whichever window was attached last.
        /// </summary>
        static Window m_TouchWindow = null;
        /// <summary>
        /// Holds the last accepted text character; it is '\0' until the first accepted input and
        /// stays unchanged when input is rejected.
        /// </summary>
        char m_ckeyValue = '\0';
        /// <summary>
        /// Background brush, either supplied by the caller or a default grey.
        /// </summary>
        SolidColorBrush m_scbTouchScreenBackGrnd;

        #endregion

        #region Parameterized Constructors
        //overloaded constructor with Gradient Color values
        public CTouchScreenViewModel(String strMenuCaption, int nMenuTag,
                String strApplyCaption, int nApplyTag,
                String strCueListCaption, int nCueListTag,
                String strStoreCaption, int nStoreTag,
                String strNextCaption, int nNextTag,
                String strRecallCaption, int nRecallTag,
                String strLexCaption, int nLexTag, int nLexTapTag,
                int nRotaryKnobTag, int nRotartyAdjusterTag,
                BitmapImage imgLexPanel, SolidColorBrush scbTouchScreenWndBackGrnd,
                Color GradientColor1, Color GradientColor0)
        {
            //Instantiate all Buttons on Touch Screen Window

            m_cMENUButton = new CButtonViewModel(eButtonColor.E_COL_WHITE, eButtonColor.E_COL_NONE,
                strMenuCaption, nMenuTag);

            // This constructor passes the two gradient colors to every rotary view model and does
            // not assign the encoder visibility field; otherwise it builds the same controls as
            // the second constructor.
            m_cAPPLYButton = new CButtonViewModel(eButtonColor.E_COL_WHITE, eButtonColor.E_COL_NONE,
                strApplyCaption, nApplyTag);

            m_cCUELISTBtn = new CButtonViewModel(eButtonColor.E_COL_WHITE, eButtonColor.E_COL_NONE,
                strCueListCaption, nCueListTag);

            m_cSTOREBtn = new CButtonViewModel(eButtonColor.E_COL_WHITE, eButtonColor.E_COL_NONE,
                strStoreCaption, nStoreTag);

            m_cNEXTBtn = new CButtonViewModel(eButtonColor.E_COL_WHITE, eButtonColor.E_COL_NONE,
                strNextCaption, nNextTag);

            m_cRECALLBtn = new CButtonViewModel(eButtonColor.E_COL_WHITE, eButtonColor.E_COL_NONE,
                strRecallCaption, nRecallTag);

            //Tap Buttons have no Captions

            m_cLEXTap1Btn = new CButtonViewModel(eButtonColor.E_COL_BLUE, eButtonColor.E_COL_NONE,
                string.Empty, nLexTapTag);

            // Pre-increment gives consecutive tags: with nLexTapTag 10, taps 1 to 4 get 10, 11, 12
            // and 13.
            m_cLEXTap2Btn = new CButtonViewModel(eButtonColor.E_COL_BLUE, eButtonColor.E_COL_NONE,
                string.Empty, ++nLexTapTag);

            m_cLEXTap3Btn = new CButtonViewModel(eButtonColor.E_COL_BLUE, eButtonColor.E_COL_NONE,
                string.Empty, ++nLexTapTag);

            m_cLEXTap4Btn = new CButtonViewModel(eButtonColor.E_COL_BLUE, eButtonColor.E_COL_NONE,
                string.Empty, ++nLexTapTag);

            m_cLEXButton = new CButtonViewModel(eButtonColor.E_COL_BLUE, eButtonColor.E_COL_NONE,
                strLexCaption, nLexTag);

            //Instantiate images of LexButton

            if (imgLexPanel == null)
            {
                // Null image: build a BitmapImage from a relative pack URI into this assembly's
                // Images folder; UriSource is set between BeginInit and EndInit so that EndInit
                // loads from it.
                m_imgLexPanel = new BitmapImage();
                m_imgLexPanel.BeginInit();
                m_imgLexPanel.UriSource = new Uri("/VirtualUserControlLib;component/Images/Lexpanel.png", UriKind.Relative);
                m_imgLexPanel.EndInit();
            }
            else
            {
                m_imgLexPanel = imgLexPanel;
            }

            if (scbTouchScreenWndBackGrnd == null)
            {
                // Null brush: fall back to opaque grey with red, green and blue all 0x33 (51).
                m_scbTouchScreenBackGrnd = new SolidColorBrush(Color.FromRgb(0x33, 0x33, 0x33));
            }
            else
            {
                m_scbTouchScreenBackGrnd = scbTouchScreenWndBackGrnd;
            }

            //Instantiate all Rotary Controls on Touch Screen Window
            m_cRotaryKnob = new CRotaryAdjusterViewModel(nRotaryKnobTag, 5, 20, true, GradientColor1, GradientColor0);

            // Same pre-increment scheme as the tap buttons: with nRotartyAdjusterTag 20, adjusters
            // 1 to 4 get 20, 21, 22 and 23.
            m_cAdjusterLEX1 = new CRotaryAdjusterViewModel(nRotartyAdjusterTag, 1, 1, false, GradientColor1, GradientColor0);
            m_cAdjusterLEX2 = new CRotaryAdjusterViewModel(++nRotartyAdjusterTag, 1, 1, false, GradientColor1, GradientColor0);
            m_cAdjusterLEX3 = new CRotaryAdjusterViewModel(++nRotartyAdjusterTag, 1, 1, false, GradientColor1, GradientColor0);
            m_cAdjusterLEX4 = new CRotaryAdjusterViewModel(++nRotartyAdjusterTag, 1, 1, false, GradientColor1, GradientColor0);

            m_TouchWindowVisibility = Visibility.Hidden;

            //Associate View with ViewModel for the Touch Screen Window
            // Binding runs after every field is set, so the view's bindings read the buttons,
            // adjusters, image, brush and the hidden state; OnViewAttached only reads the view.
            var panelView = ViewLocator.LocateForModel(this, null, null);
            // Bind attaches the view to this ViewAware model, which calls OnViewAttached, so
            // TouchScreen, panel and TouchScreenWFH are already set when the constructor returns.
            ViewModelBinder.Bind(this, panelView, null);
        }
        //overloaded Constructor
        public CTouchScreenViewModel(String strMenuCaption, int nMenuTag,
                        String strApplyCaption, int nApplyTag,
                        String strCueListCaption, int nCueListTag,
                        String strStoreCaption, int nStoreTag,
                        String strNextCaption, int nNextTag,
                        String strRecallCaption, int nRecallTag,
                        String strLexCaption, int nLexTag, int nLexTapTag,
                        int nRotaryKnobTag, int nRotartyAdjusterTag,
                        BitmapImage imgLexPanel, SolidColorBrush scbTouchScreenWndBackGrnd)
        {
            //Instantiate all Buttons on Touch Screen Window

            m_cMENUButton = new CButtonViewModel(eButtonColor.E_COL_WHITE, eButtonColor.E_COL_NONE,
                strMenuCaption, nMenuTag);

            // Builds the same buttons as the first constructor; further down, the rotary view
            // models get no gradient colors and the encoder visibility is set explicitly.
            m_cAPPLYButton = new CButtonViewModel(eButtonColor.E_COL_WHITE, eButtonColor.E_COL_NONE,
                strApplyCaption, nApplyTag);

            m_cCUELISTBtn = new CButtonViewModel(eButtonColor.E_COL_WHITE, eButtonColor.E_COL_NONE,
                strCueListCaption, nCueListTag);

            m_cSTOREBtn = new CButtonViewModel(eButtonColor.E_COL_WHITE, eButtonColor.E_COL_NONE,
                strStoreCaption, nStoreTag);

            m_cNEXTBtn = new CButtonViewModel(eButtonColor.E_COL_WHITE, eButtonColor.E_COL_NONE,
                strNextCaption, nNextTag);

            m_cRECALLBtn = new CButtonViewModel(eButtonColor.E_COL_WHITE, eButtonColor.E_COL_NONE,
                strRecallCaption, nRecallTag);

            //Tap Buttons have no Captions
            m_cLEXTap1Btn = new CButtonViewModel(eButtonColor.E_COL_BLUE, eButtonColor.E_COL_NONE,
                string.Empty, nLexTapTag);

            // Tap tags again run upward from nLexTapTag, one per button.
            m_cLEXTap2Btn = new CButtonViewModel(eButtonColor.E_COL_BLUE, eButtonColor.E_COL_NONE,
                string.Empty, ++nLexTapTag);

            m_cLEXTap3Btn = new CButtonViewModel(eButtonColor.E_COL_BLUE, eButtonColor.E_COL_NONE,
                string.Empty, ++nLexTapTag);

            m_cLEXTap4Btn = new CButtonViewModel(eButtonColor.E_COL_BLUE, eButtonColor.E_COL_NONE,
                string.Empty, ++nLexTapTag);

            m_cLEXButton = new CButtonViewModel(eButtonColor.E_COL_BLUE, eButtonColor.E_COL_NONE,
                strLexCaption, nLexTag);

            //Instantiate images of LexButton

            if (imgLexPanel == null)
            {
                // Same default image load as the first constructor when no image is supplied.
                m_imgLexPanel = new BitmapImage();
                m_imgLexPanel.BeginInit();
                m_imgLexPanel.UriSource = new Uri("/VirtualUserControlLib;component/Images/Lexpanel.png", UriKind.Relative);
                m_imgLexPanel.EndInit();
            }
            else
            {
                m_imgLexPanel = imgLexPanel;
            }

            if (scbTouchScreenWndBackGrnd == null)
            {
                m_scbTouchScreenBackGrnd = new SolidColorBrush(Color.FromRgb(0x33, 0x33, 0x33));
            }
            else
            {
                m_scbTouchScreenBackGrnd = scbTouchScreenWndBackGrnd;
            }

            //Instantiate all Rotary Controls on Touch Screen Window
            m_cRotaryKnob = new CRotaryAdjusterViewModel(nRotaryKnobTag, 5, 20, true);

            // Adjuster tags run upward from nRotartyAdjusterTag exactly as in the first
            // constructor.
            m_cAdjusterLEX1 = new CRotaryAdjusterViewModel(nRotartyAdjusterTag, 1, 1, false);
            m_cAdjusterLEX2 = new CRotaryAdjusterViewModel(++nRotartyAdjusterTag, 1, 1, false);
            m_cAdjusterLEX3 = new CRotaryAdjusterViewModel(++nRotartyAdjusterTag, 1, 1, false);
            m_cAdjusterLEX4 = new CRotaryAdjusterViewModel(++nRotartyAdjusterTag, 1, 1, false);

            m_TouchWindowVisibility = Visibility.Hidden;

            m_IsLexEncoderVisible = Visibility.Visible;

            //Associate View with ViewModel for the Touch Screen Window
            var panelView = ViewLocator.LocateForModel(this, null, null);
            ViewModelBinder.Bind(this, panelView, null);
        }
        #endregion

        #region OnView
        /// <summary>
        /// Get the instance of the Windows Form Panel contained inside the XAML Touch Screen Designer View
        /// </summary>
        protected override void OnViewAttached(object view, object context)
        {
            // Let ViewAware record the view before this class reads from it.
            base.OnViewAttached(view, context);

            // The view is cast to CTouchScreenView, so binding this model to any other view type
            // throws InvalidCastException here; the window goes into the static field shared by
            // all instances.
            m_TouchWindow = ((Views.CTouchScreenView)view);
            m_wfPanel = ((Views.CTouchScreenView)view).panel;
            m_wfTouchHost = ((Views.CTouchScreenView)view).TouchScreenWindowHost;

            // Reassigning the same panel through the property raises its change notification for
            // bindings.
            panel = m_wfPanel;
            // Places the window a tenth of the primary screen width from the left and a quarter of
            // its height from the top: on a 1920 by 1080 screen, Left is 192 and Top is 270.
            m_TouchWindow.Left = SystemParameters.PrimaryScreenWidth / 10;
            m_TouchWindow.Top = SystemParameters.PrimaryScreenHeight / 4;
        }
        #endregion

        #region EventHandler Setters

        /// <summary>
        /// Public entry point for encoder visibility; it goes through the private setter so the
        /// view is notified.
        /// </summary>
        public void vSetLexEncoderVisibility(Visibility IsVisible)
        {
            IsLexEncoderVisible = IsVisible;
        }
        /// <summary>
        /// override method in keybord event from the windows forms host window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void vOnTouchScreenKeyDown(System.Object sender, KeyEventArgs e)
        {
            //Event Trigger on Chidren Down
            vOnWindowsFormsHostKeyDown(sender, e);

            //Navigation Key Down and Up need to be overridden to prevent flicker
            if (e.Key == Key.Down || e.Key == Key.Up)
                e.Handled = true;
        }

        /// <summary>
        /// overridd method in keybord event from windows forms host
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void vOnWindowsFormsHostKeyDown(System.Object sender, KeyEventArgs e)
        {
            //Raise trigger from Child
            m_KeyObject = (FrameworkElement)sender;
            // The sender must be a FrameworkElement or the cast above throws; it is kept for
            // GetFrameworkElement, and mouse capture is released before subscribers run.
            m_KeyObject.ReleaseMouseCapture();
            // Passes the original key arguments, so subscribers see the key and can still set
            // Handled.
            RaiseTouchControlEvent(this, e);
        }

        /// <summary>
        /// windows form host text input event(QWERTY KEY YBOARD)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void vOnWindowsFormsHostTextInput(System.Object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            // Null or empty composed text raises nothing.
            if (!string.IsNullOrEmpty(e.Text))
            {
                // Only the first character of the composed text is tested and stored.
                char keyVal = e.Text[0];
                // Accepts digits, ASCII letters, space, backspace (code 8) and the listed
                // punctuation. For example, 'a' and '#' pass, while '?' or 'é' raise nothing and
                // leave KeyPressVal unchanged.
                if ((keyVal >= '0' && keyVal <= '9') || //NUMERICS
                    (keyVal >= 'a' && keyVal <= 'z') || //SMALL 'a' TO 'z'
                    (keyVal >= 'A' && keyVal <= 'Z') || //CAPITAL 'A' TO 'Z'
                    (keyVal == '.' || keyVal == ',' || keyVal == ' ' || keyVal == 8 || keyVal == '/' || keyVal == '*' || keyVal == '-' || keyVal == '@' || keyVal == '#' || 
                    keyVal == '+' || keyVal == '!' || keyVal == '&' ||  keyVal == ':' || keyVal == '<' || keyVal == '^' || keyVal == '>'    )) //punctuation(DOT and COMMA);//white spaces;ASCII value 8 for backspace
                {
                    // Stored before raising, so handlers read the new character from KeyPressVal.
                    m_ckeyValue = keyVal;
                    RaiseTextInputEvent(this, e);
                }
            }
        }

        /// <summary>
        /// override method in mouse wheel event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void vOnMouseWheel(System.Object sender, MouseWheelEventArgs e)
        {
            // Positive delta means up, and zero or negative means down: Delta 120 sets the flag
            // true, and -120 or 0 sets it false.
            if (0 < e.Delta)
                m_bNavPressedUP = true;
            else
                m_bNavPressedUP = false;

            // Raised after the flag is set, so IsNavPressedUP is current inside handlers.
            RaiseMouseEvent(this, e);
        }

        /// <summary>
        /// windows form closed event
        /// </summary>
        public void vOnTouchScreenClosed()
        {
            // Raised only when there are subscribers, and always with null arguments.
            if (RaiseWndClosedEvent != null)
            {
                RaiseWndClosedEvent(this, null);
            }
        }

        /// <summary>
        /// windows form closing event
        /// </summary>
        public void vOnTouchScreenClosing(object sender, System.ComponentModel.CancelEventArgs windowEvent)
        {
            // Cancelling the close keeps the window object alive so it can be shown again; only
            // the static window field is hidden, so with several instances it is the last attached
            // one.
            windowEvent.Cancel = true;

            m_TouchWindow.Hide();
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Read-only, set once by the constructor, so it raises no change notification.
        /// </summary>
        public SolidColorBrush TouchWndBackGrnd
        {
            get
            {
                return m_scbTouchScreenBackGrnd;
            }
        }

        /// <summary>
        /// Either the caller's image or the default loaded in the constructor.
        /// </summary>
        public BitmapImage LexImage
        {
            get
            {
                return m_imgLexPanel;
            }
        }

        /// <summary>
        /// The setter notifies, so the bound view updates the window's visibility.
        /// </summary>
        public Visibility ShowTouchWindow
        {
            get
            {
                return m_TouchWindowVisibility;
            }
            set
            {
                m_TouchWindowVisibility = value;
                NotifyOfPropertyChange(() => ShowTouchWindow);
            }
        }

        /// <summary>
        /// Filled by OnViewAttached and null before the view is attached.
        /// </summary>
        public WindowsFormsHost TouchScreenWFH
        {
            get
            {
                return m_wfTouchHost;
            }
            private set
            {
                m_wfTouchHost = value;
            }
        }

        /// <summary>
        /// Last key-down sender; null until the first key-down arrives.
        /// </summary>
        public FrameworkElement GetFrameworkElement
        {
            get
            {
                return m_KeyObject;
            }
            private set
            {
                m_KeyObject = value;
            }
        }

        /// <summary>
        /// Get the text value based on the keyboard event
        /// </summary>
        public char KeyPressVal
        {
            get
            {
                return m_ckeyValue;
            }
            private set
            {
                m_ckeyValue = value;
            }
        }

        /// <summary>
        /// Returns the static window shared across all instances.
        /// </summary>
        public Window TouchScreen
        {
            get
            {
                return m_TouchWindow;
            }
        }

        /// <summary>
        /// Get the instance of Windows Form Panel in WPF GUI
        /// </summary>
        public Panel panel
        {
            get
            {
                return m_wfPanel;
            }
            private set
            {
                m_wfPanel = value;
                NotifyOfPropertyChange(() => panel);
            }
        }

        /// <summary>
        /// True when the last wheel delta was positive; false before any wheel event.
        /// </summary>
        public bool IsNavPressedUP
        {
            get
            {
                return m_bNavPressedUP;
            }
        }

        public CRotaryAdjusterViewModel RotaryKnob
        {
            get
            {
                return m_cRotaryKnob;
            }
        }

        public CButtonViewModel TouchScreenMENU
        {
            get
            {
                return m_cMENUButton;
            }
        }

        public CButtonViewModel TouchScreenApply
        {
            get
            {
                return m_cAPPLYButton;
            }
        }

        public CButtonViewModel TouchScreenCUEList
        {
            get
            {
                return m_cCUELISTBtn;
            }
        }

        public CButtonViewModel TouchScreenSTORE
        {
            get
            {
                return m_cSTOREBtn;
            }
        }

        public CButtonViewModel TouchScreenNEXT
        {
            get
            {
                return m_cNEXTBtn;
            }
        }

        public CButtonViewModel ToucScreenRECALL
        {
            get
            {
                return m_cRECALLBtn;
            }
        }

        public CButtonViewModel Tap1Button
        {
            get
            {
                return m_cLEXTap1Btn;
            }
        }

        public CButtonViewModel Tap2Button
        {
            get
            {
                return m_cLEXTap2Btn;
            }
        }

        public CButtonViewModel Tap3Button
        {
            get
            {
                return m_cLEXTap3Btn;
            }
        }

        public CButtonViewModel Tap4Button
        {
            get
            {
                return m_cLEXTap4Btn;
            }
        }

        public CButtonViewModel LexButton
        {
            get
            {
                return m_cLEXButton;
            }
        }

        public CRotaryAdjusterViewModel AdjusterLEX1
        {
            get
            {
                return m_cAdjusterLEX1;
            }
        }
        /// <summary>
        /// Reads the tag held by the adjuster itself rather than a copy kept in this class.
        /// </summary>
        public int AdjusterLEX1Tag
        {
            get
            {
                return m_cAdjusterLEX1.RotaryAdjusterTag;
            }
        }

        public CRotaryAdjusterViewModel AdjusterLEX2
        {
            get
            {
                return m_cAdjusterLEX2;
            }
        }
        public int AdjusterLEX2Tag
        {
            get
            {
                return m_cAdjusterLEX2.RotaryAdjusterTag;
            }
        }

        public CRotaryAdjusterViewModel AdjusterLEX3
        {
            get
            {
                return m_cAdjusterLEX3;
            }
        }
        public int AdjusterLEX3Tag
        {
            get
            {
                return m_cAdjusterLEX3.RotaryAdjusterTag;
            }
        }

        public CRotaryAdjusterViewModel AdjusterLEX4
        {
            get
            {
                return m_cAdjusterLEX4;
            }
        }
        public int AdjusterLEX4Tag
        {
            get
            {
                return m_cAdjusterLEX4.RotaryAdjusterTag;
            }
        }

        /// <summary>
        /// Set LEX Encoder Visibility state
        /// </summary>
        public Visibility IsLexEncoderVisible
        {
            // The private setter notifies the view; outside code changes this through
            // vSetLexEncoderVisibility.
            get
            {
                return m_IsLexEncoderVisible;
            }
            private set
            {
                m_IsLexEncoderVisible = value;

                NotifyOfPropertyChange(() => IsLexEncoderVisible);
            }
        }
        #endregion
    }
}
