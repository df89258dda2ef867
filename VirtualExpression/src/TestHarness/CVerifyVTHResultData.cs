/*
 * Turns an expected colour name from a test step into one of the shared ControlColorProperty
 * brushes and compares it by reference with a control's actual brush, sorts a switch control ID
 * into its console section, and picks out the LR and MONO switches. The two VerifyColorData
 * overloads accept the same ten names: one checks solid LED brushes, the other fader glow drawing
 * brushes. A static field initializer creates one instance, reached through Instance. The class
 * keeps no other state, so results depend only on the arguments and the shared brush and control
 * ID values.
 */
using System.Windows.Media;
using VirtualUserControlLib.Common;
using VirtualExpression.Models;
using VirtualExpression.Common;
using nsVirtualApiExpression;

namespace VirtualExpression.TestHarness
{
    /// <summary>
    /// Maps expected colour names to the shared brush objects and console control IDs to switch
    /// sections.
    /// </summary>
    class CVerifyVTHResultData
    {
        // Initialize the singleton instance.
        private static readonly CVerifyVTHResultData m_VerifyVTHResult = new CVerifyVTHResultData();

        /// <summary>
        /// VerifyColorData  - Verify whether the actual color complies with the test case
        /// </summary>
        /// <param name="strExpectedColor">Color in test Case</param>
        /// <param name="scbActualResult">Actual color of the control</param>

        public bool VerifyColorData(string strExpectedColor, SolidColorBrush scbActualResult)
        {
            // Brush does not overload ==, so this matches only when the control holds the same
            // shared instance from ControlColorProperty. A new brush of equal colour fails.
            bool bFoundState = false;
            // Names are matched case-sensitively. An unknown name, or null, returns false.
            switch (strExpectedColor)
            {
                // Each case only sets the flag on a match, and break leaves the switch so the
                // single return at the end reports it.
                case "GREEN":
                    {
                        if (ControlColorProperty.m_scbColor_GREEN == scbActualResult)
                            bFoundState = true;
                        break;
                    }
                case "BLUE":
                    {
                        if (ControlColorProperty.m_scbColor_BLUE == scbActualResult)
                            bFoundState = true;
                        break;
                    }
                case "ORANGE":
                    {
                        if (ControlColorProperty.m_scbColor_ORANGE == scbActualResult)
                            bFoundState = true;
                        break;
                    }
                // PURPLE and MAGENTA are accepted as the same colour.
                case "PURPLE":
                case "MAGENTA":
                    {
                        if (ControlColorProperty.m_scbColor_PURPLE == scbActualResult)
                            bFoundState = true;
                        break;
                    }
                case "RED":
                    {
                        if (ControlColorProperty.m_scbColor_RED == scbActualResult)
                            bFoundState = true;
                        break;
                    }

                case "WHITE":
                    {
                        if (ControlColorProperty.m_scbColor_WHITE == scbActualResult)
                            bFoundState = true;
                        break;
                    }
                case "YELLOW":
                    {
                        if (ControlColorProperty.m_scbColor_YELLOW == scbActualResult)
                            bFoundState = true;
                        break;
                    }
                // OFF and NONE both mean the unlit brush.
                case "OFF": 
                case "NONE":
                    {
                        if (ControlColorProperty.m_scbColor_OFF == scbActualResult)
                            bFoundState = true;
                        break;
                    }
                // A lower-case name such as "green" differs from "GREEN", so it lands here and the
                // initial false is returned.
                default:
                 break;
            }
            // No field of this object is read or written, so two calls with the same name and
            // brush give the same answer while the shared brushes stay the same.
            return bFoundState;
        }
        /// <summary>
        /// VerifyColorData  - Verify whether the actual fader glow complies with the test case
        /// </summary>
        /// <param name="strExpectedColor">Color in test Case</param>
        /// <param name="dbActualResult">Actual fader glow of the control</param>
        public bool VerifyColorData(string strExpectedColor, DrawingBrush dbActualResult)
        {
            // Fader glow uses DrawingBrush instances, and they are also compared by reference, so
            // only the shared m_dbfad brushes match.
            bool bFoundState = false;
            // C# picks this overload from the static type of the second argument: a DrawingBrush
            // comes here and a SolidColorBrush goes to the overload above. OFF and NONE come third
            // here, but case labels are distinct, so their order has no effect.
            switch (strExpectedColor)
            {
                case "GREEN":
                    {
                        if (ControlColorProperty.m_dbfad_GREEN == dbActualResult)
                            bFoundState = true;
                        break;
                    }
                case "BLUE":
                    {
                        if (ControlColorProperty.m_dbfad_BLUE == dbActualResult)
                            bFoundState = true;
                        break;
                    }
                case "OFF":
                case "NONE":
                    {
                        if (ControlColorProperty.m_dbfad_OFF == dbActualResult)
                            bFoundState = true;
                        break;
                    }
                case "ORANGE":
                    {
                        if (ControlColorProperty.m_dbfad_ORANGE == dbActualResult)
                            bFoundState = true;
                        break;
                    }
                // Both names resolve to the same m_dbfad_PURPLE brush. A test step can therefore
                // use either name for a glow check, as it can for the LED check above.
                case "PURPLE":
                case "MAGENTA":
                    {
                        if (ControlColorProperty.m_dbfad_PURPLE == dbActualResult)
                            bFoundState = true;
                        break;
                    }
                case "RED":
                    {
                        if (ControlColorProperty.m_dbfad_RED == dbActualResult)
                            bFoundState = true;
                        break;
                    }

                case "WHITE":
                    {
                        if (ControlColorProperty.m_dbfad_WHITE == dbActualResult)
                            bFoundState = true;
                        break;
                    }
                case "YELLOW":
                    {
                        if (ControlColorProperty.m_dbfad_YELLOW == dbActualResult)
                            bFoundState = true;
                        break;
                    }
                // Names outside the ten listed, including null, fall through to the false set at
                // the start.
                default:
                    break;
            }
            return bFoundState;
        }
 
        /// <summary>
        /// Compares the raw ID with enum bounds cast to int. Each branch is either an inclusive
        /// range or an exact match. The result starts as the invalid type, and at most one branch
        /// replaces it.
        /// </summary>
        public EControlSection GetSwitchSection(int nControlID)
        {
            // The ranges do not overlap, so the order of the tests does not matter. IDs 219 to
            // 222, 241 to 244, and anything outside 93 to 245 give the invalid type.
            EControlSection enumSwitchType = EControlSection.E_CONTROL_INVALID_TYPE;
                            
             // Both ends are inclusive, so an ID equal to SWITCH_ON_FIRST or SWITCH_ON_LAST counts
             // as an ON switch.
             if (((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_FIRST <= nControlID) && 
                ((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_LAST >= nControlID ))
             {
                 enumSwitchType = EControlSection.E_CONTROL_ON_SWITCH;
             }
              else if (((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_FIRST <= nControlID) && 
                ((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_LAST >= nControlID))
             {
                 enumSwitchType = EControlSection.E_CONTROL_SEL_SWITCH;
             }
             else if (((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_FIRST <= nControlID) && 
                ((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_LAST >= nControlID))
             {
                 enumSwitchType = EControlSection.E_CONTROL_SOLO_SWITCH;
             }
             else if (((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FAT_CHANNEL_48V <= nControlID) && 
                ((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FAT_CHANNEL_MONO >= nControlID))
             {
                 // The range runs from the 48V entry to the MONO entry, so every ID numerically
                 // between them falls into the FAT section.
                 enumSwitchType = EControlSection.E_CONTROL_FAT_SWITCH;
             }
             else if (((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_LAYER_A <= nControlID) && 
                ((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_LAYER_GEQ_HI >= nControlID))
             {
                 // The LAYER section likewise covers every ID from LAYER_A up to LAYER_GEQ_HI
                 // inclusive.
                 enumSwitchType = EControlSection.E_CONTROL_LAYER_SWITCH;
             }
             else if ((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ALT_FUNCTION == nControlID)
             {
                 // ALT is a single ID, so it is matched by equality rather than by a range.
                 enumSwitchType = EControlSection.E_CONTROL_ALT_SWITCH;
             }
              else if (((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_CLEAR_SOLO == nControlID) || 
                ((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_CLEAR == nControlID))
             {
                 // Two separate IDs, CLEAR_SOLO and CLEAR, share one section. IDs numerically
                 // between them are not included by this test.
                 enumSwitchType = EControlSection.E_CONTROL_CLEAR_SWITCH;
             }
              else if (((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_MUTE_SETUP <= nControlID) && 
                ((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_MUTE_04 >= nControlID))
             {
                 // MUTE covers MUTE_SETUP through MUTE_04 inclusive.
                 enumSwitchType = EControlSection.E_CONTROL_MUTE_SWITCH;
             }
             else if (((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FOLLOW_BUS_01  <= nControlID) && 
                ((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FOLLOW_MTX_04 >= nControlID))
             {
                 // The FOLLOW range starts at FOLLOW_BUS_01 and ends at FOLLOW_MTX_04, so bus and
                 // matrix follow IDs share one section.
                 enumSwitchType = EControlSection.E_CONTROL_FOLLOW_SWITCH;
             }
            else if (((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_GLOBAL_GAINS <= nControlID) && 
                ((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_GLOBAL_PANS >= nControlID))
             {
                 enumSwitchType = EControlSection.E_CONTROL_GLOBAL_SWITCH;
             }
             else if ((((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_DISPLAY_MENU <= nControlID) && 
                ((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_RECALL >= nControlID)) ||
                ((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_LEXICON_ON == nControlID))
             {
                 // This section joins the DISPLAY_MENU to RECALL range with the lone LEXICON_ON ID
                 // through ||. The inner && pair is in its own brackets, so LEXICON_ON matches
                 // even when it lies outside that range.
                 enumSwitchType = EControlSection.E_CONTROL_TOUCH_SCREEN_SWITCH;
             }

            // A caller gets E_CONTROL_INVALID_TYPE for any ID that no branch matched.
            return enumSwitchType;
        }


        /// <summary>
        /// Returns true for exactly four IDs: LR and MONO in the ON group and in the SEL group. It
        /// does not call GetSwitchSection, so the two checks are independent and can be combined in
        /// either order.
        /// </summary>
        public bool CheckControlIsLRMono(int nControlID)
        {
            bool bLRMono = false;
            // LR and MONO: 123 and 124 end the ON switch range (93 to 124), 155 and 156 the SEL
            // range (125 to 156).
            if(   ((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_LR == nControlID)
                ||((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_MONO == nControlID)
                ||((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_LR == nControlID)
                ||((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_MONO == nControlID))
            {
                // The flag is set only inside the if, so any other ID, including a negative one,
                // returns false.
                bLRMono = true;
            }

            return bLRMono;
        }

        /// <summary>
        /// Gives the instance made by the static initializer. That instance holds no fields, so
        /// callers that share it pass no data to one another through it.
        /// </summary>
        public static CVerifyVTHResultData Instance
        {
            get { return m_VerifyVTHResult; }
        }


    }
}
