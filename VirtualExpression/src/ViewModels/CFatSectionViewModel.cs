/*
 * Builds and holds the view models for one fat-channel section. These are a set of rotary encoders
 * and a set of switch buttons, each stored in a dictionary keyed by a section enum and given an
 * EExpressionControlID value when the constructor runs. Incoming traffic arrives as a control ID
 * plus data. The update and query methods scan a dictionary in enum order and act on the first
 * control whose tag equals that ID. The capture methods instead walk every control and pass its
 * tag and current LED state to the CCaptureState instance, which fills dictionaries supplied by
 * the caller. Properties expose each control on its own, plus the event handler object from
 * CCommonEventHandlers.
 */
using VCommonConsoleLib.Common;
using VirtualExpression.Common;
using VirtualExpression.Event_Handlers;
using VirtualExpression.Models;
using VirtualExpression.TestHarness;
using VirtualUserControlLib.Common;
using VirtualUserControlLib.ViewModels;

using System;
using System.Collections.Generic;
using System.Windows.Media;
using nsVirtualApiExpression;

namespace VirtualExpression.ViewModels
{
    /// <summary>
    /// View model for the fat-channel section. It owns 25 encoder view models and 8 switch view
    /// models, and it is the only code shown that routes control IDs to them.
    /// </summary>
    class CFatSectionViewModel
    {
        /// <summary>
        /// Encoder view models keyed by section slot. The loops reach these entries by casting an
        /// int counter to EFatSectEncoder, so every slot from 0 up to E_FAT_PAN_ENCODER must have
        /// an entry.
        /// </summary>
        private Dictionary<EFatSectEncoder, CRotaryEncoderViewModel> m_RotaryEncoder;
        /// <summary>
        /// Switch view models keyed by section slot. Like the encoder map, it is indexed by casting
        /// loop counters, so every slot from 0 to E_FAT_SWITCH_OUT_MONO must be filled.
        /// </summary>
        private Dictionary<EFatSectSwitchIndex, CButtonViewModel> m_FatChannelSwitch;
        /// <summary>
        /// Capture helper used only by vCaptureLedStatus and vCaptureEncoderSegmentStatus. Those
        /// methods read ButtonTag, ButtonBackGround and the encoder LED fills and hand them to it.
        /// </summary>
        private CCaptureState m_cCaptureState;
        #region Constructor

        /// <summary>
        /// Encoders are built first, then switches. vInitializeSwitches ends by setting font sizes,
        /// which indexes every switch key. The capture helper is assigned last, but nothing in the
        /// constructor depends on it.
        /// </summary>
        public CFatSectionViewModel()
        {
            vInitializeEncoder();
            vInitializeSwitches();
            m_cCaptureState = CCaptureState.CaptureStateInstance;
        }
        #endregion

        #region Initialize Methods
        /// <summary>
        /// Creates a fresh dictionary each call and fills it with the indexer, not Add. Assigning
        /// the same slot twice would silently replace the earlier view model instead of throwing,
        /// and a slot left out only fails later, when a loop or property indexes it.
        /// </summary>
        private void vInitializeEncoder()
        {
            m_RotaryEncoder = new Dictionary<EFatSectEncoder, CRotaryEncoderViewModel>();

            // Each encoder is constructed from its EExpressionControlID cast to int. These IDs are
            // the values that incoming nControlID arguments are compared with, through EncoderTag,
            // in the lookup methods.
            m_RotaryEncoder[EFatSectEncoder.E_FAT_IN_GAIN_ENCODER] = new CRotaryEncoderViewModel((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_IN_GAIN);
            m_RotaryEncoder[EFatSectEncoder.E_FAT_IN_HPF_ENCODER] = new CRotaryEncoderViewModel((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_IN_HPF);
            m_RotaryEncoder[EFatSectEncoder.E_FAT_GATE_ATTACK_ENCODER] = new CRotaryEncoderViewModel((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_GATE_ATTACK);
            m_RotaryEncoder[EFatSectEncoder.E_FAT_GATE_RELEASE_ENCODER] = new CRotaryEncoderViewModel((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_GATE_RELEASE);
            m_RotaryEncoder[EFatSectEncoder.E_FAT_GATE_DEPTH_ENCODER] = new CRotaryEncoderViewModel((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_GATE_DEPTH);
            m_RotaryEncoder[EFatSectEncoder.E_FAT_GATE_THRESHOLD_ENCODER] = new CRotaryEncoderViewModel((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_GATE_THRESHOLD);
            m_RotaryEncoder[EFatSectEncoder.E_FAT_GATE_SC_LPF_ENCODER] = new CRotaryEncoderViewModel((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_GATE_SC_LPF);
            m_RotaryEncoder[EFatSectEncoder.E_FAT_GATE_SC_HPF_ENCODER] = new CRotaryEncoderViewModel((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_GATE_SC_HPF);
            m_RotaryEncoder[EFatSectEncoder.E_FAT_COMP_ATTACK_ENCODER] = new CRotaryEncoderViewModel((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_COMP_ATTACK);
            m_RotaryEncoder[EFatSectEncoder.E_FAT_COMP_RELEASE_ENCODER] = new CRotaryEncoderViewModel((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_COMP_RELEASE);
            m_RotaryEncoder[EFatSectEncoder.E_FAT_COMP_GAIN_ENCODER] = new CRotaryEncoderViewModel((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_COMP_GAIN);
            m_RotaryEncoder[EFatSectEncoder.E_FAT_COMP_THRESHOLD_ENCODER] = new CRotaryEncoderViewModel((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_COMP_THRESHOLD);
            m_RotaryEncoder[EFatSectEncoder.E_FAT_COMP_RATIO_ENCODER] = new CRotaryEncoderViewModel((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_COMP_RATIO);
            m_RotaryEncoder[EFatSectEncoder.E_FAT_EQ_HF_GAIN_ENCODER] = new CRotaryEncoderViewModel((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_EQ_HF_GAIN);
            m_RotaryEncoder[EFatSectEncoder.E_FAT_EQ_HF_FREQ_ENCODER] = new CRotaryEncoderViewModel((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_EQ_HF_FREQ);
            m_RotaryEncoder[EFatSectEncoder.E_FAT_EQ_HI_MID_GAIN_ENCODER] = new CRotaryEncoderViewModel((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_EQ_HI_MID_GAIN);
            m_RotaryEncoder[EFatSectEncoder.E_FAT_EQ_HI_MID_FREQ_ENCODER] = new CRotaryEncoderViewModel((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_EQ_HI_MID_FREQ);
            m_RotaryEncoder[EFatSectEncoder.E_FAT_EQ_HI_MID_Q_ENCODER] = new CRotaryEncoderViewModel((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_EQ_HI_MID_Q);
            m_RotaryEncoder[EFatSectEncoder.E_FAT_EQ_LO_MID_GAIN_ENCODER] = new CRotaryEncoderViewModel((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_EQ_LO_MID_GAIN);
            m_RotaryEncoder[EFatSectEncoder.E_FAT_EQ_LO_MID_FREQ_ENCODER] = new CRotaryEncoderViewModel((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_EQ_LO_MID_FREQ);
            m_RotaryEncoder[EFatSectEncoder.E_FAT_EQ_LO_MID_Q_ENCODER] = new CRotaryEncoderViewModel((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_EQ_LO_MID_Q);
            m_RotaryEncoder[EFatSectEncoder.E_FAT_EQ_LF_GAIN_ENCODER] = new CRotaryEncoderViewModel((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_EQ_LF_GAIN);
            m_RotaryEncoder[EFatSectEncoder.E_FAT_EQ_LF_FREQ_ENCODER] = new CRotaryEncoderViewModel((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_EQ_LF_FREQ);
            // The delay and pan encoders are the last two slots. E_FAT_PAN_ENCODER is the upper
            // bound of every encoder loop in this class, so a slot placed after it in the enum
            // would never be scanned.
            m_RotaryEncoder[EFatSectEncoder.E_FAT_DELAY_ENCODER] = new CRotaryEncoderViewModel((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_DELAY);
            m_RotaryEncoder[EFatSectEncoder.E_FAT_PAN_ENCODER] = new CRotaryEncoderViewModel((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_PAN);
        }

        /// <summary>
        /// Each switch is built from two eButtonColor values, a text label and a control ID cast to
        /// int. The second colour is E_COL_NONE for all eight switches.
        /// </summary>
        private void vInitializeSwitches()
        {
            m_FatChannelSwitch = new Dictionary<EFatSectSwitchIndex, CButtonViewModel>();

            // Switches are found later only by ButtonTag, with the first match taken, so each
            // switch's tag must stay distinct. Every EFatSectSwitchIndex value up to E_FAT_SWITCH_OUT_MONO needs
            // an entry here.
            m_FatChannelSwitch[EFatSectSwitchIndex.E_FAT_SWITCH_IN_48V] = new CButtonViewModel(eButtonColor.E_COL_GREEN,
                                                                                  eButtonColor.E_COL_NONE,
                                                                                  "48V",
                                                                                  (int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FAT_CHANNEL_48V);

            // The phase switch is labelled with the single character Ø rather than a word.
            m_FatChannelSwitch[EFatSectSwitchIndex.E_FAT_SWITCH_PHASE] = new CButtonViewModel(eButtonColor.E_COL_RED,
                                                                                     eButtonColor.E_COL_NONE,
                                                                                     "Ø",
                                                                                     (int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FAT_CHANNEL_PHASE);

            // The HPF switch is created with the FAT_CHANNEL_FILTERS control ID. An incoming
            // FILTERS ID therefore lands on this switch, and the INHPFSwitch property returns it.
            m_FatChannelSwitch[EFatSectSwitchIndex.E_FAT_SWITCH_IN_HPF] = new CButtonViewModel(eButtonColor.E_COL_BLUE,
                                                                                  eButtonColor.E_COL_NONE,
                                                                                  "HPF",
                                                                                  (int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FAT_CHANNEL_FILTERS);
            // GATE and COMP both use E_COL_ORANGE for their first colour. They are told apart only
            // by their label and control ID.
            m_FatChannelSwitch[EFatSectSwitchIndex.E_FAT_SWITCH_GATE] = new CButtonViewModel(eButtonColor.E_COL_ORANGE,
                                                                                  eButtonColor.E_COL_NONE,
                                                                                  "GATE",
                                                                                  (int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FAT_CHANNEL_GATE);
            m_FatChannelSwitch[EFatSectSwitchIndex.E_FAT_SWITCH_COMP] = new CButtonViewModel(eButtonColor.E_COL_ORANGE,
                                                                                  eButtonColor.E_COL_NONE,
                                                                                  "COMP",
                                                                                  (int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FAT_CHANNEL_COMPRESSOR);

            m_FatChannelSwitch[EFatSectSwitchIndex.E_FAT_SWITCH_EQ] = new CButtonViewModel(eButtonColor.E_COL_GREEN,
                                                                                      eButtonColor.E_COL_NONE,
                                                                                      "EQ",
                                                                                      (int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FAT_CHANNEL_EQ);

            // LR and MONO share the same first colour. MONO is the last switch slot, and its enum
            // value bounds every switch loop.
            m_FatChannelSwitch[EFatSectSwitchIndex.E_FAT_SWITCH_OUT_LR] = new CButtonViewModel(eButtonColor.E_COL_RED,
                                                                                  eButtonColor.E_COL_NONE,
                                                                                  "LR",
                                                                                  (int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FAT_CHANNEL_LR);

            m_FatChannelSwitch[EFatSectSwitchIndex.E_FAT_SWITCH_OUT_MONO] = new CButtonViewModel(eButtonColor.E_COL_RED,
                                                                                eButtonColor.E_COL_NONE,
                                                                                "MONO",
                                                                                (int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FAT_CHANNEL_MONO);

            // This must come after all eight assignments above, because vSetSwitchFontSize indexes
            // each switch key directly and would throw KeyNotFoundException for any slot not yet
            // added.
            vSetSwitchFontSize();
        }

        /// <summary>
        /// Sets one font size per switch, ranging from 13 for GATE and COMP to 16 for 48V, Ø and
        /// LR. It runs only from vInitializeSwitches, once every entry exists.
        /// </summary>
        private void vSetSwitchFontSize()
        {
            m_FatChannelSwitch[EFatSectSwitchIndex.E_FAT_SWITCH_IN_48V].SetFontSize = 16;
            m_FatChannelSwitch[EFatSectSwitchIndex.E_FAT_SWITCH_PHASE].SetFontSize = 16;
            m_FatChannelSwitch[EFatSectSwitchIndex.E_FAT_SWITCH_IN_HPF].SetFontSize = 14;
            m_FatChannelSwitch[EFatSectSwitchIndex.E_FAT_SWITCH_GATE].SetFontSize = 13;
            m_FatChannelSwitch[EFatSectSwitchIndex.E_FAT_SWITCH_COMP].SetFontSize = 13;
            m_FatChannelSwitch[EFatSectSwitchIndex.E_FAT_SWITCH_EQ].SetFontSize = 14;
            m_FatChannelSwitch[EFatSectSwitchIndex.E_FAT_SWITCH_OUT_LR].SetFontSize = 16;
            m_FatChannelSwitch[EFatSectSwitchIndex.E_FAT_SWITCH_OUT_MONO].SetFontSize = 14;

        }
        #endregion

        #region Functionalities

        /// <summary>
        /// Scans the switches in slot order and passes nColorIndex to vUpdateElement on the first
        /// one whose ButtonTag equals nControlID. An ID matching no switch changes nothing and
        /// raises no error. For example, the FAT_CHANNEL_GATE control ID updates only the GATE
        /// switch.
        /// </summary>
        public void vUpdateSwitchControls(int nControlID, int nColorIndex)
        {
            try
            {

                // The loop casts 0..E_FAT_SWITCH_OUT_MONO to EFatSectSwitchIndex, so the enum must be contiguous
                // from 0 with E_FAT_SWITCH_OUT_MONO last, and every value must be added in vInitializeSwitches.
                // A missing key throws KeyNotFoundException, which the catch below reports instead
                // of passing it to the caller.
                for (int nLoop = 0; nLoop <= (int)EFatSectSwitchIndex.E_FAT_SWITCH_OUT_MONO; nLoop++)
                {
                    // The counter is cast once and reused for both dictionary lookups below.
                    EFatSectSwitchIndex eSwitchIndex = (EFatSectSwitchIndex)nLoop;

                    // Only ButtonTag is compared. The label and colours play no part in routing.
                    if (nControlID == m_FatChannelSwitch[eSwitchIndex].ButtonTag)
                    {
                        m_FatChannelSwitch[eSwitchIndex].vUpdateElement(nColorIndex);
                        // Stopping at the first match means a second switch with the same tag
                        // would never be updated.
                        break;
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception is passed to the main window's error reporter and not rethrown, so
                // the caller cannot tell whether the update happened.
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(ex);

            }
        }

        /// <summary>
        /// Passes nData unchanged to vSetEncoderData on the encoder whose EncoderTag equals
        /// nControlID. Any scaling or range handling of the data is left to the encoder view model.
        /// </summary>
        public void vUpdateEncoder(int nControlID, int nData)
        {
            try
            {
                // The same contiguity rule applies here over EFatSectEncoder up to E_FAT_PAN_ENCODER. The
                // first encoder whose tag matches takes the data, and an unmatched ID is ignored.
                for (int nLoop = 0; nLoop <= (int)EFatSectEncoder.E_FAT_PAN_ENCODER; nLoop++)
                {
                    if (nControlID == m_RotaryEncoder[(EFatSectEncoder)nLoop].EncoderTag)
                    {
                        // The encoder is looked up a second time by the same cast key, once for
                        // the tag test and once here.
                        m_RotaryEncoder[(EFatSectEncoder)nLoop].vSetEncoderData(nData);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors here are reported the same way as in vUpdateSwitchControls and are
                // swallowed.
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(ex);
            }
        }

        /// <summary>
        /// Tells whether one segment of an encoder's LED ring differs from that encoder's
        /// DefaultLEDFill. nEncoderSegment is 1-based: segment 1 reads RotaryLED[0]. There is no
        /// try/catch here, so any exception from the lookup reaches the caller. An example is
        /// segment 0, which reads index -1.
        /// </summary>
        public Boolean GetEncoderSegment(int nControlID, int nEncoderSegment)
        {
            bool bEncoderSegment = false;
            // This casts 0..E_FAT_PAN_ENCODER to EFatSectEncoder, so the enum must run from 0 with no gaps
            // and every value must be added in vInitializeEncoder. Otherwise the lookup throws. An
            // unknown control ID leaves the result false.
            for (int nLoop = 0; nLoop <= (int)EFatSectEncoder.E_FAT_PAN_ENCODER; nLoop++)
            {
                if (nControlID == m_RotaryEncoder[(EFatSectEncoder)nLoop].EncoderTag)
                {
                    // The conditional amounts to an inequality test. If the segment's LEDFillColor
                    // equals DefaultLEDFill, the result is false. Any other fill gives true.
                    bEncoderSegment = (m_RotaryEncoder[(EFatSectEncoder)nLoop].DefaultLEDFill == m_RotaryEncoder[(EFatSectEncoder)nLoop].RotaryLED[nEncoderSegment - 1].LEDFillColor ? false : true);
                    break;
                }
            }

            return bEncoderSegment;
        }


        /// <summary>
        /// Returns the ButtonBackGround of the switch whose ButtonTag equals nControlID. An unknown
        /// ID falls back to ControlColorProperty.m_scbColor_OFF rather than null. Unlike the update
        /// methods, it has no try/catch, so lookup errors reach the caller.
        /// </summary>
        public SolidColorBrush GetFatSwitchLed(int nControlID)
        {

            // The OFF brush is the default, and it is returned unchanged when no tag matches.
            SolidColorBrush scButtonBackgroundColor = ControlColorProperty.m_scbColor_OFF;
            for (int nLoop = 0; nLoop <= (int)EFatSectSwitchIndex.E_FAT_SWITCH_OUT_MONO; nLoop++)
            {
                if (nControlID == m_FatChannelSwitch[(EFatSectSwitchIndex)nLoop].ButtonTag)
                {
                    scButtonBackgroundColor = m_FatChannelSwitch[(EFatSectSwitchIndex)nLoop].ButtonBackGround;
                    break;
                }
            }
            return scButtonBackgroundColor;
        }

        /// <summary>
        /// For each of the eight switches, in slot order, this passes the switch's ButtonTag and
        /// its background brush to vCaptureState, which writes into the caller's DictLEDStatus. The
        /// brush is first turned into a string by StringColorData.GetColorString. The method does
        /// not clear the dictionary first, and what vCaptureState does with a key already present
        /// is decided there, not here.
        /// </summary>
        public void vCaptureLedStatus(Dictionary<int, string> DictLEDStatus)
        {
            for (int nLoop = 0; nLoop <= (int)EFatSectSwitchIndex.E_FAT_SWITCH_OUT_MONO; nLoop++)
            {
                // The colour is read from ButtonBackGround at capture time, so the result reflects
                // the last vUpdateElement call on each switch.
                m_cCaptureState.vCaptureState(DictLEDStatus, 
                                              m_FatChannelSwitch[(EFatSectSwitchIndex)nLoop].ButtonTag,
                                              StringColorData.GetColorString(m_FatChannelSwitch[(EFatSectSwitchIndex)nLoop].ButtonBackGround)
                                              );
            }
        }


        /// <summary>
        /// For every encoder, passes its EncoderTag, DefaultLEDFill and RotaryLED collection to the
        /// int-array overload of vCaptureState, which fills DictEncoderSegmentStatus. Both the
        /// reference fill and the segments are supplied, which is the same pair that
        /// GetEncoderSegment compares one segment at a time.
        /// </summary>
        public void vCaptureEncoderSegmentStatus(Dictionary<int, int[]> DictEncoderSegmentStatus)
        {
            for (int nLoop = 0; nLoop <= (int)EFatSectEncoder.E_FAT_PAN_ENCODER; nLoop++)
            {
                m_cCaptureState.vCaptureState(DictEncoderSegmentStatus,
                                              m_RotaryEncoder[(EFatSectEncoder)nLoop].EncoderTag,
                                              m_RotaryEncoder[(EFatSectEncoder)nLoop].DefaultLEDFill,
                                               m_RotaryEncoder[(EFatSectEncoder)nLoop].RotaryLED
                                              );
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Returns the static CCommonEventHandlers.CtrlEventHandler rather than anything owned by
        /// this view model, so every instance exposes the same handler source.
        /// </summary>
        public CCommonEventHandlers Handle
        {
            get
            {
                return CCommonEventHandlers.CtrlEventHandler;
            }
        }
        /// <summary>
        /// This and the other switch and encoder properties index their dictionary directly. They
        /// depend on the constructor having filled every slot, and they throw KeyNotFoundException
        /// if one is missing.
        /// </summary>
        public CButtonViewModel FAT48VSwitch
        {

            get
            {
                return m_FatChannelSwitch[EFatSectSwitchIndex.E_FAT_SWITCH_IN_48V];
            }
        }


        public CButtonViewModel FATPhaseSwitch
        {

            get
            {
                return m_FatChannelSwitch[EFatSectSwitchIndex.E_FAT_SWITCH_PHASE];
            }
        }


        /// <summary>
        /// Returns the switch created with the FAT_CHANNEL_FILTERS control ID and the HPF label.
        /// </summary>
        public CButtonViewModel INHPFSwitch
        {

            get
            {
                return m_FatChannelSwitch[EFatSectSwitchIndex.E_FAT_SWITCH_IN_HPF];
            }
        }

        /// <summary>
        /// First encoder slot, built from the ENCODER_IN_GAIN control ID. The encoder loops start
        /// at 0 and reach this slot first when they scan.
        /// </summary>
        public CRotaryEncoderViewModel INGainEncoder
        {
            get
            {
                return m_RotaryEncoder[EFatSectEncoder.E_FAT_IN_GAIN_ENCODER];
            }
        }

        public CRotaryEncoderViewModel INHPFEncoder
        {
            get
            {
                return m_RotaryEncoder[EFatSectEncoder.E_FAT_IN_HPF_ENCODER];
            }
        }


        public CRotaryEncoderViewModel GateAttack
        {
            get
            {
                return m_RotaryEncoder[EFatSectEncoder.E_FAT_GATE_ATTACK_ENCODER];
            }
        }

        public CRotaryEncoderViewModel GateRelease
        {
            get
            {
                return m_RotaryEncoder[EFatSectEncoder.E_FAT_GATE_RELEASE_ENCODER];
            }
        }


        public CRotaryEncoderViewModel GateDepth
        {
            get
            {
                return m_RotaryEncoder[EFatSectEncoder.E_FAT_GATE_DEPTH_ENCODER];
            }
        }

        /// <summary>
        /// Returns the gate threshold encoder. The property name is spelled GateThreshHold, unlike
        /// CompThreshold below.
        /// </summary>
        public CRotaryEncoderViewModel GateThreshHold
        {
            get
            {
                return m_RotaryEncoder[EFatSectEncoder.E_FAT_GATE_THRESHOLD_ENCODER];
            }
        }

        public CRotaryEncoderViewModel GateScLowPassFilter
        {
            get
            {
                return m_RotaryEncoder[EFatSectEncoder.E_FAT_GATE_SC_LPF_ENCODER];
            }
        }

        public CRotaryEncoderViewModel GateScHighPassFilter
        {
            get
            {
                return m_RotaryEncoder[EFatSectEncoder.E_FAT_GATE_SC_HPF_ENCODER];
            }
        }

        /// <summary>
        /// Returns the switch labelled GATE, the one whose tag is the FAT_CHANNEL_GATE control ID.
        /// </summary>
        public CButtonViewModel GATE
        {

            get
            {
                return m_FatChannelSwitch[EFatSectSwitchIndex.E_FAT_SWITCH_GATE];
            }
        }


        public CRotaryEncoderViewModel CompAttack
        {
            get
            {
                return m_RotaryEncoder[EFatSectEncoder.E_FAT_COMP_ATTACK_ENCODER];
            }
        }


        public CRotaryEncoderViewModel CompRelease
        {
            get
            {
                return m_RotaryEncoder[EFatSectEncoder.E_FAT_COMP_RELEASE_ENCODER];
            }
        }


        public CRotaryEncoderViewModel CompGain
        {
            get
            {
                return m_RotaryEncoder[EFatSectEncoder.E_FAT_COMP_GAIN_ENCODER];
            }
        }


        public CRotaryEncoderViewModel CompThreshold
        {
            get
            {
                return m_RotaryEncoder[EFatSectEncoder.E_FAT_COMP_THRESHOLD_ENCODER];
            }
        }


        public CRotaryEncoderViewModel CompRatio
        {
            get
            {
                return m_RotaryEncoder[EFatSectEncoder.E_FAT_COMP_RATIO_ENCODER];
            }
        }


        /// <summary>
        /// Returns the switch labelled COMP, which was built with the FAT_CHANNEL_COMPRESSOR
        /// control ID.
        /// </summary>
        public CButtonViewModel COMP
        {

            get
            {
                return m_FatChannelSwitch[EFatSectSwitchIndex.E_FAT_SWITCH_COMP];
            }
        }


        /// <summary>
        /// The EQ properties that follow are declared gains first, then frequencies, then Q. This
        /// order differs from the slot order used by the loops, where each band's gain and
        /// frequency are adjacent.
        /// </summary>
        public CRotaryEncoderViewModel EQHFGain
        {

            get
            {
                return m_RotaryEncoder[EFatSectEncoder.E_FAT_EQ_HF_GAIN_ENCODER];
            }
        }


        public CRotaryEncoderViewModel EQHiMidGain
        {

            get
            {
                return m_RotaryEncoder[EFatSectEncoder.E_FAT_EQ_HI_MID_GAIN_ENCODER];
            }
        }


        public CRotaryEncoderViewModel EQLoMidGain
        {

            get
            {
                return m_RotaryEncoder[EFatSectEncoder.E_FAT_EQ_LO_MID_GAIN_ENCODER];
            }
        }


        public CRotaryEncoderViewModel EQLFGain
        {

            get
            {
                return m_RotaryEncoder[EFatSectEncoder.E_FAT_EQ_LF_GAIN_ENCODER];
            }
        }


        public CRotaryEncoderViewModel EQHFFreq
        {

            get
            {
                return m_RotaryEncoder[EFatSectEncoder.E_FAT_EQ_HF_FREQ_ENCODER];
            }
        }


        public CRotaryEncoderViewModel EQHiMidFreq
        {

            get
            {
                return m_RotaryEncoder[EFatSectEncoder.E_FAT_EQ_HI_MID_FREQ_ENCODER];
            }
        }


        public CRotaryEncoderViewModel EQLoMidFreq
        {

            get
            {
                return m_RotaryEncoder[EFatSectEncoder.E_FAT_EQ_LO_MID_FREQ_ENCODER];
            }
        }


        public CRotaryEncoderViewModel EQLFFreq
        {

            get
            {
                return m_RotaryEncoder[EFatSectEncoder.E_FAT_EQ_LF_FREQ_ENCODER];
            }
        }


        public CRotaryEncoderViewModel EQHiMidQ
        {

            get
            {
                return m_RotaryEncoder[EFatSectEncoder.E_FAT_EQ_HI_MID_Q_ENCODER];
            }
        }


        public CRotaryEncoderViewModel EQLoMidQ
        {

            get
            {
                return m_RotaryEncoder[EFatSectEncoder.E_FAT_EQ_LO_MID_Q_ENCODER];
            }
        }


        /// <summary>
        /// Returns the switch labelled EQ, which was built with the FAT_CHANNEL_EQ control ID.
        /// </summary>
        public CButtonViewModel Equalizer
        {

            get
            {
                return m_FatChannelSwitch[EFatSectSwitchIndex.E_FAT_SWITCH_EQ];
            }
        }

        public CRotaryEncoderViewModel OutDelay
        {
            get
            {
                return m_RotaryEncoder[EFatSectEncoder.E_FAT_DELAY_ENCODER];
            }
        }


        /// <summary>
        /// Returns the pan encoder. Its slot is the last one that every encoder loop in this class
        /// scans.
        /// </summary>
        public CRotaryEncoderViewModel OutPAN
        {
            get
            {
                return m_RotaryEncoder[EFatSectEncoder.E_FAT_PAN_ENCODER];
            }
        }


        public CButtonViewModel OutLR
        {

            get
            {
                return m_FatChannelSwitch[EFatSectSwitchIndex.E_FAT_SWITCH_OUT_LR];
            }
        }


        /// <summary>
        /// Returns the MONO switch. Its slot is the last one that every switch loop in this class
        /// scans.
        /// </summary>
        public CButtonViewModel OutMONO
        {

            get
            {
                return m_FatChannelSwitch[EFatSectSwitchIndex.E_FAT_SWITCH_OUT_MONO];
            }
        }

        #endregion
    }
}
