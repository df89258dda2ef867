/*
 * View model for the mute group panel, which has a SETUP button and four numbered mute buttons.
 * Each button is a CButtonViewModel tagged with its control ID. Updates, LED queries and test
 * harness capture all search the array by ButtonTag. This follows the same pattern as the global
 * switch view model, but covers five buttons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using VirtualUserControlLib.Common;
using VirtualUserControlLib.Interfaces;
using VirtualUserControlLib.ViewModels;
using VirtualExpression.Common;
using VirtualExpression.Views;
using VirtualExpression.Event_Handlers;
using VirtualExpression.TestHarness;
using VirtualExpression.Models;
using nsVirtualApiExpression;

namespace VirtualExpression.ViewModels
{
    class CMuteGroupViewModel
    {
        private const int m_nMUTE_BTN_COUNT = 4;
        private CButtonViewModel[] m_cMuteBtnGrp;

        public CMuteGroupViewModel()
        {
            // Setting Section
            m_cMuteBtnGrp = new CButtonViewModel[m_nMUTE_BTN_COUNT+1];
           
            m_cMuteBtnGrp[0] = new CButtonViewModel(eButtonColor.E_COL_NONE,         eButtonColor.E_COL_WHITE,
                                                 "SETUP",    (int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_MUTE_SETUP);

            m_cMuteBtnGrp[1] = new CButtonViewModel(eButtonColor.E_COL_NONE,         eButtonColor.E_COL_WHITE,
                                                 "1",    (int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_MUTE_01);

            m_cMuteBtnGrp[2] = new CButtonViewModel(eButtonColor.E_COL_NONE,         eButtonColor.E_COL_WHITE,
                                                 "2",    (int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_MUTE_02);

            m_cMuteBtnGrp[3] = new CButtonViewModel(eButtonColor.E_COL_NONE,         eButtonColor.E_COL_WHITE,
                                                 "3",    (int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_MUTE_03);
            
            m_cMuteBtnGrp[4] = new CButtonViewModel(eButtonColor.E_COL_NONE,         eButtonColor.E_COL_WHITE,
                                                 "4",    (int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_MUTE_04);
            vSetSwitchFontSize();
        }
        
        private void vSetSwitchFontSize()
        {
            
            // The text label SETUP uses 14 so it fits, while the single-digit labels use the
            // larger 16.
            m_cMuteBtnGrp[0].SetFontSize = 14d;         
            m_cMuteBtnGrp[1].SetFontSize = 16d;
            m_cMuteBtnGrp[2].SetFontSize = 16d;
            m_cMuteBtnGrp[3].SetFontSize = 16d;
            m_cMuteBtnGrp[4].SetFontSize = 16d;          
        }

        public void vUpdateMuteGroupSwitch(int nControlID, int nColorIndex)
        {
            try
            {
                // i holds the upper bound (4) once, and j walks 0 to 4 inclusive, so all five
                // buttons, SETUP included, are checked; the first match ends the loop.
                for (int i = m_cMuteBtnGrp.GetUpperBound(0), j = 0; j <= i; j++)
                {
                    if (nControlID == m_cMuteBtnGrp[j].ButtonTag)
                    {
                        m_cMuteBtnGrp[j].vUpdateElement(nColorIndex);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are reported through the main window view model and not rethrown, so
                // MainWindow must be set first.
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(ex);
            }

        }

        public SolidColorBrush GetMuteGroupSwitchesLed(int nControlID)
        {
            // An ID that matches none of the five buttons returns the OFF brush.
            SolidColorBrush scbColor = ControlColorProperty.m_scbColor_OFF;
            for (int i = m_cMuteBtnGrp.GetUpperBound(0), j = 0; j <= i; j++)
            {
                if (nControlID == m_cMuteBtnGrp[j].ButtonTag)
                {
                    scbColor = m_cMuteBtnGrp[j].ButtonBackGround;
                    break;
                }
            }
            return scbColor;
        }

        public void vCaptureLedStatus(Dictionary<int, string> DictLEDStatus)
        {
            CCaptureState objCapState = CCaptureState.CaptureStateInstance;
           
            // All five entries are written, SETUP included, each keyed by its tag and replacing
            // any earlier value.
            for (int i = m_cMuteBtnGrp.GetUpperBound(0), j = 0; j <= i; j++)
            {            
                objCapState.vCaptureState(DictLEDStatus, m_cMuteBtnGrp[j].ButtonTag, StringColorData.GetColorString(m_cMuteBtnGrp[j].ButtonBackGround));
            }
        }

        #region Public Properties

        /// <summary>
        /// This property is used from Xaml to send event to common event handler
        /// for processing
        /// </summary>
        public CCommonEventHandlers Handle
        {
            get { return CCommonEventHandlers.CtrlEventHandler; }
        }
        /// <summary>
        /// Each button property returns a fixed index of the array built in the constructor: SETUP
        /// at 0, then Mute1 to Mute4 at 1 to 4.
        /// </summary>
        public CButtonViewModel MuteSetupButton
        {
            get
            {
                return m_cMuteBtnGrp[0];
            }
        }
        public CButtonViewModel Mute1Button
        {
            get
            {
                return m_cMuteBtnGrp[1];
            }
        }
        public CButtonViewModel Mute2Button
        {
            get
            {
                return m_cMuteBtnGrp[2];
            }
        }
        public CButtonViewModel Mute3Button
        {
            get
            {
                return m_cMuteBtnGrp[3];
            }
        }
        public CButtonViewModel Mute4Button
        {
            get
            {
                return m_cMuteBtnGrp[4];
            }
        }
        #endregion
    }
}
