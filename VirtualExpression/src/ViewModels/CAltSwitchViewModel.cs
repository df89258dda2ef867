/*
 * Wraps one yellow and blue button labelled "ALT" that stands for the alternate-function switch.
 * Color updates, LED queries and state captures all compare a control ID against the button's tag.
 * They act on this switch only when that ID is its own.
 */
using VirtualUserControlLib.ViewModels;
using System.Windows;
using System.Windows.Media;
using VirtualExpression.Event_Handlers;
using VirtualUserControlLib.Common;
using VirtualExpression.TestHarness;
using VirtualExpression.Common;
using nsVirtualApiExpression;

namespace VirtualExpression.ViewModels
{
    class CAltSwitchViewModel
    {
        #region Declarations

        private CButtonViewModel m_cAltSwitch = null;
        #endregion

        public CCommonEventHandlers Handle
        {
            get
            {
                return CCommonEventHandlers.CtrlEventHandler;
            }

        }

        public CButtonViewModel AltSwitch
        {
            get
            {
                return m_cAltSwitch;
            }
        }
 
        public CAltSwitchViewModel()
        {
            m_cAltSwitch = new CButtonViewModel(eButtonColor.E_COL_YELLOW, eButtonColor.E_COL_BLUE, "ALT",
                (int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ALT_FUNCTION);
            m_cAltSwitch.SetFontSize = 14d;
        }

        public void vUpdateAltSwitch(int nControlID, int nColorIndex)
        {
            // Any other control ID is ignored, so callers can pass every control update here
            // without filtering first.
            if (nControlID == m_cAltSwitch.ButtonTag)
            {
                m_cAltSwitch.vUpdateElement(nColorIndex);
            }
        }

        public SolidColorBrush GetAltSwitchLed(int nControlID)
        {
            // Starts from the shared off brush, which is what a non-matching control ID returns.
            SolidColorBrush scbColor = ControlColorProperty.m_scbColor_OFF;

            if (nControlID == m_cAltSwitch.ButtonTag)
            {
                scbColor = m_cAltSwitch.ButtonBackGround;
            }
            return scbColor;
        }

        public void vCaptureLedStatus(System.Collections.Generic.Dictionary<int, string> DictLEDStatus)
        {
            // Hands the dictionary, the switch's tag and its current background, converted to a
            // color string, to the capture singleton.
            CCaptureState.CaptureStateInstance.vCaptureState(DictLEDStatus, m_cAltSwitch.ButtonTag,
                StringColorData.GetColorString(m_cAltSwitch.ButtonBackGround));
        }


    }
}
