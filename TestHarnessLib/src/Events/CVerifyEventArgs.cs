using System;
using TestHarnessLib.Common;
namespace TestHarnessLib.Events
{
    /// <summary>
    /// To capture Verify request parameters
    /// </summary>
    public class CVerifyEventArgs : EventArgs
    {
        /// <summary>
        /// Public properties to read Verify event and associate messages
        /// </summary>
        /// 
        public EExecuteVerifyEvent ExecuteVerifyEvent { get; set; }
        public int ControlID { get; set; }
        public int ResponseID { get; set; }
        public string ColourData { get; set; }
        public int FaderValue { get; set; }
        public bool LEDStatus { get; set; }
        public int EncoderSegment { get; set; }

        public ELedControlType LedControlType { get; set; }

        /// <summary>
        /// To Overload for Led Verification
        /// </summary>
        /// <param name="eExecuteVerifyEvent"></param>
        /// <param name="nControlID"></param>
        /// <param name="strColorData"></param>
        public CVerifyEventArgs(EExecuteVerifyEvent eExecuteVerifyEvent, int nControlID, string strColorData)
        {
            // This overload does not set LedControlType, which keeps its default.
            this.ExecuteVerifyEvent = eExecuteVerifyEvent;
            this.ControlID = nControlID;
            this.ColourData = strColorData;
        }

        /// <summary>
        /// To Overload for Glow Verification
        /// </summary>
        /// <param name="eExecuteVerifyEvent"></param>
        /// <param name="nControlID"></param>
        /// <param name="strColorData"></param>
        public CVerifyEventArgs(EExecuteVerifyEvent eExecuteVerifyEvent, int nControlID, ELedControlType eLedControlType, string strColorData)
        {
            this.ExecuteVerifyEvent = eExecuteVerifyEvent;
            this.ControlID = nControlID;
            this.ColourData = strColorData;
            this.LedControlType = eLedControlType;
        }
        /// <summary>
        /// To Overload for Fader value verification
        /// </summary>
        public CVerifyEventArgs(EExecuteVerifyEvent eExecuteVerifyEvent, int nControlID, int nFaderValue)
        {
            // Any event type other than the two below leaves every property, ExecuteVerifyEvent
            // included, at its default.
            switch (eExecuteVerifyEvent)
            {
                case EExecuteVerifyEvent.E_VERIFY_FADER_VALUE:
                    this.ExecuteVerifyEvent = eExecuteVerifyEvent;
                    this.ControlID = nControlID;
                    this.FaderValue = nFaderValue;
                    break;
                // For a value update the id goes to ResponseID, and ControlID stays 0.
                case EExecuteVerifyEvent.E_FADER_VALUE_UPDATE:
                    this.ExecuteVerifyEvent = eExecuteVerifyEvent;
                    this.ResponseID = nControlID;
                    this.FaderValue = nFaderValue;
                    break;
            }
        }

        /// <summary>
        /// To Overload for LED Switch and encoder segments verification
        /// </summary>
        public CVerifyEventArgs(EExecuteVerifyEvent eExecuteVerifyEvent, int nControlID, bool bLedStatus, int nEncoderSegment)
        {
            // Both values are stored whatever the event type; the handler picks the one that
            // applies.
            this.ExecuteVerifyEvent = eExecuteVerifyEvent;
            this.ControlID = nControlID;
            this.LEDStatus = bLedStatus;
            this.EncoderSegment = nEncoderSegment;
        }
    }
}
