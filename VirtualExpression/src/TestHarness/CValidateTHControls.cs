/*
 * Answers whether a control ID belongs to the console model that is selected right now, for
 * switches, faders and encoders. All three methods work the same way: the ID must first fall
 * inside the full inclusive range for its kind, and then the upper strips are taken out again for
 * model 1 (15 to 30) or model 2 (23 to 30). Callers reach the shared object through Instance. The
 * object holds no state of its own, so the answer depends only on the ID and on
 * CVirtualConsoleInterface.eConsoleType at the moment of the call.
 */
using VirtualExpression.Models;
using VirtualExpression.Common;
using nsVirtualApiExpression;

namespace VirtualExpression.TestHarness
{
     /// <summary>
     /// Range checks are per console model. The type is read on every call, so a change of console
     /// takes effect at once. Other types get the full ranges.
     /// </summary>
     public class CValidateTHControls
    {
        /// <summary>
        /// Created once when the type is first used and handed out by Instance; since the class has
        /// no fields, every caller gets the same answers from it.
        /// </summary>
        private static readonly CValidateTHControls m_cValidateObject = new CValidateTHControls();

        public bool SwitchInBounds(int nControlID)
        {
            // Starts false, so an ID outside the full switch range is rejected whatever the
            // console type is.
            bool bInBounds = false;
            // Model 1 removes three blocks of 16, leaving 105 of the 153 IDs. Model 2 removes
            // three blocks of 8, leaving 129.
            if( ((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_FIRST <= nControlID) && ((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_LAST >= nControlID))
            {
                // The ID is provisionally valid; the model checks below can only clear this flag,
                // never set it.
                bInBounds = true;
                if (EConsoleType.E_CONSOLE_TYPE_SI_EXPRESSION_1 == CVirtualConsoleInterface.eConsoleType)
                {
                    // Each test treats the _15 to _30 names as one inclusive run of consecutive
                    // values. For example, on model 1 SWITCH_SEL_15 and SWITCH_SOLO_30 give false,
                    // while SWITCH_SEL_14 stays true.
                    if ((((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_15 <= nControlID) && ((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_30 >= nControlID)) ||
                        (((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_15 <= nControlID) && ((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_30 >= nControlID)) ||
                        (((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_15 <= nControlID) && ((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_30 >= nControlID)))
                    {
                        bInBounds = false;
                    }
                }
                else if (EConsoleType.E_CONSOLE_TYPE_SI_EXPRESSION_2 == CVirtualConsoleInterface.eConsoleType)
                {
                    // The same three groups are cut back from strip 23 upwards instead, so on
                    // model 2 SWITCH_ON_22 passes and SWITCH_ON_23 fails.
                    if ((((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_23 <= nControlID) && ((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_30 >= nControlID)) ||
                        (((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_23 <= nControlID) && ((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_30 >= nControlID)) ||
                        (((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_23 <= nControlID) && ((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_30 >= nControlID)))
                    {
                        bInBounds = false;
                    }
                }
            }
            return bInBounds;
        }

        /// <summary>
        /// Works like SwitchInBounds but has a single group to cut, because there is one fader per
        /// strip.
        /// </summary>
        public bool FaderInBounds(int nControlID)
        {
            bool bInBounds = false;
            // Out of 61 to 92, model 1 keeps 16 faders and model 2 keeps 24. IDs 91 and 92 stay
            // valid on both.
            if (((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_FIRST <= nControlID) && ((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_LAST >= nControlID))
            {
                bInBounds = true;

                if (EConsoleType.E_CONSOLE_TYPE_SI_EXPRESSION_1 == CVirtualConsoleInterface.eConsoleType)
                {
                    // Both bounds are inclusive. For example, on model 1 FADER_14 returns true and
                    // FADER_15 returns false.
                    if (((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_15 <= nControlID) && ((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_30 >= nControlID))
                    {
                        bInBounds = false;
                    }
                }
                else if (EConsoleType.E_CONSOLE_TYPE_SI_EXPRESSION_2 == CVirtualConsoleInterface.eConsoleType)
                {
                    if (((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_23 <= nControlID) && ((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_30 >= nControlID))
                    {
                        // For model 2, FADER_22 stays valid and FADER_23 to FADER_30 are rejected.
                        bInBounds = false;
                    }
                }
            }
            return bInBounds;
        }

        /// <summary>
        /// Works like FaderInBounds, applied to the encoder range.
        /// </summary>
        public bool EncoderInBounds(int nControlID)
        {
            bool bInBounds = false;
            // Out of 0 to 60, model 1 keeps 45 encoders and model 2 keeps 53.
            if (((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_FIRST <= nControlID) && ((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_LAST >= nControlID))
            {
                bInBounds = true;
                if (EConsoleType.E_CONSOLE_TYPE_SI_EXPRESSION_1 == CVirtualConsoleInterface.eConsoleType)
                {
                    // The 16 encoders from ENCODER_15 to ENCODER_30 are the only ones model 1
                    // removes; every other ID in 0 to 60 passes.
                    if (((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_15 <= nControlID) && ((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_30 >= nControlID))
                    {
                        bInBounds = false;
                    }
                }
                else if (EConsoleType.E_CONSOLE_TYPE_SI_EXPRESSION_2 == CVirtualConsoleInterface.eConsoleType)
                {
                    if (((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_23 <= nControlID) && ((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_30 >= nControlID))
                    {
                        bInBounds = false;
                    }
                }
            }
            return bInBounds;
        }


        /// <summary>
        /// This is the only route to the shared validator in the shown code; callers use
        /// CValidateTHControls.Instance rather than creating their own.
        /// </summary>
        public static CValidateTHControls Instance
        {
            get { return m_cValidateObject; }
        }
    }
}
