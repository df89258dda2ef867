/*
 * Named integer indexes and counts for a virtual mixing console. The enums cover console variants,
 * control kinds, fat-section switches and encoders, fader layers, global switches, mute buttons
 * and database error codes, and the static class holds channel and follow counts. Most enums
 * number their members from 0 in declaration order, so each member can serve directly as an array
 * or loop index. Several enums add FIRST/LAST aliases that share a value with a real member,
 * marking an inclusive range.
 */
namespace VCommonConsoleLib.Common
{
    #region Enums
    /// <summary>
    /// Six variants numbered 0 to 5 in declaration order.
    /// </summary>
    public enum EConsoleVariant
    {
        E_CONSOLE_TYPE_SI_CONSOLE_16 = 0,
        E_CONSOLE_TYPE_SI_CONSOLE_24,
        E_CONSOLE_TYPE_SI_CONSOLE_32,
        E_CONSOLE_TYPE_SI_CONSOLE_GC_1,
        E_CONSOLE_TYPE_SI_CONSOLE_GC_2,
        E_CONSOLE_TYPE_SI_CONSOLE_GC_3,
    };

    public enum EControlType
    {
        E_CONTROL_TYPE_ENCODER = 0,
        E_CONTROL_TYPE_BUTTON,
        E_CONTROL_TYPE_FADER,
        E_CONTROL_TYPE_FADER_GLOW,
        E_CONTROL_TYPE_LED_ONLY,
        E_CONTROL_TYPE_SCREEN_BTN,
        E_CONTROL_TYPE_FADER_FOLLOW_BUTTON,
        E_CONTROL_TYPE_GLOBAL_BUTTON
    };

    /// <summary>
    /// Both E_FADER_LAYER_FIRST and E_FAT_SWITCH_IN_48V equal 0, and E_FADER_LAYER_LAST equals
    /// E_FAT_SWITCH_OUT_MONO, which is 7. An inclusive loop from FIRST to LAST therefore visits 8
    /// switches.
    /// </summary>
    public enum EFatSectSwitchIndex
    {
        E_FADER_LAYER_FIRST = 0,
        E_FAT_SWITCH_IN_48V = 0,
        E_FAT_SWITCH_PHASE,
        E_FAT_SWITCH_IN_HPF,
        E_FAT_SWITCH_GATE,
        E_FAT_SWITCH_COMP,
        E_FAT_SWITCH_EQ,
        E_FAT_SWITCH_OUT_LR,
        E_FAT_SWITCH_OUT_MONO,
        E_FADER_LAYER_LAST = E_FAT_SWITCH_OUT_MONO
    };
    /// <summary>
    /// Encoders run from 0 to 26, and E_FAT_LAST_ENCODER aliases the last one (E_FAT_EQ_LF_Q = 26).
    /// That gives 27 encoders when the last index is included.
    /// </summary>
    public enum EFatSectEncoder
    {
        E_FAT_IN_GAIN_ENCODER = 0,
        E_FAT_IN_HPF_ENCODER,
        E_FAT_GATE_ATTACK_ENCODER,
        E_FAT_GATE_RELEASE_ENCODER,
        E_FAT_GATE_DEPTH_ENCODER,
        E_FAT_GATE_THRESHOLD_ENCODER,
        E_FAT_GATE_SC_LPF_ENCODER,
        E_FAT_GATE_SC_HPF_ENCODER,
        E_FAT_COMP_ATTACK_ENCODER,
        E_FAT_COMP_RELEASE_ENCODER,
        E_FAT_COMP_GAIN_ENCODER,
        E_FAT_COMP_THRESHOLD_ENCODER,
        E_FAT_COMP_RATIO_ENCODER,
        E_FAT_EQ_HF_GAIN_ENCODER,
        E_FAT_EQ_HF_FREQ_ENCODER,
        E_FAT_EQ_HI_MID_GAIN_ENCODER,
        E_FAT_EQ_HI_MID_FREQ_ENCODER,
        E_FAT_EQ_HI_MID_Q_ENCODER,
        E_FAT_EQ_LO_MID_GAIN_ENCODER,
        E_FAT_EQ_LO_MID_FREQ_ENCODER,
        E_FAT_EQ_LO_MID_Q_ENCODER,
        E_FAT_EQ_LF_GAIN_ENCODER,
        E_FAT_EQ_LF_FREQ_ENCODER,
        E_FAT_DELAY_ENCODER,
        E_FAT_PAN_ENCODER,
        E_FAT_EQ_HF_Q,
        E_FAT_EQ_LF_Q,
        E_FAT_LAST_ENCODER = E_FAT_EQ_LF_Q
    };
    /// <summary>
    /// Six layers, from IN_A = 0 to GEQ_HI = 5. FIRST and LAST are aliases for the two ends, so an
    /// inclusive loop covers all six.
    /// </summary>
    public enum EFaderSwitchIndex
    {
        E_FADER_LAYER_FIRST = 0,
        E_FADER_LAYER_IN_A = 0,
        E_FADER_LAYER_IN_B,
        E_FADER_LAYER_BUS,
        E_FADER_LAYER_MTX,
        E_FADER_LAYER_GEQ_LO,
        E_FADER_LAYER_GEQ_HI,
        E_FADER_LAYER_LAST = E_FADER_LAYER_GEQ_HI
    }
    /// <summary>
    /// Values 0, 1 and 2, which matches nGLOBAL_SWITCH_COUNT = 3.
    /// </summary>
    public enum EGlobalSwitchIndex
    {
        E_GLOBAL_GAIN_SWITCH,
        E_GLOBAL_FILTER_SWITCH,
        E_GLOBAL_PAN_SWITCH,
    }
    /// <summary>
    /// Every member has an explicit number, so the integer codes stay fixed even if members are
    /// reordered. 0 alone means success.
    /// </summary>
    public enum DBErrcode
    {
        DB_ERR_SUCCESS = 0,
        DB_NULL_POINTER_ERROR = 1,
        DB_OUT_OF_MEMORY = 2,
        DB_ZERO_LENGTH_STRING = 3,
        DB_BUFFER_OVERRUN = 4,
        DB_FILE_SYSTEM_INIT_ERROR = 5,
        DB_FILE_SYSTEM_EXIT_ERROR = 6,
        DB_FORMAT_ERROR = 7,
        DB_FILE_NOT_FOUND = 8,
        DB_FILE_RENAME_ERROR = 9,
        DB_FILE_CREATE_ERROR = 10,
        DB_FILE_SEEK_ERROR = 11,
        DB_FILE_OPEN_ERROR = 12,
        DB_FILE_CLOSE_ERROR = 13,
        DB_FILE_DELETE_ERROR = 14,
        DB_FILE_READ_ERROR = 15,
        DB_FILE_WRITE_ERROR = 16,
        DB_FILE_VERSION_MISMATCH = 17,
        DB_DIR_ERROR = 18,
        DB_DIR_NOT_FOUND = 19,
        DB_INVALID_SERIALISATION_BLOCK = 20,
        DB_INVALID_CONSOLE_TYPE = 21,
        DB_NO_SHOW_TAG = 22,
        DB_XML_PARSING_ERROR = 23,
        DB_LIST_EMPTY = 24,
        DB_INDEX_PAST_END = 25,
        DB_INDEX_AT_START = 26,
        DB_NOT_SET = 27,
        DB_INVALID_CUELIST_ID = 28,
        DB_INVALID_CUE_ID = 29,
        DB_INVALID_SNAPSHOT_ID = 30,
        DB_DUPLICATE_CUELIST_ID = 31,
        DB_DUPLICATE_CUE_ID = 32,
        DB_DUPLICATE_SNAPSHOT_ID = 33,
        DB_NO_ACTIVE_CUELIST = 34,
        DB_NO_ACTIVE_SHOW = 35,
        DB_NO_LOCAL_AUTO_CONNECTIONS = 36,
        DB_NO_IMPORTED_AUTO_CONNECTIONS = 37,
        DB_NO_OBJECT_PATHS = 38,
        DB_INVALID_DATA = 39,
        DB_HIQNET_ERROR = 40
    }
    /// <summary>
    /// The setup button takes 0, mute groups 1 to 8 take indexes 1 to 8 so the group number equals
    /// the index, and the VCA setup button is 9.
    /// </summary>
    public enum EMuteBtnIndex
    {
        E_MUTE_SETUP_BTN = 0,
        E_MUTE_1_BTN,
        E_MUTE_2_BTN,
        E_MUTE_3_BTN,
        E_MUTE_4_BTN,
        E_MUTE_5_BTN,
        E_MUTE_6_BTN,
        E_MUTE_7_BTN,
        E_MUTE_8_BTN,
        E_VCA_SETUP_BTN
    }



    #endregion

    public static class CommonVirtualData
    {
        /// <summary>
        /// Each fader channel count is two less than the matching console size: 16 gives 14, 24
        /// gives 22 and 32 gives 30.
        /// </summary>
        public const int nFADER_CHANNEL_16      = 14;
        public const int nFADER_CHANNEL_24      = 22;
        public const int nFADER_CHANNEL_32      = 30;
        public const int nFADER_FOLLOW_BUS_COUNT = 14;
        public const int nFADER_FOLLOW_MTX_COUNT = 4;
        public const int nFADER_FOLLOW_FX_COUNT = 4;
        public const int nGLOBAL_SWITCH_COUNT = 3;
    }
}
