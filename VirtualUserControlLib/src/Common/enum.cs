namespace VirtualUserControlLib.Common
{
    /// <summary>
    /// eButtonColor.
    /// </summary>
    public enum eButtonColor
    {
        /// <summary>
        /// /Button Color Green.
        /// </summary>
        E_COL_GREEN = 0,

        /// <summary>
        /// /Button Color Orange.
        /// </summary>
        E_COL_ORANGE,

        /// <summary>
        /// /Button Color Red.
        /// </summary>
        E_COL_RED,

        /// <summary>
        /// /Button Color White.
        /// </summary>
        E_COL_WHITE,

        /// <summary>
        /// /Button Color Blue.
        /// </summary>
        E_COL_BLUE,

        /// <summary>
        /// /Button Color Yellow.
        /// </summary>
        E_COL_YELLOW,

        /// <summary>
        /// /Button Color Purple.
        /// </summary>
        E_COL_PURPLE,

        /// <summary>
        /// /Button Color none.
        /// </summary>
        E_COL_NONE
    }

    /// <summary>
    /// /Button States
    /// </summary>
    public enum eButtonColorState
    {
        /// <summary>
        /// OFF color state
        /// </summary>
        E_ON_BUTTON_OFF_COLOR = 0,

        /// <summary>
        /// First button color state
        /// </summary>
        E_ON_BUTTON_FIRST_COLOR,

        /// <summary>
        /// Second button color state
        /// </summary>
        E_ON_BUTTON_SECOND_COLOR
    }

    /// <summary>
    /// ebutton states
    /// </summary>
    public enum eButtonState
    {
        /// <summary>
        /// Button off state
        /// </summary>
        E_BTN_OFF = 0,

        /// <summary>
        /// Button on state
        /// </summary>
        E_BTN_ON
    }

    /// <summary>
    /// eFaderColor.
    /// </summary>
    public enum eFaderColor
    {
        /// <summary>
        /// /Fader.
        /// </summary>
        E_FADER = 0,

        /// <summary>
        /// /GEQ Fader.
        /// </summary>
        E_GEQ_FADER,

        /// <summary>
        /// /FXFader.
        /// </summary>
        E_FX_FADER,

        /// <summary>
        /// /BUS Fader.
        /// </summary>
        E_BUS_FADER,

        /// <summary>
        /// /Group Fader.
        /// </summary>
        E_GROUP_FADER,

        /// <summary>
        /// Stereo Fader
        /// </summary>
        E_STEREO_FADER
    }

    /// <summary>
    /// Hexadecimal Values for Faders
    /// </summary>
    public enum EFaderGlow
    {
        /// <summary>
        /// Values are explicit, non-contiguous codes. Inserting or renumbering members changes the
        /// codes in use, so keep them as given.
        /// </summary>
        E_FADER_GLOW_RED = 0x01,
        E_FADER_GLOW_ORANGE_ALTERNATIVE = 0x03,
        E_FADER_GLOW_ORANGE = 0x05,
        E_FADER_GLOW_GREEN = 0x06,
        E_FADER_GLOW_YELLOW = 0x07,
        E_FADER_GLOW_OFF = 0x08,
        E_FADER_GLOW_BLUE = 0x18,
        E_FADER_GLOW_PURPLE = 0x19,
        E_FADER_GLOW_CYAN = 0x1E,
        E_FADER_GLOW_WHITE = 0x1F,
    }

    /// <summary>
    /// Index values for LED display
    /// </summary>
    enum eLEDIndex
    {
        /// <summary>
        /// Fifteen indices, 0 to 14, one per LED, matching shROTARY_LED_COUNT = 15; change both
        /// together.
        /// </summary>
        E_L1 = 0,
        E_L2,
        E_L3,
        E_L4,
        E_L5,
        E_L6,
        E_L7,
        E_L8,
        E_L9,
        E_L10,
        E_L11,
        E_L12,
        E_L13,
        E_L14,
        E_L15,
    }
}
