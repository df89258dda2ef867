/*
 * Bridges the test harness window to the virtual console. The constructor builds the harness view
 * model and subscribes to its execute, reset, capture and diff events. An executed test statement
 * reaches vExecuteAction, which maps the statement's object name to a control ID and checks that
 * ID against switch, encoder or fader bounds. It then sends hardware events to the console, raises
 * RaiseVerifyEvent for a subscriber to compare state, or does both. Statements that fail the
 * bounds check are marked failed on the sender, which must be a CTestCaseStatement. Capture
 * requests are forwarded through RaiseCaptureSnapshotEvent, and diff requests turn a snapshot's
 * dictionaries back into statement text.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using TestHarnessLib.ViewModels;
using TestHarnessLib.Common;
using TestHarnessLib.Models;
using TestHarnessLib.Events;
using VirtualExpression.Common;
using VirtualUserControlLib.Common;
using nsVirtualApiExpression;
using VirtualExpression.Models;
using VirtualExpression.TestHarness;


namespace VirtualExpression.ViewModels
{
    public class CTestHarnessViewModel
    {
        /// <summary>
        /// The harness window view model. Its TestHarnessWnd visibility is driven by IsShowWnd, and
        /// its child view models are the event sources wired in vInitializeEventHandlers.
        /// </summary>
        private CTestHarnessWndViewModel m_cTestHarness = null;
        /// <summary>
        /// Shared validator that decides whether a control ID lies within the switch, encoder or
        /// fader ranges.
        /// </summary>
        private CValidateTHControls m_ValidateObject = null;
        /// <summary>
        /// Shared mapping between statement object names and control or response IDs, used in both
        /// directions.
        /// </summary>
        private CTestHarnessControlMapping m_THControls=null;
        /// <summary>
        /// Requested visibility. It starts false, but the constructor does not itself change the
        /// window's Visibility.
        /// </summary>
        private bool m_bShowTestWnd;

        /// <summary>
        /// Raised for statements that check console state, with the CTestCaseStatement as sender.
        /// With no subscriber nothing is raised, and those statements keep whatever status they
        /// had.
        /// </summary>
        public event EventHandler<CVerifyEventArgs> RaiseVerifyEvent;
        /// <summary>
        /// Re-raised from vOnCaptureState with a null sender.
        /// </summary>
        public event EventHandler<CCaptureStateEventArgs> RaiseCaptureSnapshotEvent;

        public CTestHarnessViewModel()
        {
            m_cTestHarness = new CTestHarnessWndViewModel(CVirtualConsoleInterface.eConsoleType.ToString(),
                EventLogger.AssemblyTitle, EventLogger.AssemblyVersion, EventLogger.DllVersion);
            m_bShowTestWnd = false;
            m_ValidateObject = CValidateTHControls.Instance;
            m_THControls = CTestHarnessControlMapping.Instance;
            // Must run after m_cTestHarness is assigned, because it subscribes to events on that
            // object's child view models.
            vInitializeEventHandlers();
        }

        private void vInitializeEventHandlers()
        {
            m_cTestHarness.TestViewer.TestExecuteViewModel.RaiseResetConsoleEvent += new EventHandler<CResetEventArgs>(vOnResetConsole);
            m_cTestHarness.TestViewer.TestExecuteViewModel.RaiseExecuteEvent += new EventHandler<CExecuteEventArgs>(vExecuteAction);
            m_cTestHarness.TestStatus.RaiseCaptureStateEvent += new EventHandler<CCaptureStateEventArgs>(vOnCaptureState);
            m_cTestHarness.TestStatus.RaiseDiffMessagesEvent += new EventHandler<CDiffMsgEventArgs>(vOnGenerateDiffMsgs);
        }

        public bool IsShowWnd
        {
            get
            {
                return m_bShowTestWnd;
            }
            set
            {
                m_bShowTestWnd = value;
                // Setting false hides the window instead of closing it, so setting true later
                // shows the same window again.
                m_cTestHarness.TestHarnessWnd.Visibility = (value) ? Visibility.Visible : Visibility.Hidden;
           }

        }
        private int GetControlID(string strObjectID)
        {
            // The mapping yields an EExpressionControlID. It is cast to int so it can go through
            // CheckWidgetBounds and be sent to the console.
            return (int)(m_THControls.ControlMapping.GetControlID(strObjectID));
        }
        private int GetResponseID(string strObjectID)
        {
            // The response ID is returned as an int, which vIsLed compares against
            // E_EXPRESSION_RESPONSE_INVALID.
            return (int)(m_THControls.ControlMapping.GetResponseID(strObjectID));
        }

        private string GetObjectID(int nControlID)
        {
            // Reverse lookup that turns snapshot keys back into the object names used in statement
            // text.
            return m_THControls.ControlMapping.GetObjectID((EExpressionControlID)nControlID);
        }

        /// <summary>
        /// Returns true only when the ID is not the invalid control ID and the validator for the
        /// given widget kind accepts it. Any other EWidgetBounds value falls to default and yields
        /// false.
        /// </summary>
        private bool CheckWidgetBounds(int nControlID, EWidgetBounds eWidgetBounds)
        {
            bool bWithinBounds = false;
            // The invalid ID short-circuits here, so the validators are never called with it.
            if ((int)EExpressionControlID.E_EXPRESSION_CONTROL_INVALID != nControlID)
            {
                switch(eWidgetBounds)
                {
                    case EWidgetBounds.E_SWITCH_BOUNDS:
                        bWithinBounds = m_ValidateObject.SwitchInBounds(nControlID); 
                        break;
                    case EWidgetBounds.E_ENCODER_BOUNDS:
                        bWithinBounds = m_ValidateObject.EncoderInBounds(nControlID);
                        break;
                    case EWidgetBounds.E_FADERBOUNDS:
                        bWithinBounds = m_ValidateObject.FaderInBounds(nControlID);
                        break;
                    default:
                        break;
                }
            }
            return bWithinBounds;
        }

        /// <summary>
        /// Simulates a full click. It sends a press (1), holds for the click delay, sends a release
        /// (0), then blocks for the harness delay before returning. The statement passes once both
        /// events are sent; the console's response is not checked here.
        /// </summary>
        private void vClickEvent(object sender, CExecuteEventArgs ExecuteEventArgs)
        {
            int nControlID;

            nControlID = GetControlID(ExecuteEventArgs.ObjectName);
            if (CheckWidgetBounds(nControlID, EWidgetBounds.E_SWITCH_BOUNDS) == true)
            {
                vSendHardwareEvent(nControlID, 1);
                System.Threading.Thread.Sleep(CCommonTHDelayData.nCLICK_HARNESS_DELAY);
                vSendHardwareEvent(nControlID, 0);
                System.Threading.Thread.Sleep(CCommonTHDelayData.nTEST_HARNESS_DELAY);
                ((CTestCaseStatement)sender).TestStatus = ETestCaseStatus.E_TEST_CASE_PASSED;
            }
            else
            {
                ((CTestCaseStatement)sender).TestStatus = ETestCaseStatus.E_TEST_CASE_FAILED;

            }
        }

        /// <summary>
        /// Sends a single edge: 1 for PressAndHold and 0 for Release, as chosen in vExecuteAction.
        /// A held switch therefore stays pressed until a later Release statement.
        /// </summary>
        private void vPressOrRelease(object sender, int nClickState, CExecuteEventArgs ExecuteEventArgs)
        {
            int nControlID;

            nControlID = GetControlID(ExecuteEventArgs.ObjectName);
            if (CheckWidgetBounds(nControlID, EWidgetBounds.E_SWITCH_BOUNDS) == true)
            {
                vSendHardwareEvent(nControlID, nClickState);
                System.Threading.Thread.Sleep(CCommonTHDelayData.nTEST_HARNESS_DELAY);
                ((CTestCaseStatement)sender).TestStatus = ETestCaseStatus.E_TEST_CASE_PASSED;
            }
            else
            {
                ((CTestCaseStatement)sender).TestStatus = ETestCaseStatus.E_TEST_CASE_FAILED;

            }

        }

        private void vRotateEvent(object sender, CExecuteEventArgs ExecuteEventArgs)
        {
            int nControlID;
            int nRotateData;

            nControlID = GetControlID(ExecuteEventArgs.ObjectName);
            if (CheckWidgetBounds(nControlID, EWidgetBounds.E_ENCODER_BOUNDS) == true)
            {
                // The statement's Value goes to the console unchanged as the encoder data.
                nRotateData = ExecuteEventArgs.Value;

                vSendHardwareEvent(nControlID, nRotateData);
                System.Threading.Thread.Sleep(CCommonTHDelayData.nTEST_HARNESS_DELAY);
                ((CTestCaseStatement)sender).TestStatus = ETestCaseStatus.E_TEST_CASE_PASSED;
            }
            else
            {
                ((CTestCaseStatement)sender).TestStatus = ETestCaseStatus.E_TEST_CASE_FAILED;

            }

        }

        private void vSliderEvent(object sender, CExecuteEventArgs ExecuteEventArgs)
        {
            // Constant added to the fader position before it is sent to the console.
            int nFaderOffSet = 1024;
            int nControlID;
            int nRotateData;

            nControlID = GetControlID(ExecuteEventArgs.ObjectName);
            if (CheckWidgetBounds(nControlID, EWidgetBounds.E_FADERBOUNDS) == true)
            {
                // Example: a Value of 200 is sent as 1224, while the verification below still
                // expects the raw 200.
                nRotateData = nFaderOffSet + ExecuteEventArgs.Value;
                vSendHardwareEvent(nControlID, nRotateData);
                System.Threading.Thread.Sleep(CCommonTHDelayData.nTEST_HARNESS_DELAY);
                // Reuses nRotateData for the matching response ID by adding the fader's offset
                // from FADER_01 to RESPONSE_FADER_01. For example, FADER_01 + 2 maps to
                // RESPONSE_FADER_01 + 2. This requires both enums to list their faders
                // contiguously and in the same order.
                nRotateData = (int)EExpressionResponseID.E_EXPRESSION_RESPONSE_FADER_01 + (nControlID - (int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_01);

                // The false argument is dropped by the overload for every event other than encoder
                // segments.
                vVerifyConsoleEvent(sender, EExecuteVerifyEvent.E_FADER_VALUE_UPDATE, nRotateData, false, ExecuteEventArgs.Value);
                ((CTestCaseStatement)sender).TestStatus = ETestCaseStatus.E_TEST_CASE_PASSED;
            }
            else
            {
                ((CTestCaseStatement)sender).TestStatus = ETestCaseStatus.E_TEST_CASE_FAILED;

            }
        }


        /// <summary>
        /// Only a failure is recorded here. On success the result depends on the RaiseVerifyEvent
        /// subscriber, which receives the statement's RawData as a string.
        /// </summary>
        private void vIsFaderGlow(object sender, CExecuteEventArgs ExecuteEventArgs)
        {
            int nControlID;

            nControlID = GetControlID(ExecuteEventArgs.ObjectName);
            if (CheckWidgetBounds(nControlID, EWidgetBounds.E_FADERBOUNDS) == true)
            {
                vVerifyConsoleEvent(sender, EExecuteVerifyEvent.E_VERIFY_FADER_GLOW, nControlID, ExecuteEventArgs.RawData);
            }
            else
            {
                ((CTestCaseStatement)sender).TestStatus = ETestCaseStatus.E_TEST_CASE_FAILED;

            }
        }


        private void vIsFaderValue(object sender, CExecuteEventArgs ExecuteEventArgs)
        {
            int nControlID;
          
            nControlID = GetControlID(ExecuteEventArgs.ObjectName);
            if (CheckWidgetBounds(nControlID, EWidgetBounds.E_FADERBOUNDS) == true)
            {
                // Uses the same overload as the slider, so the bool is dropped and Value is passed
                // as the expected fader position.
                vVerifyConsoleEvent(sender, EExecuteVerifyEvent.E_VERIFY_FADER_VALUE, nControlID, false, ExecuteEventArgs.Value);
             }
            else
            {
                ((CTestCaseStatement)sender).TestStatus = ETestCaseStatus.E_TEST_CASE_FAILED;

            }
        }

        /// <summary>
        /// vIsEncoderSegment - Verify whether Given encoder's light segments are ON
        /// or OFF
        /// </summary>
        /// <param name="ExecuteEventArgs"></param>
        private void vIsEncoderSegment(object sender, bool bLEDStatus, CExecuteEventArgs ExecuteEventArgs)
        {
            int nControlID;
            
            nControlID = GetControlID(ExecuteEventArgs.ObjectName);
            if (CheckWidgetBounds(nControlID, EWidgetBounds.E_ENCODER_BOUNDS) == true)
            {
                // bLEDStatus is true for IsBrightEncoderSegment and false for
                // IsDarkEncoderSegment. Value is passed through as the data.
                vVerifyConsoleEvent(sender, EExecuteVerifyEvent.E_VERIFY_ENCODER_SEGMENT, nControlID, bLEDStatus, ExecuteEventArgs.Value);
             }
            else
            {
                ((CTestCaseStatement)sender).TestStatus = ETestCaseStatus.E_TEST_CASE_FAILED;

            }
        }
        /// <summary>
        /// vIsLed - common function to either configure or verify a LED.  If the ControlID corresponds to a real LED, 
        /// this method returns the state of the LED.  If the ControlID is not for a real LED, the ResponseID will return a valid state
        /// for the ControlID, so this method will pass the ResponseID as a parameter instead.
        /// </summary>
        /// <param name="ExecuteEventArgs"></param>
        private void vIsLed(object sender, CExecuteEventArgs ExecuteEventArgs)
        {
            int nControlID;  

            // First try to get the Contro ID using the ControlID, which can return a valid id only all the physical LED.
            // If the value returned from the test harness is not a physical LED they the return value will be equal to the invalid control ID.
            // If the value is not equal to the invalid control ID then the response ID can be returned. 
            nControlID = GetControlID(ExecuteEventArgs.ObjectName);
            if (CheckWidgetBounds(nControlID, EWidgetBounds.E_SWITCH_BOUNDS) == true)
            {
                // Physical switch LED: it is verified by control ID and tagged as a switch LED.
                vVerifyConsoleEvent(sender, EExecuteVerifyEvent.E_VERIFY_LED_COLOR, nControlID, ELedControlType.E_SWITCH_LED_CONTROL, ExecuteEventArgs.RawData);
            }
            else
            {
                // The last method call was did not find a physical LED, so we will attempt to find a response ID.
                nControlID = GetResponseID(ExecuteEventArgs.ObjectName);
                if ((int)EExpressionResponseID.E_EXPRESSION_RESPONSE_INVALID != nControlID)
                {
                    // Non-physical LED: it is verified by response ID and tagged as a display LED,
                    // so the subscriber can tell which kind of ID it received.
                    vVerifyConsoleEvent(sender, EExecuteVerifyEvent.E_VERIFY_LED_COLOR, nControlID, ELedControlType.E_DISPLAY_LED_CONTROL, ExecuteEventArgs.RawData);
                }
                else
                {
                    // Neither the control ID nor the response ID was valid.
                    ((CTestCaseStatement)sender).TestStatus = ETestCaseStatus.E_TEST_CASE_FAILED;
                }

            }
        }

        /// <summary>
        /// Overload for string data, such as the expected fader glow color. It does nothing when no
        /// one subscribes.
        /// </summary>
        private void vVerifyConsoleEvent(object sender, EExecuteVerifyEvent eExecuteEvent, int nControlID, string strData)
        {
            if (RaiseVerifyEvent != null)
            {
                RaiseVerifyEvent(sender, new CVerifyEventArgs(eExecuteEvent, nControlID, strData));
            }

        }

        /// <summary>
        /// Overload that carries the LED control type along with the ID and the expected data
        /// string.
        /// </summary>
        private void vVerifyConsoleEvent(object sender, EExecuteVerifyEvent eExecuteEvent, int nResponseID, ELedControlType eLedControlType, string strData)
        {
            if (RaiseVerifyEvent != null)
            {
                RaiseVerifyEvent(sender, new CVerifyEventArgs(eExecuteEvent, nResponseID, eLedControlType, strData));
            }

        }

        private void vVerifyConsoleEvent(object sender, EExecuteVerifyEvent eExecuteEvent, int nControlID, bool bStatus, int nData)
        {
            if (RaiseVerifyEvent != null)
            {
                // Only encoder segment checks carry bStatus. Every other event uses the argument
                // form without it.
                if (EExecuteVerifyEvent.E_VERIFY_ENCODER_SEGMENT == eExecuteEvent)
                {
                    RaiseVerifyEvent(sender, new CVerifyEventArgs(eExecuteEvent, nControlID, bStatus, nData));
                }
                else
                {
                    RaiseVerifyEvent(sender, new CVerifyEventArgs(eExecuteEvent, nControlID, nData));
                }
            }

        }

        private void vSendHardwareEvent(int nControlID, int nData)
        {

            // When the console has not been invoked, the event is dropped and callers still mark
            // their statement passed.
            if (CVirtualConsoleInterface.IsConsoleInvoked)
            {
                CVirtualConsoleInterface.IStartComms.SendHardwareEvent(nControlID, nData);

            }
        }

        private void vBuildColorMsgs(Dictionary<int, string> SnapShotLedDict, List<string> liColorStringMsgs, EStatusMsgs StatusMsgs)
        {
            string strControlID, strColor;
            // The prefix matches the IsLed and IsGlow verbs handled in vExecuteAction, so the
            // output uses the same wording as statements.
            string strMsg = ((EStatusMsgs.E_SWITCH_STATUS_MSGS == StatusMsgs) ? "IsLed " : "IsGlow ");

            foreach (KeyValuePair<int, string> item in SnapShotLedDict)
            {
                strControlID = GetObjectID(item.Key);

                strColor = item.Value;
                // Each entry becomes the prefix, the object name, a space and the stored color
                // string. Messages are appended to the caller's list.
                liColorStringMsgs.Add(strMsg + strControlID + " " + strColor);
            }
        }

        private void vBuildFaderMsgs(Dictionary<int, int> SnapShotFaderDict, List<string> liFaderMsgs)
        {
            string strControlID;

            foreach (KeyValuePair<int, int> item in SnapShotFaderDict)
            {
                strControlID = GetObjectID(item.Key);

                // Produces "IsFader", the object name and the position exactly as stored in the
                // snapshot, with no fader offset applied.
                liFaderMsgs.Add("IsFader " + strControlID + " " + item.Value.ToString());
            }
        }

        private void vBuildEncoderMsgs(Dictionary<int, int[]> SnapShotEncoderDict, List<string> liEncoderMsgs)
        {
            string strControlID;
            // Index 0 means dark and 1 means bright. Each segment status must be 0 or 1, or the
            // lookup throws.
            string[] strLEDVerifyString = { "IsDarkEncoderSegment ", "IsBrightEncoderSegment " };
            int nLedStatus;

            foreach (KeyValuePair<int, int[]> item in SnapShotEncoderDict)
            {
                strControlID = GetObjectID(item.Key);

                // Each encoder has a fixed 15 segments, so every array must hold at least 15
                // entries, and segment numbers in messages are 1-based. Example: [1, 0, …] gives
                // "IsBrightEncoderSegment <name> 1", then "IsDarkEncoderSegment <name> 2".
                for (int nLEDSeg = 0; nLEDSeg < 15; nLEDSeg++)
                {
                    nLedStatus = item.Value[nLEDSeg];
                    liEncoderMsgs.Add(strLEDVerifyString[nLedStatus] + strControlID + " " + (nLEDSeg + 1).ToString());
                }
             }
        }

        #region Event_Handlers

        /// <summary>
        /// Dispatcher subscribed to RaiseExecuteEvent, where the sender is the CTestCaseStatement
        /// being run. Verbs not listed fall to default and leave the statement's status untouched.
        /// </summary>
        public void vExecuteAction(object sender, CExecuteEventArgs ExecuteEventArgs)
        {
            switch (ExecuteEventArgs.ActionType)
            {
                case ETestCaseVerb.Click:
                    {
                        vClickEvent(sender, ExecuteEventArgs);
                        break;
                    }

                case ETestCaseVerb.Rotate:
                    {
                        vRotateEvent(sender, ExecuteEventArgs);
                        break;
                    }

                case ETestCaseVerb.Slide:
                    {
                        vSliderEvent(sender, ExecuteEventArgs);

                        break;
                    }

                case ETestCaseVerb.IsGlow:
                    {
                        vIsFaderGlow(sender, ExecuteEventArgs);
                        break;
                    }

                case ETestCaseVerb.IsFader:
                    {
                        vIsFaderValue(sender, ExecuteEventArgs);
                        break;
                    }

                case ETestCaseVerb.IsBrightEncoderSegment:
                    {
                        vIsEncoderSegment(sender, true, ExecuteEventArgs);
                        break;
                    }

                case ETestCaseVerb.IsDarkEncoderSegment:
                    {
                        vIsEncoderSegment(sender, false, ExecuteEventArgs);
                        break;
                    }

                case ETestCaseVerb.IsLed:
                    {
                        vIsLed(sender, ExecuteEventArgs);
                        break;
                    }

                case ETestCaseVerb.PressAndHold:
                    {
                        vPressOrRelease(sender, 1, ExecuteEventArgs);
                        break;
                    }

                case ETestCaseVerb.Release:
                    {
                        vPressOrRelease(sender, 0, ExecuteEventArgs);
                        break;
                    }

                default:
                    {
                        break;
                    }
            }
        }

        public void vOnResetConsole(object sender, CResetEventArgs ResetEventArgs)
        {
            // Passes the reset scope to the console as the enum's int value.
            CVirtualConsoleInterface.IStartComms.ResetConsole((int)(ResetEventArgs.ResetScope));

        }

        public void vOnCaptureState(object sender, CCaptureStateEventArgs CaptureStateEventArgs)
        {
            if (RaiseCaptureSnapshotEvent != null)
            {
                // Forwards the same snapshot in new arguments, with a null sender.
                RaiseCaptureSnapshotEvent(null, new CCaptureStateEventArgs(CaptureStateEventArgs.SnapShot));
            }

        }

        public void vOnGenerateDiffMsgs(object sender, CDiffMsgEventArgs DiffMsgsEventArgs)
        {
            // Fills the four message lists of DiffStatusMsgs in order: switch LEDs, faders,
            // encoders, then fader glow. The lists are appended to, not cleared first.
            vBuildColorMsgs(DiffMsgsEventArgs.SnapShot.m_dictLEDStatus, DiffMsgsEventArgs.DiffStatusMsgs.m_LiLEDStatus, EStatusMsgs.E_SWITCH_STATUS_MSGS);
            vBuildFaderMsgs(DiffMsgsEventArgs.SnapShot.m_dictFaderStatus, DiffMsgsEventArgs.DiffStatusMsgs.m_LiFaderStatus);
            vBuildEncoderMsgs(DiffMsgsEventArgs.SnapShot.m_dictEncoderStatus, DiffMsgsEventArgs.DiffStatusMsgs.m_LiEncoderStatus);
            vBuildColorMsgs(DiffMsgsEventArgs.SnapShot.m_dictFaderGlowStatus, DiffMsgsEventArgs.DiffStatusMsgs.m_LiFaderGlowStatus, EStatusMsgs.E_FADERGLOW_STATUS_MSGS);

        }
        #endregion
    }
}
