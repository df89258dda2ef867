using System;
using System.Windows;
using System.Collections.Generic;
using VirtualUserControlLib.ViewModels;
using VCommonConsoleLib.Common;
using VirtualUserControlLib.Common;
using VirtualExpression.Models;
using VirtualExpression.Common;
using VirtualExpression.TestHarness;
using VirtualExpression.Event_Handlers;
using nsVirtualApiExpression;

namespace VirtualExpression.ViewModels
	{
	/// <summary>
	/// Fader layer select buttons and their lights: IN A, IN B, BUS, MTX, GEQ LO and GEQ HI.
	/// </summary>
	class CFaderPgSelViewModel
		{
		// physical controls
		//Eng: Faders Input A or Input B 
		Dictionary<EFaderSwitchIndex, CButtonViewModel> m_FaderLayerSwitch;

		//constructor
		//initializes the controls with their names, event handlers and control id's. 
		public CFaderPgSelViewModel()
			{
			vInitializeFaderLayerSwitch();
			}

		private void vSetSwitchFontSize()
			{
			// The single-line labels use 14 point and the two-line GEQ labels use 10 point.
			m_FaderLayerSwitch[EFaderSwitchIndex.E_FADER_LAYER_IN_A].SetFontSize = 14.0;
			m_FaderLayerSwitch[EFaderSwitchIndex.E_FADER_LAYER_IN_B].SetFontSize = 14.0;
			m_FaderLayerSwitch[EFaderSwitchIndex.E_FADER_LAYER_BUS].SetFontSize = 14.0;
			m_FaderLayerSwitch[EFaderSwitchIndex.E_FADER_LAYER_MTX].SetFontSize = 14.0;
			m_FaderLayerSwitch[EFaderSwitchIndex.E_FADER_LAYER_GEQ_LO].SetFontSize = 10.0;
			m_FaderLayerSwitch[EFaderSwitchIndex.E_FADER_LAYER_GEQ_HI].SetFontSize = 10.0;
			}

		//EngI: Instantiates a Button Control used to Select Input Layer A or Layer B
		private void vInitializeFaderLayerSwitch()
			{
			m_FaderLayerSwitch = new Dictionary<EFaderSwitchIndex, CButtonViewModel>();
			// Control IDs 187 to 192 are the tags that incoming LED updates are matched against
			// and that presses are sent with.
			m_FaderLayerSwitch[EFaderSwitchIndex.E_FADER_LAYER_IN_A] = new CButtonViewModel(eButtonColor.E_COL_ORANGE, eButtonColor.E_COL_RED, "IN A", (int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_LAYER_A);
			m_FaderLayerSwitch[EFaderSwitchIndex.E_FADER_LAYER_IN_B] = new CButtonViewModel(eButtonColor.E_COL_ORANGE, eButtonColor.E_COL_RED, "IN B", (int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_LAYER_B);
			m_FaderLayerSwitch[EFaderSwitchIndex.E_FADER_LAYER_BUS] = new CButtonViewModel(eButtonColor.E_COL_ORANGE, eButtonColor.E_COL_RED, "BUS", (int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_LAYER_C);
			m_FaderLayerSwitch[EFaderSwitchIndex.E_FADER_LAYER_MTX] = new CButtonViewModel(eButtonColor.E_COL_ORANGE, eButtonColor.E_COL_RED, "MTX", (int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_LAYER_D);                      
			m_FaderLayerSwitch[EFaderSwitchIndex.E_FADER_LAYER_GEQ_LO] = new CButtonViewModel(eButtonColor.E_COL_NONE, eButtonColor.E_COL_YELLOW, "GEQ\nLO", (int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_LAYER_GEQ_LO);
			m_FaderLayerSwitch[EFaderSwitchIndex.E_FADER_LAYER_GEQ_HI] = new CButtonViewModel(eButtonColor.E_COL_NONE, eButtonColor.E_COL_YELLOW, "GEQ\nHI", (int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_LAYER_GEQ_HI);

			// This runs after all six buttons are in the dictionary, because an earlier lookup
			// would throw KeyNotFoundException.
			vSetSwitchFontSize();		// function defined in the same file
			}

		// EngI: Updates the Input A / Input B / Bus / MTX / GEQ Lo Mids / GEQ Hi Mids Layer LEDs.		   
		public void vUpdateFaderLayerSwitch(int nControlID, int nColorIndex)
			{
			try
				{
				// This loop assumes E_FADER_LAYER_IN_A through E_FADER_LAYER_GEQ_HI are contiguous in the enum, and each
				// value in that range needs a dictionary entry.
				for (int nIndex = (int)EFaderSwitchIndex.E_FADER_LAYER_IN_A; nIndex <= (int)EFaderSwitchIndex.E_FADER_LAYER_GEQ_HI; nIndex++)
					{
					EFaderSwitchIndex eFaderSwitchIndex = (EFaderSwitchIndex)nIndex;
					// Only the first button with a matching tag is updated, and an ID that matches
					// no button is ignored.
					if (nControlID == m_FaderLayerSwitch[eFaderSwitchIndex].ButtonTag)
						{
						m_FaderLayerSwitch[eFaderSwitchIndex].vUpdateElement(nColorIndex);
						break;
						}
					}
				}
			catch (Exception ex)
				{
				// Errors are reported through the main window and never thrown to the caller.
				CVirtualConsoleInterface.MainWindow.ReportError.vReportError(ex);
				}
			}

		public System.Windows.Media.SolidColorBrush GetFaderLayerSwitchLed(int nControlID)
			{
			// The off colour is returned when no button carries the given ID.
			System.Windows.Media.SolidColorBrush scFaderLayerSwitchLed = ControlColorProperty.m_scbColor_OFF;
			for (int nIndex = (int)EFaderSwitchIndex.E_FADER_LAYER_IN_A; nIndex <= (int)EFaderSwitchIndex.E_FADER_LAYER_GEQ_HI; nIndex++)
				{
				if (nControlID == m_FaderLayerSwitch[(EFaderSwitchIndex)nIndex].ButtonTag)
					{
					scFaderLayerSwitchLed = m_FaderLayerSwitch[(EFaderSwitchIndex)nIndex].ButtonBackGround;
					break;
					}
				}
			return scFaderLayerSwitchLed;
			}

		//EngI: Captures the state of the layer switch LEDs.
		public void vCaptureLedStatus(Dictionary<int, string> DictLEDStatus)
			{
			CCaptureState cCaptureState = CCaptureState.CaptureStateInstance;
			for (int nIndex = (int)EFaderSwitchIndex.E_FADER_LAYER_IN_A; nIndex <= (int)EFaderSwitchIndex.E_FADER_LAYER_GEQ_HI; nIndex++)
				{
				// Each LED state is stored under its button tag as a colour string.
				cCaptureState.vCaptureState(DictLEDStatus, m_FaderLayerSwitch[(EFaderSwitchIndex)nIndex].ButtonTag,
									 StringColorData.GetColorString(m_FaderLayerSwitch[(EFaderSwitchIndex)nIndex].ButtonBackGround));
				}
			}

		//EngI: Event handler getter, actions on pressing a button/ encoder turning a knob is handled here.
		public CCommonEventHandlers Handle { get { return CCommonEventHandlers.CtrlEventHandler; } }

		//EngI: get func of button that represents Input A Led.
		public CButtonViewModel FadersInAButton
			{
			get
				{
				return m_FaderLayerSwitch[EFaderSwitchIndex.E_FADER_LAYER_IN_A];
				}
			}

		//EngI: get func of button that represents Input B Led.
		public CButtonViewModel FadersInBButton
			{
			get
				{
				return m_FaderLayerSwitch[EFaderSwitchIndex.E_FADER_LAYER_IN_B];
				}
			}

		//EngI: get func of button that represents Bus Led.
		public CButtonViewModel FadersBusButton
			{
			get
				{
				return m_FaderLayerSwitch[EFaderSwitchIndex.E_FADER_LAYER_BUS];
				}
			}

		//EngI: get func of button that represents Matrix Led.
		public CButtonViewModel FadersMtxButton
			{
			get
				{
				return m_FaderLayerSwitch[EFaderSwitchIndex.E_FADER_LAYER_MTX];
				}
			}

		//EngI: get func of button that represents GEQ Mids -40 to 0 dB.
		public CButtonViewModel FadersGeqLoButton
			{
			get
				{
				return m_FaderLayerSwitch[EFaderSwitchIndex.E_FADER_LAYER_GEQ_LO];
				}
			}

		//EngI: get func of button that represents GEQ Mids 0 to 40 dB.
		public CButtonViewModel FadersGeqHiButton
			{
			get
				{
				return m_FaderLayerSwitch[EFaderSwitchIndex.E_FADER_LAYER_GEQ_HI];
				}
			}
		}
	}
