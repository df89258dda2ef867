/*
 * Defines one enum that holds several independent groups of states: port cover, lights, signal
 * level, on and send switches, encoder display modes and fader actions. Each group restarts at
 * zero, so members of different groups share numeric values.
 */
using System.Text;

namespace nsVirtualApiExpression
{
    /// <summary>
    /// Because values overlap, a bare EDataItems value does not show which group it belongs to, and
    /// ToString or Enum.GetName on a shared value may return a name from any group. A switch over
    /// this type cannot list two members with the same value, so callers must know the group from
    /// context.
    /// </summary>
    public enum EDataItems
    {
        /// <summary>
        /// The port cover group runs 0 to 3, so E_DATA_ITEM_PORT_COVER_BOTH equals 3.
        /// </summary>
        E_DATA_ITEM_PORT_COVER_BLANK = 0,
        E_DATA_ITEM_PORT_COVER_LEFT,
        E_DATA_ITEM_PORT_COVER_RIGHT,
        E_DATA_ITEM_PORT_COVER_BOTH,

        E_DATA_ITEM_LIGHT_BLANK = 0,
        E_DATA_ITEM_LIGHT_ON,
        E_DATA_ITEM_LIGHT_OFF,

        E_DATA_ITEM_LIGHT_RED_BLANK = 0,
        E_DATA_ITEM_LIGHT_RED_ON,
        E_DATA_ITEM_LIGHT_RED_OFF,

        /// <summary>
        /// The signal group counts from PEAK at 1 up to LIMITER_OVER at 9 and LIMITER_30 at 10, so
        /// PEAK compares equal to LIGHT_ON and LIGHT_RED_ON.
        /// </summary>
        E_DATA_ITEM_SIGNAL_BLANK = 0,
        E_DATA_ITEM_SIGNAL_PEAK,
        E_DATA_ITEM_SIGNAL_OVER,
        E_DATA_ITEM_SIGNAL_CLIP,
        E_DATA_ITEM_SIGNAL_ON,
        E_DATA_ITEM_SIGNAL_GATING,
        E_DATA_ITEM_SIGNAL_COMP_100,
        E_DATA_ITEM_SIGNAL_COMP_60,
        E_DATA_ITEM_SIGNAL_COMP_30,
        E_DATA_ITEM_SIGNAL_LIMITER_OVER,
        E_DATA_ITEM_SIGNAL_LIMITER_30,

        E_DATA_ITEM_ON_BLANK = 0,
        E_DATA_ITEM_ON_ON,
        E_DATA_ITEM_ON_OFF,
        E_DATA_ITEM_ON_MIXED_ON,
        E_DATA_ITEM_ON_MIXED_OFF,

        /// <summary>
        /// The send group has the same 0 to 4 layout as the on group, so SEND_MIXED_OFF and
        /// ON_MIXED_OFF are both 4.
        /// </summary>
        E_DATA_ITEM_SEND_BLANK = 0,
        E_DATA_ITEM_SEND_ON,
        E_DATA_ITEM_SEND_OFF,
        E_DATA_ITEM_SEND_MIXED_ON,
        E_DATA_ITEM_SEND_MIXED_OFF,
        /// <summary>
        /// Encoder Displays
        /// </summary>
        E_DATA_ITEM_ENCODER_OFF = 0,
        /// <summary>
        /// Encoder members follow one another from INPUT_NAME at 1 to MONO_ON at 41, so inserting a
        /// member here shifts every later value.
        /// </summary>
        E_DATA_ITEM_ENCODER_INPUT_NAME,
        E_DATA_ITEM_ENCODER_INPUT_GAIN,
        E_DATA_ITEM_ENCODER_INPUT_PHASE,
        E_DATA_ITEM_ENCODER_INPUT_HPF,
        E_DATA_ITEM_ENCODER_INPUT_DELAY,
        E_DATA_ITEM_ENCODER_INPUT_LINK,
        E_DATA_ITEM_ENCODER_INPUT_48V,
        E_DATA_ITEM_ENCODER_GATE_ENABLE,
        E_DATA_ITEM_ENCODER_GATE_ATTACK,
        E_DATA_ITEM_ENCODER_GATE_RELEASE,
        E_DATA_ITEM_ENCODER_GATE_DEPTH,
        E_DATA_ITEM_ENCODER_GATE_THRESHOLD,
        E_DATA_ITEM_ENCODER_GATE_SC_LPF,
        E_DATA_ITEM_ENCODER_GATE_SC_HPF,
        E_DATA_ITEM_ENCODER_COMP_ENABLE,
        E_DATA_ITEM_ENCODER_COMP_ATTACK,
        E_DATA_ITEM_ENCODER_COMP_RELEASE,
        E_DATA_ITEM_ENCODER_COMP_GAIN,
        E_DATA_ITEM_ENCODER_COMP_THRESHOLD,
        E_DATA_ITEM_ENCODER_COMP_RATIO,
        E_DATA_ITEM_ENCODER_EQ_ENABLE,
        E_DATA_ITEM_ENCODER_EQ_FLAT,
        E_DATA_ITEM_ENCODER_EQ_HF_GAIN,
        E_DATA_ITEM_ENCODER_EQ_HF_FREQ,
        E_DATA_ITEM_ENCODER_EQ_HI_MID_GAIN,
        E_DATA_ITEM_ENCODER_EQ_HI_MID_FREQ,
        E_DATA_ITEM_ENCODER_EQ_HI_MID_Q,
        E_DATA_ITEM_ENCODER_EQ_LO_MID_GAIN,
        E_DATA_ITEM_ENCODER_EQ_LO_MID_FREQ,
        E_DATA_ITEM_ENCODER_EQ_LO_MID_Q,
        E_DATA_ITEM_ENCODER_EQ_LF_GAIN,
        E_DATA_ITEM_ENCODER_EQ_LF_FREQ,
        E_DATA_ITEM_ENCODER_INSERT_ENABLE,
        E_DATA_ITEM_ENCODER_PAN,
        E_DATA_ITEM_ENCODER_LEX_01,
        E_DATA_ITEM_ENCODER_LEX_02,
        E_DATA_ITEM_ENCODER_LEX_03,
        E_DATA_ITEM_ENCODER_LEX_04,
        E_DATA_ITEM_ENCODER_SOLO_ON,
        E_DATA_ITEM_ENCODER_SOLO_SAFE,
        E_DATA_ITEM_ENCODER_MONO_ON,

        /// <summary>
        /// RESET_ON shares 0 with every group's first member, and CHANGE ends the fader group at 4.
        /// </summary>
        E_DATA_ITEM_FADER_RESET_ON = 0,
        E_DATA_ITEM_FADER_RESET_OFF,
        E_DATA_ITEM_FADER_ON,
        E_DATA_ITEM_FADER_OFF,
        E_DATA_ITEM_FADER_CHANGE,
    }
}
