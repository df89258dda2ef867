using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Input;
using VirtualUserControlLib.Common;
using VirtualUserControlLib.ViewModels;
using VCommonConsoleLib.Common;
using VirtualExpression.Models;
using VirtualExpression.Event_Handlers;
using VirtualExpression.Common;
using VirtualExpression.TestHarness;
using nsVirtualApiExpression;

namespace VirtualExpression.ViewModels
{
	/// <summary>
	/// Builds the seven surface buttons and the touch window model. Their input goes to the console
	/// as hardware events, and LED colours from the console are mirrored onto both sets of buttons.
	/// </summary>
	internal class CExpTouchScreenViewModel
	{
		/// <summary>
		/// Static, so all instances share one touch window. Each constructor call replaces it, and
		/// TouchScreenWnd returns the most recently built one. Handlers wired by earlier instances
		/// stay on the older window.
		/// </summary>
		private static CTouchScreenViewModel m_cTouchWindow;
		private CButtonViewModel m_cMENUButton;
		private CButtonViewModel m_cAPPLYButton;
		private CButtonViewModel m_cLEXButton;
		private CButtonViewModel m_cCueListButton;
		private CButtonViewModel m_cStoreButton;
		private CButtonViewModel m_cNextButton;
		private CButtonViewModel m_cRecallButton;
		private CCommonEventHandlers m_cEventHandler;
		private static string m_strtagTSGUINAV = "TSGUINAV";
		public CExpTouchScreenViewModel()
		{
			// These label and ePortID pairs repeat the ones passed to the touch window below. Keep
			// the two lists in step when either changes.
			m_cAPPLYButton = new CButtonViewModel(eButtonColor.E_COL_WHITE, eButtonColor.E_COL_GREEN, "APPLY", (int)ePortID.TOUCH_APPLY);
			m_cMENUButton = new CButtonViewModel(eButtonColor.E_COL_WHITE, eButtonColor.E_COL_GREEN, "MENU", (int)ePortID.TOUCH_MENU);
			m_cLEXButton = new CButtonViewModel(eButtonColor.E_COL_BLUE, eButtonColor.E_COL_GREEN, "LEX", (int)ePortID.TOUCH_LEX);
			m_cCueListButton = new CButtonViewModel(eButtonColor.E_COL_WHITE, eButtonColor.E_COL_GREEN, "CUE LIST", (int)ePortID.TOUCH_CUELIST);
			m_cNextButton = new CButtonViewModel(eButtonColor.E_COL_WHITE, eButtonColor.E_COL_GREEN, "NEXT", (int)ePortID.TOUCH_NEXT);
			m_cRecallButton = new CButtonViewModel(eButtonColor.E_COL_WHITE, eButtonColor.E_COL_GREEN, "RECALL", (int)ePortID.TOUCH_RECALL);
			m_cStoreButton = new CButtonViewModel(eButtonColor.E_COL_WHITE, eButtonColor.E_COL_GREEN, "STORE", (int)ePortID.TOUCH_STORE);

			// UriSource must be set between BeginInit and EndInit. The relative pack URI resolves
			// to a resource compiled into the VirtualExpression assembly.
			BitmapImage bmLexDLLogoImage = new BitmapImage();
			bmLexDLLogoImage.BeginInit();
			bmLexDLLogoImage.UriSource = new Uri("/VirtualExpression;component/Images/Lexpanel.png", UriKind.Relative);
			bmLexDLLogoImage.EndInit();
			//Create Main Screen
			m_cTouchWindow = new VirtualUserControlLib.ViewModels.CTouchScreenViewModel(
				"MENU", (int)ePortID.TOUCH_MENU,
				"APPLY", (int)ePortID.TOUCH_APPLY,
				"CUE LIST", (int)ePortID.TOUCH_CUELIST,
				"STORE", (int)ePortID.TOUCH_STORE,
				"NEXT", (int)ePortID.TOUCH_NEXT,
				"RECALL", (int)ePortID.TOUCH_RECALL,
				"LEX", (int)ePortID.TOUCH_LEX,
				(int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_LEXICON_TAP_01,
				(int)ePortID.TOUCH_NAV,
				(int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_LEX_01,
				bmLexDLLogoImage,
				new SolidColorBrush(new Color() { R = 4, G = 59, B = 81, A = 255 }));

			// Must be assigned before vSetEventHandler, which builds delegates on this object's
			// OnMouseBtnEvent. With a null handler that call would throw.
			m_cEventHandler = CCommonEventHandlers.CtrlEventHandler;
			vSetSwitchFontSize();
			vSetEventHandler();
		}

		/************************************************
		 * vSetSwitchFontSize()
		 * Function to assign switch label font size for primary display
		 * *************************************************/
		private void vSetSwitchFontSize()
		{
			m_cAPPLYButton.SetFontSize = ControlFontProperty.m_dPreviewFontsize;
			m_cMENUButton.SetFontSize = ControlFontProperty.m_dPreviewFontsize;
			m_cLEXButton.SetFontSize = ControlFontProperty.m_dPreviewFontsize;
			m_cCueListButton.SetFontSize = 13d;
			m_cNextButton.SetFontSize = ControlFontProperty.m_dPreviewFontsize;
			m_cRecallButton.SetFontSize = ControlFontProperty.m_dPreviewFontsize;
			m_cStoreButton.SetFontSize = ControlFontProperty.m_dPreviewFontsize;
		}

		/************************************************
		 * vSetEventHandler()
		 * Function to register the Events provided in VirtualUserControlLib components
		 * *************************************************/
		private void vSetEventHandler()
		{
			// Touch window buttons go straight to the shared handler. Surface buttons (below) go
			// through OnMainSurfaceBtnEvnt, which first re-shows a hidden touch window.
			m_cTouchWindow.LexButton.RaiseOnMouseButtonEvnt += new EventHandler(m_cEventHandler.OnMouseBtnEvent);
			m_cTouchWindow.Tap1Button.RaiseOnMouseButtonEvnt += new EventHandler(m_cEventHandler.OnMouseBtnEvent);
			m_cTouchWindow.Tap2Button.RaiseOnMouseButtonEvnt += new EventHandler(m_cEventHandler.OnMouseBtnEvent);
			m_cTouchWindow.Tap3Button.RaiseOnMouseButtonEvnt += new EventHandler(m_cEventHandler.OnMouseBtnEvent);
			m_cTouchWindow.Tap4Button.RaiseOnMouseButtonEvnt += new EventHandler(m_cEventHandler.OnMouseBtnEvent);
			m_cTouchWindow.TouchScreenCUEList.RaiseOnMouseButtonEvnt += new EventHandler(m_cEventHandler.OnMouseBtnEvent);
			m_cTouchWindow.TouchScreenNEXT.RaiseOnMouseButtonEvnt += new EventHandler(m_cEventHandler.OnMouseBtnEvent);
			m_cTouchWindow.TouchScreenSTORE.RaiseOnMouseButtonEvnt += new EventHandler(m_cEventHandler.OnMouseBtnEvent);
			m_cTouchWindow.ToucScreenRECALL.RaiseOnMouseButtonEvnt += new EventHandler(m_cEventHandler.OnMouseBtnEvent);
			m_cTouchWindow.TouchScreenMENU.RaiseOnMouseButtonEvnt += new EventHandler(m_cEventHandler.OnMouseBtnEvent);
			m_cTouchWindow.TouchScreenApply.RaiseOnMouseButtonEvnt += new EventHandler(m_cEventHandler.OnMouseBtnEvent);

			// All five knobs share the same three handlers, which pick the port by checking
			// IsTouchScreenAdjuster.
			m_cTouchWindow.RotaryKnob.RaiseRotaryAdjusterDoubleClickEvent += new EventHandler(OnRotaryAdjusterDoubleClickEvnt);
			m_cTouchWindow.RotaryKnob.RaiseRotaryMouseDownUPEvent += new EventHandler(OnRotaryAjusterMouseDownUpEvnt);
			m_cTouchWindow.RotaryKnob.RaiseRotaryMouseMoveEvent += new EventHandler(OnRotaryAdjusterMouseMoveEvnt);

			m_cTouchWindow.AdjusterLEX1.RaiseRotaryAdjusterDoubleClickEvent += new EventHandler(OnRotaryAdjusterDoubleClickEvnt);
			m_cTouchWindow.AdjusterLEX1.RaiseRotaryMouseDownUPEvent += new EventHandler(OnRotaryAjusterMouseDownUpEvnt);
			m_cTouchWindow.AdjusterLEX1.RaiseRotaryMouseMoveEvent += new EventHandler(OnRotaryAdjusterMouseMoveEvnt);

			m_cTouchWindow.AdjusterLEX2.RaiseRotaryAdjusterDoubleClickEvent += new EventHandler(OnRotaryAdjusterDoubleClickEvnt);
			m_cTouchWindow.AdjusterLEX2.RaiseRotaryMouseDownUPEvent += new EventHandler(OnRotaryAjusterMouseDownUpEvnt);
			m_cTouchWindow.AdjusterLEX2.RaiseRotaryMouseMoveEvent += new EventHandler(OnRotaryAdjusterMouseMoveEvnt);

			m_cTouchWindow.AdjusterLEX3.RaiseRotaryAdjusterDoubleClickEvent += new EventHandler(OnRotaryAdjusterDoubleClickEvnt);
			m_cTouchWindow.AdjusterLEX3.RaiseRotaryMouseDownUPEvent += new EventHandler(OnRotaryAjusterMouseDownUpEvnt);
			m_cTouchWindow.AdjusterLEX3.RaiseRotaryMouseMoveEvent += new EventHandler(OnRotaryAdjusterMouseMoveEvnt);

			m_cTouchWindow.AdjusterLEX4.RaiseRotaryAdjusterDoubleClickEvent += new EventHandler(OnRotaryAdjusterDoubleClickEvnt);
			m_cTouchWindow.AdjusterLEX4.RaiseRotaryMouseDownUPEvent += new EventHandler(OnRotaryAjusterMouseDownUpEvnt);
			m_cTouchWindow.AdjusterLEX4.RaiseRotaryMouseMoveEvent += new EventHandler(OnRotaryAdjusterMouseMoveEvnt);

			m_cTouchWindow.RaiseTouchControlEvent += new EventHandler(OnWinFormHostKeyEvnt);
			m_cTouchWindow.RaiseTextInputEvent += new EventHandler(OnWinFormHostTextEvnt);
			m_cTouchWindow.RaiseMouseEvent += new MouseWheelEventHandler(OnMouseWheelEvent);
			m_cTouchWindow.RaiseWndClosedEvent += new EventHandler(vOnTouchScreenClosed);

			m_cMENUButton.RaiseOnMouseButtonEvnt += new EventHandler(OnMainSurfaceBtnEvnt);
			m_cAPPLYButton.RaiseOnMouseButtonEvnt += new EventHandler(OnMainSurfaceBtnEvnt);
			m_cLEXButton.RaiseOnMouseButtonEvnt += new EventHandler(OnMainSurfaceBtnEvnt);
			m_cCueListButton.RaiseOnMouseButtonEvnt += new EventHandler(OnMainSurfaceBtnEvnt);
			m_cStoreButton.RaiseOnMouseButtonEvnt += new EventHandler(OnMainSurfaceBtnEvnt);
			m_cNextButton.RaiseOnMouseButtonEvnt += new EventHandler(OnMainSurfaceBtnEvnt);
			m_cRecallButton.RaiseOnMouseButtonEvnt += new EventHandler(OnMainSurfaceBtnEvnt);
		}

		/*******************************************
		* Send Hardware Event
		* with control ID and data
		* To emulate Virtual surface controls
		*********************************************/
		private void vSendHardwareEvent(int nControlID, int nData)
		{
			// Every control event from this class reaches the console through this one call.
			CVirtualConsoleInterface.IStartComms.SendHardwareEvent(nControlID, nData);
		}

		private void vEnableRotaryAdjuster(bool bEnableAdjuster)
		{
			TouchScreenWnd.AdjusterLEX1.IsAdjusterEnable = bEnableAdjuster;
			TouchScreenWnd.AdjusterLEX2.IsAdjusterEnable = bEnableAdjuster;
			TouchScreenWnd.AdjusterLEX3.IsAdjusterEnable = bEnableAdjuster;
			TouchScreenWnd.AdjusterLEX4.IsAdjusterEnable = bEnableAdjuster;
			TouchScreenWnd.RotaryKnob.IsAdjusterEnable = bEnableAdjuster;
		}

		// Handle MouseWheel events raised by the touch screen
		private void OnMouseWheelEvent(object sender, MouseWheelEventArgs e)
		{
			// Direction comes from IsNavPressedUP, not e.Delta: +1 when true, otherwise -1. Each
			// wheel event sends exactly one step, whatever the delta size.
			vSendHardwareEvent((int)ePortID.TOUCH_NAV, m_cTouchWindow.IsNavPressedUP ? 1 : -1);
		}

		/// <summary>
		/// Matches on touch window tags, then mirrors the colour onto the surface button of the
		/// same label. Ids that match nothing are ignored. APPLY has no ribbon flag, LEX also
		/// enables all five adjusters, and the LEX taps are in the touch window only.
		/// </summary>
		public void vUpdateTouchScreenControls(int nControlID, int nColorIndex)
		{
			// update LEX Panel using Id
			if (nControlID == TouchScreenWnd.TouchScreenCUEList.ButtonTag)
			{
				TouchScreenWnd.TouchScreenCUEList.vUpdateElement(nColorIndex);
				CueListBtn.vUpdateElement(nColorIndex);
				// Read after vUpdateElement, so the ribbon flag reflects the enable state for the
				// new colour index.
				CVirtualConsoleInterface.MainWindow.IsRibbonCuelistEnabled = CueListBtn.IsBtnEnable;
			}
			else if (nControlID == TouchScreenWnd.TouchScreenNEXT.ButtonTag)
			{
				TouchScreenWnd.TouchScreenNEXT.vUpdateElement(nColorIndex);
				NextButton.vUpdateElement(nColorIndex);
				CVirtualConsoleInterface.MainWindow.IsRibbonNextEnabled = NextButton.IsBtnEnable;
			}
			else if (nControlID == TouchScreenWnd.TouchScreenSTORE.ButtonTag)
			{
				TouchScreenWnd.TouchScreenSTORE.vUpdateElement(nColorIndex);
				StoreList.vUpdateElement(nColorIndex);
				CVirtualConsoleInterface.MainWindow.IsRibbonStoreEnabled = StoreList.IsBtnEnable;
			}
			else if (nControlID == TouchScreenWnd.ToucScreenRECALL.ButtonTag)
			{
				TouchScreenWnd.ToucScreenRECALL.vUpdateElement(nColorIndex);
				RecallBtn.vUpdateElement(nColorIndex);
				CVirtualConsoleInterface.MainWindow.IsRibbonRecallEnabled = RecallBtn.IsBtnEnable;
			}
			else if (nControlID == TouchScreenWnd.TouchScreenMENU.ButtonTag)
			{
				TouchScreenWnd.TouchScreenMENU.vUpdateElement(nColorIndex);
				SurfaceMENUButton.vUpdateElement(nColorIndex);
				CVirtualConsoleInterface.MainWindow.IsRibbonMenuEnabled = SurfaceMENUButton.IsBtnEnable;
			}
			else if (nControlID == TouchScreenWnd.TouchScreenApply.ButtonTag)
			{
				TouchScreenWnd.TouchScreenApply.vUpdateElement(nColorIndex);
				ApplyButton.vUpdateElement(nColorIndex);
			}
			else if (nControlID == TouchScreenWnd.LexButton.ButtonTag)
			{
				TouchScreenWnd.LexButton.vUpdateElement(nColorIndex);
				LexButton.vUpdateElement(nColorIndex);
				// Every LEX colour update enables the adjusters, whatever colour index arrives.
				vEnableRotaryAdjuster(true);
			}
			else
			{
				foreach (CButtonViewModel cTapButton in new CButtonViewModel[] { TouchScreenWnd.Tap1Button, TouchScreenWnd.Tap2Button, TouchScreenWnd.Tap3Button, TouchScreenWnd.Tap4Button })
				{
					if (nControlID == cTapButton.ButtonTag)
					{
						cTapButton.vUpdateElement(nColorIndex);
					}
				}
			}
		}

		public SolidColorBrush GetTouchScreenSwitchesLed(int nControlID)
		{
			// Matches on the surface button tags. Unknown ids return the OFF brush, never null.
			SolidColorBrush retColor = ControlColorProperty.m_scbColor_OFF;
			if (nControlID == m_cAPPLYButton.ButtonTag)
			{
				retColor = m_cAPPLYButton.ButtonBackGround;
			}
			else if (nControlID == m_cMENUButton.ButtonTag)
			{
				retColor = m_cMENUButton.ButtonBackGround;
			}
			else if (nControlID == m_cLEXButton.ButtonTag)
			{
				retColor = m_cLEXButton.ButtonBackGround;
			}
			else if (nControlID == m_cCueListButton.ButtonTag)
			{
				retColor = m_cCueListButton.ButtonBackGround;
			}
			else if (nControlID == m_cStoreButton.ButtonTag)
			{
				retColor = m_cStoreButton.ButtonBackGround;
			}
			else if (nControlID == m_cNextButton.ButtonTag)
			{
				retColor = m_cNextButton.ButtonBackGround;
			}
			else if (nControlID == m_cRecallButton.ButtonTag)
			{
				retColor = m_cRecallButton.ButtonBackGround;
			}
			return retColor;
		}
		public void vCaptureLedStatus(System.Collections.Generic.Dictionary<int, string> DictLEDStatus)
		{
			// Writes seven entries, one per surface button, into the caller's dictionary.
			CCaptureState cExpOBjCaptureLedState = CCaptureState.CaptureStateInstance;
			cExpOBjCaptureLedState.vCaptureState(DictLEDStatus, m_cAPPLYButton.ButtonTag, StringColorData.GetColorString(m_cAPPLYButton.ButtonBackGround));
			cExpOBjCaptureLedState.vCaptureState(DictLEDStatus, m_cMENUButton.ButtonTag, StringColorData.GetColorString(m_cMENUButton.ButtonBackGround));
			cExpOBjCaptureLedState.vCaptureState(DictLEDStatus, m_cLEXButton.ButtonTag, StringColorData.GetColorString(m_cLEXButton.ButtonBackGround));
			cExpOBjCaptureLedState.vCaptureState(DictLEDStatus, m_cCueListButton.ButtonTag, StringColorData.GetColorString(m_cCueListButton.ButtonBackGround));
			cExpOBjCaptureLedState.vCaptureState(DictLEDStatus, m_cStoreButton.ButtonTag, StringColorData.GetColorString(m_cStoreButton.ButtonBackGround));
			cExpOBjCaptureLedState.vCaptureState(DictLEDStatus, m_cNextButton.ButtonTag, StringColorData.GetColorString(m_cNextButton.ButtonBackGround));
			cExpOBjCaptureLedState.vCaptureState(DictLEDStatus, m_cRecallButton.ButtonTag, StringColorData.GetColorString(m_cRecallButton.ButtonBackGround));
		}

		#region Event Handlers

		public void OnRotaryAdjusterDoubleClickEvnt(object sender, EventArgs e)
		{
			try
			{
				// A sender of any other type throws InvalidCastException, which is reported below.
				// Only the touch screen knob sends a press (1) on double click; other knobs send
				// nothing.
				CRotaryAdjusterViewModel cRotaryAdjust = (CRotaryAdjusterViewModel)sender;
				if (cRotaryAdjust.IsTouchScreenAdjuster == true)
				{
					vSendHardwareEvent((int)ePortID.TOUCH_LEXKNOB_BTN, 1);
				}
			}
			catch (Exception excep)
			{
				CVirtualConsoleInterface.MainWindow.ReportError.vReportError(excep);
			}
		}

		/*********************************
		 * OnRotaryAjusterMouseDownUpEvnt 
		 * Description: 
		 * This event will execute when mouse click is performed on LEX4, LEX3, L3X2 or LEX1 Rotary Adjuster 
		 * for both mouse up and down. It will send the Rotary Adjuster Control Switch Id 
		 * and Status to Console using set method.
		 * *******************************/
		/// <summary>
		/// OnRotaryAjusterMouseDownUpEvnt
		/// Description: 
		/// This event will execute when mouse click is performed on LEX4, LEX3, L3X2 or LEX1 Rotary Adjuster 
		/// for both mouse up and down. It will send the Rotary Adjuster Control Switch Id 
		/// and Status to Console using set method.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void OnRotaryAjusterMouseDownUpEvnt(object sender, EventArgs e)
		{
			try
			{
				CRotaryAdjusterViewModel cRotaryAdjust = (CRotaryAdjusterViewModel)sender;
				if (cRotaryAdjust.IsTouchScreenAdjuster == true)
				{
					// The touch screen knob's press always goes to TOUCH_LEXKNOB_BTN, whatever its
					// own tag. Other knobs use their own tag. 1 is sent on mouse down and 0 on
					// mouse up.
					vSendHardwareEvent((int)ePortID.TOUCH_LEXKNOB_BTN, cRotaryAdjust.IsMousedown ? 1 : 0);
				}
				else
				{
					vSendHardwareEvent(cRotaryAdjust.RotaryAdjusterTag, cRotaryAdjust.IsMousedown ? 1 : 0);
				}
			}
			catch (Exception excep)
			{
				CVirtualConsoleInterface.MainWindow.ReportError.vReportError(excep);
			}
		}

		/*********************************
		 * OnRotaryAdjusterMouseMoveEvnt
		 * Description: 
		 * This event will execute when mouse move is performed on LEX4, LEX3, LEX2 or LEX1 Rotary Adjuster 
		 * in the Virtual Surface.It will send the Rotary Adjuster Control Switch Id 
		 * and Mouse Move Count to Console using set method.
		 * *******************************/
		/// <summary>
		/// OnRotaryAdjusterMouseMoveEvnt
		/// Description: 
		/// This event will execute when mouse move is performed on LEX4, LEX3, LEX2 or LEX1 Rotary Adjuster 
		/// in the Virtual Surface.It will send the Rotary Adjuster Control Switch Id 
		/// and Mouse Move Count to Console using set method.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void OnRotaryAdjusterMouseMoveEvnt(object sender, EventArgs e)
		{
			try
			{
				VirtualUserControlLib.ViewModels.CRotaryAdjusterViewModel RotaryAdjuster = (VirtualUserControlLib.ViewModels.CRotaryAdjusterViewModel)sender;
				// Movement is sent as repeated single steps. A SendCount of 3 with Delta -1 sends
				// three events of -1, not one of -3; a count of zero or less sends nothing. The
				// touch knob uses AdjusterKnobDelta but keeps its own tag here.
				int nSendCount = RotaryAdjuster.SendCount;
				for (int Index = 0; Index < nSendCount; Index++)
				{
					vSendHardwareEvent(RotaryAdjuster.RotaryAdjusterTag, RotaryAdjuster.IsTouchScreenAdjuster ? RotaryAdjuster.AdjusterKnobDelta : RotaryAdjuster.Delta);
				}
			}
			catch (Exception excep)
			{
				CVirtualConsoleInterface.MainWindow.ReportError.vReportError(excep);
			}
		}

		public void OnWinFormHostTextEvnt(object sender, EventArgs e)
		{
			// Typed text goes to the console as a keypress tagged TSGUINAV. There is no try/catch,
			// so exceptions reach the code that raised the event.
			CVirtualConsoleInterface.IStartComms.SendKeypressMessage(m_strtagTSGUINAV, TouchScreenWnd.KeyPressVal);
		}

		public void OnWinFormHostKeyEvnt(object sender, EventArgs e)
		{
			try
			{
				CTouchScreenViewModel Touch = (CTouchScreenViewModel)sender;
				// e must be KeyEventArgs, or the cast throws and the error is reported. Escape,
				// Left, F2 and Right are deliberately ignored. Return sends press then release on
				// the APPLY tag, forming one full click.
				switch (((KeyEventArgs)e).Key)
				{
					case System.Windows.Input.Key.Escape:
						break;
					case System.Windows.Input.Key.Return:
						vSendHardwareEvent(Touch.TouchScreenApply.ButtonTag, 1);
						vSendHardwareEvent(Touch.TouchScreenApply.ButtonTag, 0);
						break;
					case System.Windows.Input.Key.Left:
					case System.Windows.Input.Key.F2:
						break;
					case System.Windows.Input.Key.Right:
						break;
					case System.Windows.Input.Key.Up:
						// When the knob carries the TOUCH_NAV tag, Up/Down step PRIMARY_NAV
						// instead. Otherwise they step the knob's own tag. Focus then returns to
						// TouchScreenWFH.
						if (Touch.RotaryKnob.RotaryAdjusterTag == (int)ePortID.TOUCH_NAV)
							vSendHardwareEvent((int)ePortID.PRIMARY_NAV, 1);
						else
							vSendHardwareEvent(Touch.RotaryKnob.RotaryAdjusterTag, 1);
						Touch.TouchScreenWFH.Focus();
						break;
					case System.Windows.Input.Key.Down:
						{
							if (Touch.RotaryKnob.RotaryAdjusterTag == (int)ePortID.TOUCH_NAV)
								vSendHardwareEvent((int)ePortID.PRIMARY_NAV, -1);
							else
								vSendHardwareEvent(Touch.RotaryKnob.RotaryAdjusterTag, -1);
							Touch.TouchScreenWFH.Focus();
						}
						break;
				}
			}
			catch (Exception excep)
			{
				CVirtualConsoleInterface.MainWindow.ReportError.vReportError(excep);
			}
		}

		/*********************************
		 * OnMainSurfaceBtnEvnt
		 * Description: 
		 * This event will execute when mouse click is performed on LEX Panel in the Virtual Surface 
		 * repective to the Earlier Version.Here Main Surface will show the Surface below LEX Panel and 
		 * it has to show when user click on LEX panel.Then it will send the
		 * Switch Id and Status to Console using set method.
		 * *******************************/
		/// <summary>
		/// OnMainSurfaceBtnEvnt
		/// Description: 
		/// This event will execute when mouse click is performed on LEX Panel in the Virtual Surface 
		/// repective to the Earlier Version.Here Main Surface will show the Surface below LEX Panel and 
		/// it has to show when user click on LEX panel.Then it will send the
		/// Switch Id and Status to Console using set method.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void OnMainSurfaceBtnEvnt(object sender, EventArgs e)
		{
			try
			{
				//Virtual Surface have chance to get Hide when user close touch screen window
				//when virtual surface gets hide, all events are blocked
				//So to resolve this problem, virtual surface will be shown only when user click on
				//control which is used in virtual surface
                if (Visibility.Hidden == TouchScreenWnd.TouchScreen.Visibility)
                {
                    TouchScreenWnd.TouchScreen.Show();
                }
				// Sends 1 on press and 0 on release, using the sender's own tag.
				vSendHardwareEvent(((CButtonViewModel)sender).ButtonTag, ((CButtonViewModel)sender).IsMouseDown ? 1 : 0);
			}
			catch (Exception excep)
			{
				CVirtualConsoleInterface.MainWindow.ReportError.vReportError(excep);
			}
		}

		#endregion

		/*********************************
		 * vOnTouchScreenClosed
		 * Description: 
		 * This function is used to store the last state of the TouchScreen window i.e 
		 * When TouchScreen window gets closed, storing whether the window gets Open or Close
		 * and Position of window. This will be used when user restart the Application
		 * * *******************************/
		public void vOnTouchScreenClosed(object sender, EventArgs e)
		{
			// Only Visible is stored as 1; Hidden and Collapsed are both stored as 0.
			Properties.Settings.Default.TouchScreenWindowState = TouchScreenWnd.TouchScreen.Visibility == Visibility.Visible ? 1 : 0;
			// Position is saved only in the Normal state, so a maximised or minimised window keeps
			// its last normal position. The settings are saved on every call either way.
			if (TouchScreenWnd.TouchScreen.WindowState == WindowState.Normal)
			{
				Properties.Settings.Default.TouchscreenLeft = TouchScreenWnd.TouchScreen.Left;
				Properties.Settings.Default.TouchscreenTop = TouchScreenWnd.TouchScreen.Top;
			}
			Properties.Settings.Default.Save();
		}

		public CButtonViewModel SurfaceMENUButton
		{
			get
			{
				return m_cMENUButton;
			}
		}

		public CButtonViewModel ApplyButton
		{
			get
			{
				return m_cAPPLYButton;
			}
		}
		public CButtonViewModel LexButton
		{
			get
			{
				return m_cLEXButton;
			}
		}
		public CButtonViewModel CueListBtn
		{
			get
			{
				return m_cCueListButton;
			}
		}
		public CButtonViewModel StoreList
		{
			get
			{
				return m_cStoreButton;
			}
		}
		public CButtonViewModel NextButton
		{
			get
			{
				return m_cNextButton;
			}
		}
		public CButtonViewModel RecallBtn
		{
			get
			{
				return m_cRecallButton;
			}
		}
		public CTouchScreenViewModel TouchScreenWnd
		{
			get
			{
				return m_cTouchWindow;
			}
		}
	}
}
