/*
 * Builds two fixed lookup tables that turn backslash-separated object path strings into
 * nsVirtualApiExpression control and response enum values, and turns control values back into
 * paths. The constructor fills the control table through vPopulateDictionary, which runs one
 * helper per group of surface controls, and then fills the three-entry response table.
 * GetControlID and GetResponseID look up keys exactly and with case. They turn any missing or null
 * key into the matching INVALID member instead of throwing. GetObjectID scans the control table
 * for the reverse direction and returns an empty string when nothing matches. No shown method
 * changes either table after the constructor returns.
 */
using System;
using System.Collections.Generic;

namespace VirtualExpression.Models
{
    /// <summary>
    /// Once construction finishes, an instance holds 246 path-to-control entries and 3
    /// path-to-response entries. Each instance builds its own copies, so every new instance repeats
    /// all of those Add calls.
    /// </summary>
    public class CControlMapping
    {
        /// <summary>
        /// Keyed by full path strings such as Coordinator\UI\FaderBay\Slot01\Fader. With the
        /// default string comparer, matching is ordinal and case-sensitive, so a key in another
        /// case or with a trailing backslash gets no hit. This table also feeds the reverse scan in
        /// GetObjectID.
        /// </summary>
        private Dictionary<string, nsVirtualApiExpression.EExpressionControlID> m_dictControlIDMap;
        /// <summary>
        /// Separate from the control table, with no shared entries, so a path stored here returns
        /// INVALID from GetControlID and the reverse. GetObjectID does not search this table, so
        /// response members have no reverse lookup.
        /// </summary>
        private Dictionary<string, nsVirtualApiExpression.EExpressionResponseID> m_dictResponseIDMap;

        /// <summary>
        /// Both dictionaries are created before the populate helpers run because every helper calls
        /// Add on them directly. Dictionary.Add throws ArgumentException on a repeated key, so if
        /// any helper inserted the same path twice, this constructor would throw and no instance
        /// would be produced.
        /// </summary>
        public CControlMapping()
        {
            // No initial capacity is given, so the table grows as its 246 entries are added.
            m_dictControlIDMap = new Dictionary<string, nsVirtualApiExpression.EExpressionControlID>();
            m_dictResponseIDMap = new Dictionary<string, nsVirtualApiExpression.EExpressionResponseID>();
            // Fills the control table; the response fill that follows uses a different dictionary,
            // so swapping these two calls would not change the contents of either table.
            vPopulateDictionary();
            vPopulateLEDResponses();
        }

        /// <summary>
        /// Runs eleven group helpers in a fixed sequence. The sequence has no effect on lookups by
        /// key, but it sets the insertion order that GetObjectID walks. The Dictionary contract
        /// leaves enumeration order unspecified, so no result should depend on that order.
        /// </summary>
        private void vPopulateDictionary()
        {
            vPopulateEncoders();
            vPopulateFaders();
            vPopulateON();
            vPopulateSEL();
            vPopulateSOLO();
            vPopulateFaderPages();
            vPopulateMuteGroup();
            vPopulateGlobal();
            vPopulateSends();
            vPopulateDynamicSwitches();
            vPopulateMenuSwitches();
        }

        /// <summary>
        /// Adds 61 encoder paths in three blocks: thirty numbered global encoders, twenty-five fat
        /// channel encoders, and six more under FaderBay\Lex, Display and FaderBay\Base.
        /// </summary>
        private void vPopulateEncoders()
        {
            // The first numbered path uses the _FIRST member, and every later path uses a
            // two-digit suffix equal to its path number. For example, Encoder17 maps to
            // ENCODER_17, and a reverse lookup of ENCODER_FIRST yields
            // Coordinator\UI\Global\Encoder01.
            m_dictControlIDMap.Add(@"Coordinator\UI\Global\Encoder01", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_FIRST);
            m_dictControlIDMap.Add(@"Coordinator\UI\Global\Encoder02", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_02);
            m_dictControlIDMap.Add(@"Coordinator\UI\Global\Encoder03", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_03);
            m_dictControlIDMap.Add(@"Coordinator\UI\Global\Encoder04", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_04);
            m_dictControlIDMap.Add(@"Coordinator\UI\Global\Encoder05", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_05);
            m_dictControlIDMap.Add(@"Coordinator\UI\Global\Encoder06", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_06);
            m_dictControlIDMap.Add(@"Coordinator\UI\Global\Encoder07", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_07);
            m_dictControlIDMap.Add(@"Coordinator\UI\Global\Encoder08", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_08);
            m_dictControlIDMap.Add(@"Coordinator\UI\Global\Encoder09", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_09);
            m_dictControlIDMap.Add(@"Coordinator\UI\Global\Encoder10", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_10);
            m_dictControlIDMap.Add(@"Coordinator\UI\Global\Encoder11", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_11);
            m_dictControlIDMap.Add(@"Coordinator\UI\Global\Encoder12", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_12);
            m_dictControlIDMap.Add(@"Coordinator\UI\Global\Encoder13", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_13);
            m_dictControlIDMap.Add(@"Coordinator\UI\Global\Encoder14", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_14);
            m_dictControlIDMap.Add(@"Coordinator\UI\Global\Encoder15", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_15);
            m_dictControlIDMap.Add(@"Coordinator\UI\Global\Encoder16", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_16);
            m_dictControlIDMap.Add(@"Coordinator\UI\Global\Encoder17", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_17);
            m_dictControlIDMap.Add(@"Coordinator\UI\Global\Encoder18", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_18);
            m_dictControlIDMap.Add(@"Coordinator\UI\Global\Encoder19", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_19);
            m_dictControlIDMap.Add(@"Coordinator\UI\Global\Encoder20", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_20);
            m_dictControlIDMap.Add(@"Coordinator\UI\Global\Encoder21", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_21);
            m_dictControlIDMap.Add(@"Coordinator\UI\Global\Encoder22", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_22);
            m_dictControlIDMap.Add(@"Coordinator\UI\Global\Encoder23", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_23);
            m_dictControlIDMap.Add(@"Coordinator\UI\Global\Encoder24", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_24);
            m_dictControlIDMap.Add(@"Coordinator\UI\Global\Encoder25", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_25);
            m_dictControlIDMap.Add(@"Coordinator\UI\Global\Encoder26", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_26);
            m_dictControlIDMap.Add(@"Coordinator\UI\Global\Encoder27", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_27);
            m_dictControlIDMap.Add(@"Coordinator\UI\Global\Encoder28", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_28);
            m_dictControlIDMap.Add(@"Coordinator\UI\Global\Encoder29", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_29);
            m_dictControlIDMap.Add(@"Coordinator\UI\Global\Encoder30", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_30);

            // Fat channel encoder paths name the processing section (In, Gate, Comp, Eq, Out) and
            // then the parameter. Some parameter segments repeat across sections, such as
            // AttackEnc under both Gate and Comp, so only the full path tells them apart.
            m_dictControlIDMap.Add(@"Coordinator\UI\FatChannel\In\GainEnc", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_IN_GAIN);
            m_dictControlIDMap.Add(@"Coordinator\UI\FatChannel\In\HpFilterEnc", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_IN_HPF);
            m_dictControlIDMap.Add(@"Coordinator\UI\FatChannel\Gate\AttackEnc", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_GATE_ATTACK);
            m_dictControlIDMap.Add(@"Coordinator\UI\FatChannel\Gate\ReleaseEnc", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_GATE_RELEASE);
            m_dictControlIDMap.Add(@"Coordinator\UI\FatChannel\Gate\DepthEnc", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_GATE_DEPTH);
            m_dictControlIDMap.Add(@"Coordinator\UI\FatChannel\Gate\ThresholdEnc", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_GATE_THRESHOLD);
            // The gate filter encoders map to the GATE_SC_ members, which are separate from
            // ENCODER_IN_HPF reached through In\HpFilterEnc.
            m_dictControlIDMap.Add(@"Coordinator\UI\FatChannel\Gate\LpFilterEnc", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_GATE_SC_LPF);
            m_dictControlIDMap.Add(@"Coordinator\UI\FatChannel\Gate\HpFilterEnc", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_GATE_SC_HPF);
            m_dictControlIDMap.Add(@"Coordinator\UI\FatChannel\Comp\AttackEnc", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_COMP_ATTACK);
            m_dictControlIDMap.Add(@"Coordinator\UI\FatChannel\Comp\ReleaseEnc", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_COMP_RELEASE);
            m_dictControlIDMap.Add(@"Coordinator\UI\FatChannel\Comp\GainEnc", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_COMP_GAIN);
            m_dictControlIDMap.Add(@"Coordinator\UI\FatChannel\Comp\ThresholdEnc", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_COMP_THRESHOLD);
            // RatioGainEnc maps to COMP_RATIO, not to a gain member; COMP_GAIN comes from
            // Comp\GainEnc on the line above.
            m_dictControlIDMap.Add(@"Coordinator\UI\FatChannel\Comp\RatioGainEnc", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_COMP_RATIO);
            m_dictControlIDMap.Add(@"Coordinator\UI\FatChannel\Eq\HiGainEnc", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_EQ_HF_GAIN);
            m_dictControlIDMap.Add(@"Coordinator\UI\FatChannel\Eq\HiFreqEnc", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_EQ_HF_FREQ);
            // The HiMed path segment maps to HI_MID members and LoMed maps to LO_MID. Only these
            // two mid bands have a Q encoder; the Hi and Lo bands get gain and frequency only.
            m_dictControlIDMap.Add(@"Coordinator\UI\FatChannel\Eq\HiMedGainEnc", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_EQ_HI_MID_GAIN);
            m_dictControlIDMap.Add(@"Coordinator\UI\FatChannel\Eq\HiMedFreqEnc", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_EQ_HI_MID_FREQ);
            m_dictControlIDMap.Add(@"Coordinator\UI\FatChannel\Eq\HiMedQEnc", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_EQ_HI_MID_Q);
            m_dictControlIDMap.Add(@"Coordinator\UI\FatChannel\Eq\LoMedGainEnc", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_EQ_LO_MID_GAIN);
            m_dictControlIDMap.Add(@"Coordinator\UI\FatChannel\Eq\LoMedFreqEnc", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_EQ_LO_MID_FREQ);
            m_dictControlIDMap.Add(@"Coordinator\UI\FatChannel\Eq\LoMedQEnc", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_EQ_LO_MID_Q);
            m_dictControlIDMap.Add(@"Coordinator\UI\FatChannel\Eq\LoGainEnc", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_EQ_LF_GAIN);
            m_dictControlIDMap.Add(@"Coordinator\UI\FatChannel\Eq\LoFreqEnc", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_EQ_LF_FREQ);
            // The Out section here holds only the delay and pan encoders; its LrSw and MonoSw
            // switch paths are added later, in vPopulateDynamicSwitches.
            m_dictControlIDMap.Add(@"Coordinator\UI\FatChannel\Out\DelayEnc", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_DELAY);
            m_dictControlIDMap.Add(@"Coordinator\UI\FatChannel\Out\PanEnc", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_PAN);

            // The Lex paths end in a bare two-digit number with no Enc suffix, so a caller has to
            // pass exactly Coordinator\UI\FaderBay\Lex\01 to get ENCODER_LEX_01.
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Lex\01", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_LEX_01);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Lex\02", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_LEX_02);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Lex\03", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_LEX_03);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Lex\04", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_LEX_04);
            // This path differs from Coordinator\UI\Display\EncoderSw, added in
            // vPopulateMenuSwitches, only by the trailing Sw. Because matching is exact, each path
            // returns its own member: ENCODER_DISPLAY here and SWITCH_DISPLAY_ENCODER there.
            m_dictControlIDMap.Add(@"Coordinator\UI\Display\Encoder", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_DISPLAY);
            // Monitor sits under FaderBay\Base rather than Master and is the last of the 61
            // encoder entries.
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Base\Monitor", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_MONITOR);
        }

        /// <summary>
        /// Adds 32 fader paths: Slot01 to Slot30 in the fader bay plus the Master Lr and Mono
        /// faders. Slot numbers always have two digits, so a path written as Slot1 finds nothing
        /// and GetControlID returns INVALID.
        /// </summary>
        private void vPopulateFaders()
        {
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot01\Fader", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_FIRST);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot02\Fader", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_02);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot03\Fader", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_03);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot04\Fader", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_04);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot05\Fader", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_05);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot06\Fader", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_06);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot07\Fader", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_07);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot08\Fader", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_08);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot09\Fader", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_09);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot10\Fader", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_10);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot11\Fader", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_11);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot12\Fader", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_12);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot13\Fader", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_13);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot14\Fader", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_14);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot15\Fader", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_15);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot16\Fader", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_16);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot17\Fader", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_17);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot18\Fader", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_18);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot19\Fader", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_19);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot20\Fader", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_20);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot21\Fader", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_21);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot22\Fader", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_22);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot23\Fader", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_23);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot24\Fader", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_24);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot25\Fader", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_25);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot26\Fader", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_26);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot27\Fader", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_27);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot28\Fader", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_28);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot29\Fader", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_29);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot30\Fader", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_30);
            // The master faders live under Coordinator\UI\Master rather than FaderBay and map to
            // the named LR and MONO members instead of a slot number.
            m_dictControlIDMap.Add(@"Coordinator\UI\Master\Lr\Fader", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_LR);
            m_dictControlIDMap.Add(@"Coordinator\UI\Master\Mono\Fader", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_MONO);
        }

        /// <summary>
        /// Adds 32 on-switch paths with the same slot and master layout as the faders. For any
        /// slot, the fader, on, select and solo paths differ only in their last segment.
        /// </summary>
        private void vPopulateON()
        {
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot01\OnSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_FIRST);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot02\OnSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_02);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot03\OnSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_03);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot04\OnSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_04);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot05\OnSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_05);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot06\OnSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_06);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot07\OnSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_07);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot08\OnSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_08);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot09\OnSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_09);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot10\OnSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_10);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot11\OnSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_11);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot12\OnSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_12);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot13\OnSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_13);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot14\OnSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_14);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot15\OnSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_15);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot16\OnSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_16);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot17\OnSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_17);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot18\OnSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_18);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot19\OnSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_19);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot20\OnSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_20);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot21\OnSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_21);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot22\OnSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_22);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot23\OnSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_23);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot24\OnSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_24);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot25\OnSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_25);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot26\OnSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_26);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot27\OnSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_27);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot28\OnSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_28);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot29\OnSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_29);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot30\OnSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_30);
            // Coordinator\UI\Master\Lr\OnSw and Coordinator\UI\Lexicon\OnSw, added later, both end
            // in OnSw. Exact whole-string matching keeps SWITCH_ON_LR and SWITCH_LEXICON_ON apart.
            m_dictControlIDMap.Add(@"Coordinator\UI\Master\Lr\OnSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_LR);
            m_dictControlIDMap.Add(@"Coordinator\UI\Master\Mono\OnSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_MONO);
        }

        /// <summary>
        /// Adds 32 select-switch paths in the same layout. Each SlotNN\SelSw maps to SWITCH_SEL_NN,
        /// except Slot01, which maps to the _FIRST member.
        /// </summary>
        private void vPopulateSEL()
        {
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot01\SelSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_FIRST);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot02\SelSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_02);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot03\SelSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_03);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot04\SelSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_04);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot05\SelSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_05);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot06\SelSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_06);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot07\SelSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_07);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot08\SelSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_08);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot09\SelSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_09);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot10\SelSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_10);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot11\SelSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_11);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot12\SelSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_12);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot13\SelSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_13);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot14\SelSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_14);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot15\SelSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_15);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot16\SelSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_16);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot17\SelSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_17);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot18\SelSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_18);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot19\SelSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_19);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot20\SelSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_20);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot21\SelSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_21);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot22\SelSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_22);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot23\SelSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_23);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot24\SelSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_24);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot25\SelSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_25);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot26\SelSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_26);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot27\SelSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_27);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot28\SelSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_28);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot29\SelSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_29);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot30\SelSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_30);
            // With these two entries, each of the Lr and Mono master paths has a fader, an on and
            // a select mapping.
            m_dictControlIDMap.Add(@"Coordinator\UI\Master\Lr\SelSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_LR);
            m_dictControlIDMap.Add(@"Coordinator\UI\Master\Mono\SelSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_MONO);
        }

        /// <summary>
        /// Adds 30 solo-switch paths, for Slot01 to Slot30 only. There is no Master\Lr\SoloSw or
        /// Master\Mono\SoloSw entry, so GetControlID returns E_EXPRESSION_CONTROL_INVALID for those
        /// paths.
        /// </summary>
        private void vPopulateSOLO()
        {
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot01\SoloSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_FIRST);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot02\SoloSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_02);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot03\SoloSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_03);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot04\SoloSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_04);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot05\SoloSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_05);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot06\SoloSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_06);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot07\SoloSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_07);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot08\SoloSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_08);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot09\SoloSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_09);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot10\SoloSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_10);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot11\SoloSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_11);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot12\SoloSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_12);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot13\SoloSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_13);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot14\SoloSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_14);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot15\SoloSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_15);

            // Slots 16 to 30 continue the same pattern and end at SWITCH_SOLO_30; the blank line
            // above has no effect on the table.
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot16\SoloSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_16);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot17\SoloSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_17);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot18\SoloSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_18);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot19\SoloSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_19);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot20\SoloSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_20);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot21\SoloSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_21);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot22\SoloSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_22);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot23\SoloSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_23);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot24\SoloSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_24);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot25\SoloSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_25);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot26\SoloSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_26);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot27\SoloSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_27);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot28\SoloSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_28);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot29\SoloSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_29);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderBay\Slot30\SoloSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_30);
        }

        /// <summary>
        /// Maps six layer switches under Coordinator\UI\FaderLayer. Path and member names do not
        /// line up: InASw and InBSw give LAYER_A and LAYER_B, BusSw gives LAYER_C and MatrixSw
        /// gives LAYER_D. A path therefore cannot be derived from a member name by string rules;
        /// GetObjectID gives the stored path.
        /// </summary>
        private void vPopulateFaderPages()
        {
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderLayer\InASw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_LAYER_A);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderLayer\InBSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_LAYER_B);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderLayer\BusSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_LAYER_C);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderLayer\MatrixSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_LAYER_D);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderLayer\GeqLoSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_LAYER_GEQ_LO);
            m_dictControlIDMap.Add(@"Coordinator\UI\FaderLayer\GeqHiSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_LAYER_GEQ_HI);
        }

        /// <summary>
        /// Adds the mute setup switch and four group mute switches. Group paths use one digit
        /// (Group1 to Group4) while the members use two (MUTE_01 to MUTE_04), and this group has no
        /// _FIRST member.
        /// </summary>
        private void vPopulateMuteGroup()
        {
            m_dictControlIDMap.Add(@"Coordinator\UI\Mute\SetupSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_MUTE_SETUP);
            m_dictControlIDMap.Add(@"Coordinator\UI\Mute\Group1\MuteSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_MUTE_01);
            m_dictControlIDMap.Add(@"Coordinator\UI\Mute\Group2\MuteSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_MUTE_02);
            m_dictControlIDMap.Add(@"Coordinator\UI\Mute\Group3\MuteSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_MUTE_03);
            m_dictControlIDMap.Add(@"Coordinator\UI\Mute\Group4\MuteSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_MUTE_04);
        }

        /// <summary>
        /// Three global switches. Each path segment is singular (GainSw, FilterSw, PanSw) while the
        /// matching member is plural (GLOBAL_GAINS, GLOBAL_FILTERS, GLOBAL_PANS).
        /// </summary>
        private void vPopulateGlobal()
        {
            m_dictControlIDMap.Add(@"Coordinator\UI\Global\GainSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_GLOBAL_GAINS);
            m_dictControlIDMap.Add(@"Coordinator\UI\Global\FilterSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_GLOBAL_FILTERS);
            m_dictControlIDMap.Add(@"Coordinator\UI\Global\PanSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_GLOBAL_PANS);
        }

        /// <summary>
        /// Adds 22 follow switches in three sub-groups: fourteen buses with two-digit path numbers
        /// (Bus01Sw to Bus14Sw), four matrices and four Lexicon entries. The members always use two
        /// digits, but the width of the path digit changes between sub-groups.
        /// </summary>
        private void vPopulateSends()
        {
            m_dictControlIDMap.Add(@"Coordinator\UI\Follow\Bus\Bus01Sw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FOLLOW_BUS_01);
            m_dictControlIDMap.Add(@"Coordinator\UI\Follow\Bus\Bus02Sw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FOLLOW_BUS_02);
            m_dictControlIDMap.Add(@"Coordinator\UI\Follow\Bus\Bus03Sw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FOLLOW_BUS_03);
            m_dictControlIDMap.Add(@"Coordinator\UI\Follow\Bus\Bus04Sw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FOLLOW_BUS_04);
            m_dictControlIDMap.Add(@"Coordinator\UI\Follow\Bus\Bus05Sw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FOLLOW_BUS_05);
            m_dictControlIDMap.Add(@"Coordinator\UI\Follow\Bus\Bus06Sw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FOLLOW_BUS_06);
            m_dictControlIDMap.Add(@"Coordinator\UI\Follow\Bus\Bus07Sw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FOLLOW_BUS_07);
            m_dictControlIDMap.Add(@"Coordinator\UI\Follow\Bus\Bus08Sw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FOLLOW_BUS_08);
            m_dictControlIDMap.Add(@"Coordinator\UI\Follow\Bus\Bus09Sw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FOLLOW_BUS_09);
            m_dictControlIDMap.Add(@"Coordinator\UI\Follow\Bus\Bus10Sw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FOLLOW_BUS_10);
            m_dictControlIDMap.Add(@"Coordinator\UI\Follow\Bus\Bus11Sw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FOLLOW_BUS_11);
            m_dictControlIDMap.Add(@"Coordinator\UI\Follow\Bus\Bus12Sw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FOLLOW_BUS_12);
            m_dictControlIDMap.Add(@"Coordinator\UI\Follow\Bus\Bus13Sw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FOLLOW_BUS_13);
            m_dictControlIDMap.Add(@"Coordinator\UI\Follow\Bus\Bus14Sw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FOLLOW_BUS_14);

            // Matrix paths use a single digit and the members use MTX, so Matrix3Sw maps to
            // SWITCH_FOLLOW_MTX_03.
            m_dictControlIDMap.Add(@"Coordinator\UI\Follow\Matrix\Matrix1Sw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FOLLOW_MTX_01);
            m_dictControlIDMap.Add(@"Coordinator\UI\Follow\Matrix\Matrix2Sw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FOLLOW_MTX_02);
            m_dictControlIDMap.Add(@"Coordinator\UI\Follow\Matrix\Matrix3Sw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FOLLOW_MTX_03);
            m_dictControlIDMap.Add(@"Coordinator\UI\Follow\Matrix\Matrix4Sw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FOLLOW_MTX_04);

            // Paths under Follow\Lexicon map to FOLLOW_FX members, not LEXICON members.
            // SWITCH_LEXICON_ON and the tap switches are separate entries under
            // Coordinator\UI\Lexicon.
            m_dictControlIDMap.Add(@"Coordinator\UI\Follow\Lexicon\Fx1Sw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FOLLOW_FX_01);
            m_dictControlIDMap.Add(@"Coordinator\UI\Follow\Lexicon\Fx2Sw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FOLLOW_FX_02);
            m_dictControlIDMap.Add(@"Coordinator\UI\Follow\Lexicon\Fx3Sw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FOLLOW_FX_03);
            m_dictControlIDMap.Add(@"Coordinator\UI\Follow\Lexicon\Fx4Sw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FOLLOW_FX_04);
        }

        /// <summary>
        /// Adds eight fat channel switches: three under In, one each under Gate, Comp and Eq, and
        /// two under Out. In\HpFilterSw maps to SWITCH_FAT_CHANNEL_FILTERS and is a different key
        /// from the In\HpFilterEnc encoder path.
        /// </summary>
        private void vPopulateDynamicSwitches()
        {
            m_dictControlIDMap.Add(@"Coordinator\UI\FatChannel\In\48vSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FAT_CHANNEL_48V);
            m_dictControlIDMap.Add(@"Coordinator\UI\FatChannel\In\PhaseSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FAT_CHANNEL_PHASE);
            m_dictControlIDMap.Add(@"Coordinator\UI\FatChannel\In\HpFilterSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FAT_CHANNEL_FILTERS);
            m_dictControlIDMap.Add(@"Coordinator\UI\FatChannel\Gate\GateSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FAT_CHANNEL_GATE);
            m_dictControlIDMap.Add(@"Coordinator\UI\FatChannel\Comp\CompSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FAT_CHANNEL_COMPRESSOR);
            m_dictControlIDMap.Add(@"Coordinator\UI\FatChannel\Eq\EqSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FAT_CHANNEL_EQ);
            // Out\LrSw and Out\MonoSw map to FAT_CHANNEL_LR and FAT_CHANNEL_MONO and are separate
            // keys from the Master\Lr and Master\Mono on switches.
            m_dictControlIDMap.Add(@"Coordinator\UI\FatChannel\Out\LrSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FAT_CHANNEL_LR);
            m_dictControlIDMap.Add(@"Coordinator\UI\FatChannel\Out\MonoSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FAT_CHANNEL_MONO);
        }

        /// <summary>
        /// Adds fifteen switches spread over several path roots: Touchscreen, CueList, Clear,
        /// Lexicon and Display, plus AltFunctionSw.
        /// </summary>
        private void vPopulateMenuSwitches()
        {
            m_dictControlIDMap.Add(@"Coordinator\UI\Touchscreen\MenuSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_DISPLAY_MENU);
            m_dictControlIDMap.Add(@"Coordinator\UI\Touchscreen\ApplySw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_DISPLAY_APPLY);
            m_dictControlIDMap.Add(@"Coordinator\UI\CueList\CueListSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_CUE_LIST);
            m_dictControlIDMap.Add(@"Coordinator\UI\CueList\NextSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_NEXT);
            m_dictControlIDMap.Add(@"Coordinator\UI\CueList\StoreSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_STORE);
            m_dictControlIDMap.Add(@"Coordinator\UI\CueList\RecallSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_RECALL);
            // This path sits directly under Coordinator\UI, one level higher than every other
            // switch path, with no group segment in between.
            m_dictControlIDMap.Add(@"Coordinator\UI\AltFunctionSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ALT_FUNCTION);
            m_dictControlIDMap.Add(@"Coordinator\UI\Clear\ClearSoloSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_CLEAR_SOLO);
            m_dictControlIDMap.Add(@"Coordinator\UI\Clear\ClearSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_CLEAR);
            m_dictControlIDMap.Add(@"Coordinator\UI\Lexicon\OnSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_LEXICON_ON);
            // Tap paths use Lex1 to Lex4 as a segment with one digit, and their members use two
            // digits, from TAP_01 to TAP_04.
            m_dictControlIDMap.Add(@"Coordinator\UI\Lexicon\Lex1\TapSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_LEXICON_TAP_01);
            m_dictControlIDMap.Add(@"Coordinator\UI\Lexicon\Lex2\TapSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_LEXICON_TAP_02);
            m_dictControlIDMap.Add(@"Coordinator\UI\Lexicon\Lex3\TapSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_LEXICON_TAP_03);
            m_dictControlIDMap.Add(@"Coordinator\UI\Lexicon\Lex4\TapSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_LEXICON_TAP_04);
            m_dictControlIDMap.Add(@"Coordinator\UI\Display\EncoderSw", nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_DISPLAY_ENCODER);
        }

        /// <summary>
        /// Fills the response table with three entries. These are the only paths GetResponseID can
        /// resolve; any other string, including every control path, yields
        /// E_EXPRESSION_RESPONSE_INVALID.
        /// </summary>
        private void vPopulateLEDResponses()
        {
            // The three indicator paths share the Coordinator\UI\Main prefix, and each last
            // segment (AFL, PFL, SIP) matches the suffix of its response member.
            m_dictResponseIDMap.Add(@"Coordinator\UI\Main\AFL", nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_SCREEN_INDICATOR_AFL);
            m_dictResponseIDMap.Add(@"Coordinator\UI\Main\PFL", nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_SCREEN_INDICATOR_PFL);
            m_dictResponseIDMap.Add(@"Coordinator\UI\Main\SIP", nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_SCREEN_INDICATOR_SIP);
        }

        /// <summary>
        /// Looks up a path by indexing the table directly. A missing key makes the indexer throw
        /// KeyNotFoundException, and a null key throws ArgumentNullException; the catch turns
        /// either into E_EXPRESSION_CONTROL_INVALID. For example,
        /// Coordinator\UI\FaderBay\Slot05\SoloSw returns SWITCH_SOLO_05, while
        /// Coordinator\UI\Master\Lr\SoloSw returns INVALID.
        /// </summary>
        public nsVirtualApiExpression.EExpressionControlID GetControlID(string strObjectID)
        {
            try
            {
                // Matching is ordinal and case-sensitive and trims nothing, so a path with a
                // trailing space or forward-slash separators misses and falls into the catch.
                return m_dictControlIDMap[strObjectID];
            }
            catch(Exception )
            {
                // The catch accepts any Exception, so a bad key never escapes as an exception. A
                // miss and a null key give the same INVALID result and cannot be told apart, so
                // callers test for INVALID instead of catching.
                return nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_INVALID;
            }
        }
        
        /// <summary>
        /// Works like GetControlID against the three-entry response table. Coordinator\UI\Main\PFL
        /// returns LED_SCREEN_INDICATOR_PFL, and a null key, an unknown path or a control path
        /// returns E_EXPRESSION_RESPONSE_INVALID through the catch.
        /// </summary>
        public nsVirtualApiExpression.EExpressionResponseID GetResponseID(string strObjectID)
        {
            try
            {
                return m_dictResponseIDMap[strObjectID];
            }
            catch(Exception )
            {
                return nsVirtualApiExpression.EExpressionResponseID.E_EXPRESSION_RESPONSE_INVALID;
            }
        }

        /// <summary>
        /// The table is keyed only by path, so the reverse lookup scans entries and compares
        /// values, and its cost grows with the 246 entries. A value that no entry holds, such as
        /// one cast from an arbitrary integer, makes the loop run to the end and return
        /// string.Empty.
        /// </summary>
        public string GetObjectID(nsVirtualApiExpression.EExpressionControlID eControlID)
        {
            foreach(KeyValuePair<string, nsVirtualApiExpression.EExpressionControlID> kvp in m_dictControlIDMap)
            {
                // Enum equality compares underlying values. If two entries held the same value,
                // the first one the loop reached would decide the result.
                if(eControlID == kvp.Value)
                {
                    // The method returns on the first match. For any value x stored in the table,
                    // GetControlID(GetObjectID(x)) gives back x; for example, ENCODER_PAN gives
                    // Coordinator\UI\FatChannel\Out\PanEnc, which maps back to ENCODER_PAN.
                    return kvp.Key;
                }
            }
            // A miss is signalled by an empty string rather than null. Passing that result to
            // GetControlID yields INVALID, since no stored path is empty.
            return string.Empty;
        }
    }
}
