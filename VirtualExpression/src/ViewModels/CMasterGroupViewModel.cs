/*
 * Holds the view models for the LR and MONO master faders and their ON and SEL switches. Incoming
 * updates carry a control ID, and each method matches it against the tag of each control in a
 * fixed order; IDs that match nothing are ignored or get a default. The Get and Capture methods
 * read back the current glow, LED colour and slider value. The Capture methods write these through
 * the shared CCaptureState into dictionaries supplied by the caller, keyed by control tag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;
using VirtualExpression.Common;
using VirtualExpression.Event_Handlers;
using VirtualExpression.Models;
using VirtualExpression.TestHarness;
using VirtualUserControlLib.Common;
using VirtualUserControlLib.ViewModels;
using nsVirtualApiExpression;

namespace VirtualExpression.ViewModels
{
    /******************************************************************************
     *
     *Purpose : This class is used as model class for Master Group. 
     *
     *******************************************************************************/
    internal class CMasterGroupViewModel
    {
        #region Private Members

        /// <summary>
        /// Each fader and button is created once in the constructor and never replaced, so the tags
        /// used for matching stay fixed for the life of the object.
        /// </summary>
        private CVirtualFaderViewModel m_cMONOFader;
        private CVirtualFaderViewModel m_cLRFader;
        private CButtonViewModel m_cLRChannelONBtn;
        private CButtonViewModel m_cLRChannelSELBtn;
        private CButtonViewModel m_cMONOChannelONBtn;
        private CButtonViewModel m_cMONOChannelSELBtn;
        /// <summary>
        /// The shared CCaptureState instance that every capture method writes through.
        /// </summary>
        private CCaptureState m_cCaptureState;

        #endregion

        #region Constructor

        /******************************************************************************
         *
         *Description : Constructor 
         *
         *********************************************************************************/
        public CMasterGroupViewModel()
        {
            // The capture state is fetched once here, so all three capture methods use the same
            // object.
            m_cCaptureState = CCaptureState.CaptureStateInstance;

            // create an instance of fader channel LR
            m_cLRFader = new CVirtualFaderViewModel((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_LR, ControlColorProperty.m_stfad_style,
                ControlColorProperty.m_dbfad_OFF, ControlColorProperty.m_dseGlo_OFF, ControlColorProperty.m_imgFaderCap);

            // create an instance of fader channel MONO
            m_cMONOFader = new CVirtualFaderViewModel((int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_MONO, ControlColorProperty.m_stfad_style,
                ControlColorProperty.m_dbfad_OFF, ControlColorProperty.m_dseGlo_OFF, ControlColorProperty.m_imgFaderCap);

            // create instances of the LR and MONO ON/SEL switches
            m_cLRChannelONBtn = new CButtonViewModel(eButtonColor.E_COL_GREEN, eButtonColor.E_COL_GREEN, CBaseControlProperty.STR_ON_BUTTON_LABEL,
                                                        (int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_LR);
            // Both ON switches get green for both colour arguments, while both SEL switches get
            // red and then green.
            m_cLRChannelSELBtn = new CButtonViewModel(eButtonColor.E_COL_RED, eButtonColor.E_COL_GREEN, CBaseControlProperty.STR_SEL_BUTTON_LABEL,
                                                        (int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_LR);
            m_cMONOChannelONBtn = new CButtonViewModel(eButtonColor.E_COL_GREEN, eButtonColor.E_COL_GREEN, CBaseControlProperty.STR_ON_BUTTON_LABEL,
                                                        (int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_MONO);
            m_cMONOChannelSELBtn = new CButtonViewModel(eButtonColor.E_COL_RED, eButtonColor.E_COL_GREEN, CBaseControlProperty.STR_SEL_BUTTON_LABEL,
                                                        (int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_MONO);
        }

        #endregion

        #region Member Function

        /// <summary>
        /// This method is used to update switch.
        /// </summary>
        /// <param name="nControlID"></param>
        /// <param name="nColorIndex"></param>
        public void vUpdateMasterChannelSwitch(int nControlID, int nColorIndex, CControlFaderViewModel cCtrlSectVM)
        {
            // An exception from any button update, or from a null cCtrlSectVM, is reported here
            // and not rethrown.
            try
            {
                // The first tag that equals nControlID decides the branch; an ID that matches none
                // of the four switches changes nothing.
                if (nControlID == m_cLRChannelONBtn.ButtonTag)
                   {
                    m_cLRChannelONBtn.vUpdateElement(nColorIndex);
                }
                else if (nControlID == m_cLRChannelSELBtn.ButtonTag)
                {
                    m_cLRChannelSELBtn.vUpdateElement(nColorIndex);
                    // Only a SEL switch whose colour index is nonzero calls the control section.
                    // An index of 0 only updates the LED, and the ON switches never call it.
                    if (0 != nColorIndex)
                    {
                        // The LR SEL switch passes 30 and the MONO SEL switch passes 31.
                        // cCtrlSectVM is used only on these two paths, so a null argument fails
                        // only here.
                        cCtrlSectVM.vControlSectionApply(30);
                    }
                }
                else if (nControlID == m_cMONOChannelONBtn.ButtonTag)
                {
                    m_cMONOChannelONBtn.vUpdateElement(nColorIndex);
                }
                else if (nControlID == m_cMONOChannelSELBtn.ButtonTag)
                {
                    m_cMONOChannelSELBtn.vUpdateElement(nColorIndex);
                    if (0 != nColorIndex)
                    {
                        cCtrlSectVM.vControlSectionApply(31);
                    }
                }      
            }
            catch (Exception ex)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(ex);
            }
        }

        /// <summary>
        /// This method is used to update fader colourwise.
        /// </summary>
        /// <param name="nControlID"></param>
        /// <param name="nColorindex"></param>
        /// <returns></returns>
        public bool bUpdateMasterChannelFader(int nControlID, int nColorindex)
        {
            // Stays false when the ID matches neither fader, or when the fader update throws
            // before the flag is set.
            bool bFlag = false;
            try
            {
                // Example: when nControlID equals the LR fader tag, only the LR fader's colour is
                // updated and the method returns true; the MONO tag is not checked.
                if (nControlID == m_cLRFader.FaderTag)
                   {
                    m_cLRFader.vUpdateFaderElement(nColorindex);
                       bFlag = true;
                }
                else if (nControlID == m_cMONOFader.FaderTag)
                {
                    m_cMONOFader.vUpdateFaderElement(nColorindex);
                       bFlag = true;
                }               
            }
            catch (Exception ex)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(ex);
            }
            return bFlag;
        }

        /// <summary>
        /// This method is used to update fader slider value.
        /// </summary>
        /// <param name="nFaderControlID"></param>
        /// <param name="nData"></param>
        /// <returns></returns>
        public bool bUpdateFaderSlider(int nFaderControlID, int nData)
        {
            // The return value tells the caller whether this group owns the ID. False means no
            // slider was changed.
            bool bFlag = false;
            try
            {
                if (nFaderControlID == m_cLRFader.FaderTag)
                {
                    // The raw nData is assigned with no scaling or range check here; any limits
                    // depend on the SliderValue setter.
                    m_cLRFader.SliderValue  = nData;
                    bFlag = true;
                }
                else if (nFaderControlID == m_cMONOFader.FaderTag)
                {
                    m_cMONOFader.SliderValue = nData;
                    bFlag = true;
                }
            }
            catch (Exception ex)
            {

                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(ex);
            }
            return bFlag;
        }

        /// <summary>
        /// this method is used to get the glow colour of fader according to control id.
        /// </summary>
        /// <param name="nControlID"></param>
        /// <returns></returns>
        public DrawingBrush GetFaderGlow(int nControlID)
        {
            // Starts from the shared off brush, so an unknown ID returns the off glow and not
            // null.
            DrawingBrush brush = ControlColorProperty.m_dbfad_OFF;
            if (nControlID == m_cLRFader.FaderTag)
             {
                 brush = m_cLRFader.FaderBackGround;
             }
             else if (nControlID == m_cMONOFader.FaderTag)
             {
                 brush = m_cMONOFader.FaderBackGround;
             }
            return brush;
        }

        /// <summary>
        /// Gets value to fader according to control id.
        /// </summary>
        /// <param name="nControlID"></param>
        /// <returns></returns>
        public int GetFaderValue(int nControlID)
        {
            // An unknown ID returns 0, which looks the same as a fader of this group sitting at 0.
            int value = 0;
            if (nControlID == m_cLRFader.FaderTag)
            {
                // The explicit cast converts SliderValue to int for the caller.
                value = (int)m_cLRFader.SliderValue;
            }
            else if (nControlID == m_cMONOFader.FaderTag)
            {
                value = (int)m_cMONOFader.SliderValue;
            }
            return value;
        }

        /// <summary>
        /// this method is used to get the LED colour of switches according to control id.
        /// </summary>
        /// <param name="nControlID"></param>
        /// <returns></returns>
        public SolidColorBrush GetSwitchLed(int nControlID)
        {
            // Unknown IDs return the shared off colour, the same default pattern as GetFaderGlow.
            SolidColorBrush brush = ControlColorProperty.m_scbColor_OFF;
            if (nControlID == m_cLRChannelONBtn.ButtonTag)
            {
                brush = m_cLRChannelONBtn.ButtonBackGround;
            }
            else if (nControlID == m_cLRChannelSELBtn.ButtonTag)
            {
                brush = m_cLRChannelSELBtn.ButtonBackGround;
            }
            else if (nControlID == m_cMONOChannelONBtn.ButtonTag)
            {
                brush = m_cMONOChannelONBtn.ButtonBackGround;
            }
            else if (nControlID == m_cMONOChannelSELBtn.ButtonTag)
            {
                brush = m_cMONOChannelSELBtn.ButtonBackGround;
            }
            return brush;
        }
       
        /// <summary>
        /// This method is use to capture the LED status.
        /// </summary>
        /// <param name="DictLEDStatus"></param>
        public void vCaptureLedStatus(Dictionary<int, string> DictLEDStatus)
        {
            // Each call stores one control's colour string under its button tag. The ON switches
            // are captured first, then the SEL switches.
            m_cCaptureState.vCaptureState(DictLEDStatus, m_cLRChannelONBtn.ButtonTag, StringColorData.GetColorString(m_cLRChannelONBtn.ButtonBackGround));
            m_cCaptureState.vCaptureState(DictLEDStatus, m_cMONOChannelONBtn.ButtonTag, StringColorData.GetColorString(m_cMONOChannelONBtn.ButtonBackGround));
            m_cCaptureState.vCaptureState(DictLEDStatus, m_cLRChannelSELBtn.ButtonTag, StringColorData.GetColorString(m_cLRChannelSELBtn.ButtonBackGround));
            m_cCaptureState.vCaptureState(DictLEDStatus, m_cMONOChannelSELBtn.ButtonTag, StringColorData.GetColorString(m_cMONOChannelSELBtn.ButtonBackGround));
        }

        /// <summary>
        /// This method is use to capture the Fader status.
        /// </summary>
        /// <param name="DictFaderStatus"></param>
        public void vCaptureFaderStatus(Dictionary<int, int> DictFaderStatus)
        {
            // Slider values are cast to int before capture, matching what GetFaderValue returns.
            m_cCaptureState.vCaptureState(DictFaderStatus, m_cLRFader.FaderTag, (int)m_cLRFader.SliderValue);
            m_cCaptureState.vCaptureState(DictFaderStatus, m_cMONOFader.FaderTag, (int)m_cMONOFader.SliderValue);
        }

        /// <summary>
        /// This method is used to capture the fader glow status.
        /// </summary>
        /// <param name="DictFaderGlowStatus"></param>
        public void vCaptureFaderGlowStatus(Dictionary<int, string> DictFaderGlowStatus)
        {
            // Glow brushes are turned into strings with StringColorData, as the LED capture does,
            // so both dictionaries hold colour strings and not brush objects.
            m_cCaptureState.vCaptureState(DictFaderGlowStatus, m_cLRFader.FaderTag, StringColorData.GetColorString(m_cLRFader.FaderBackGround));
            m_cCaptureState.vCaptureState(DictFaderGlowStatus, m_cMONOFader.FaderTag, StringColorData.GetColorString(m_cMONOFader.FaderBackGround));
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Returns the shared CtrlEventHandler, so every master group hands out the same handler
        /// object.
        /// </summary>
        public CCommonEventHandlers Handle
        {
            get { return CCommonEventHandlers.CtrlEventHandler; }
        }

        /// <summary>
        /// The faders and switches are exposed read-only; callers can change their state but cannot
        /// replace the instances the tag matching relies on.
        /// </summary>
        public CVirtualFaderViewModel FaderChannelLR
        {
            get { return m_cLRFader; }
        }
        public CVirtualFaderViewModel FaderChannelMono
        {
            get { return m_cMONOFader; }
        }

        public CButtonViewModel LRChannelONSwitch
        {
            get { return m_cLRChannelONBtn; }
        }

        public CButtonViewModel LRChannelSELSwitch
        {
            get { return m_cLRChannelSELBtn; }
        }
        public CButtonViewModel MONOChannelONSwitch
        {
            get { return m_cMONOChannelONBtn; }
        }
        public CButtonViewModel MONOChannelSELSwitch
        {
            get { return m_cMONOChannelSELBtn; }
        }
        #endregion
    }
}
