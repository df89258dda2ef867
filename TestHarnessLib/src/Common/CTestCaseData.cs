using System.Collections.Generic;
using TestHarnessLib.Models;

namespace TestHarnessLib.Common
{
    /// <summary>
    /// This class holds the color names used by the test harness.
    /// </summary>
    public static class CCommonTHColorData
    {
        public const string strCOLOR_GREEN = "GREEN";
        public const string strCOLOR_BLUE = "BLUE";
        public const string strCOLOR_ORANGE = "ORANGE";
        public const string strCOLOR_PURPLE = "PURPLE";
        public const string strCOLOR_MAGENTA = "MAGENTA";
        public const string strCOLOR_RED = "RED";
        public const string strCOLOR_WHITE = "WHITE";
        public const string strCOLOR_YELLOW = "YELLOW";
        public const string strCOLOR_NONE = "NONE";
        public const string strCOLOR_OFF = "OFF";
    }

    /// <summary>
    /// This class holds the delays used by the test harness.
    /// </summary>
    public static class CCommonTHDelayData
    {
        public const int nCLICK_HARNESS_DELAY = 50;
        public const int nTEST_HARNESS_DELAY = 100;
    }

    /// <summary>
    /// This enumeration represents all the different verbs in the test case file.
    /// </summary>
    public enum ETestCaseVerb
    {
        Invalid,
        Comment,
        Slide,
        Click,
        PressAndHold,
        Release,
        Rotate,
        IsFader,
        IsGlow,
        IsLed,
        IsBrightEncoderSegment,
        IsDarkEncoderSegment,
        Wait,
        Blank,
        If,
        Else,
        End,
    }
    
    /// <summary>
    /// This enumeration represents the diff message types
    /// </summary>
    public enum EDiffMsgType
    {
        E_DIFF_MSG_LED,
        E_DIFF_MSG_FADER,
        E_DIFF_MSG_FADERGLOW,
        E_DIFF_MSG_ENCODER
    }

    /// <summary>
    /// This enumeration represents the verify events raised during the execution
    /// </summary>
    public enum EExecuteVerifyEvent
    {
        E_VERIFY_FADER_GLOW,
        E_VERIFY_FADER_VALUE,
        E_VERIFY_ENCODER_SEGMENT,
        E_VERIFY_LED_COLOR,
        E_FADER_VALUE_UPDATE
    }

    /// <summary>
    /// This enumeration represents the LED control types
    /// </summary>
    public enum ELedControlType
    {
        E_SWITCH_LED_CONTROL,
        E_DISPLAY_LED_CONTROL
    }

    /// <summary>
    /// This enumeration represents the scope of a reset
    /// </summary>
    public enum EResetScope
    {
        /// <summary>
        /// Single scopes use distinct bits and can be OR-ed, e.g. channels plus buses is 3;
        /// EResetAll sets every bit of a byte.
        /// </summary>
        EInvalidAction = 0,
        EResetChannels = 1,
        EResetBuses = 2,
        EResetPatching = 4,
        EResetAll = 255
    }

    /// <summary>
    /// This enumeration represents the status message types
    /// </summary>
    public enum EStatusMsgs
    {
        E_SWITCH_STATUS_MSGS,
        E_FADERGLOW_STATUS_MSGS
    }

    /// <summary>
    /// This enumeration represents the status of a test case
    /// </summary>
    public enum ETestCaseStatus
    {
        /// <summary>
        /// E_INVALID_TEST is 0, so an unset ETestCaseStatus reads as invalid, not as untested.
        /// </summary>
        E_INVALID_TEST,
        E_TEST_CASE_PASSED,
        E_TEST_CASE_FAILED,
        /// <summary>
        /// Ignored by parent aggregation and by the report counts, and printed as an empty status
        /// string.
        /// </summary>
        E_TEST_CASE_NOT_TO_TEST,
        E_TEST_CASE_TO_TEST
    }

    /// <summary>
    /// This enumeration represents the widget bounds types
    /// </summary>
    public enum EWidgetBounds
    {
        E_SWITCH_BOUNDS,
        E_ENCODER_BOUNDS,
        E_FADERBOUNDS
    }

    /// <summary>
    /// This enumeration represents the different states of 'IF' statement
    /// </summary>
    public enum IfState
    {
        Invalid,
        None,
        If,
        Else,
    }

    /// <summary>
    /// This structure holds the diff status messages
    /// </summary>
    public struct stDiffStatusMsgs
    {
        public List<string> m_LiLEDStatus;
        public List<string> m_LiFaderGlowStatus;
        public List<string> m_LiEncoderStatus;
        public List<string> m_LiFaderStatus;
    }

    /// <summary>
    /// This structure holds a snapshot of the control states
    /// </summary>
    public struct stSnapShot
    {
        public Dictionary<int, string> m_dictLEDStatus;
        public Dictionary<int, int> m_dictFaderStatus;
        public Dictionary<int, string> m_dictFaderGlowStatus;
        public Dictionary<int, int[]> m_dictEncoderStatus;
    }

    /// <summary>
    /// This structure holds the test case statements of a test case file
    /// </summary>
    public struct stTestCaseQueue
    {
        /// <summary>
        /// The struct is copied by value into the list, but the copy shares this queue with the
        /// original.
        /// </summary>
        public Queue<CTestCaseStatement> m_queTestCaseStatement;
        public string m_strFileName;
    }
}
