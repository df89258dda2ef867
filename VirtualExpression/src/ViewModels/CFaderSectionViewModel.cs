/*
 * Builds one strip view model per fader bay and keeps them in FaderLists in bay order. Incoming
 * control updates are routed to the matching strip by a linear search on its control tag. Getters
 * read state back and return an off or zero default when no strip matches. The constructor takes
 * the bay count from CVirtualConsoleInterface.LayerFaderCount and then builds the strips with
 * alternating grey/light and blue/dark styling. The last nGEQ_Bands strips also get a numbered
 * frequency image. The capture methods walk every strip and hand tag/value pairs to the shared
 * CCaptureState instance, which writes them into dictionaries supplied by the caller.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using VirtualExpression.Common;
using VirtualExpression.Event_Handlers;
using VirtualExpression.Models;
using VirtualExpression.TestHarness;
using VirtualExpression.Views;
using VirtualUserControlLib.Common;
using VirtualUserControlLib.ViewModels;
using nsVirtualApiExpression;

namespace VirtualExpression.ViewModels
{
    /// <summary>
    /// Strips are created only in the constructor, so FaderLists holds a fixed set for the life of
    /// the object, and the lookup methods below can be called as soon as construction returns.
    /// </summary>
    class CFaderSectionViewModel
    {
        #region Fields

        /// <summary>
        /// Number of strips to build, read once at construction; the loop in
        /// vInitialiseFaderSection runs exactly this many times.
        /// </summary>
        private int m_nTotalFaderBayCount;

        /// <summary>
        /// Cached capture singleton that every vCapture method writes through.
        /// </summary>
        private CCaptureState m_cCaptureState;

        /// <summary>
        /// Built once per section, so all even strips share one light meter bitmap instance and all
        /// odd strips share the dark one.
        /// </summary>
        private BitmapImage m_bitmapFaderMetersLight;
        private BitmapImage m_bitmapFaderMetersDark;
        #endregion Fields

        #region Ctor
        public CFaderSectionViewModel()
        {
            m_nTotalFaderBayCount = CVirtualConsoleInterface.LayerFaderCount;
            m_cCaptureState = CCaptureState.CaptureStateInstance;

            this.vInitialiseFaderSection();
        }
        #endregion Ctor

        #region Methods

        /// <summary>
        /// Parity picks the source: an even value gives m_uriLight, an odd one m_uriDark, so 0
        /// gives light and 1 gives dark. UriSource must be set between BeginInit and EndInit, and
        /// EndInit starts the load.
        /// </summary>
        private BitmapImage bitmapFaderMetersCreation(int nLayerValue)
        {
            BitmapImage img = new BitmapImage();
            img.BeginInit();
            img.UriSource = (nLayerValue % 2 == 0) ? ControlColorProperty.m_uriLight : ControlColorProperty.m_uriDark;
            img.EndInit();
            return img;
        }

        /// <summary>
        /// Fills FaderLists with one strip per bay, index 0 first, and derives each strip's control
        /// IDs, colours and images from its index.
        /// </summary>
        private void vInitialiseFaderSection()
        {
            int nFaderCount = 0;
            // One-based counter used only for the frequency image names; it advances only on
            // strips in the GEQ range.
            int nCount = 1;
            this.FaderLists = new List<CVirtualFaderStripViewModel>();
            this.FaderLists.Clear();
            m_bitmapFaderMetersLight = this.bitmapFaderMetersCreation(0);
            m_bitmapFaderMetersDark = this.bitmapFaderMetersCreation(1);


            // Declared outside the loop and carried between iterations; faderBottomLight stays
            // null until the first GEQ strip.
            BitmapImage faderMeters = null;
            BitmapImage faderBottomLight = null;
            BitmapImage faderTopImage = null;

            Color rColor;
            Color greyColor = Color.FromRgb(127, 127, 127);
            Color blueColor = Color.FromRgb(4, 59, 81);

            for (; nFaderCount < m_nTotalFaderBayCount; nFaderCount++)
            {
                // Even index gives a grey strip with light meters and top, odd gives blue with
                // dark; for example, strip 0 is grey and strip 1 is blue.
                if ((nFaderCount % 2) == 0)
                {
                    rColor = greyColor;
                    faderMeters = m_bitmapFaderMetersLight;
                    faderTopImage = ControlColorProperty.m_imgFaderTopLight;
                }
                else
                {
                    rColor = blueColor;
                    faderMeters = m_bitmapFaderMetersDark;
                    faderTopImage = ControlColorProperty.m_imgFaderTopDark;
                }
                
                // Selects the tail of the bay range. With, say, 10 bays and 4 bands, indexes 6 to
                // 9 load SiExp_freq_1 to SiExp_freq_4. Because the range is the tail,
                // faderBottomLight is non-null only from the first GEQ strip onward. If the band
                // count reaches the bay count, every strip qualifies.
                if (nFaderCount >= m_nTotalFaderBayCount - CVirtualControlCommonData.nGEQ_Bands)
                {
                    faderBottomLight = new BitmapImage();
                    faderBottomLight.BeginInit();
                    faderBottomLight.UriSource = new Uri("/VirtualExpression;component/Images/SiExp_freq_" + nCount + ".png", UriKind.Relative);
                    faderBottomLight.EndInit();
                    nCount++;
                }
                
                // Each control ID is the strip's base enum value plus the zero-based index, so
                // strip n uses FADER_01 + n. This only lines up if each group of enum members is
                // consecutive. The name and the second number are one-based.
                CVirtualFaderStripViewModel cfader = new CVirtualFaderStripViewModel("FaderStrip" + (nFaderCount + 1),
                                                                                         (int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_01 + nFaderCount,
                                                                                         (int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_01 + nFaderCount,
                                                                                         (int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_01 + nFaderCount,
                                                                                         (int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SOLO_01 + nFaderCount,
                                                                                         nFaderCount,
                                                                                         nFaderCount + 1,
                                                                                         ControlColorProperty.m_stfad_style,
                                                                                         ControlColorProperty.m_dbfad_OFF,
                                                                                         ControlColorProperty.m_dseGlo_OFF,
                                                                                         new SolidColorBrush(rColor),
                                                                                         faderMeters,
                                                                                         faderBottomLight,
                                                                                         ControlColorProperty.m_imgFaderCap,
                                                                                         faderTopImage
);
                // The GEQ label is shown only on strips that received a frequency image.
                if(faderBottomLight != null)
                {
                    cfader.vEnableFaderGEQLabel();
                }
                // List position equals bay index, which vUpdateSwitchSelControls relies on when it
                // passes IndexOf to the control section.
                FaderLists.Add(cfader);
            }
        }

        /// <summary>
        /// Sets the colour index on the first strip whose ON button tag equals nControlID; an
        /// unmatched ID changes nothing. Exceptions are reported to the main window and not
        /// rethrown.
        /// </summary>
        public void vUpdateSwitchOnControls(int nControlID, int nColorIndex, CControlFaderViewModel cCtrlSectVM)
        {
            try
            {
                foreach (CVirtualFaderStripViewModel element in this.FaderLists)
                {
                    if (nControlID == element.ChannelFaderON.ButtonTag)
                    {
                        element.ChannelFaderON.vUpdateElement(nColorIndex);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(ex);
            }
        }


        /// <summary>
        /// Same tag search as the ON switch, but on the SEL button. A match with a non-zero colour
        /// also calls the control section with the strip's list index.
        /// </summary>
        public void vUpdateSwitchSelControls(int nControlID, int nColorIndex, CControlFaderViewModel cCtrlSectVM)
        {
            try
            {
                foreach (CVirtualFaderStripViewModel element in this.FaderLists)
                {
                    if (nControlID == element.ChannelFaderSEL.ButtonTag)
                    {
                        element.ChannelFaderSEL.vUpdateElement(nColorIndex);
                        // A lit SEL is the selected strip, which the control section then shows.
                        if (0 != nColorIndex)
                        {
                            cCtrlSectVM.vControlSectionApply(this.FaderLists.IndexOf(element));
                        }
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(ex);
            }
        }

        /// <summary>
        /// Same tag search as the ON switch, applied to the SOLO button.
        /// </summary>
        public void vUpdateSwitchSoloControls(int nControlID, int nColorindex, CControlFaderViewModel cCtrlSectVM)
        {
            try
            {
                foreach (CVirtualFaderStripViewModel element in this.FaderLists)
                {
                    if (nControlID == element.ChannelFaderSOLO.ButtonTag)
                    {
                        element.ChannelFaderSOLO.vUpdateElement(nColorindex);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(ex);
            }
        }

        /// <summary>
        /// Matches on the rotary encoder tag and forwards the raw data to that encoder.
        /// </summary>
        public void vUpdateEncoder(int nControlID, int nData)
        {
            try
            {
                foreach (CVirtualFaderStripViewModel element in this.FaderLists)
                {
                    if (nControlID == element.ChannelFaderRotary.EncoderTag)
                    {
                        element.ChannelFaderRotary.vSetEncoderData(nData);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(ex);
            }
        }

        /// <summary>
        /// Matches on the fader tag and writes the slider position directly; an unmatched ID is
        /// ignored.
        /// </summary>
        public void vUpdateFaderSlider(int nControlID, int nData)
        {
            try
            {
                foreach (CVirtualFaderStripViewModel element in this.FaderLists)
                {
                    if (nControlID == element.ChannelFader.FaderTag)
                    {
                        element.ChannelFader.SliderValue = nData;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(ex);
            }

        }

        /// <summary>
        /// Uses the same fader tag as vUpdateFaderSlider, so a single ID drives both the position
        /// and the glow of one strip.
        /// </summary>
        public void vUpdateFaderGlow(int nControlID, int nColorIndex)
        {
            try
            {
                foreach (CVirtualFaderStripViewModel element in this.FaderLists)
                {
                    if (nControlID == element.ChannelFader.FaderTag)
                    {
                        element.ChannelFader.vUpdateFaderElement(nColorIndex);
                        break;
                    }
                }
            }
            catch(Exception ex)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(ex);
            }
        }

        /// <summary>
        /// Returns the matching fader's background brush, or m_dbfad_OFF when no tag matches.
        /// Unlike the update methods, this has no exception handler.
        /// </summary>
        public DrawingBrush GetFaderGlow(int nControlID)
        {
            DrawingBrush dbFaderGlow = ControlColorProperty.m_dbfad_OFF;

            foreach (CVirtualFaderStripViewModel element in this.FaderLists)
            {
                if (nControlID == element.ChannelFader.FaderTag)
                {
                    dbFaderGlow = element.ChannelFader.FaderBackGround;
                    break;
                }
            }
            return dbFaderGlow;
        }

        /// <summary>
        /// Casts the slider value to int, which truncates any fraction. The 0 returned for an
        /// unmatched ID cannot be told apart from a fader at 0.
        /// </summary>
        public int GetFaderValue(int nControlID)
        {
            int returnData = 0;

            foreach (CVirtualFaderStripViewModel element in this.FaderLists)
            {
                if (nControlID == element.ChannelFader.FaderTag)
                {
                    returnData = (int)element.ChannelFader.SliderValue;
                    break;
                }
            }
            return returnData;
        }

        /// <summary>
        /// nEncoderSegment is one-based, so segment 1 reads RotaryLED[0]. The result is true when
        /// that LED's fill differs from DefaultLEDFill. A segment outside the array throws, and
        /// nothing here catches it. An unmatched ID gives false.
        /// </summary>
        public bool GetEncoderSegment(int nControlID, int nEncoderSegment)
        {
            bool bReutrnData = false;

            foreach (CVirtualFaderStripViewModel element in this.FaderLists)
            {
                if (nControlID == element.ChannelFaderRotary.EncoderTag)
                {
                    bReutrnData = (element.ChannelFaderRotary.DefaultLEDFill != element.ChannelFaderRotary.RotaryLED[nEncoderSegment - 1].LEDFillColor) ? true : false;
                    break;
                }
            }
            return bReutrnData;
        }

        /// <summary>
        /// Returns the ON button background of the matching strip, or m_scbColor_OFF if none
        /// matches.
        /// </summary>
        public SolidColorBrush GetONSwitchLed(int nControlID)
        {
            SolidColorBrush reutrndata = ControlColorProperty.m_scbColor_OFF;

            foreach (CVirtualFaderStripViewModel element in this.FaderLists)
            {
                if (nControlID == element.ChannelFaderON.ButtonTag)
                {
                    reutrndata = element.ChannelFaderON.ButtonBackGround;
                    break;
                }
            }
            return reutrndata;
        }

        /// <summary>
        /// Returns the SOLO button background of the matching strip, or m_scbColor_OFF if none
        /// matches.
        /// </summary>
        public SolidColorBrush GetSOLOSwitchLed(int nControlID)
        {
            SolidColorBrush reutrndata = ControlColorProperty.m_scbColor_OFF;

            foreach (CVirtualFaderStripViewModel element in this.FaderLists)
            {
                if (nControlID == element.ChannelFaderSOLO.ButtonTag)
                {
                    reutrndata = element.ChannelFaderSOLO.ButtonBackGround;
                    break;
                }
            }
            return reutrndata;
        }

        /// <summary>
        /// Returns the SEL button background of the matching strip, or m_scbColor_OFF if none
        /// matches.
        /// </summary>
        public SolidColorBrush GetSELSwitchLed(int nControlID)
        {
            SolidColorBrush reutrndata = ControlColorProperty.m_scbColor_OFF;

            foreach (CVirtualFaderStripViewModel element in this.FaderLists)
            {
                if (nControlID == element.ChannelFaderSEL.ButtonTag)
                {
                    reutrndata = element.ChannelFaderSEL.ButtonBackGround;
                    break;
                }
            }
            return reutrndata;
        }
        /// <summary>
        /// Records three entries per strip (ON, SEL and SOLO), each keyed by button tag, with the
        /// brush converted to a colour string by StringColorData.
        /// </summary>
        public void vCaptureLedStatus(Dictionary<int, string> DictLEDStatus)
        {
            foreach (CVirtualFaderStripViewModel element in this.FaderLists)
            {
                m_cCaptureState.vCaptureState(DictLEDStatus, element.ChannelFaderON.ButtonTag, StringColorData.GetColorString(element.ChannelFaderON.ButtonBackGround));
                m_cCaptureState.vCaptureState(DictLEDStatus, element.ChannelFaderSEL.ButtonTag, StringColorData.GetColorString(element.ChannelFaderSEL.ButtonBackGround));
                m_cCaptureState.vCaptureState(DictLEDStatus, element.ChannelFaderSOLO.ButtonTag, StringColorData.GetColorString(element.ChannelFaderSOLO.ButtonBackGround));
            }
        }
        /// <summary>
        /// Records every fader position keyed by fader tag; values are truncated to int, as in
        /// GetFaderValue.
        /// </summary>
        public void vCaptureFaderStatus(Dictionary<int, int> DictFaderStatus)
        {
            foreach (CVirtualFaderStripViewModel element in this.FaderLists)
            {   
                m_cCaptureState.vCaptureState(DictFaderStatus, element.ChannelFader.FaderTag, (int)element.ChannelFader.SliderValue);
            }
        }
        /// <summary>
        /// Records each fader's glow brush as a colour string, keyed by the same fader tag that
        /// vCaptureFaderStatus uses.
        /// </summary>
        public void vCaptureFaderGlowStatus(Dictionary<int, string> DictFaderGlowStatus)
        {
            foreach (CVirtualFaderStripViewModel element in this.FaderLists)
            {
                m_cCaptureState.vCaptureState(DictFaderGlowStatus, element.ChannelFader.FaderTag, StringColorData.GetColorString(element.ChannelFader.FaderBackGround));
            }
        }
        /// <summary>
        /// Passes the default fill together with the whole LED array, so the capture can compare
        /// each segment against the unlit state, as GetEncoderSegment does.
        /// </summary>
        public void vCaptureEncoderSegmentStatus(Dictionary<int, int[]> DictEncoderSegmentStatus)
        {
            foreach (CVirtualFaderStripViewModel element in this.FaderLists)
            {
                m_cCaptureState.vCaptureState(DictEncoderSegmentStatus, element.ChannelFaderRotary.EncoderTag, element.ChannelFaderRotary.DefaultLEDFill, element.ChannelFaderRotary.RotaryLED);
            }
        }
        #endregion Methods

        #region Properties
        /// <summary>
        /// Assigned only in vInitialiseFaderSection; callers can read and modify the list but
        /// cannot replace it.
        /// </summary>
        public List<CVirtualFaderStripViewModel> FaderLists { get; private set; }
        /// <summary>
        /// Returns the shared CCommonEventHandlers.CtrlEventHandler each time it is read; this
        /// class keeps no reference of its own.
        /// </summary>
        public CCommonEventHandlers Handle { get { return CCommonEventHandlers.CtrlEventHandler; } }
        #endregion Properties
    }
}
