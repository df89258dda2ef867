using System;
using System.Windows;
using VirtualUserControlLib.ViewModels;
using VirtualExpression.Common;
using VirtualExpression.Models;
using VirtualExpression.TestHarness;

namespace VirtualExpression.Event_Handlers
{
    //Common Event Handler for  CRotaryEncoderViewModel, CButtonViewModel, CVirtualFaderViewModel
    public class CCommonEventHandlers
		{
		//Single Ton for Common Event Handlers, meaning same for Both Buttons, Rotary, and Faders
		private static readonly CCommonEventHandlers m_cEventHandler = new CCommonEventHandlers();
		/// <summary>
		/// The private constructor keeps a single shared handler for buttons, encoders and faders.
		/// </summary>
		private CCommonEventHandlers() { }
        public static CCommonEventHandlers CtrlEventHandler
			{
			get
				{
				return m_cEventHandler;
				}
			}

		//EngI: Send data to Hardware depending on which controller is pressed.
		private void vSendHardwareEvent(int nControlID, int nData)
			{
			// Events are dropped until the console has been invoked.
			if (CVirtualConsoleInterface.IsConsoleInvoked)
				{
				CVirtualConsoleInterface.IStartComms.SendHardwareEvent(nControlID, nData);
				}
			}

		//EngI: Recieve click event on Button / Fader / Log Fader
		public void OnMouseBtnEvent(object sender, EventArgs e)
			{
			if (CVirtualConsoleInterface.IsConsoleInvoked)
				{
				// The sender must be a CButtonViewModel, and it sends 1 on press and 0 on release.
				vSendHardwareEvent(((CButtonViewModel)sender).ButtonTag, ((CButtonViewModel)sender).IsMouseDown ? 1 : 0);
				}  
            }

		//This is in Support of the KeyTester.cs in Support Of Auto Testing.
		public void OnMouseBtnEvent(int nControlID, bool bMouseDownState)
			{
            if (CVirtualConsoleInterface.IsConsoleInvoked)
				{
				vSendHardwareEvent(nControlID, (bMouseDownState) ? 1 : 0);
				}
            }

        //EngI: Recieve rotation event on Encoders.
        public void OnEncoderMoveEvent(object sender, EventArgs e)
			{
			if (CVirtualConsoleInterface.IsConsoleInvoked)
				{
				var encoder = ((CRotaryEncoderViewModel)sender);
				// The rotary delta is sent as the event data, with its sign kept.
				vSendHardwareEvent(encoder.EncoderTag, encoder.RotaryDelta);
            }
        }

        //EngI: Recieve Slider Value change events on Faders.
        public void OnFaderSliderDragEvent(object sender, EventArgs e)
			{
            // The slider value is offset by 1024 and cast to int, which truncates toward zero. For
            // example, 0 sends 1024 and -200.7 sends 824.
            int nNeutralPosition = 1024; // above unity, need to go 1024 back
            int nSignalPosition  = nNeutralPosition + (int)((CVirtualFaderViewModel)sender).SliderValue; 

            if (CVirtualConsoleInterface.IsConsoleInvoked)
                {
                vSendHardwareEvent(((CVirtualFaderViewModel)sender).FaderTag, nSignalPosition);
			    }
		    }
		#region Inactive Methods

		//EngI: This Method Is Inactive
		public void OnFaderSliderPressEvent(object sender, EventArgs e)
			{
			}


		#endregion
		}
    }
