/*
 * Translates console response IDs into the control ID and control type each belongs to, and
 * supplies the callback functions through which console data arrives. The constructor creates an
 * empty dictionary and then runs eighteen configure methods in a fixed order, each writing its own
 * group of entries. After that, GetControlId and GetControlType only read the dictionary. Of the
 * nine callbacks, the string-ex and UInt16-ex ones pass data to the I/O module settings only after
 * the shared bProcessResponse filter accepts the class and index. The long callback forwards every
 * value to the expression form, and the other six return true. The callbacks are static and never
 * touch the dictionary; they read static members of CVirtualConsoleInterface instead.
 */
namespace VirtualExpression.Models {
    #region using...
    using System;
    using System.Windows.Forms;
    using System.Collections.Generic;

    using VirtualExpression.Common;

    using VCommonConsoleLib.Common;
    using VCommonConsoleLib.Models;
    using VCommonConsoleLib.Interfaces;

    #endregion

    #region CExpressionInterop
    /// <summary>
    /// Maps each console response ID to its control ID and control type, and holds the callback
    /// delegates through which console data arrives. The constructor fills the whole map; nothing
    /// in this class changes it afterwards.
    /// </summary>
    public class CExpressionInterop {
        // SURFACE control and response information
        #region Constants
        private const int m_nOBJECT_ID_MASK = 0x00ff;
        #endregion

        #region Member fields/properties    
        /// <summary>
        /// Keys are console response IDs, and each maps to the control it belongs to and the kind
        /// of that control. Writing a key again replaces its entry, so every response ID has at
        /// most one entry.
        /// </summary>
        private Dictionary<nsVirtualApiExpression.EExpressionResponseID, SurfaceConfiguration> m_ConsoleConfig;
        /// <summary>
        /// Each delegate is created once per instance and held in a public field, so it stays
        /// reachable as long as this object does. All of them wrap static methods, so none holds a
        /// reference back to the instance.
        /// </summary>
        public CallbackFnString callbackString = new VCommonConsoleLib.Interfaces.CallbackFnString(CBFunctionString);
        /// <summary>
        /// The long callback is the path by which numeric console values reach the expression form.
        /// Its value and index arrive as Int32 and are passed on as they come, with no class or
        /// index filter between the console and the form.
        /// </summary>
        public CallbackFnLong callbackLong = new VCommonConsoleLib.Interfaces.CallbackFnLong(CBFunctionLong);
        /// <summary>
        /// Text responses with a class, state variable and index come in through this delegate.
        /// CBFunctionStringEx hands them to the I/O module settings only when bProcessResponse
        /// accepts them, and tells the caller false when it does not.
        /// </summary>
        public CallbackFnStringEx callbackStringEx = new VCommonConsoleLib.Interfaces.CallbackFnStringEx(CBFunctionStringEx);
        /// <summary>
        /// Numeric responses that carry a 16-bit value plus a 32-bit extended value come in here.
        /// They pass the same bProcessResponse check as the text callback before reaching the
        /// module settings, so both I/O-module paths accept and reject exactly the same class and
        /// index pairs.
        /// </summary>
        public CallbackFnUInt16Ex callbackUint16Ex = new VCommonConsoleLib.Interfaces.CallbackFnUInt16Ex(CBFunctionUInt16Ex);

        /// <summary>
        /// This delegate and the four after it wrap methods that return true and do not read their
        /// arguments. Data delivered through any of them is acknowledged to the caller and goes no
        /// further in this class.
        /// </summary>
        public CallbackFnByte callbackByte = new VCommonConsoleLib.Interfaces.CallbackFnByte(CBFunctionByte);
        /// <summary>
        /// CBFunctionWord receives a signed 16-bit value with an index, and returns true in every
        /// case.
        /// </summary>
        public CallbackFnWord callbackWord = new VCommonConsoleLib.Interfaces.CallbackFnWord(CBFunctionWord);
        /// <summary>
        /// The block callback is given a byte array and a separate 16-bit length along with the
        /// index. Since the body returns true at once, neither the array nor the length is ever
        /// checked or read.
        /// </summary>
        public CallbackFnBlock callbackBlock = new VCommonConsoleLib.Interfaces.CallbackFnBlock(CBFunctionBlock);
        /// <summary>
        /// The status callback takes only an index and returns true for any value.
        /// </summary>
        public CallbackFnStatus callbackStatus = new VCommonConsoleLib.Interfaces.CallbackFnStatus(CBFunctionStatus);
        /// <summary>
        /// The extended-byte callback receives an LED type byte alongside the data byte and index.
        /// As with the other four above, every call returns true.
        /// </summary>
        public CallbackFnExByte callbackExByte = new VCommonConsoleLib.Interfaces.CallbackFnExByte(CBFunctionExByte);
        #endregion

        #region CExpressionInterop CTOR/DTOR
        // Default class constructor
        public CExpressionInterop() {

            // The map must exist before any configure method runs, since each of them writes into
            // it.
            m_ConsoleConfig = new Dictionary<nsVirtualApiExpression.EExpressionResponseID, SurfaceConfiguration>();
            // Each configure method writes its own group of keys. Where two groups name the same
            // key, the method called later wins.
            vConfigureEncoderLED();
            // The fat-channel encoders get the same E_CONTROL_TYPE_ENCODER type as the channel and
            // monitor encoders written just before. The two groups use different response keys, so
            // swapping these two calls would leave the same entries.
            vConfigureDynamics();
            // Faders are the only group typed E_CONTROL_TYPE_FADER. Their glow lamps are written
            // much later by vConfigureFaderBtns under separate FADER_GLOW response keys, so
            // neither call overwrites the other's entries.
            vConfigureFaders();
            // The ON, SEL and SOLO groups each use their own per-channel response names. Because
            // none of them shares a key with another, these three calls may run in any order
            // without changing the result.
            vConfigureSwitchONBtns();
            vConfigureSwitchSELBtns();
            vConfigureSwitchSOLOBtns();
            // Layer and GEQ entries both point at layer-switch controls but are stored under
            // different response keys. This keeps the A to D lamps and the GEQ LO and HI lamps as
            // separate entries.
            vConfigureSwitchLayerBtns();
            vConfigureGEQBtns();
            // The mute group adds five button entries: one setup lamp and four numbered mute
            // lamps.
            vConfigureMuteBtns();
            // This call is the only source of entries typed E_CONTROL_TYPE_GLOBAL_BUTTON, so any
            // code that branches on that type depends on just these three keys.
            vConfigureGlobalBtns();
            // The three follow groups together add 22 entries typed
            // E_CONTROL_TYPE_FADER_FOLLOW_BUTTON: 14 bus, 4 matrix and 4 FX.
            vConfigureFollowBusBtns();
            vConfigureFollowMtxBtns();
            vConfigureFollowFxBtns();
            // The fat-channel in/out lamps are written here, separately from the fat-channel
            // encoders added by vConfigureDynamics earlier.
            vConfigureDynamicBtns();
            // Besides the screen and master-area buttons, this call also writes the AFL, PFL and
            // SIP indicator keys as plain buttons. Those three are overwritten by the final call
            // below, so this call has to come before it.
            vConfigureScreenBtns();
            // The four EQ centre lamps written here have no control and store
            // E_EXPRESSION_CONTROL_INVALID.
            vConfigureFATBtns();
            // The 32 glow lamps go in here, one for each fader including LR and MONO, each under
            // its own key with no control attached.
            vConfigureFaderBtns();
            // This call must stay last. It reassigns the SIP, PFL and AFL keys already written by
            // vConfigureScreenBtns. The dictionary indexer replaces an existing entry, so these
            // three end up typed E_CONTROL_TYPE_LED_ONLY; called earlier, they would be left as
            // E_CONTROL_TYPE_BUTTON.
            vConfigureSOLOLEDS();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Looks up the entry for the response ID and returns its control field. For example,
        /// E_EXPRESSION_RESPONSE_FADER_02 yields E_EXPRESSION_CONTROL_ID_FADER_02, while
        /// E_EXPRESSION_RESPONSE_LED_FADER_GLOW_02 yields E_EXPRESSION_CONTROL_INVALID. The
        /// dictionary is private and written only by the constructor's calls, so the same ID gives
        /// the same answer on every call.
        /// </summary>
        public nsVirtualApiExpression.EExpressionControlID GetControlId(nsVirtualApiExpression.EExpressionResponseID eResponseId) {
            // The indexer throws KeyNotFoundException for a response ID that none of the configure
            // methods added; there is no fallback value. Indicator-only entries do not throw but
            // return E_EXPRESSION_CONTROL_INVALID, so callers must allow for that value.
            return m_ConsoleConfig[eResponseId].m_eControlId;
        }
        /// <summary>
        /// Returns the type field from the same entry. For
        /// E_EXPRESSION_RESPONSE_LED_SCREEN_INDICATOR_PFL this is E_CONTROL_TYPE_LED_ONLY, the
        /// value written by vConfigureSOLOLEDS, and not the E_CONTROL_TYPE_BUTTON that
        /// vConfigureScreenBtns wrote first.
        /// </summary>
        public EControlType GetControlType(nsVirtualApiExpression.EExpressionResponseID eResponseId) {
            // This is the same lookup as GetControlId, with the same KeyNotFoundException for an
            // unmapped response ID.
            return m_ConsoleConfig[eResponseId].m_eControlType;
        }

        // ENCODER LEDs
        private void vConfigureEncoderLED() {
            // Channel 1 uses the _FIRST member of the control enum rather than an _01 member. The
            // same holds for faders and for the ON, SEL and SOLO switches.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_ENCODER_01_LEDS] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_FIRST, EControlType.E_CONTROL_TYPE_ENCODER);
            // From channel 2 on, the response number and the control number match, so
            // ENCODER_02_LEDS maps to ENCODER_02. Only channel 1 departs from that pattern.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_ENCODER_02_LEDS] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_02, EControlType.E_CONTROL_TYPE_ENCODER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_ENCODER_03_LEDS] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_03, EControlType.E_CONTROL_TYPE_ENCODER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_ENCODER_04_LEDS] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_04, EControlType.E_CONTROL_TYPE_ENCODER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_ENCODER_05_LEDS] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_05, EControlType.E_CONTROL_TYPE_ENCODER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_ENCODER_06_LEDS] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_06, EControlType.E_CONTROL_TYPE_ENCODER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_ENCODER_07_LEDS] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_07, EControlType.E_CONTROL_TYPE_ENCODER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_ENCODER_08_LEDS] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_08, EControlType.E_CONTROL_TYPE_ENCODER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_ENCODER_09_LEDS] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_09, EControlType.E_CONTROL_TYPE_ENCODER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_ENCODER_10_LEDS] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_10, EControlType.E_CONTROL_TYPE_ENCODER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_ENCODER_11_LEDS] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_11, EControlType.E_CONTROL_TYPE_ENCODER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_ENCODER_12_LEDS] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_12, EControlType.E_CONTROL_TYPE_ENCODER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_ENCODER_13_LEDS] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_13, EControlType.E_CONTROL_TYPE_ENCODER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_ENCODER_14_LEDS] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_14, EControlType.E_CONTROL_TYPE_ENCODER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_ENCODER_15_LEDS] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_15, EControlType.E_CONTROL_TYPE_ENCODER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_ENCODER_16_LEDS] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_16, EControlType.E_CONTROL_TYPE_ENCODER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_ENCODER_17_LEDS] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_17, EControlType.E_CONTROL_TYPE_ENCODER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_ENCODER_18_LEDS] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_18, EControlType.E_CONTROL_TYPE_ENCODER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_ENCODER_19_LEDS] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_19, EControlType.E_CONTROL_TYPE_ENCODER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_ENCODER_20_LEDS] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_20, EControlType.E_CONTROL_TYPE_ENCODER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_ENCODER_21_LEDS] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_21, EControlType.E_CONTROL_TYPE_ENCODER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_ENCODER_22_LEDS] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_22, EControlType.E_CONTROL_TYPE_ENCODER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_ENCODER_23_LEDS] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_23, EControlType.E_CONTROL_TYPE_ENCODER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_ENCODER_24_LEDS] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_24, EControlType.E_CONTROL_TYPE_ENCODER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_ENCODER_25_LEDS] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_25, EControlType.E_CONTROL_TYPE_ENCODER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_ENCODER_26_LEDS] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_26, EControlType.E_CONTROL_TYPE_ENCODER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_ENCODER_27_LEDS] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_27, EControlType.E_CONTROL_TYPE_ENCODER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_ENCODER_28_LEDS] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_28, EControlType.E_CONTROL_TYPE_ENCODER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_ENCODER_29_LEDS] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_29, EControlType.E_CONTROL_TYPE_ENCODER);
            // Channel 30 is the last strip. Together with the monitor encoder below, this method
            // writes 31 encoder entries.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_ENCODER_30_LEDS] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_30, EControlType.E_CONTROL_TYPE_ENCODER);
            // The monitor encoder is the only encoder here outside the 30 channel strips.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_MONITOR_ENCODER_LEDS] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_MONITOR, EControlType.E_CONTROL_TYPE_ENCODER);
        }
        // DYNAMICS
        private void vConfigureDynamics() {
            // The FAT_CHANNEL_ENCODER_FIRST response stands for the input gain encoder, not a
            // numbered one.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FAT_CHANNEL_ENCODER_FIRST] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_IN_GAIN, EControlType.E_CONTROL_TYPE_ENCODER);
            // Apart from input gain, each fat-channel response pairs with the control of the same
            // section and parameter name, such as IN_HPF with ENCODER_IN_HPF.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FAT_CHANNEL_IN_HPF] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_IN_HPF, EControlType.E_CONTROL_TYPE_ENCODER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FAT_CHANNEL_GATE_ATTACK] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_GATE_ATTACK, EControlType.E_CONTROL_TYPE_ENCODER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FAT_CHANNEL_GATE_RELEASE] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_GATE_RELEASE, EControlType.E_CONTROL_TYPE_ENCODER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FAT_CHANNEL_GATE_DEPTH] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_GATE_DEPTH, EControlType.E_CONTROL_TYPE_ENCODER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FAT_CHANNEL_GATE_THRESHOLD] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_GATE_THRESHOLD, EControlType.E_CONTROL_TYPE_ENCODER);
            // The gate filter responses are named GATE_LPF and GATE_HPF, but their controls carry
            // an SC_ infix. This table is where that pairing is made, so renaming either side
            // means editing these two lines.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FAT_CHANNEL_GATE_LPF] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_GATE_SC_LPF, EControlType.E_CONTROL_TYPE_ENCODER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FAT_CHANNEL_GATE_HPF] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_GATE_SC_HPF, EControlType.E_CONTROL_TYPE_ENCODER);
            // The compressor entries follow the gate entries and use matching names on both sides:
            // attack, release, gain, threshold and ratio.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FAT_CHANNEL_COMP_ATTACK] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_COMP_ATTACK, EControlType.E_CONTROL_TYPE_ENCODER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FAT_CHANNEL_COMP_RELEASE] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_COMP_RELEASE, EControlType.E_CONTROL_TYPE_ENCODER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FAT_CHANNEL_COMP_GAIN] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_COMP_GAIN, EControlType.E_CONTROL_TYPE_ENCODER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FAT_CHANNEL_COMP_THRESHOLD] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_COMP_THRESHOLD, EControlType.E_CONTROL_TYPE_ENCODER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FAT_CHANNEL_COMP_RATIO] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_COMP_RATIO, EControlType.E_CONTROL_TYPE_ENCODER);
            // EQ entries run from the high band down to the low band. The two mid bands each have
            // gain, frequency and Q, while HF and LF have only gain and frequency in this table.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FAT_CHANNEL_EQ_HF_GAIN] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_EQ_HF_GAIN, EControlType.E_CONTROL_TYPE_ENCODER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FAT_CHANNEL_EQ_HF_FREQ] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_EQ_HF_FREQ, EControlType.E_CONTROL_TYPE_ENCODER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FAT_CHANNEL_EQ_HI_MID_GAIN] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_EQ_HI_MID_GAIN, EControlType.E_CONTROL_TYPE_ENCODER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FAT_CHANNEL_EQ_HI_MID_FREQ] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_EQ_HI_MID_FREQ, EControlType.E_CONTROL_TYPE_ENCODER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FAT_CHANNEL_EQ_HI_MID_Q] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_EQ_HI_MID_Q, EControlType.E_CONTROL_TYPE_ENCODER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FAT_CHANNEL_EQ_LO_MID_GAIN] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_EQ_LO_MID_GAIN, EControlType.E_CONTROL_TYPE_ENCODER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FAT_CHANNEL_EQ_LO_MID_FREQ] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_EQ_LO_MID_FREQ, EControlType.E_CONTROL_TYPE_ENCODER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FAT_CHANNEL_EQ_LO_MID_Q] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_EQ_LO_MID_Q, EControlType.E_CONTROL_TYPE_ENCODER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FAT_CHANNEL_EQ_LF_GAIN] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_EQ_LF_GAIN, EControlType.E_CONTROL_TYPE_ENCODER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FAT_CHANNEL_EQ_LF_FREQ] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_EQ_LF_FREQ, EControlType.E_CONTROL_TYPE_ENCODER);
            // With delay and pan, this method writes 25 fat-channel encoder entries, all typed
            // E_CONTROL_TYPE_ENCODER. A fat-channel response not listed here makes the getters
            // throw.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FAT_CHANNEL_DELAY] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_DELAY, EControlType.E_CONTROL_TYPE_ENCODER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FAT_CHANNEL_PAN] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_PAN, EControlType.E_CONTROL_TYPE_ENCODER);
        }
        // FADERS
        private void vConfigureFaders() {
            // There are 32 entries: faders 1 to 30 plus LR and MONO, all typed E_CONTROL_TYPE_FADER.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_FADER_01] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_FIRST, EControlType.E_CONTROL_TYPE_FADER);
            // From fader 2 on, the response and control numbers match, so FADER_02 maps to
            // FADER_02. Only fader 1 uses the _FIRST control name.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_FADER_02] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_02, EControlType.E_CONTROL_TYPE_FADER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_FADER_03] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_03, EControlType.E_CONTROL_TYPE_FADER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_FADER_04] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_04, EControlType.E_CONTROL_TYPE_FADER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_FADER_05] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_05, EControlType.E_CONTROL_TYPE_FADER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_FADER_06] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_06, EControlType.E_CONTROL_TYPE_FADER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_FADER_07] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_07, EControlType.E_CONTROL_TYPE_FADER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_FADER_08] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_08, EControlType.E_CONTROL_TYPE_FADER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_FADER_09] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_09, EControlType.E_CONTROL_TYPE_FADER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_FADER_10] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_10, EControlType.E_CONTROL_TYPE_FADER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_FADER_11] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_11, EControlType.E_CONTROL_TYPE_FADER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_FADER_12] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_12, EControlType.E_CONTROL_TYPE_FADER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_FADER_13] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_13, EControlType.E_CONTROL_TYPE_FADER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_FADER_14] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_14, EControlType.E_CONTROL_TYPE_FADER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_FADER_15] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_15, EControlType.E_CONTROL_TYPE_FADER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_FADER_16] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_16, EControlType.E_CONTROL_TYPE_FADER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_FADER_17] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_17, EControlType.E_CONTROL_TYPE_FADER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_FADER_18] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_18, EControlType.E_CONTROL_TYPE_FADER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_FADER_19] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_19, EControlType.E_CONTROL_TYPE_FADER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_FADER_20] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_20, EControlType.E_CONTROL_TYPE_FADER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_FADER_21] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_21, EControlType.E_CONTROL_TYPE_FADER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_FADER_22] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_22, EControlType.E_CONTROL_TYPE_FADER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_FADER_23] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_23, EControlType.E_CONTROL_TYPE_FADER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_FADER_24] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_24, EControlType.E_CONTROL_TYPE_FADER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_FADER_25] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_25, EControlType.E_CONTROL_TYPE_FADER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_FADER_26] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_26, EControlType.E_CONTROL_TYPE_FADER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_FADER_27] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_27, EControlType.E_CONTROL_TYPE_FADER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_FADER_28] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_28, EControlType.E_CONTROL_TYPE_FADER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_FADER_29] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_29, EControlType.E_CONTROL_TYPE_FADER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_FADER_30] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_30, EControlType.E_CONTROL_TYPE_FADER);
            // The LR and MONO masters use their own names in both enums instead of a channel
            // number, and are typed as faders like the channel strips.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_FADER_LR] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_LR, EControlType.E_CONTROL_TYPE_FADER);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_FADER_MONO] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_MONO, EControlType.E_CONTROL_TYPE_FADER);
        }
        // SWITCH ON BTNS
        private void vConfigureSwitchONBtns() {
            // ON switches cover channels 1 to 30 plus the LR and MONO masters, all typed
            // E_CONTROL_TYPE_BUTTON.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_01_BUTTON_ON] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_FIRST, EControlType.E_CONTROL_TYPE_BUTTON);
            // As with the encoders and faders, channel 2 onward pairs like-numbered names, for
            // example CHANNEL_02_BUTTON_ON with SWITCH_ON_02.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_02_BUTTON_ON] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_02, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_03_BUTTON_ON] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_03, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_04_BUTTON_ON] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_04, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_05_BUTTON_ON] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_05, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_06_BUTTON_ON] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_06, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_07_BUTTON_ON] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_07, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_08_BUTTON_ON] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_08, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_09_BUTTON_ON] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_09, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_10_BUTTON_ON] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_10, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_11_BUTTON_ON] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_11, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_12_BUTTON_ON] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_12, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_13_BUTTON_ON] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_13, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_14_BUTTON_ON] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_14, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_15_BUTTON_ON] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_15, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_16_BUTTON_ON] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_16, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_17_BUTTON_ON] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_17, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_18_BUTTON_ON] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_18, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_19_BUTTON_ON] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_19, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_20_BUTTON_ON] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_20, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_21_BUTTON_ON] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_21, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_22_BUTTON_ON] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_22, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_23_BUTTON_ON] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_23, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_24_BUTTON_ON] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_24, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_25_BUTTON_ON] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_25, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_26_BUTTON_ON] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_26, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_27_BUTTON_ON] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_27, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_28_BUTTON_ON] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_28, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_29_BUTTON_ON] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_29, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_30_BUTTON_ON] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_30, EControlType.E_CONTROL_TYPE_BUTTON);
            // The master ON keys use a MASTER_BUTTON response prefix instead of a channel number.
            // They still map to ON-switch controls, so they share the button type with the 30
            // channel entries.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_MASTER_BUTTON_LR_ON] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_LR, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_MASTER_BUTTON_MONO_ON] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_MONO, EControlType.E_CONTROL_TYPE_BUTTON);
        }
        // SWITCH SEL BTNS
        private void vConfigureSwitchSELBtns() {
            // SEL switches cover channels 1 to 30 plus the LR and MONO masters, all typed
            // E_CONTROL_TYPE_BUTTON.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_01_BUTTON_SEL] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_FIRST, EControlType.E_CONTROL_TYPE_BUTTON);
            // SEL follows the same numbering as ON: channel 1 maps to SWITCH_SEL_FIRST, and
            // channel 2 onward maps to like-numbered controls.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_02_BUTTON_SEL] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_02, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_03_BUTTON_SEL] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_03, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_04_BUTTON_SEL] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_04, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_05_BUTTON_SEL] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_05, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_06_BUTTON_SEL] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_06, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_07_BUTTON_SEL] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_07, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_08_BUTTON_SEL] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_08, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_09_BUTTON_SEL] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_09, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_10_BUTTON_SEL] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_10, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_11_BUTTON_SEL] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_11, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_12_BUTTON_SEL] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_12, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_13_BUTTON_SEL] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_13, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_14_BUTTON_SEL] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_14, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_15_BUTTON_SEL] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_15, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_16_BUTTON_SEL] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_16, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_17_BUTTON_SEL] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_17, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_18_BUTTON_SEL] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_18, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_19_BUTTON_SEL] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_19, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_20_BUTTON_SEL] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_20, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_21_BUTTON_SEL] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_21, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_22_BUTTON_SEL] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_22, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_23_BUTTON_SEL] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_23, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_24_BUTTON_SEL] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_24, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_25_BUTTON_SEL] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_25, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_26_BUTTON_SEL] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_26, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_27_BUTTON_SEL] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_27, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_28_BUTTON_SEL] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_28, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_29_BUTTON_SEL] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_29, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_30_BUTTON_SEL] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_30, EControlType.E_CONTROL_TYPE_BUTTON);
            // As in the ON group, the master SEL lamps use MASTER_BUTTON response names and are
            // typed E_CONTROL_TYPE_BUTTON.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_MASTER_BUTTON_LR_SEL] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_LR, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_MASTER_BUTTON_MONO_SEL] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_MONO, EControlType.E_CONTROL_TYPE_BUTTON);
        }
        // SWITCH SOLO BTNS
        private void vConfigureSwitchSOLOBtns() {
            // SOLO entries cover channels 1 to 30 only, with no LR or MONO master entry.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_01_BUTTON_SOLO] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_FIRST, EControlType.E_CONTROL_TYPE_BUTTON);
            // The SOLO group follows the same channel-number pairing as ON and SEL from channel 2
            // on.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_02_BUTTON_SOLO] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_02, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_03_BUTTON_SOLO] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_03, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_04_BUTTON_SOLO] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_04, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_05_BUTTON_SOLO] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_05, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_06_BUTTON_SOLO] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_06, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_07_BUTTON_SOLO] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_07, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_08_BUTTON_SOLO] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_08, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_09_BUTTON_SOLO] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_09, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_10_BUTTON_SOLO] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_10, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_11_BUTTON_SOLO] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_11, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_12_BUTTON_SOLO] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_12, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_13_BUTTON_SOLO] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_13, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_14_BUTTON_SOLO] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_14, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_15_BUTTON_SOLO] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_15, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_16_BUTTON_SOLO] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_16, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_17_BUTTON_SOLO] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_17, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_18_BUTTON_SOLO] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_18, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_19_BUTTON_SOLO] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_19, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_20_BUTTON_SOLO] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_20, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_21_BUTTON_SOLO] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_21, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_22_BUTTON_SOLO] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_22, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_23_BUTTON_SOLO] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_23, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_24_BUTTON_SOLO] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_24, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_25_BUTTON_SOLO] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_25, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_26_BUTTON_SOLO] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_26, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_27_BUTTON_SOLO] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_27, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_28_BUTTON_SOLO] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_28, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_29_BUTTON_SOLO] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_29, EControlType.E_CONTROL_TYPE_BUTTON);
            // Channel 30 closes the SOLO group. Because no master SOLO key is written, a solo
            // response for LR or MONO finds no entry and makes the getters throw.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_30_BUTTON_SOLO] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_30, EControlType.E_CONTROL_TYPE_BUTTON);
        }
        // SWITCH LAYER BTNS
        private void vConfigureSwitchLayerBtns() {
            // The four layer lamps A to D map one to one onto layer-switch controls and are typed
            // as plain buttons.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_LAYER_A] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_LAYER_A, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_LAYER_B] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_LAYER_B, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_LAYER_C] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_LAYER_C, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_LAYER_D] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_LAYER_D, EControlType.E_CONTROL_TYPE_BUTTON);
        }
        // GEQ BTNS
        private void vConfigureGEQBtns() {
            // The GEQ LO and HI lamps map to the layer-switch controls and are typed
            // E_CONTROL_TYPE_BUTTON, unlike the follow buttons below, which carry E_CONTROL_TYPE_FADER_FOLLOW_BUTTON.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_GEQ_LO] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_LAYER_GEQ_LO, EControlType.E_CONTROL_TYPE_BUTTON);
            // GEQ HI pairs with SWITCH_LAYER_GEQ_HI in the same way that GEQ LO pairs with the LO
            // control above it.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_GEQ_HI] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_LAYER_GEQ_HI, EControlType.E_CONTROL_TYPE_BUTTON);
        }
        // MUTE BTNS
        private void vConfigureMuteBtns() {
            // MUTE_SETUP is the only mute entry without a number. MUTE1 to MUTE4 map to controls
            // numbered 01 to 04, so the response names drop the leading zero that the control
            // names keep.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_MUTE_SETUP] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_MUTE_SETUP, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_MUTE_MUTE1] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_MUTE_01, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_MUTE_MUTE2] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_MUTE_02, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_MUTE_MUTE3] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_MUTE_03, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_MUTE_MUTE4] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_MUTE_04, EControlType.E_CONTROL_TYPE_BUTTON);
        }
        // GLOBAL BTNS
        private void vConfigureGlobalBtns() {
            // These three are the only entries typed E_CONTROL_TYPE_GLOBAL_BUTTON.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_MASTER_BUTTON_GAIN] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_GLOBAL_GAINS, EControlType.E_CONTROL_TYPE_GLOBAL_BUTTON);
            // The response names GAIN, FILT and PAN map to the plural control names GAINS, FILTERS
            // and PANS; this table holds that pairing.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_MASTER_BUTTON_FILT] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_GLOBAL_FILTERS, EControlType.E_CONTROL_TYPE_GLOBAL_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_MASTER_BUTTON_PAN] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_GLOBAL_PANS, EControlType.E_CONTROL_TYPE_GLOBAL_BUTTON);
        }
        // FOLLOW BUS BTNS
        private void vConfigureFollowBusBtns() {
            // Follow-bus lamps 1 to 14 are typed E_CONTROL_TYPE_FADER_FOLLOW_BUTTON, the same type as the matrix and
            // FX follow lamps.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_BUS_MIX_01] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FOLLOW_BUS_01, EControlType.E_CONTROL_TYPE_FADER_FOLLOW_BUTTON);
            // Bus numbering is zero-padded on both sides, so BUS_MIX_02 pairs directly with
            // FOLLOW_BUS_02.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_BUS_MIX_02] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FOLLOW_BUS_02, EControlType.E_CONTROL_TYPE_FADER_FOLLOW_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_BUS_MIX_03] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FOLLOW_BUS_03, EControlType.E_CONTROL_TYPE_FADER_FOLLOW_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_BUS_MIX_04] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FOLLOW_BUS_04, EControlType.E_CONTROL_TYPE_FADER_FOLLOW_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_BUS_MIX_05] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FOLLOW_BUS_05, EControlType.E_CONTROL_TYPE_FADER_FOLLOW_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_BUS_MIX_06] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FOLLOW_BUS_06, EControlType.E_CONTROL_TYPE_FADER_FOLLOW_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_BUS_MIX_07] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FOLLOW_BUS_07, EControlType.E_CONTROL_TYPE_FADER_FOLLOW_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_BUS_MIX_08] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FOLLOW_BUS_08, EControlType.E_CONTROL_TYPE_FADER_FOLLOW_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_BUS_MIX_09] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FOLLOW_BUS_09, EControlType.E_CONTROL_TYPE_FADER_FOLLOW_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_BUS_MIX_10] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FOLLOW_BUS_10, EControlType.E_CONTROL_TYPE_FADER_FOLLOW_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_BUS_MIX_11] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FOLLOW_BUS_11, EControlType.E_CONTROL_TYPE_FADER_FOLLOW_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_BUS_MIX_12] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FOLLOW_BUS_12, EControlType.E_CONTROL_TYPE_FADER_FOLLOW_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_BUS_MIX_13] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FOLLOW_BUS_13, EControlType.E_CONTROL_TYPE_FADER_FOLLOW_BUTTON);
            // Bus 14 is the last follow-bus entry. A bus response above 14 has no key and makes
            // the getters throw.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_BUS_MIX_14] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FOLLOW_BUS_14, EControlType.E_CONTROL_TYPE_FADER_FOLLOW_BUTTON);
        }
        // FOLLOW MTX BTNS
        private void vConfigureFollowMtxBtns() {
            // Response names end in _1 to _4 while control names end in _01 to _04. The pairing
            // exists only in this table.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_MATRIX_MIX_1] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FOLLOW_MTX_01, EControlType.E_CONTROL_TYPE_FADER_FOLLOW_BUTTON);
            // Each matrix lamp keeps its position in the numbering: MATRIX_MIX_2 pairs with
            // FOLLOW_MTX_02.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_MATRIX_MIX_2] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FOLLOW_MTX_02, EControlType.E_CONTROL_TYPE_FADER_FOLLOW_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_MATRIX_MIX_3] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FOLLOW_MTX_03, EControlType.E_CONTROL_TYPE_FADER_FOLLOW_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_MATRIX_MIX_4] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FOLLOW_MTX_04, EControlType.E_CONTROL_TYPE_FADER_FOLLOW_BUTTON);
        }
        // FOLLOW FX BTNS
        private void vConfigureFollowFxBtns() {
            // FX follow lamps use the same naming split as the matrix lamps: response _1 pairs
            // with control _01, through _4 with _04.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FX_MIX_1] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FOLLOW_FX_01, EControlType.E_CONTROL_TYPE_FADER_FOLLOW_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FX_MIX_2] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FOLLOW_FX_02, EControlType.E_CONTROL_TYPE_FADER_FOLLOW_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FX_MIX_3] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FOLLOW_FX_03, EControlType.E_CONTROL_TYPE_FADER_FOLLOW_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FX_MIX_4] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FOLLOW_FX_04, EControlType.E_CONTROL_TYPE_FADER_FOLLOW_BUTTON);
        }
        // DYNAMIC BTNS
        private void vConfigureDynamicBtns() {
            // The fat-channel in/out lamps are all typed E_CONTROL_TYPE_BUTTON.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_IN_OUT_48V] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FAT_CHANNEL_48V, EControlType.E_CONTROL_TYPE_BUTTON);
            // The response names use IN_OUT while the controls use FAT_CHANNEL. FILT pairs with
            // FILTERS and COMP with COMPRESSOR, and the other names match directly.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_IN_OUT_PHASE] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FAT_CHANNEL_PHASE, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_IN_OUT_FILT] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FAT_CHANNEL_FILTERS, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_IN_OUT_GATE] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FAT_CHANNEL_GATE, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_IN_OUT_COMP] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FAT_CHANNEL_COMPRESSOR, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_IN_OUT_EQ] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FAT_CHANNEL_EQ, EControlType.E_CONTROL_TYPE_BUTTON);
            // These LR and MONO lamps use IN_OUT response keys, which differ from the master ON
            // and SEL keys. No earlier entry is overwritten.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_IN_OUT_LR] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FAT_CHANNEL_LR, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_IN_OUT_MONO] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FAT_CHANNEL_MONO, EControlType.E_CONTROL_TYPE_BUTTON);
        }
        // SCREEN BTNS
        private void vConfigureScreenBtns() {
            // In this group the menu, apply, cue list, next, store, recall, tap and lexicon
            // entries are typed E_CONTROL_TYPE_SCREEN_BTN.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_SCREEN_BUTTON_MENU] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_DISPLAY_MENU, EControlType.E_CONTROL_TYPE_SCREEN_BTN);
            // Menu and apply are the two SCREEN_BUTTON responses that map to display controls.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_SCREEN_BUTTON_APPLY] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_DISPLAY_APPLY, EControlType.E_CONTROL_TYPE_SCREEN_BTN);
            // Cue list, next, store and recall responses carry a MASTER_BUTTON prefix, yet they
            // are grouped and typed with the screen buttons, so GetControlType reports
            // E_CONTROL_TYPE_SCREEN_BTN for them.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_MASTER_BUTTON_CUELIST] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_CUE_LIST, EControlType.E_CONTROL_TYPE_SCREEN_BTN);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_MASTER_BUTTON_NEXT] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_NEXT, EControlType.E_CONTROL_TYPE_SCREEN_BTN);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_MASTER_BUTTON_STORE] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_STORE, EControlType.E_CONTROL_TYPE_SCREEN_BTN);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_MASTER_BUTTON_RECALL] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_RECALL, EControlType.E_CONTROL_TYPE_SCREEN_BTN);
            // The ALT and the two clear buttons are typed E_CONTROL_TYPE_BUTTON, unlike the rest of
            // this group.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_SCREEN_BUTTON_ALT] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ALT_FUNCTION, EControlType.E_CONTROL_TYPE_BUTTON);
            // CLR_SOLO and CLR pair with the controls SWITCH_CLEAR_SOLO and SWITCH_CLEAR. Both
            // stay plain buttons even though they are written in this screen group.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_MASTER_BUTTON_CLR_SOLO] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_CLEAR_SOLO, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_MASTER_BUTTON_CLR] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_CLEAR, EControlType.E_CONTROL_TYPE_BUTTON);
            // Tap responses TAP1 to TAP4 map to lexicon tap controls numbered 01 to 04. Like the
            // other screen buttons they are typed E_CONTROL_TYPE_SCREEN_BTN.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_SCREEN_BUTTON_TAP1] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_LEXICON_TAP_01, EControlType.E_CONTROL_TYPE_SCREEN_BTN);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_SCREEN_BUTTON_TAP2] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_LEXICON_TAP_02, EControlType.E_CONTROL_TYPE_SCREEN_BTN);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_SCREEN_BUTTON_TAP3] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_LEXICON_TAP_03, EControlType.E_CONTROL_TYPE_SCREEN_BTN);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_SCREEN_BUTTON_TAP4] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_LEXICON_TAP_04, EControlType.E_CONTROL_TYPE_SCREEN_BTN);
            // LEX pairs with SWITCH_LEXICON_ON and is the last real control in this group; the
            // three entries below have no control.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_SCREEN_BUTTON_LEX] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_LEXICON_ON, EControlType.E_CONTROL_TYPE_SCREEN_BTN);
            // Indicator lamps with no control behind them map to E_EXPRESSION_CONTROL_INVALID, so
            // GetControlId returns that value for them instead of throwing. vConfigureSOLOLEDS
            // later replaces these three entries.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_SCREEN_INDICATOR_AFL] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_INVALID, EControlType.E_CONTROL_TYPE_BUTTON);
            // PFL and SIP get the same placeholder entry as AFL, a plain button with no control.
            // These values last only until the constructor's final call overwrites them.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_SCREEN_INDICATOR_PFL] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_INVALID, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_SCREEN_INDICATOR_SIP] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_INVALID, EControlType.E_CONTROL_TYPE_BUTTON);
        }
        // FAT BTNS
        private void vConfigureFATBtns() {
            // The EQ centre lamps have no control of their own and map to
            // E_EXPRESSION_CONTROL_INVALID.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FAT_CHANNEL_EQ_HF_CENTRE] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_INVALID, EControlType.E_CONTROL_TYPE_BUTTON);
            // The hi-mid, lo-mid and LF centre lamps follow the same pattern as HF: no control,
            // button type, each under its own key.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FAT_CHANNEL_EQ_HI_MID_CENTRE] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_INVALID, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FAT_CHANNEL_EQ_LO_MID_CENTRE] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_INVALID, EControlType.E_CONTROL_TYPE_BUTTON);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FAT_CHANNEL_EQ_LF_CENTRE] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_INVALID, EControlType.E_CONTROL_TYPE_BUTTON);
        }
        // FADER BTNS
        private void vConfigureFaderBtns() {
            // The glow lamps for faders 1 to 30, LR and MONO are typed E_CONTROL_TYPE_FADER_GLOW
            // and have no control, so GetControlId returns E_EXPRESSION_CONTROL_INVALID for them.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FADER_GLOW_01] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_INVALID, EControlType.E_CONTROL_TYPE_FADER_GLOW);
            // Every glow entry stores E_EXPRESSION_CONTROL_INVALID, so a caller that needs a
            // control must branch on GetControlType being E_CONTROL_TYPE_FADER_GLOW before it uses
            // GetControlId.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FADER_GLOW_02] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_INVALID, EControlType.E_CONTROL_TYPE_FADER_GLOW);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FADER_GLOW_03] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_INVALID, EControlType.E_CONTROL_TYPE_FADER_GLOW);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FADER_GLOW_04] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_INVALID, EControlType.E_CONTROL_TYPE_FADER_GLOW);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FADER_GLOW_05] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_INVALID, EControlType.E_CONTROL_TYPE_FADER_GLOW);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FADER_GLOW_06] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_INVALID, EControlType.E_CONTROL_TYPE_FADER_GLOW);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FADER_GLOW_07] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_INVALID, EControlType.E_CONTROL_TYPE_FADER_GLOW);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FADER_GLOW_08] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_INVALID, EControlType.E_CONTROL_TYPE_FADER_GLOW);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FADER_GLOW_09] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_INVALID, EControlType.E_CONTROL_TYPE_FADER_GLOW);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FADER_GLOW_10] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_INVALID, EControlType.E_CONTROL_TYPE_FADER_GLOW);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FADER_GLOW_11] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_INVALID, EControlType.E_CONTROL_TYPE_FADER_GLOW);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FADER_GLOW_12] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_INVALID, EControlType.E_CONTROL_TYPE_FADER_GLOW);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FADER_GLOW_13] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_INVALID, EControlType.E_CONTROL_TYPE_FADER_GLOW);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FADER_GLOW_14] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_INVALID, EControlType.E_CONTROL_TYPE_FADER_GLOW);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FADER_GLOW_15] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_INVALID, EControlType.E_CONTROL_TYPE_FADER_GLOW);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FADER_GLOW_16] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_INVALID, EControlType.E_CONTROL_TYPE_FADER_GLOW);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FADER_GLOW_17] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_INVALID, EControlType.E_CONTROL_TYPE_FADER_GLOW);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FADER_GLOW_18] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_INVALID, EControlType.E_CONTROL_TYPE_FADER_GLOW);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FADER_GLOW_19] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_INVALID, EControlType.E_CONTROL_TYPE_FADER_GLOW);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FADER_GLOW_20] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_INVALID, EControlType.E_CONTROL_TYPE_FADER_GLOW);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FADER_GLOW_21] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_INVALID, EControlType.E_CONTROL_TYPE_FADER_GLOW);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FADER_GLOW_22] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_INVALID, EControlType.E_CONTROL_TYPE_FADER_GLOW);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FADER_GLOW_23] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_INVALID, EControlType.E_CONTROL_TYPE_FADER_GLOW);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FADER_GLOW_24] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_INVALID, EControlType.E_CONTROL_TYPE_FADER_GLOW);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FADER_GLOW_25] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_INVALID, EControlType.E_CONTROL_TYPE_FADER_GLOW);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FADER_GLOW_26] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_INVALID, EControlType.E_CONTROL_TYPE_FADER_GLOW);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FADER_GLOW_27] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_INVALID, EControlType.E_CONTROL_TYPE_FADER_GLOW);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FADER_GLOW_28] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_INVALID, EControlType.E_CONTROL_TYPE_FADER_GLOW);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FADER_GLOW_29] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_INVALID, EControlType.E_CONTROL_TYPE_FADER_GLOW);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FADER_GLOW_30] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_INVALID, EControlType.E_CONTROL_TYPE_FADER_GLOW);
            // The master glow lamps use MASTER_LR and MASTER_MONO response names rather than the
            // plain LR and MONO used by the faders themselves.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FADER_GLOW_MASTER_LR] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_INVALID, EControlType.E_CONTROL_TYPE_FADER_GLOW);
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FADER_GLOW_MASTER_MONO] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_INVALID, EControlType.E_CONTROL_TYPE_FADER_GLOW);
        }
        // SIGNAL LEDS
        private void vConfigureSOLOLEDS() {
            // These three keys were already set in vConfigureScreenBtns. This assignment replaces
            // those entries rather than adding duplicates. Only the control type changes; the
            // control stays E_EXPRESSION_CONTROL_INVALID.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_SCREEN_INDICATOR_SIP] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_INVALID, EControlType.E_CONTROL_TYPE_LED_ONLY);
            // Only the type field differs from the entry written in vConfigureScreenBtns, so
            // GetControlId returns the same E_EXPRESSION_CONTROL_INVALID before and after this
            // line.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_SCREEN_INDICATOR_PFL] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_INVALID, EControlType.E_CONTROL_TYPE_LED_ONLY);
            // AFL is the last of the three replacements. After this line, none of the indicator
            // keys is typed as a button.
            m_ConsoleConfig[nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_SCREEN_INDICATOR_AFL] = new SurfaceConfiguration(nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_INVALID, EControlType.E_CONTROL_TYPE_LED_ONLY);
        }

        // CallbackFnByte
        private static Boolean CBFunctionByte(Byte data, Int32 Index) {
            // Returns true for any byte and index; neither argument is read.
            return true;
        }

        // CallbackFnWword
        private static Boolean CBFunctionWord(Int16 data, Int32 Index) {
            // Returns true for any 16-bit value and index; neither argument is read.
            return true;
        }

        // CallbackFnBlock
        private static Boolean CBFunctionBlock(Byte[] data, UInt16 uwDataLen, Int32 Index) {
            // Returns true without reading the array, so a null array or a length that does not
            // match it makes no difference here.
            return true;
        }

        // CallbackFnStatus
        private static Boolean CBFunctionStatus(Int32 Index) {
            // Returns true for any index.
            return true;
        }

        // CallbackFnExByte
        private static Boolean CBFunctionExByte(Byte LedType, Byte data, Int32 Index)
        {
            // Returns true whatever LED type, data byte and index it receives.
            return true;
        }

        // CallbackFnStringEx
        private static Boolean CBFunctionStringEx(UInt32 nHcaClass, UInt32 nStateVariable, UInt32 nIndex, String strData) {

            // Forwards I/O-module text to the module settings only when the response passes
            // bProcessResponse; otherwise it returns false and forwards nothing.
            try {

                // bProcessResponse runs before anything touches the module settings. Because one
                // of its checks is that IOModuleConfig is not null, the call below never runs
                // against missing settings.
                if (bProcessResponse(nHcaClass, nIndex) == true) {
                    // The class, state variable, index and text pass on unchanged. The full index
                    // is forwarded, not the masked one.
                    CVirtualConsoleInterface.MainWindow.IOModuleConfig.vProcessIOModuleStringData(nHcaClass,
                                                                                                  nStateVariable,
                                                                                                  nIndex,
                                                                                                  strData);
                    // True tells the caller the text was accepted and handed to the module
                    // settings.
                    return (true);
                }
                else {
                    // False means the class, the masked index or the module settings failed the
                    // filter. The text is dropped and nothing else runs.
                    return (false);
                }

            } catch (Exception e) {
                // The error is reported before the rethrow, so it is logged even though the
                // exception continues up to whoever invoked the callback.
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(e);
                // The error is reported and then rethrown with its original stack trace, so the
                // caller still sees the failure and gets no return value.
                throw;
            }
        }

        // CallbackFnUInt16Ex
        private static Boolean CBFunctionUInt16Ex(UInt32 nHcaClass, UInt32 nStateVariable, UInt32 nIndex,
                                                  UInt16 nData, UInt32 nExtendedData) {

            // This stays false unless the response passes the filter and is forwarded without
            // throwing.
            Boolean bCallbackSuccess = false;

            // The try covers both the filter and the forward, so an exception from either one is
            // reported below.
            try {

                // This is the same filter as in the text callback: class, masked index, tag-name
                // slot and module settings must all pass.
                if (bProcessResponse(nHcaClass, nIndex) == true) {
                    // The data and extended data pass on unchanged, with the full unmasked index.
                    CVirtualConsoleInterface.MainWindow.IOModuleConfig.vProcessIoModuleUInt16ExData(nHcaClass,
                                                                                                    nStateVariable,
                                                                                                    nIndex,
                                                                                                    nData,
                                                                                                    nExtendedData);
                    // The flag is set only after the forward returns. If the forward throws,
                    // control jumps to the catch and this line never runs.
                    bCallbackSuccess = true;
                }

                // The single return after the if covers both outcomes: false when the filter
                // rejects, and true after a successful forward.
                return (bCallbackSuccess);
            } catch (Exception e) {
                // As in the text callback, the exception is reported first and then continues to
                // the caller unchanged.
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(e);
                // The error is reported and then rethrown with its original stack trace, so the
                // caller still sees the failure and gets no return value.
                throw;
            }
        }

        // bProcessResponse
        private static Boolean bProcessResponse(UInt32 nHcaClass, UInt32 nIndex) {
            // The result stays false unless every condition below holds.
            Boolean bProcessResponse = false;

            // Only the low eight bits of the index pick the device tag, so the object index is
            // always 0 to 255. For example, an index of 0x0312 gives 0x12, which is 18; the higher
            // bits play no part in the check.
            UInt32 nObjectIndex = nIndex & m_nOBJECT_ID_MASK;

            // Casting an unsigned value to the enum never fails. A class number with no matching
            // member just compares unequal in the test below.
            eHcaClass eClass = (eHcaClass)nHcaClass;
            // The terms run left to right and stop at the first false one, so the length test runs
            // before the array is read and the array is never indexed out of range. A response is
            // accepted only when it comes from the I/O modules' class (virtual physical device), its masked index has a
            // non-null tag name, and the module settings exist to receive it.
            if ((eHcaClass.DMHX_VIRTUAL_PHYSICAL_DEVICE == eClass) &&
                (nObjectIndex < CVirtualConsoleInterface.SiPhysDevTagNames.Length) &&
                (CVirtualConsoleInterface.SiPhysDevTagNames[nObjectIndex] != null) &&
                (CVirtualConsoleInterface.MainWindow.IOModuleConfig != null))
            {
                // All four conditions have passed. For example, index 0x0205 masks to 5; with the
                // virtual physical device class, a non-null name at position 5 of an array longer
                // than 5, and module settings present, the result is true.
                bProcessResponse = true;
            }

            // The caller gets false for any other class, for an index whose low byte is at or past
            // the array length, for a null name at that slot, or when the module settings are
            // absent. For example, index 0x00FF masks to 255, which fails if the array held 16
            // names.
            return (bProcessResponse);
        }

        // CallbackFnString
        private static Boolean CBFunctionString(String strData, Int32 nIndex) {
            // Returns true for any string and index; neither is read, so a null string is accepted
            // too.
            return (true);
        }

        // CallbackFnLong
        private static Boolean CBFunctionLong(Int32 nData, Int32 nIndex) {
            // Unlike the I/O-module callbacks, an exception here is reported and swallowed, and
            // the method still returns true.
            try {
                // The data and index reach the console window unchanged; no filtering by class or
                // index happens on this path.
                CVirtualConsoleInterface.ExpressionForm.vUpdateExpressionFormElement(nData, nIndex);
            } catch (Exception e) {
                // The report runs inside the catch and nothing is rethrown, so a failure while
                // updating the form never reaches the caller of this callback.
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(e);
            }
            // True is returned on both paths, so the caller cannot tell from the result whether
            // the form update succeeded.
            return (true);
        }
        #endregion
    }
#endregion
}
