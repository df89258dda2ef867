/*
 * Lists the switch kinds of a control section, with E_CONTROL_INVALID_TYPE closing the range.
 */
using System.Windows;

namespace VirtualExpression.TestHarness
{
    enum EControlSection { E_CONTROL_ON_SWITCH, E_CONTROL_SEL_SWITCH,
                           E_CONTROL_SOLO_SWITCH, E_CONTROL_FAT_SWITCH,
                           E_CONTROL_LAYER_SWITCH, E_CONTROL_ALT_SWITCH,
                           E_CONTROL_CLEAR_SWITCH, E_CONTROL_MUTE_SWITCH,
                           E_CONTROL_FOLLOW_SWITCH, E_CONTROL_GLOBAL_SWITCH,
                           E_CONTROL_TOUCH_SCREEN_SWITCH,  
        /// <summary>
        /// Values run from 0 in declaration order, so this one is 11; inserting a member before it
        /// shifts it.
        /// </summary>
        E_CONTROL_INVALID_TYPE
    };
}
