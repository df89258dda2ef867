/*
 * Keeps the two clear switches, CLR and SOLO CLR, as button view models tagged with their control
 * IDs. An incoming control ID is matched against those tags to recolour a button, to read its
 * current colour back, or to record both colours in a dictionary for the test harness. The buttons
 * are created once in the constructor and never replaced.
 */
using System;
using VirtualUserControlLib.Common;
using VirtualUserControlLib.ViewModels;
using VirtualExpression.TestHarness;
using System.Windows.Media;
using VirtualExpression.Models;
using VirtualExpression.Common;
using VirtualExpression.Event_Handlers;
using nsVirtualApiExpression;

namespace VirtualExpression.ViewModels
{
	internal class CClearGroupViewModel
	{
		private const int m_nSOLOCLRBtnCount = 2;
		/// <summary>
		/// Slot 0 is CLR and slot 1 is SOLO CLR; every method and property here reaches them by
		/// these fixed indexes.
		/// </summary>
		private CButtonViewModel[] m_cClearBtnGroup;
		public CClearGroupViewModel()
		{
			m_cClearBtnGroup = new CButtonViewModel[m_nSOLOCLRBtnCount];
			// The last argument becomes the ButtonTag that incoming control IDs are compared with.
			m_cClearBtnGroup[0] = new CButtonViewModel(eButtonColor.E_COL_WHITE, eButtonColor.E_COL_GREEN, "CLR", (int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_CLEAR);
			m_cClearBtnGroup[1] = new CButtonViewModel(eButtonColor.E_COL_YELLOW, eButtonColor.E_COL_GREEN, "SOLO CLR", (int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_CLEAR_SOLO);
			// Runs only after both slots are filled, since it sets a size on each of them.
			vSetSwitchFontSize();
		}
		private void vSetSwitchFontSize()
		{
			m_cClearBtnGroup[0].SetFontSize = ControlFontProperty.m_dPreviewFontsize;
			// SOLO CLR uses 11 rather than the shared preview size of 14.
			m_cClearBtnGroup[1].SetFontSize = 11d;
		}

		/*********************************************
		* vUpdateSwitch
		* Update the Clear Group Switches Panel based 
		* on Switch Id changed using Schematic.xml
		* Used in Test Harness Window
		* Inputs :
		* nControlID	: switch Id
		* nColorIndex: Color Index
		*****************************************/

		public void vUpdateClearGrpSwitch(int nControlID, int nColorIndex)
		{
			try
			{
				// An ID that matches neither tag changes nothing, and an exception from the update
				// goes to the main window's error reporter instead of to the caller.
				if (nControlID == m_cClearBtnGroup[0].ButtonTag)
				{
					m_cClearBtnGroup[0].vUpdateElement(nColorIndex);
				}
				else if (nControlID == m_cClearBtnGroup[1].ButtonTag)
				{
					m_cClearBtnGroup[1].vUpdateElement(nColorIndex);
				}
			}
			catch (Exception excep)
			{
				CVirtualConsoleInterface.MainWindow.ReportError.vReportError(excep);
			}
		}

		/*********************************************
		* GetClearGrpSwitchesLed
		* Return the Switch Colour by passing 
		* switchId for Test Harness Window
		* Inputs :
		* nControlId	: Switch Id
		*****************************************/

		public SolidColorBrush GetClearGrpSwitchesLed(int nControlID)
		{
			// The OFF brush is what comes back for an ID that matches neither button.
			SolidColorBrush retColor = ControlColorProperty.m_scbColor_OFF;
			if (nControlID == m_cClearBtnGroup[0].ButtonTag)
			{
				retColor = m_cClearBtnGroup[0].ButtonBackGround;
			}
			else if (nControlID == m_cClearBtnGroup[1].ButtonTag)
			{
				retColor = m_cClearBtnGroup[1].ButtonBackGround;
			}
			return retColor;
		}
		/*******************************************
		 * vCaptureLedStatus
		 * Store the Switch Id and Button color in 
		 * Dictionary object
		 * Inputs :
		 * DictLEDStatus	: Dictionary Object
		*********************************************/

		public void vCaptureLedStatus(System.Collections.Generic.Dictionary<int, string> DictLEDStatus)
		{
			CCaptureState cExpOBjCaptureLedState = CCaptureState.CaptureStateInstance;
			// Each button is stored under its tag, with its background brush turned into a colour
			// string.
			cExpOBjCaptureLedState.vCaptureState(DictLEDStatus, m_cClearBtnGroup[0].ButtonTag, StringColorData.GetColorString(m_cClearBtnGroup[0].ButtonBackGround));
			cExpOBjCaptureLedState.vCaptureState(DictLEDStatus, m_cClearBtnGroup[1].ButtonTag, StringColorData.GetColorString(m_cClearBtnGroup[1].ButtonBackGround));
		}
		public CCommonEventHandlers Handle
		{
			get
			{
				// Every caller gets the one shared handler instance.
				return CCommonEventHandlers.CtrlEventHandler;
			}
		}
		public CButtonViewModel ClearButton
		{
			get
			{
				return m_cClearBtnGroup[0];
			}
		}
		public CButtonViewModel SoloClrButton
		{
			get
			{
				return m_cClearBtnGroup[1];
			}
		}
	}
}
