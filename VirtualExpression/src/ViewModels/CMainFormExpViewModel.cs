namespace VirtualExpression.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Security.Permissions;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Effects;
    using System.Windows.Media.Imaging;
    using Common;
    using IOModuleLib.Common;
    using Models;
    using TestHarness;
    using VCommonConsoleLib.Common;
    using VCommonConsoleLib.Interfaces;
    using VirtualExpression.Views;
    using VirtualUserControlLib.Common;
    using VirtualUserControlLib.ViewModels;

    /// <summary>
    /// MainForm Express Console
    /// </summary>
    public class CMainFormExpViewModel : INotifyPropertyChanged, ISiConsole
    {

        #region "CONSTRUCTORS AND DESTRUCTORS"
        /// <summary>
        /// Constructor
        /// </summary>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        public CMainFormExpViewModel()
        {
            // Each construction overwrites this static with the new instance. It is set first so
            // that it is already in place for every call made further down this constructor.
            CVirtualConsoleInterface.ExpressionForm = this;
            // Configure the Color (Application level Resources to be accessible Globally)
            vConfigureColorProperty();
            // Only the Expression 1 console type turns scrolling off. Every other type turns it
            // on, including any type added later.
            ScrollEnabled = (CVirtualConsoleInterface.eConsoleType == EConsoleType.E_CONSOLE_TYPE_SI_EXPRESSION_1) ? false : true;
            // Initialization
            m_cTouchScreen = new CExpTouchScreenViewModel();
            // All child view models must exist before the vSet...Handler calls below, because
            // every control property those calls use reads through one of them.
            m_cFatSectControls = new CFatSectionViewModel();
            m_cFaderControls = new CFaderPgSelViewModel();
            m_cFaderFollowControls = new CFaderFollowViewModel();
            m_cMuteGroupBtns = new CMuteGroupViewModel();
            m_cClrGrpBtns = new CClearGroupViewModel();
            m_cGlobalGroupBtns = new CGlobalSwitchViewModel();
            m_cAltSwitch = new CAltSwitchViewModel();
            m_cMasterGrpCntrl = new CMasterGroupViewModel();
            m_cSoloIndicatorsViewModel = new CSoloIndicatorsViewModel();
            m_cFaderSection = new CFaderSectionViewModel();
            // The control section takes the strips and master controls built just above.
            m_cControlSection = new CControlFaderViewModel(FaderList, LRChannelONSwitch, LRChannelSELSwitch, FaderChannelLR,
                                                           MONOChannelONSwitch, MONOChannelSELSwitch, FaderChannelMono);
            // AboutWindow Initializion
            m_cAboutWindowViewModel = new CAboutWindowViewModel(EventLogger.AssemblyTitle, EventLogger.AssemblyCopyrightHolder, EventLogger.AssemblyVersion, EventLogger.DllVersion);
            // Documentation Window
            m_cDocumentationViewModel = new CDocumentationViewModel(EventLogger.AssemblyTitle, m_strDEVELOPER_SETUP_NAME);
            // Touch Screen for E3
            CVirtualConsoleInterface.Touchscreen = m_cTouchScreen.TouchScreenWnd.TouchScreen;
            // The touch panel must be stored before vCreateVirtualConsole runs, because that
            // method passes the panel's Handle to the new console instance.
            CVirtualConsoleInterface.TouchPanel = m_cTouchScreen.TouchScreenWnd.panel;
            // Clearing the flag here lets the guard in vCreateVirtualConsole create a console for
            // this instance, even if an earlier instance already created one.
            CVirtualConsoleInterface.IsConsoleInvoked = false;
            // An owned window stays above its owner and closes with it.
            m_cTouchScreen.TouchScreenWnd.TouchScreen.Owner = CVirtualConsoleInterface.TouchScreenOwner;
            // subscribe to button events
            vSetFatChannelSwitchHandler();
            // The subscriptions come after every child view model exists, so the controls are
            // wired before vCreateVirtualConsole runs.
            vSetFatChannelEncoderControlHandler();
            vSetFaderPageHandler();
            vSetFaderFollowSwitchCtrlhandler();
            vSetMuteGroupSwitchHandler();
            vSetGlobalSwitchHandler();
            // Only the strips already in FaderList at this point are wired. A strip added to the
            // list later gets no handlers.
            vSetFaderSectionControlHandler();
            vSetAltSwitchHandler();
            vSetClearGroupSwitchHandler();
            vSetMasterGroupSwitchhandler();
            vSetControlSectionHandler();
            // This runs last, after the touch panel and all handlers are in place. With an
            // IStartComm that is not a CStartCommExp, no console is created.
            vCreateVirtualConsole(CVirtualConsoleInterface.IStartComms);
        }
        #endregion

        #region "PUBLIC EVENTS"
        /// <summary>
        /// property changed event handler
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region "STATIC MEMBERS"
        #endregion

        #region "PRIVATE FUNCTIONS TO SUBSCRIBE TO EVENTS"
        /// <summary>
        /// Set MasterGroupswitchHandler for master channel fader event
        /// </summary>
        private void vSetMasterGroupSwitchhandler()
        {
            // The LR and MONO faders and their four switches all share the master group's
            // handlers, which must tell the controls apart from the event each one raises.
            FaderChannelLR.RaiseSliderEvent += m_cMasterGrpCntrl.Handle.OnFaderSliderPressEvent;
            FaderChannelLR.RaiseSliderDragEvent += m_cMasterGrpCntrl.Handle.OnFaderSliderDragEvent;
            FaderChannelMono.RaiseSliderEvent += m_cMasterGrpCntrl.Handle.OnFaderSliderPressEvent;
            FaderChannelMono.RaiseSliderDragEvent += m_cMasterGrpCntrl.Handle.OnFaderSliderDragEvent;
            LRChannelONSwitch.RaiseOnMouseButtonEvnt += m_cMasterGrpCntrl.Handle.OnMouseBtnEvent;
            LRChannelSELSwitch.RaiseOnMouseButtonEvnt += m_cMasterGrpCntrl.Handle.OnMouseBtnEvent;
            MONOChannelONSwitch.RaiseOnMouseButtonEvnt += m_cMasterGrpCntrl.Handle.OnMouseBtnEvent;
            MONOChannelSELSwitch.RaiseOnMouseButtonEvnt += m_cMasterGrpCntrl.Handle.OnMouseBtnEvent;
        }

        /// <summary>
        ///  Sets the subscription of fader strip control events
        /// </summary>
        private void vSetFaderSectionControlHandler()
        {
            foreach (CVirtualFaderStripViewModel cFaderStrip in FaderList)
            {
                // Every strip is wired to the same fader-section handlers, covering its rotary
                // encoder, ON, SEL and SOLO switches and its fader.
                cFaderStrip.ChannelFaderRotary.RaiseRotaryEncoderEvent += m_cFaderSection.Handle.OnEncoderMoveEvent;
                cFaderStrip.ChannelFaderON.RaiseOnMouseButtonEvnt += m_cFaderSection.Handle.OnMouseBtnEvent;
                cFaderStrip.ChannelFaderSEL.RaiseOnMouseButtonEvnt += m_cFaderSection.Handle.OnMouseBtnEvent;
                cFaderStrip.ChannelFaderSOLO.RaiseOnMouseButtonEvnt += m_cFaderSection.Handle.OnMouseBtnEvent;
                cFaderStrip.ChannelFader.RaiseSliderEvent += m_cFaderSection.Handle.OnFaderSliderPressEvent;
                cFaderStrip.ChannelFader.RaiseSliderDragEvent += m_cFaderSection.Handle.OnFaderSliderDragEvent;
            }
        }

        /// <summary>
        /// Set FatChannelSwitch Handler
        /// </summary>
        private void vSetFatChannelSwitchHandler()
        {
            // All fat-section switches share one mouse handler on the fat section.
            IN48VBtn.RaiseOnMouseButtonEvnt += m_cFatSectControls.Handle.OnMouseBtnEvent;
            INPhaseBtn.RaiseOnMouseButtonEvnt += m_cFatSectControls.Handle.OnMouseBtnEvent;
            HPFSwitch.RaiseOnMouseButtonEvnt += m_cFatSectControls.Handle.OnMouseBtnEvent;
            GATE.RaiseOnMouseButtonEvnt += m_cFatSectControls.Handle.OnMouseBtnEvent;
            COMP.RaiseOnMouseButtonEvnt += m_cFatSectControls.Handle.OnMouseBtnEvent;
            Equalizer.RaiseOnMouseButtonEvnt += m_cFatSectControls.Handle.OnMouseBtnEvent;
            OutLR.RaiseOnMouseButtonEvnt += m_cFatSectControls.Handle.OnMouseBtnEvent;
            OutMONO.RaiseOnMouseButtonEvnt += m_cFatSectControls.Handle.OnMouseBtnEvent;
        }

        /// <summary>
        /// Set FatChannelEncoderControl Handle
        /// </summary>
        private void vSetFatChannelEncoderControlHandler()
        {
            // All fat-section encoders share one encoder handler on the fat section.
            GAINEncoder.RaiseRotaryEncoderEvent += m_cFatSectControls.Handle.OnEncoderMoveEvent;
            HPFRotaryEncoder.RaiseRotaryEncoderEvent += m_cFatSectControls.Handle.OnEncoderMoveEvent;
            GateAttack.RaiseRotaryEncoderEvent += m_cFatSectControls.Handle.OnEncoderMoveEvent;
            GateRelease.RaiseRotaryEncoderEvent += m_cFatSectControls.Handle.OnEncoderMoveEvent;
            GateDepth.RaiseRotaryEncoderEvent += m_cFatSectControls.Handle.OnEncoderMoveEvent;
            GateThreshHold.RaiseRotaryEncoderEvent += m_cFatSectControls.Handle.OnEncoderMoveEvent;
            GateSCLPF.RaiseRotaryEncoderEvent += m_cFatSectControls.Handle.OnEncoderMoveEvent;
            GateSCHPF.RaiseRotaryEncoderEvent += m_cFatSectControls.Handle.OnEncoderMoveEvent;
            CompAttack.RaiseRotaryEncoderEvent += m_cFatSectControls.Handle.OnEncoderMoveEvent;
            CompRelease.RaiseRotaryEncoderEvent += m_cFatSectControls.Handle.OnEncoderMoveEvent;
            CompGain.RaiseRotaryEncoderEvent += m_cFatSectControls.Handle.OnEncoderMoveEvent;
            CompThreshold.RaiseRotaryEncoderEvent += m_cFatSectControls.Handle.OnEncoderMoveEvent;
            CompRatio.RaiseRotaryEncoderEvent += m_cFatSectControls.Handle.OnEncoderMoveEvent;
            EQHFGain.RaiseRotaryEncoderEvent += m_cFatSectControls.Handle.OnEncoderMoveEvent;
            EQHiMidGain.RaiseRotaryEncoderEvent += m_cFatSectControls.Handle.OnEncoderMoveEvent;
            EQLoMidGain.RaiseRotaryEncoderEvent += m_cFatSectControls.Handle.OnEncoderMoveEvent;
            EQLFGain.RaiseRotaryEncoderEvent += m_cFatSectControls.Handle.OnEncoderMoveEvent;
            EQHFFreq.RaiseRotaryEncoderEvent += m_cFatSectControls.Handle.OnEncoderMoveEvent;
            EQHiMidFreq.RaiseRotaryEncoderEvent += m_cFatSectControls.Handle.OnEncoderMoveEvent;
            EQLoMidFreq.RaiseRotaryEncoderEvent += m_cFatSectControls.Handle.OnEncoderMoveEvent;
            EQLFFreq.RaiseRotaryEncoderEvent += m_cFatSectControls.Handle.OnEncoderMoveEvent;
            EQHiMidQ.RaiseRotaryEncoderEvent += m_cFatSectControls.Handle.OnEncoderMoveEvent;
            EQLoMidQ.RaiseRotaryEncoderEvent += m_cFatSectControls.Handle.OnEncoderMoveEvent;
            OutDelay.RaiseRotaryEncoderEvent += m_cFatSectControls.Handle.OnEncoderMoveEvent;
            OutPAN.RaiseRotaryEncoderEvent += m_cFatSectControls.Handle.OnEncoderMoveEvent;
        }

        /// <summary>
        /// Set Fader Paging to Handle Fader Paging
        /// </summary>
        private void vSetFaderPageHandler()
        {
            // All six fader layer buttons share one handler on the fader page view model.
            FadersInAButton.RaiseOnMouseButtonEvnt += m_cFaderControls.Handle.OnMouseBtnEvent;
            FadersInBButton.RaiseOnMouseButtonEvnt += m_cFaderControls.Handle.OnMouseBtnEvent;
            FadersBusButton.RaiseOnMouseButtonEvnt += m_cFaderControls.Handle.OnMouseBtnEvent;
            FadersMtxButton.RaiseOnMouseButtonEvnt += m_cFaderControls.Handle.OnMouseBtnEvent;
            FadersGeqLoButton.RaiseOnMouseButtonEvnt += m_cFaderControls.Handle.OnMouseBtnEvent;
            FadersGeqHiButton.RaiseOnMouseButtonEvnt += m_cFaderControls.Handle.OnMouseBtnEvent;
        }

        /// <summary>
        /// Set Fader Follow Switch Handler.
        /// </summary>
        private void vSetFaderFollowSwitchCtrlhandler()
        {
            // The bus, matrix and FX follow buttons all share one handler.
            FollowButtonBus1.RaiseOnMouseButtonEvnt += m_cFaderFollowControls.Handle.OnMouseBtnEvent;
            FollowButtonBus2.RaiseOnMouseButtonEvnt += m_cFaderFollowControls.Handle.OnMouseBtnEvent;
            FollowButtonBus3.RaiseOnMouseButtonEvnt += m_cFaderFollowControls.Handle.OnMouseBtnEvent;
            FollowButtonBus4.RaiseOnMouseButtonEvnt += m_cFaderFollowControls.Handle.OnMouseBtnEvent;
            FollowButtonBus5.RaiseOnMouseButtonEvnt += m_cFaderFollowControls.Handle.OnMouseBtnEvent;
            FollowButtonBus6.RaiseOnMouseButtonEvnt += m_cFaderFollowControls.Handle.OnMouseBtnEvent;
            FollowButtonBus7.RaiseOnMouseButtonEvnt += m_cFaderFollowControls.Handle.OnMouseBtnEvent;
            FollowButtonBus8.RaiseOnMouseButtonEvnt += m_cFaderFollowControls.Handle.OnMouseBtnEvent;
            FollowButtonBus9.RaiseOnMouseButtonEvnt += m_cFaderFollowControls.Handle.OnMouseBtnEvent;
            FollowButtonBus10.RaiseOnMouseButtonEvnt += m_cFaderFollowControls.Handle.OnMouseBtnEvent;
            FollowButtonBus11.RaiseOnMouseButtonEvnt += m_cFaderFollowControls.Handle.OnMouseBtnEvent;
            FollowButtonBus12.RaiseOnMouseButtonEvnt += m_cFaderFollowControls.Handle.OnMouseBtnEvent;
            FollowButtonBus13.RaiseOnMouseButtonEvnt += m_cFaderFollowControls.Handle.OnMouseBtnEvent;
            FollowButtonBus14.RaiseOnMouseButtonEvnt += m_cFaderFollowControls.Handle.OnMouseBtnEvent;
            FollowButtonMtx1.RaiseOnMouseButtonEvnt += m_cFaderFollowControls.Handle.OnMouseBtnEvent;
            FollowButtonMtx2.RaiseOnMouseButtonEvnt += m_cFaderFollowControls.Handle.OnMouseBtnEvent;
            FollowButtonMtx3.RaiseOnMouseButtonEvnt += m_cFaderFollowControls.Handle.OnMouseBtnEvent;
            FollowButtonMtx4.RaiseOnMouseButtonEvnt += m_cFaderFollowControls.Handle.OnMouseBtnEvent;
            FollowButtonFx1.RaiseOnMouseButtonEvnt += m_cFaderFollowControls.Handle.OnMouseBtnEvent;
            FollowButtonFx2.RaiseOnMouseButtonEvnt += m_cFaderFollowControls.Handle.OnMouseBtnEvent;
            FollowButtonFx3.RaiseOnMouseButtonEvnt += m_cFaderFollowControls.Handle.OnMouseBtnEvent;
            FollowButtonFx4.RaiseOnMouseButtonEvnt += m_cFaderFollowControls.Handle.OnMouseBtnEvent;
        }

        /// <summary>
        /// Set Mute Group Switch Handle
        /// </summary>
        private void vSetMuteGroupSwitchHandler()
        {
            // The mute setup button and the four mute group buttons share one handler.
            MuteSetupButton.RaiseOnMouseButtonEvnt += m_cMuteGroupBtns.Handle.OnMouseBtnEvent;
            Mute1Button.RaiseOnMouseButtonEvnt += m_cMuteGroupBtns.Handle.OnMouseBtnEvent;
            Mute2Button.RaiseOnMouseButtonEvnt += m_cMuteGroupBtns.Handle.OnMouseBtnEvent;
            Mute3Button.RaiseOnMouseButtonEvnt += m_cMuteGroupBtns.Handle.OnMouseBtnEvent;
            Mute4Button.RaiseOnMouseButtonEvnt += m_cMuteGroupBtns.Handle.OnMouseBtnEvent;
        }

        /// <summary>
        /// Set the handler for clear group switch event
        /// </summary>
        private void vSetClearGroupSwitchHandler()
        {
            // Clear and solo-clear share one handler on the clear group.
            ClearButton.RaiseOnMouseButtonEvnt += m_cClrGrpBtns.Handle.OnMouseBtnEvent;
            SoloClrButton.RaiseOnMouseButtonEvnt += m_cClrGrpBtns.Handle.OnMouseBtnEvent;
        }

        /// <summary>
        /// Set the handler for Global group Switch
        /// </summary>
        private void vSetGlobalSwitchHandler()
        {
            // The gain, filter and pan global switches share one handler.
            GainSwitch.RaiseOnMouseButtonEvnt += m_cGlobalGroupBtns.Handle.OnMouseBtnEvent;
            FiltSwitch.RaiseOnMouseButtonEvnt += m_cGlobalGroupBtns.Handle.OnMouseBtnEvent;
            PanSwitch.RaiseOnMouseButtonEvnt += m_cGlobalGroupBtns.Handle.OnMouseBtnEvent;
        }

        /// <summary>
        /// Set the handler for AltSwitch evevnt
        /// </summary>
        private void vSetAltSwitchHandler()
        {
            AltSwitch.RaiseOnMouseButtonEvnt += m_cAltSwitch.Handle.OnMouseBtnEvent;
        }

        /// <summary>
        /// Sets Control Section Handlers
        /// </summary>
        private void vSetControlSectionHandler()
        {
            ControlFaderMoveLeft.RaiseOnMouseButtonEvnt += m_cControlSection.OnMoveFaderStripLeft;
            ControlFaderMoveRight.RaiseOnMouseButtonEvnt += m_cControlSection.OnMoveFaderStripRight;
            ControlON.RaiseOnMouseButtonEvnt += m_cControlSection.Handle.OnMouseBtnEvent;
            ControlSOLO.RaiseOnMouseButtonEvnt += m_cControlSection.Handle.OnMouseBtnEvent;
            m_cControlSection.PropertyChanged += Child_OnPropertyChanged;
        }
        #endregion

        #region "INITIALIZE THE VIRTUAL CONSOLE"
        /// <summary>
        /// Create Virtual Console
        /// </summary>
        private void vCreateVirtualConsole(IStartComm iStartComm)
        {
            try
            {
                // A console is created only while IsConsoleInvoked is false and only by the
                // CStartCommExp implementation. Any other IStartComm, null included, fails the
                // type test and leaves the flag and ribbon window as they were.
                if ((CVirtualConsoleInterface.IsConsoleInvoked == false) && (iStartComm is CStartCommExp))
                {
                    // The console type goes over as its int value together with the touch panel's
                    // window handle. The instance handle comes back through m_hConsoleInstance.
                    m_uResult = iStartComm.CreateVirtualConsoleInstance(ref m_hConsoleInstance, (int)CVirtualConsoleInterface.eConsoleType, CVirtualConsoleInterface.TouchPanel.Handle);
                    // The flag is set only after creation returns. If creation throws, the catch
                    // reports the error and the flag and ribbon state stay unchanged.
                    CVirtualConsoleInterface.IsConsoleInvoked = true;
                    // The ribbon window is enabled from the flag just set, which is true at this
                    // point.
                    CVirtualConsoleInterface.MainWindow.IsRibbonWindowEnabled = CVirtualConsoleInterface.IsConsoleInvoked;
                }
            }
            catch (Exception exception)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(exception);
            }
        }

        /// <summary>
        /// Load the shared glow, button, fader and image resources used by the controls
        /// </summary>
        private void vConfigureColorProperty()
        {
            // All lookups share one try block. The first missing key (FindResource throws) or
            // resource of the wrong type (the cast throws) stops the rest, leaving the later
            // ControlColorProperty fields unset. The error is then only reported.
            try
            {
                // Lookups go through Application.Current, so these keys must be defined in
                // application-level resources, not in a single window's resources.
                Application cApplication = Application.Current;
                // Glow effects
                ControlColorProperty.m_dseGlo_GREEN = (DropShadowEffect)cApplication.FindResource("glo_GREEN");
                // The statics are filled before the child view models are constructed, so any
                // child that reads them while being built finds them set.
                ControlColorProperty.m_dseGlo_BLUE = (DropShadowEffect)cApplication.FindResource("glo_BLUE");
                ControlColorProperty.m_dseGlo_OFF = (DropShadowEffect)cApplication.FindResource("glo_OFF");
                ControlColorProperty.m_dseGlo_ORANGE = (DropShadowEffect)cApplication.FindResource("glo_ORANGE");
                ControlColorProperty.m_dseGlo_PURPLE = (DropShadowEffect)cApplication.FindResource("glo_PURPLE");
                ControlColorProperty.m_dseGlo_RED = (DropShadowEffect)cApplication.FindResource("glo_RED");
                ControlColorProperty.m_dseGlo_WHITE = (DropShadowEffect)cApplication.FindResource("glo_WHITE");
                ControlColorProperty.m_dseGlo_YELLOW = (DropShadowEffect)cApplication.FindResource("glo_YELLOW");
                // Button colours
                ControlColorProperty.m_scbColor_BLUE = (SolidColorBrush)cApplication.FindResource("btn_BLUE");
                ControlColorProperty.m_scbColor_GREEN = (SolidColorBrush)cApplication.FindResource("btn_GREEN");
                ControlColorProperty.m_scbColor_OFF = (SolidColorBrush)cApplication.FindResource("btn_OFF");
                ControlColorProperty.m_scbColor_ORANGE = (SolidColorBrush)cApplication.FindResource("btn_ORANGE");
                ControlColorProperty.m_scbColor_PURPLE = (SolidColorBrush)cApplication.FindResource("btn_PURPLE");
                ControlColorProperty.m_scbColor_RED = (SolidColorBrush)cApplication.FindResource("btn_RED");
                ControlColorProperty.m_scbColor_WHITE = (SolidColorBrush)cApplication.FindResource("btn_WHITE");
                ControlColorProperty.m_scbColor_YELLOW = (SolidColorBrush)cApplication.FindResource("btn_YELLOW");
                // Lit colours
                ControlColorProperty.m_scColor_litOFF = (SolidColorBrush)cApplication.FindResource("lit_OFF");
                ControlColorProperty.m_scColor_litORANGE = (SolidColorBrush)cApplication.FindResource("lit_ORANGE");
                // Fader glow brushes
                ControlColorProperty.m_dbfad_OFF = (DrawingBrush)cApplication.FindResource("fad_OFF");
                ControlColorProperty.m_dbfad_BLUE = (DrawingBrush)cApplication.FindResource("fad_BLUE");
                ControlColorProperty.m_dbfad_RED = (DrawingBrush)cApplication.FindResource("fad_RED");
                ControlColorProperty.m_dbfad_GREEN = (DrawingBrush)cApplication.FindResource("fad_GREEN");
                ControlColorProperty.m_dbfad_YELLOW = (DrawingBrush)cApplication.FindResource("fad_YELLOW");
                ControlColorProperty.m_dbfad_ORANGE = (DrawingBrush)cApplication.FindResource("fad_ORANGE");
                ControlColorProperty.m_dbfad_PURPLE = (DrawingBrush)cApplication.FindResource("fad_PURPLE");
                ControlColorProperty.m_dbfad_CYAN = (DrawingBrush)cApplication.FindResource("fad_CYAN");
                ControlColorProperty.m_dbfad_WHITE = (DrawingBrush)cApplication.FindResource("fad_WHITE");
                ControlColorProperty.m_stfad_style = (Style)cApplication.FindResource("FaderSlider");
                // Fader meter images
                ControlColorProperty.m_uriLight = new Uri("/VirtualExpression;component/Images/SiCx_fader_meters_light.png", UriKind.Relative);
                ControlColorProperty.m_uriDark = new Uri("/VirtualExpression;component/Images/SiCx_fader_meters_dark.png", UriKind.Relative);
                // Fader top and cap images
                ControlColorProperty.m_imgFaderTopDark = new BitmapImage();
                // A BitmapImage accepts UriSource only between BeginInit and EndInit. The image is
                // set up from that source when EndInit runs.
                ControlColorProperty.m_imgFaderTopDark.BeginInit();
                ControlColorProperty.m_imgFaderTopDark.UriSource = new Uri("/VirtualExpression;component/Images/BluePoint.png", UriKind.Relative);
                ControlColorProperty.m_imgFaderTopDark.EndInit();
                ControlColorProperty.m_imgFaderTopLight = new BitmapImage();
                ControlColorProperty.m_imgFaderTopLight.BeginInit();
                ControlColorProperty.m_imgFaderTopLight.UriSource = new Uri("/VirtualExpression;component/Images/GreyPoint.png", UriKind.Relative);
                ControlColorProperty.m_imgFaderTopLight.EndInit();
                ControlColorProperty.m_imgFaderCap = new BitmapImage();
                ControlColorProperty.m_imgFaderCap.BeginInit();
                ControlColorProperty.m_imgFaderCap.UriSource = new Uri("/VirtualExpression;component/Images/ExpFaderCap.png", UriKind.Relative);
                ControlColorProperty.m_imgFaderCap.EndInit();
                // Stage box button style
                CIOModuleCommonData.m_StageBoxBtnStyle = (Style)cApplication.FindResource("SiButtonRect");
            }
            catch (Exception exception)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(exception);
            }
        }
        #endregion

        #region "VIRTUAL CONSOLE STATE MANAGER"
        /// <summary>
        /// To handle the Expression LED status, encoder status, switch status, fader status etc.
        /// </summary>
        /// <param name="nData"></param>
        /// <param name="nIndex"></param>
        public void vUpdateExpressionFormElement(int nData, int nIndex)
        {
            // Identify the ControlID and the Control Type of the control
            nsVirtualApiExpression.EExpressionResponseID eResponseID = (nsVirtualApiExpression.EExpressionResponseID)nIndex;
            // nIndex is a response ID sent back by the virtual console. The interop maps it to the
            // control it concerns and to that control's type, and the type picks the section that
            // mirrors it.
            nsVirtualApiExpression.EExpressionControlID eControlID = CVirtualConsoleInterface.ExpressionInterop.GetControlId(eResponseID);
            EControlType eControlType = CVirtualConsoleInterface.ExpressionInterop.GetControlType(eResponseID);
            // A control type with no case here is ignored and changes nothing on screen.
            switch (eControlType)
            {
                case EControlType.E_CONTROL_TYPE_SCREEN_BTN:
                    // The touch screen gets the control ID as a plain int, not the enum.
                    m_cTouchScreen.vUpdateTouchScreenControls((int)eControlID, nData);
                    break;
                case EControlType.E_CONTROL_TYPE_BUTTON:
                    // Buttons are routed further by control ID range in vUpdateSwitch.
                    vUpdateSwitch(eControlID, nData);
                    break;
                case EControlType.E_CONTROL_TYPE_ENCODER:
                    vUpdateEncoder(eControlID, nData);
                    break;
                case EControlType.E_CONTROL_TYPE_FADER_FOLLOW_BUTTON:
                    m_cFaderFollowControls.vUpdateFollowFaderSwitch((int)eControlID, nData);
                    break;
                case EControlType.E_CONTROL_TYPE_GLOBAL_BUTTON:
                    m_cGlobalGroupBtns.vUpdateGlobalSwitch((int)eControlID, nData);
                    break;
                case EControlType.E_CONTROL_TYPE_FADER:
                    // The master group is tried first. When bUpdateFaderSlider returns false, the
                    // same control ID goes to the fader section, so each fader update reaches
                    // exactly one of the two.
                    if (m_cMasterGrpCntrl.bUpdateFaderSlider((int)eControlID, nData) == false)
                    {
                        m_cFaderSection.vUpdateFaderSlider((int)eControlID, nData);
                    }
                    break;
                case EControlType.E_CONTROL_TYPE_FADER_GLOW:
                    // This passes the response ID, not eControlID, because vUpdateFaderGlow
                    // derives its control ID from the position within the glow response range.
                    vUpdateFaderGlow((int)eResponseID, nData);
                    break;
                case EControlType.E_CONTROL_TYPE_LED_ONLY:
                    m_cSoloIndicatorsViewModel.vUpdateSOLOLeds(eResponseID, nData);
                    break;
            }
         }

        /// <summary>
        /// To handle the Expression LED status, switch status
        /// </summary>
        /// <param name="eControlId"></param>
        /// <param name="nData"></param>
        private void vUpdateSwitch(nsVirtualApiExpression.EExpressionControlID eControlId, int nData)
        {
            // Each branch tests an inclusive range of EExpressionControlID, using the named
            // members as first and last bounds. Routing therefore depends on the enum keeping each
            // group contiguous between those bounds, and a member added outside them is not
            // routed. The first matching branch wins. An ID that matches no branch is dropped
            // without updating anything.
            if ((int)nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_01 <= (int)eControlId
                && (int)nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_MONO >= (int)eControlId)
            {
                // Within the ON range, LR and MONO go to the master group and every other ID goes
                // to the fader section.
                if ((nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_LR == eControlId) 
                    || (nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_MONO == eControlId))
                {
                    m_cMasterGrpCntrl.vUpdateMasterChannelSwitch((int)eControlId, nData, m_cControlSection);
                }
                else
                {
                    m_cFaderSection.vUpdateSwitchOnControls((int)eControlId, nData, m_cControlSection);
                }
            }
            else if ((int)nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_01 <= (int)eControlId
                && (int)nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_MONO >= (int)eControlId)
            {
                // The SEL range is split the same way as ON: LR and MONO go to the master group,
                // the rest to the fader section.
                if ((nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_LR == eControlId)
                    || (nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_MONO == eControlId))
                {
                    m_cMasterGrpCntrl.vUpdateMasterChannelSwitch((int)eControlId, nData, m_cControlSection);
                }
                else
                {
                    m_cFaderSection.vUpdateSwitchSelControls((int)eControlId, nData, m_cControlSection);
                }
            }
            else if ((int)nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_01 <= (int)eControlId
                && (int)nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_LAST >= (int)eControlId)
            {
                // SOLO has no master-group split. The whole range up to SOLO_LAST goes to the
                // fader section.
                m_cFaderSection.vUpdateSwitchSoloControls((int)eControlId, nData, m_cControlSection);
            }
            else if ((int)nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FAT_CHANNEL_48V <= (int)eControlId
               && (int)nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FAT_CHANNEL_MONO >= (int)eControlId)
            {
                m_cFatSectControls.vUpdateSwitchControls((int)eControlId, nData);
            }
            else if ((int)nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_LAYER_A <= (int)eControlId
               && (int)nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_LAYER_GEQ_HI >= (int)eControlId)
            {
                m_cFaderControls.vUpdateFaderLayerSwitch((int)eControlId, nData);
            }
            else if (nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ALT_FUNCTION == eControlId)
            {
                m_cAltSwitch.vUpdateAltSwitch((int)eControlId, nData);
            }
            else if ((nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_CLEAR_SOLO == eControlId)
               || (nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_CLEAR == eControlId))
            {
                // Clear and clear-solo are matched by exact value, not by range.
                m_cClrGrpBtns.vUpdateClearGrpSwitch((int)eControlId, nData);
            }
            else if ((int)nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_MUTE_SETUP <= (int)eControlId
               && (int)nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_MUTE_04 >= (int)eControlId)
            {
                // Mute setup through mute group 4 form one range. An ID between them must
                // be a mute group switch.
                m_cMuteGroupBtns.vUpdateMuteGroupSwitch((int)eControlId, nData);
            }
        }

        /// <summary>
        /// To handle the Expression LED status, encoder segment status, Encoder event
        /// </summary>
        /// <param name="eControlId"></param>
        /// <param name="nData"></param>
        private void vUpdateEncoder(nsVirtualApiExpression.EExpressionControlID eControlId, int nData)
        {
            // IDs from IN_GAIN to PAN are fat-section encoders, and IDs from ENCODER_01 to
            // ENCODER_30 are fader-section encoders. Any other encoder ID is dropped.
            // VerifyEncoderSegment tests the same bounds, so a change to one must be made to the
            // other.
            if ((int)nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_IN_GAIN <= (int)eControlId
                && (int)nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_PAN >= (int)eControlId)
            {
                m_cFatSectControls.vUpdateEncoder((int)eControlId, nData);
            }
            else if ((int)nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_01 <= (int)eControlId
                && (int)nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_30 >= (int)eControlId)
            {
                m_cFaderSection.vUpdateEncoder((int)eControlId, nData);
            }
        }

        /// <summary>
        /// To handle the Expression LED status, fader status, Fader event
        /// </summary>
        /// <param name="nResponseID"></param>
        /// <param name="nData"></param>
        private void vUpdateFaderGlow(int nResponseID, int nData)
        {
            // Calculate ControlID
            int nControlID = (((int)nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_LR) + (nResponseID - ((int)nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FADER_GLOW_MASTER_LR)));
            // The control ID is found by offset, so the glow response IDs and the fader control
            // IDs must list the faders in the same order. The response's distance from
            // E_EXPRESSION_RESPONSE_LED_FADER_GLOW_MASTER_LR is added to E_EXPRESSION_CONTROL_ID_FADER_LR.
            // For example, a response three past FADER_GLOW_MASTER_LR maps to the control three past
            // FADER_LR. The master group is asked first, and the fader section gets the glow only
            // when that call returns false.
            if (false == m_cMasterGrpCntrl.bUpdateMasterChannelFader(nControlID, nData)) 
            {
                m_cFaderSection.vUpdateFaderGlow(nControlID, nData);
            }
        }

        /// <summary>
        /// To Capture LED Status to Dictionary
        /// </summary>
        /// <param name="DictLEDStatus"></param>
        private void vCaptureLEDStatus(Dictionary<int, string> DictLEDStatus)
        {
            // Every child writes into the same dictionary, so the keys each child uses must not
            // clash with those of another.
            m_cMasterGrpCntrl.vCaptureLedStatus(DictLEDStatus);
            m_cFaderSection.vCaptureLedStatus(DictLEDStatus);
            m_cFatSectControls.vCaptureLedStatus(DictLEDStatus);
            m_cFaderControls.vCaptureLedStatus(DictLEDStatus);
            m_cAltSwitch.vCaptureLedStatus(DictLEDStatus);
            m_cClrGrpBtns.vCaptureLedStatus(DictLEDStatus);
            m_cMuteGroupBtns.vCaptureLedStatus(DictLEDStatus);
            m_cFaderFollowControls.vCaptureLedStatus(DictLEDStatus);
            m_cGlobalGroupBtns.vCaptureLedStatus(DictLEDStatus);
            m_cTouchScreen.vCaptureLedStatus(DictLEDStatus);
        }

        /// <summary>
        /// To Capture Fader Status to Dictionary
        /// </summary>
        /// <param name="DictFaderStatus"></param>
        private void vCaptureFaderStatus(Dictionary<int, int> DictFaderStatus)
        {
            // Only the master group and the fader section hold faders, so only they add fader
            // positions.
            m_cMasterGrpCntrl.vCaptureFaderStatus(DictFaderStatus);
            m_cFaderSection.vCaptureFaderStatus(DictFaderStatus);
        }

        /// <summary>
        /// To Capture Fader Glow Status
        /// </summary>
        /// <param name="DictFaderGlowStatus"></param>
        private void vCaptureFaderGlowStatus(Dictionary<int, string> DictFaderGlowStatus)
        {
            // Fader glow is likewise held only by the master group and the fader section.
            m_cMasterGrpCntrl.vCaptureFaderGlowStatus(DictFaderGlowStatus);
            m_cFaderSection.vCaptureFaderGlowStatus(DictFaderGlowStatus);
        }

        /// <summary>
        /// To Capture Encoder Segment Status
        /// </summary>
        /// <param name="DictEncoderStatus"></param>
        private void vCaptureEncoderSegmentStatus(Dictionary<int, int[]> DictEncoderStatus)
        {
            // Encoder segments come only from the fader-section and fat-section encoders, matching
            // the two ranges in vUpdateEncoder.
            m_cFaderSection.vCaptureEncoderSegmentStatus(DictEncoderStatus);
            m_cFatSectControls.vCaptureEncoderSegmentStatus(DictEncoderStatus);
        }
        #endregion

        #region "VERIFICATION MODULE RELATED API"
        /// <summary>
        /// To Get the Display LED status by passing Response ID
        /// </summary>
        /// <param name="nResponseID">Response ID</param>
        /// <returns>Brush value for particular LED(SOLO,SIP,PFL) status</returns>
        private SolidColorBrush GetDisplayLed(int nResponseID)
        {
            return m_cSoloIndicatorsViewModel.GetLedStatus(nResponseID);
        }

        /// <summary>
        /// To Get the ON Switch LED status by passing Control ID
        /// </summary>
        /// <param name="nControlID">Control ID</param>
        /// <returns>Brush value for particular Switch(ON) Led status</returns>
        private SolidColorBrush GetONSwitchLed(int nControlID)
        {
            SolidColorBrush scbLedStatus = ControlColorProperty.m_scbColor_OFF;
            // LR and MONO switches live in the master group, where a single GetSwitchLed call
            // serves both ON and SEL. Every other ID goes to the fader section.
            if (CVerifyVTHResultData.Instance.CheckControlIsLRMono(nControlID) == true)
            {
                scbLedStatus = m_cMasterGrpCntrl.GetSwitchLed(nControlID);
            }
            else
            {
                scbLedStatus = m_cFaderSection.GetONSwitchLed(nControlID);
            }
            
            return scbLedStatus;
        }

        /// <summary>
        /// To Get the SEL Switch LED status by passing Control ID
        /// </summary>
        /// <param name="nControlID">Control ID</param>
        /// <returns>Brush value for particular Switch(SEL) Led status</returns>
        private SolidColorBrush GetSELSwitchLed(int nControlID)
        {
            SolidColorBrush scbLedStatus = ControlColorProperty.m_scbColor_OFF;
            // The split is the same as for ON: LR and MONO are read from the master group.
            if (CVerifyVTHResultData.Instance.CheckControlIsLRMono(nControlID) == true)
            {
                scbLedStatus = m_cMasterGrpCntrl.GetSwitchLed(nControlID);
            }
            else
            {
                scbLedStatus = m_cFaderSection.GetSELSwitchLed(nControlID);
            }
            return scbLedStatus;
        }

        /// <summary>
        /// To Get the Switch LED status by passing Control ID
        /// </summary>
        /// <param name="nControlID">Control ID</param>
        /// <returns>Brush value for the LED of the switch</returns>
        private SolidColorBrush GetSwitchLed(int nControlID)
        {
            SolidColorBrush scbLedStatus = ControlColorProperty.m_scbColor_OFF;
            // The section of the switch decides which child is asked. A section with no case here
            // leaves the OFF brush as the result.
            EControlSection eControlSection = CVerifyVTHResultData.Instance.GetSwitchSection(nControlID);
            switch (eControlSection)
            {
                case EControlSection.E_CONTROL_ON_SWITCH:
                    scbLedStatus = GetONSwitchLed(nControlID);
                    break;
                case EControlSection.E_CONTROL_SEL_SWITCH:
                    scbLedStatus = GetSELSwitchLed(nControlID);
                    break;
                case EControlSection.E_CONTROL_SOLO_SWITCH:
                    // SOLO has no LR/MONO split and always reads from the fader section.
                    scbLedStatus = m_cFaderSection.GetSOLOSwitchLed(nControlID);
                    break;
                case EControlSection.E_CONTROL_FAT_SWITCH:
                    scbLedStatus = m_cFatSectControls.GetFatSwitchLed(nControlID);
                    break;
                case EControlSection.E_CONTROL_LAYER_SWITCH:
                    scbLedStatus = m_cFaderControls.GetFaderLayerSwitchLed(nControlID);
                    break;
                case EControlSection.E_CONTROL_ALT_SWITCH:
                    scbLedStatus = m_cAltSwitch.GetAltSwitchLed(nControlID);
                    break;
                case EControlSection.E_CONTROL_CLEAR_SWITCH:
                    scbLedStatus = m_cClrGrpBtns.GetClearGrpSwitchesLed(nControlID);
                    break;
                case EControlSection.E_CONTROL_MUTE_SWITCH:
                    scbLedStatus = m_cMuteGroupBtns.GetMuteGroupSwitchesLed(nControlID);
                    break;
                case EControlSection.E_CONTROL_FOLLOW_SWITCH:
                    scbLedStatus = m_cFaderFollowControls.GetFaderFollowSwitchesLed(nControlID);
                    break;
                case EControlSection.E_CONTROL_GLOBAL_SWITCH:
                    scbLedStatus = m_cGlobalGroupBtns.GetGlobalSwitchesLed(nControlID);
                    break;
                case EControlSection.E_CONTROL_TOUCH_SCREEN_SWITCH:
                    scbLedStatus = m_cTouchScreen.GetTouchScreenSwitchesLed(nControlID);
                    break;
            }
            return scbLedStatus;
        }

        /// <summary>
        /// To Verify the Fader Glow color
        /// </summary>
        /// <param name="nControlID">Control ID</param>
        /// <param name="strExpectedFaderColor">Expected Color</param>
        /// <param name="strActualFaderColor">Actual Color</param>
        /// <returns>if success return true otherwise false</returns>
        public bool VerifyFaderGlow(int nControlID, string strExpectedFaderColor, out string strActualFaderColor)
        {
            bool bResult = false;
            DrawingBrush dbFaderGlow = ControlColorProperty.m_dbfad_OFF;
            // LR and MONO are read from the master group. Every other ID goes to the fader
            // section, with no range check on the ID here.
            switch ((nsVirtualApiExpression.EExpressionControlID)nControlID)
            {
                case nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_LR:
                case nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_MONO:
                    dbFaderGlow = m_cMasterGrpCntrl.GetFaderGlow(nControlID);
                    break;
                default:
                    dbFaderGlow = m_cFaderSection.GetFaderGlow(nControlID);
                    break;
            }
            // The expected colour is compared against the brush read back, not against a stored
            // colour name.
            bResult = CVerifyVTHResultData.Instance.VerifyColorData(strExpectedFaderColor, dbFaderGlow);
            strActualFaderColor = StringColorData.GetColorString(dbFaderGlow);
            return bResult;
        }

        /// <summary>
        /// To Verify the Fader Slider Control Segment
        /// </summary>
        /// <param name="nControlID">Control ID</param>
        /// <param name="nExpectedFaderValue">Expected Slider Values</param>
        /// <param name="strActualFaderSlideVal">Actual Slider Values</param>
        /// <returns>if success return true otherwise false</returns>
        public bool VerifyFaderValue(int nControlID, int nExpectedFaderValue, out string strActualFaderSlideVal)
        {
            bool bResult = false;
            int nResult = 0;
            switch((nsVirtualApiExpression.EExpressionControlID)nControlID)
            {
                case nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_LR:
                case nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_MONO:
                    nResult = m_cMasterGrpCntrl.GetFaderValue(nControlID);
                    break;
                default:
                    nResult = m_cFaderSection.GetFaderValue(nControlID);
                    break;
            }
            // The match is exact. No tolerance is allowed between the expected and the read fader
            // value.
            bResult = (nExpectedFaderValue == nResult);
            strActualFaderSlideVal = nResult.ToString();
            return bResult;
        }

        /// <summary>
        /// To Verify the Encoder segment of Encoder
        /// </summary>
        /// <param name="nControlID">Control ID</param>
        /// <param name="bLEDStatus">Expected LED Status</param>
        /// <param name="nEncoderSegment">Encoder Segment</param>
        /// <returns>if success return true otherwise false</returns>
        public bool VerifyEncoderSegment(int nControlID, bool bLEDStatus, int nEncoderSegment)
        {
            bool bResult = false;
            bool bSegmentLit = false;
            // An ID outside both encoder ranges returns false, whatever LED state is expected.
            if ((int)nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_IN_GAIN <= nControlID
                && (int)nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_PAN >= nControlID)
            {
                bSegmentLit = m_cFatSectControls.GetEncoderSegment(nControlID, nEncoderSegment);
                // The result is true when the segment's lit state equals bLEDStatus. An unlit
                // segment therefore verifies when false is expected.
                bResult = (bSegmentLit == bLEDStatus);
            }
            else if ((int)nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_01 <= nControlID
                && (int)nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_30 >= nControlID)
            {
                bSegmentLit = m_cFaderSection.GetEncoderSegment(nControlID, nEncoderSegment);
                bResult = (bSegmentLit == bLEDStatus);
            }
            return bResult;
        }

        /// <summary>
        ///  To Verify the LED Status
        /// </summary>
        /// <param name="nControlID">Control ID</param>
        /// <param name="eLedControlType">Led Type</param>
        /// <param name="strExpectedValue">Expected LED Color</param>
        /// <param name="strActualValue">Actual LED Color</param>
        /// <returns>if success return true otherwise false</returns>
        public bool VerifyLed(int nControlID, TestHarnessLib.Common.ELedControlType eLedControlType, string strExpectedValue, out string strActualValue)
        {
            bool bResult = false;
            SolidColorBrush scbLedStatus = ControlColorProperty.m_scbColor_OFF;
            // An LED type with no case here is checked against the OFF brush.
            switch (eLedControlType)
            {
                case TestHarnessLib.Common.ELedControlType.E_SWITCH_LED_CONTROL:
                    scbLedStatus = GetSwitchLed(nControlID);
                    break;
                case TestHarnessLib.Common.ELedControlType.E_DISPLAY_LED_CONTROL :
                    // For display LEDs the ID is passed on as a response ID to the solo
                    // indicators, not used as a control ID.
                    scbLedStatus = GetDisplayLed(nControlID);
                    break;
            }
            bResult = CVerifyVTHResultData.Instance.VerifyColorData(strExpectedValue, scbLedStatus);
            strActualValue = StringColorData.GetColorString(scbLedStatus);
            return bResult;
        }
        #endregion

        /// <summary>
        /// this function will update all the Status at a Time
        /// </summary>
        /// <param name="stCaptureSnapshot"></param>
        public void vCaptureState(TestHarnessLib.Common.stSnapShot stCaptureSnapshot)
        {
            // The caller must create all four dictionaries beforehand. They are filled in place
            // and never replaced.
            vCaptureLEDStatus(stCaptureSnapshot.m_dictLEDStatus);
            vCaptureFaderStatus(stCaptureSnapshot.m_dictFaderStatus);
            vCaptureFaderGlowStatus(stCaptureSnapshot.m_dictFaderGlowStatus);
            vCaptureEncoderSegmentStatus(stCaptureSnapshot.m_dictEncoderStatus);
        }

        /// <summary>
        /// this function handles key down event
        /// </summary>
        /// <param name="sender">Object Source</param>
        public void vOnKeyDown(object sender)
        {
            // Only the left Shift key sets the flag. Right Shift never does.
            if (Keyboard.IsKeyDown(Key.LeftShift))
            {
                CButtonViewModel.IsShiftKeyPressed = true;
            }
        }

        /// <summary>
        /// this function handles key up event
        /// </summary>
        /// <param name="sender">Object Source</param>
        /// <param name="eventArgs">Key Event Argument</param>
        public void vOnKeyUp(object sender, KeyEventArgs eventArgs)
        {
             try
             {
                 // Only releasing the left Shift key clears the flag, matching vOnKeyDown.
                 if (Key.LeftShift == eventArgs.Key)
                 {
                     CButtonViewModel.IsShiftKeyPressed = false;
                     // A value of -1 marks that no button is being held. A held button's event is
                     // sent when Shift is released, and the marker is then reset so the event goes
                     // out once.
                     if (-1 != CButtonViewModel.ButtonHeldID)
                     {
                         CVirtualConsoleInterface.IStartComms.SendHardwareEvent(CButtonViewModel.ButtonHeldID, CButtonViewModel.IsShiftKeyPressed == true ? 1 : 0); /*MAGIC_NUMBER*/
                         CButtonViewModel.ButtonHeldID = -1; /*MAGIC_NUMBER*/
                     }
                     // Release the mouse capture
                     if ((sender as FrameworkElement).IsMouseCaptured)
                     {
                         (sender as FrameworkElement).ReleaseMouseCapture();
                     }
                 }
             }
             catch (Exception exception) 
             {
                 // Any failure, including a sender that is not a FrameworkElement, is reported
                 // rather than thrown to the caller.
                 CVirtualConsoleInterface.MainWindow.ReportError.vReportError(exception);
             }
        }

        /// <summary>
        /// To get the ScrollViewer
        /// </summary>
        /// <param name="view">View Form Object</param>
        public void vOnLoaded(object view)
        {
            // The view must be a CMainFormExpView, otherwise the cast throws. Until this runs,
            // m_scrollviewer is null, and the scroll methods below report the resulting exception.
            CMainFormExpView cView = (CMainFormExpView)view;
            m_scrollviewer = cView.faderscrollviewer;
        }

        /// <summary>
        /// This Function Handles the AboutWindow event.
        /// </summary>
        public void vShowAboutWindow()
        {
            if (m_cAboutWindowViewModel != null)
            {
                m_cAboutWindowViewModel.vOpenAboutTab();
            }
        }

        /// <summary>
        /// This function handles the documentation window event
        /// </summary>
        public void vShowDocumentationWindow()
        {
            if (m_cDocumentationViewModel != null)
            {
                m_cDocumentationViewModel.vShowDocumentationTab();
            }
        }

        /// <summary>
        /// Scroll the fader section to the right.
        /// </summary>
        public void ScrollFaderSectionRight()
        {
            try
            {
                // Expression 2 jumps straight to the right end, and Expression 3 steps 50 lines
                // per call. Any other console type does not scroll, which includes Expression 1,
                // where ScrollEnabled is false.
                switch (CVirtualConsoleInterface.eConsoleType)
                {
                    case EConsoleType.E_CONSOLE_TYPE_SI_EXPRESSION_2:
                        m_scrollviewer.ScrollToRightEnd();
                        break;
                    case EConsoleType.E_CONSOLE_TYPE_SI_EXPRESSION_3:
                        // The loop body is only the next statement. Each call moves a fixed 50
                        // line steps rather than to the end.
                        for(int i=0;i<50;i++)
                        m_scrollviewer.LineRight();
                    break;                        
                }
            }
            catch (Exception exception)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(exception);
            }
        }
        
        /// <summary>
        /// Scroll the fader section to the left.
        /// </summary>
        public void ScrollFaderSectionLeft()
        {
            try
            {
                // The per-type behaviour mirrors ScrollFaderSectionRight: a jump to the left end
                // for Expression 2 and 50 line steps for Expression 3.
                switch (CVirtualConsoleInterface.eConsoleType)
                {
                    case EConsoleType.E_CONSOLE_TYPE_SI_EXPRESSION_2:
                        m_scrollviewer.ScrollToLeftEnd();
                        break;
                    case EConsoleType.E_CONSOLE_TYPE_SI_EXPRESSION_3:
                        // The loop body is only the next statement, so each call moves 50 line
                        // steps to the left.
                        for (int i = 0; i < 50; i++)
                        m_scrollviewer.LineLeft();
                    break;
                }
            }
            catch (Exception exception)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(exception);
            }
        }
        #region "INNER CLASS EVENTS"
        /// <summary>
        /// raise property changed event when inner class property is changed
        /// </summary>
        /// <param name="name">property name</param>
        protected void OnPropertyChanged(string name)
        {
            // With no subscriber, the notification is simply dropped.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// Child Itembase interface event
        /// </summary>
        /// <param name="sender">Object Source</param>
        /// <param name="e">property changed event argument</param>
        protected void Child_OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Child notifications are raised again under the same name, with this object as
            // sender. A child's property change therefore updates a binding here only if this
            // class has a property of that name.
            this.OnPropertyChanged(e.PropertyName);
        }
        #endregion

        #region "PROPERTIES"
        /// <summary>
        /// to get/set and notify property changed event for the panel visiblilty
        /// </summary>
        public bool ScrollEnabled
        {
            get { return m_bScrollEnabled; }
            private set
            {
                // The setter is private and notifies even when the value does not change.
                m_bScrollEnabled = value;
                this.OnPropertyChanged("ScrollEnabled");
            }
        }
        
        /// <summary>
        /// To get the Fader List
        /// </summary>
        public List<CVirtualFaderStripViewModel> FaderList
        {
            // Each read goes through to the fader section, which owns the list and its strips.
            get { return m_cFaderSection.FaderLists; }
        }

            /// <summary>
        /// To get the SIP Led
        /// </summary>
        public CButtonViewModel SIPLed
        {
            // The indicator LEDs belong to the solo indicators view model. This property only
            // hands that one's instance out.
            get { return m_cSoloIndicatorsViewModel.SIPLed; }
        }

        /// <summary>
        /// to get the PFLLed
        /// </summary>
        public CButtonViewModel PFLLed
        {
            get { return m_cSoloIndicatorsViewModel.PFLLed; }
        }

        /// <summary>
        /// to get the AFLLed
        /// </summary>
        public CButtonViewModel AFLLed
        {
            get { return m_cSoloIndicatorsViewModel.AFLLed; }
        }

        /// <summary>
        /// Get The SurfaceMENUButton
        /// </summary>
        public CButtonViewModel SurfaceMENUButton
        {
            // Touch screen buttons are read from the touch screen view model on every access.
            get { return m_cTouchScreen.SurfaceMENUButton; }
        }

        /// <summary>
        /// Get The SurfaceAPPLYButton
        /// </summary>
        public CButtonViewModel SurfaceAPPLYButton
        {
            get { return m_cTouchScreen.ApplyButton; }
        }

        /// <summary>
        /// Get The SurfaceLexButton
        /// </summary>
        public CButtonViewModel SurfaceLexButton
        {
            get { return m_cTouchScreen.LexButton; }
        }

        /// <summary>
        /// Get The SurfaceCuelist
        /// </summary>
        public CButtonViewModel SurfaceCueList
        {
            get { return m_cTouchScreen.CueListBtn; }
        }

        /// <summary>
        /// Get The SurfaceStorelist
        /// </summary>
        public CButtonViewModel SurfaceStoreList
        {
            get { return m_cTouchScreen.StoreList; }
        }

        /// <summary>
        /// Get The SurfaceNexButton
        /// </summary>
        public CButtonViewModel SurfaceNextButton
        {
            get { return m_cTouchScreen.NextButton; }
        }

        /// <summary>
        /// Get The SurfaceRecallButton
        /// </summary>
        public CButtonViewModel SurfaceRecallButton
        {
            get { return m_cTouchScreen.RecallBtn; }
        }

        /// <summary>
        /// to get the Fat control section 48V Button
        /// </summary>
        public CButtonViewModel IN48VBtn
        {
            // Each control property reads through to its child view model on every access and
            // holds no state of its own. The vSet...Handler methods subscribe to whatever instance
            // these return during construction.
            get { return m_cFatSectControls.FAT48VSwitch; }
        }

        /// <summary>
        /// to get the Fat control section Phase Button
        /// </summary>
        public CButtonViewModel INPhaseBtn
        {
            get { return m_cFatSectControls.FATPhaseSwitch; }
        }

        /// <summary>
        /// to get the Fat control section HPF Switch
        /// </summary>
        public CButtonViewModel HPFSwitch
        {
            get { return m_cFatSectControls.INHPFSwitch; }
        }

        /// <summary>
        /// to get the Fat GainEncoder
        /// </summary>
        public CRotaryEncoderViewModel GAINEncoder
        {
            get { return m_cFatSectControls.INGainEncoder; }
        }

        /// <summary>
        /// to get the Fat HPF Encoder
        /// </summary>
        public CRotaryEncoderViewModel HPFRotaryEncoder
        {
            get { return m_cFatSectControls.INHPFEncoder; }
        }

        /// <summary>
        /// to get the Fat GateAttack Encoder
        /// </summary>
        public CRotaryEncoderViewModel GateAttack
        {
            get { return m_cFatSectControls.GateAttack; }
        }

        /// <summary>
        /// to get the Fat GateRelease
        /// </summary>
        public CRotaryEncoderViewModel GateRelease
        {
            get { return m_cFatSectControls.GateRelease; }
        }

        /// <summary>
        /// to get the Fat GateDepth
        /// </summary>
        public CRotaryEncoderViewModel GateDepth
        {
            get { return m_cFatSectControls.GateDepth; }
        }

        /// <summary>
        /// to get the Fat GateThreshHold
        /// </summary>
        public CRotaryEncoderViewModel GateThreshHold
        {
            get { return m_cFatSectControls.GateThreshHold; }
        }

        /// <summary>
        /// to get the Fat GateSCLPF
        /// </summary>
        public CRotaryEncoderViewModel GateSCLPF
        {
            get { return m_cFatSectControls.GateScLowPassFilter; }
        }

        /// <summary>
        /// to get the Fat GateSCHPF
        /// </summary>
        public CRotaryEncoderViewModel GateSCHPF
        {
            get { return m_cFatSectControls.GateScHighPassFilter; }
        }

        /// <summary>
        /// to get the Fat GATE Button
        /// </summary>
        public CButtonViewModel GATE
        {
            get { return m_cFatSectControls.GATE; }
        }

        /// <summary>
        /// to get the Fat Compress Attack encoder
        /// </summary>
        public CRotaryEncoderViewModel CompAttack
        {
            get { return m_cFatSectControls.CompAttack; }
        }

        /// <summary>
        /// to get the Fat CompRelease
        /// </summary>
        public CRotaryEncoderViewModel CompRelease
        {
            get { return m_cFatSectControls.CompRelease; }
        }

        /// <summary>
        /// to get the Fat CompGain
        /// </summary>
        public CRotaryEncoderViewModel CompGain
        {
            get { return m_cFatSectControls.CompGain; }
        }

        /// <summary>
        /// to get the Fat CompThreshold
        /// </summary>
        public CRotaryEncoderViewModel CompThreshold
        {
            get { return m_cFatSectControls.CompThreshold; }
        }

        /// <summary>
        /// to get the Fat CompRatio
        /// </summary>
        public CRotaryEncoderViewModel CompRatio
        {
            get { return m_cFatSectControls.CompRatio; }
        }

        /// <summary>
        /// to get the Fat Compressor button
        /// </summary>
        public CButtonViewModel COMP
        {
            get { return m_cFatSectControls.COMP; }
        }

        /// <summary>
        /// to get the Fat EQHFGain
        /// </summary>
        public CRotaryEncoderViewModel EQHFGain
        {
            get { return m_cFatSectControls.EQHFGain; }
        }

        /// <summary>
        /// to get the Fat EQHiMidGain
        /// </summary>
        public CRotaryEncoderViewModel EQHiMidGain
        {
            get { return m_cFatSectControls.EQHiMidGain; }
        }

        /// <summary>
        /// to get the Fat EQLoMidGain
        /// </summary>
        public CRotaryEncoderViewModel EQLoMidGain
        {
            get { return m_cFatSectControls.EQLoMidGain; }
        }

        /// <summary>
        /// to get the Fat EQLFGain
        /// </summary>
        public CRotaryEncoderViewModel EQLFGain
        {
            get { return m_cFatSectControls.EQLFGain; }
        }

        /// <summary>
        /// to get the Fat EQHFFreq
        /// </summary>
        public CRotaryEncoderViewModel EQHFFreq
        {
            get { return m_cFatSectControls.EQHFFreq; }
        }

        /// <summary>
        /// to get the Fat EQHiMidFreq
        /// </summary>
        public CRotaryEncoderViewModel EQHiMidFreq
        {
            get { return m_cFatSectControls.EQHiMidFreq; }
        }

        /// <summary>
        /// to get the Fat EQLoMidFreq
        /// </summary>
        public CRotaryEncoderViewModel EQLoMidFreq
        {
            get { return m_cFatSectControls.EQLoMidFreq; }
        }

        /// <summary>
        /// to get the Fat EQLFFreq
        /// </summary>
        public CRotaryEncoderViewModel EQLFFreq
        {
            get { return m_cFatSectControls.EQLFFreq; }
        }

        /// <summary>
        /// to get the Fat EQHiMidQ
        /// </summary>
        public CRotaryEncoderViewModel EQHiMidQ
        {
            get { return m_cFatSectControls.EQHiMidQ; }
        }

        /// <summary>
        /// to get the Fat EQLoMidQ
        /// </summary>
        public CRotaryEncoderViewModel EQLoMidQ
        {
            get { return m_cFatSectControls.EQLoMidQ; }
        }

        /// <summary>
        /// to get the Fat Equalizer  button
        /// </summary>
        public CButtonViewModel Equalizer
        {
            get { return m_cFatSectControls.Equalizer; }
        }

        /// <summary>
        /// to get the Fat Delay encoder
        /// </summary>
        public CRotaryEncoderViewModel OutDelay
        {
            get { return m_cFatSectControls.OutDelay; }
        }

        /// <summary>
        /// to get the Fat PAN encoder
        /// </summary>
        public CRotaryEncoderViewModel OutPAN
        {
            get { return m_cFatSectControls.OutPAN; }
        }

        /// <summary>
        /// to get the Fat LR Switch
        /// </summary>
        public CButtonViewModel OutLR
        {
            get { return m_cFatSectControls.OutLR; }
        }

        /// <summary>
        /// to get the Fat MONO Switch
        /// </summary>
        public CButtonViewModel OutMONO
        {
            get { return m_cFatSectControls.OutMONO; }
        }

        /// <summary>
        /// to get the FadersInAButton
        /// </summary>
        public CButtonViewModel FadersInAButton
        {
            get { return m_cFaderControls.FadersInAButton; }
        }

        /// <summary>
        /// to get the FadersInBButton
        /// </summary>
        public CButtonViewModel FadersInBButton
        {
            get { return m_cFaderControls.FadersInBButton; }
        }

        /// <summary>
        /// to get the FadersBusButton
        /// </summary>
        public CButtonViewModel FadersBusButton
        {
            get { return m_cFaderControls.FadersBusButton; }
        }

        /// <summary>
        /// to get the FadersMtxButton
        /// </summary>
        public CButtonViewModel FadersMtxButton
        {
            get { return m_cFaderControls.FadersMtxButton; }
        }

        /// <summary>
        /// to get the FadersGeqLoButton
        /// </summary>
        public CButtonViewModel FadersGeqLoButton
        {
            get { return m_cFaderControls.FadersGeqLoButton; }
        }

        /// <summary>
        /// to get the FadersGeqHiButton
        /// </summary>
        public CButtonViewModel FadersGeqHiButton
        {
            get { return m_cFaderControls.FadersGeqHiButton; }
        }

        /// <summary>
        /// to get FollowButtonBus1
        /// </summary>
        public CButtonViewModel FollowButtonBus1
        {
            get { return m_cFaderFollowControls.FollowButtonBus1; }
        }

        /// <summary>
        /// to get FollowButtonBus2
        /// </summary>
        public CButtonViewModel FollowButtonBus2
        {
            get { return m_cFaderFollowControls.FollowButtonBus2; }
        }

        /// <summary>
        /// to get FollowButtonBus3
        /// </summary>
        public CButtonViewModel FollowButtonBus3
        {
            get { return m_cFaderFollowControls.FollowButtonBus3; }
        }

        /// <summary>
        /// to get FollowButtonBus4
        /// </summary>
        public CButtonViewModel FollowButtonBus4
        {
            get { return m_cFaderFollowControls.FollowButtonBus4; }
        }

        /// <summary>
        /// to get FollowButtonBus5
        /// </summary>
        public CButtonViewModel FollowButtonBus5
        {
            get { return m_cFaderFollowControls.FollowButtonBus5; }
        }

        /// <summary>
        /// to get FollowButtonBus6
        /// </summary>
        public CButtonViewModel FollowButtonBus6
        {
            get { return m_cFaderFollowControls.FollowButtonBus6; }
        }

        /// <summary>
        /// to get FollowButtonBus7
        /// </summary>
        public CButtonViewModel FollowButtonBus7
        {
            get { return m_cFaderFollowControls.FollowButtonBus7; }
        }

        /// <summary>
        /// to get FollowButtonBus8
        /// </summary>
        public CButtonViewModel FollowButtonBus8
        {
            get { return m_cFaderFollowControls.FollowButtonBus8; }
        }

        /// <summary>
        /// to get FollowButtonBus9
        /// </summary>
        public CButtonViewModel FollowButtonBus9
        {
            get { return m_cFaderFollowControls.FollowButtonBus9; }
        }

        /// <summary>
        /// to get FollowButtonBus10
        /// </summary>
        public CButtonViewModel FollowButtonBus10
        {
            get { return m_cFaderFollowControls.FollowButtonBus10; }
        }

        /// <summary>
        /// to get FollowButtonBus11
        /// </summary>
        public CButtonViewModel FollowButtonBus11
        {
            get { return m_cFaderFollowControls.FollowButtonBus11; }
        }

        /// <summary>
        /// to get FollowButtonBus12
        /// </summary>
        public CButtonViewModel FollowButtonBus12
        {
            get { return m_cFaderFollowControls.FollowButtonBus12; }
        }

        /// <summary>
        /// to get FollowButtonBus13
        /// </summary>
        public CButtonViewModel FollowButtonBus13
        {
            get { return m_cFaderFollowControls.FollowButtonBus13; }
        }

        /// <summary>
        /// to get FollowButtonBus14
        /// </summary>
        public CButtonViewModel FollowButtonBus14
        {
            get { return m_cFaderFollowControls.FollowButtonBus14; }
        }

        /// <summary>
        /// to get FollowButtonMtx1
        /// </summary>
        public CButtonViewModel FollowButtonMtx1
        {
            get { return m_cFaderFollowControls.FollowButtonMtx1; }
        }

        /// <summary>
        /// to get FollowButtonMtx2
        /// </summary>
        public CButtonViewModel FollowButtonMtx2
        {
            get { return m_cFaderFollowControls.FollowButtonMtx2; }
        }

        /// <summary>
        /// to get FollowButtonMtx3
        /// </summary>
        public CButtonViewModel FollowButtonMtx3
        {
            get { return m_cFaderFollowControls.FollowButtonMtx3; }
        }

        /// <summary>
        /// to get FollowButtonMtx4
        /// </summary>
        public CButtonViewModel FollowButtonMtx4
        {
            get { return m_cFaderFollowControls.FollowButtonMtx4; }
        }

        /// <summary>
        /// to get FollowButtonFx1
        /// </summary>
        public CButtonViewModel FollowButtonFx1
        {
            get { return m_cFaderFollowControls.FollowButtonFx1; }
        }

        /// <summary>
        /// to get FollowButtonFx2
        /// </summary>
        public CButtonViewModel FollowButtonFx2
        {
            get { return m_cFaderFollowControls.FollowButtonFx2; }
        }

        /// <summary>
        /// to get FollowButtonFx3
        /// </summary>
        public CButtonViewModel FollowButtonFx3
        {
            get { return m_cFaderFollowControls.FollowButtonFx3; }
        }

        /// <summary>
        /// to get FollowButtonFx4
        /// </summary>
        public CButtonViewModel FollowButtonFx4
        {
            get { return m_cFaderFollowControls.FollowButtonFx4; }
        }

        /// <summary>
        /// to get the MuteSetupButton
        /// </summary>
        public CButtonViewModel MuteSetupButton
        {
            get { return m_cMuteGroupBtns.MuteSetupButton; }
        }

        /// <summary>
        /// to get the Mute1Button
        /// </summary>
        public CButtonViewModel Mute1Button
        {
            get { return m_cMuteGroupBtns.Mute1Button; }
        }

        /// <summary>
        /// to get the Mute2Button
        /// </summary>
        public CButtonViewModel Mute2Button
        {
            get { return m_cMuteGroupBtns.Mute2Button; }
        }

        /// <summary>
        /// to get the Mute3Button
        /// </summary>
        public CButtonViewModel Mute3Button
        {
            get { return m_cMuteGroupBtns.Mute3Button; }
        }

        /// <summary>
        /// to get the Mute4Button
        /// </summary>
        public CButtonViewModel Mute4Button
        {
            get { return m_cMuteGroupBtns.Mute4Button; }
        }

        /// <summary>
        /// to get the CLEAR button
        /// </summary>
        public CButtonViewModel ClearButton
        {
            get { return m_cClrGrpBtns.ClearButton; }
        }

        /// <summary>
        /// to get the SoloClrButton
        /// </summary>
        public CButtonViewModel SoloClrButton
        {
            get { return m_cClrGrpBtns.SoloClrButton; }
        }

        /// <summary>
        /// to get the GainSwitch
        /// </summary>
        public CButtonViewModel GainSwitch
        {
            get { return m_cGlobalGroupBtns.GainSwitch; }
        }

        /// <summary>
        /// to get the FiltSwitch
        /// </summary>
        public CButtonViewModel FiltSwitch
        {
            get { return m_cGlobalGroupBtns.FiltSwitch; }
        }

        /// <summary>
        /// to get the PanSwitch
        /// </summary>
        public CButtonViewModel PanSwitch
        {
            get { return m_cGlobalGroupBtns.PanSwitch; }
        }

        /// <summary>
        /// to get the ALTButton
        /// </summary>
        public CButtonViewModel AltSwitch
        {
            get { return m_cAltSwitch.AltSwitch; }
        }

        /// <summary>
        /// to get the FaderChannelLR
        /// </summary>
        public CVirtualFaderViewModel FaderChannelLR
        {
            get { return m_cMasterGrpCntrl.FaderChannelLR; }
        }

        /// <summary>
        /// to get the FaderChannelMono
        /// </summary>
        public CVirtualFaderViewModel FaderChannelMono
        {
            get { return m_cMasterGrpCntrl.FaderChannelMono; }
        }

        /// <summary>
        /// to get the LRChannelONSwitch
        /// </summary>
        public CButtonViewModel LRChannelONSwitch
        {
            get { return m_cMasterGrpCntrl.LRChannelONSwitch; }
        }

        /// <summary>
        /// to get the LRChannelSELSwitch
        /// </summary>
        public CButtonViewModel LRChannelSELSwitch
        {
            get { return m_cMasterGrpCntrl.LRChannelSELSwitch; }
        }

        /// <summary>
        /// to get the MONOChannelONSwitch
        /// </summary>
        public CButtonViewModel MONOChannelONSwitch
        {
            get { return m_cMasterGrpCntrl.MONOChannelONSwitch; }
        }

        /// <summary>
        /// to get the MONOChannelSELSwitch
        /// </summary>
        public CButtonViewModel MONOChannelSELSwitch
        {
            get { return m_cMasterGrpCntrl.MONOChannelSELSwitch; }
        }

        /// <summary>
        /// to get the ControlFaderMoveLeft
        /// </summary>
        public CButtonViewModel ControlFaderMoveLeft
        {
            get { return m_cControlSection.ControlFaderMoveLeft; }
        }

        /// <summary>
        /// to get the ControlFaderMoveRight
        /// </summary>
        public CButtonViewModel ControlFaderMoveRight
        {
            get { return m_cControlSection.ControlFaderMoveRight; }
        }

        /// <summary>
        /// to get the ControlON
        /// </summary>
        public CButtonViewModel ControlON
        {
            get { return m_cControlSection.ControlON; }
        }

        /// <summary>
        /// to get the ControlSOLO
        /// </summary>
        public CButtonViewModel ControlSOLO
        {
            get { return m_cControlSection.ControlSOLO; }
        }

        /// <summary>
        /// to get the ControlFader
        /// </summary>
        public CVirtualFaderViewModel ControlFader
        {
            get { return m_cControlSection.ControlFader; }
        }

        #endregion

        #region "VARIABLES"
        /// <summary>
        /// developer studio setup name
        /// </summary>
        private const string m_strDEVELOPER_SETUP_NAME = "VirtualExpressionSetup";
        /// <summary>
        /// Initialization Result
        /// </summary>
        private ushort m_uResult;
        /// <summary>
        /// Console Instance value
        /// </summary>
        private ulong m_hConsoleInstance;
        /// <summary>
        /// To Show/Hide the Panel
        /// </summary>
        private bool m_bScrollEnabled;
        /// <summary>
        /// Touchscreen View/Model object
        /// </summary>
        private CExpTouchScreenViewModel m_cTouchScreen;
        /// <summary>
        /// FatSection Control View/Model object
        /// </summary>
        private CFatSectionViewModel m_cFatSectControls;
        /// <summary>
        /// Fader Control View/Model Object
        /// </summary>
        private CFaderPgSelViewModel m_cFaderControls;
        /// <summary>
        /// Fader Follow Control View Model object
        /// </summary>
        private CFaderFollowViewModel m_cFaderFollowControls;
        /// <summary>
        /// Mute Group view/model
        /// </summary>
        private CMuteGroupViewModel m_cMuteGroupBtns;
        /// <summary>
        /// Clear Group Button View/Model
        /// </summary>
        private CClearGroupViewModel m_cClrGrpBtns;
        /// <summary>
        /// Global Group Switch
        /// </summary>
        private CGlobalSwitchViewModel m_cGlobalGroupBtns;
        /// <summary>
        /// Alt Switch Control
        /// </summary>
        private CAltSwitchViewModel m_cAltSwitch;
        /// <summary>
        /// FaderSection View/Model object
        /// </summary>
        private CFaderSectionViewModel m_cFaderSection;
        /// <summary>
        /// MasterGroup Control
        /// </summary>
        private CMasterGroupViewModel m_cMasterGrpCntrl;
        /// <summary>
        /// Control Section View model
        /// </summary>
        private CControlFaderViewModel m_cControlSection;
        /// <summary>
        /// AboutWindow View/Model object
        /// </summary>
        private CAboutWindowViewModel m_cAboutWindowViewModel;
        /// <summary>
        /// Documentation View/Model
        /// </summary>
        private CDocumentationViewModel m_cDocumentationViewModel;
        /// <summary>
        /// Solo Indicator View/Model
        /// </summary>
        private CSoloIndicatorsViewModel m_cSoloIndicatorsViewModel;
        // Scroll bar object
        private ScrollViewer m_scrollviewer;
        #endregion
    }
}
