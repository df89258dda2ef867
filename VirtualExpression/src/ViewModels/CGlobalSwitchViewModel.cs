/*
 * View model for the three global switches: gain, filter and pan. Each switch is a
 * CButtonViewModel tagged with its control ID. Updates and queries arrive by control ID and are
 * matched against ButtonTag. vUpdateGlobalSwitch passes a colour index to the matching button,
 * GetGlobalSwitchesLed returns its background brush, and vCaptureLedStatus writes every switch's
 * colour as a string through CCaptureState for the test harness. XAML binds to the named switch
 * properties and to Handle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;
using VirtualUserControlLib.Interfaces;
using VirtualUserControlLib.Common;
using VirtualUserControlLib.ViewModels;
using VirtualExpression.Common;
using VirtualExpression.Views;
using VirtualExpression.Event_Handlers;
using VirtualExpression.TestHarness;
using VirtualExpression.Models;
using nsVirtualApiExpression;
using VCommonConsoleLib.Common;

namespace VirtualExpression.ViewModels
{
    class CGlobalSwitchViewModel
    {
        private CButtonViewModel[] m_cGlobalswitch;
        
        public CGlobalSwitchViewModel()
        {
            //Setting Section
            m_cGlobalswitch = new CButtonViewModel[CommonVirtualData.nGLOBAL_SWITCH_COUNT];
            // The properties GainSwitch, FiltSwitch and PanSwitch read indices 0, 1 and 2, so this
            // order must match them.
            m_cGlobalswitch[0] = new CButtonViewModel(eButtonColor.E_COL_NONE, eButtonColor.E_COL_WHITE,
                                                 "GAIN", (int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_GLOBAL_GAINS );

            m_cGlobalswitch[1] = new CButtonViewModel(eButtonColor.E_COL_NONE, eButtonColor.E_COL_WHITE,
                                                 "FLT", (int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_GLOBAL_FILTERS );

            m_cGlobalswitch[2] = new CButtonViewModel(eButtonColor.E_COL_NONE, eButtonColor.E_COL_WHITE,
                                                 "PAN", (int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_GLOBAL_PANS);
            vSetSwitchFontSize();
        }
        
        private void vSetSwitchFontSize()
        {
            m_cGlobalswitch[0].SetFontSize = 14d;
            m_cGlobalswitch[1].SetFontSize = 14d;
            m_cGlobalswitch[2].SetFontSize = 14d;
        }

        public void vUpdateGlobalSwitch(int nControlID, int nColorIndex)
        {
            try
            {
                // This is a linear search by tag that stops at the first match; an ID that matches
                // no switch changes nothing.
                for (int i = 0; i < CommonVirtualData.nGLOBAL_SWITCH_COUNT; i++)
                {
                    if (nControlID == m_cGlobalswitch[i].ButtonTag)
                    {
                        m_cGlobalswitch[i].vUpdateElement(nColorIndex);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are reported through the main window view model rather than passed
                // on, so CVirtualConsoleInterface.MainWindow must already be set.
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(ex);
            }
            
        }

        public SolidColorBrush GetGlobalSwitchesLed(int nControlID)
        {
            // An ID that matches no switch returns the OFF brush.
            SolidColorBrush scbColor = ControlColorProperty.m_scbColor_OFF;
            for (int i = 0; i < CommonVirtualData.nGLOBAL_SWITCH_COUNT; i++)
            {
                if (nControlID == m_cGlobalswitch[i].ButtonTag)
                {
                    scbColor = m_cGlobalswitch[i].ButtonBackGround;
                    break;
                }
            }
            return scbColor;
        }

        public void vCaptureLedStatus(Dictionary<int, string> DictLEDStatus)
        {
            CCaptureState objCapState = CCaptureState.CaptureStateInstance;
            
            for (int i = 0; i < CommonVirtualData.nGLOBAL_SWITCH_COUNT; i++)
            {            
                // Each switch's background brush is turned into a colour string and stored under
                // its tag, replacing any earlier entry for that tag.
                objCapState.vCaptureState(DictLEDStatus, m_cGlobalswitch[i].ButtonTag, StringColorData.GetColorString(m_cGlobalswitch[i].ButtonBackGround));
            }
        }

        #region Public Properties

        /// <summary>
        /// This property is used from Xaml to send event to common event handler
        /// for processing
        /// </summary>
        public CCommonEventHandlers Handle
        {
            // Every instance returns the same shared handler, so events from any bound control go
            // to one place.
            get { return CCommonEventHandlers.CtrlEventHandler; }
        }

        public CButtonViewModel GainSwitch
        {
            get
            {
                return m_cGlobalswitch[0];
            }
        }

        public CButtonViewModel FiltSwitch
        {
            get
            {
                return m_cGlobalswitch[1];
            }
        }
        public CButtonViewModel PanSwitch
        {
            get
            {
                return m_cGlobalswitch[2];
            }
        }
        #endregion
    }
}
