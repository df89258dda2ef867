/*
 * Builds one button view model per follow switch and exposes each as a named property for XAML
 * binding. The console side works only through control IDs: vUpdateFollowFaderSwitch recolours the
 * switch whose tag matches an ID, GetFaderFollowSwitchesLed reads its current background back, and
 * vCaptureLedStatus copies every switch's colour into a snapshot dictionary. The array is filled
 * once in the constructor and is never replaced, so bindings and lookups always see the same 22
 * objects. Lookups are linear scans, and an ID no switch carries is simply ignored.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;
using VCommonConsoleLib.Common;
using VirtualUserControlLib.Common;
using VirtualUserControlLib.ViewModels;
using VirtualExpression.Event_Handlers;
using VirtualExpression.TestHarness;
using VirtualExpression.Models;

namespace VirtualExpression.ViewModels
{
    /// <summary>
    /// Holds the follow switches: 14 bus, 4 matrix and 4 FX. Each switch is found by its control ID,
    /// 201 to 222 in that order.
    /// </summary>
    class CFaderFollowViewModel
    {
        /// <summary>
        /// The array size and the loops all come from the three group counts, but the named
        /// properties below use fixed indices 0 to 21. Changing a count therefore also means
        /// changing those properties.
        /// </summary>
        private const int m_nFOLLOW_SWITCH_COUNT = CommonVirtualData.nFADER_FOLLOW_BUS_COUNT + CommonVirtualData.nFADER_FOLLOW_MTX_COUNT + CommonVirtualData.nFADER_FOLLOW_FX_COUNT;
        private CButtonViewModel[] m_cFollowSwitch;

        /// <summary>
        /// Switches are created in group order (bus, then matrix, then FX), and that order fixes
        /// both their index in the array and their ID.
        /// </summary>
        public CFaderFollowViewModel()
        {
            // The captions count from 1 within each group; the IDs run on from FOLLOW_BUS_01.
            m_cFollowSwitch = new CButtonViewModel[m_nFOLLOW_SWITCH_COUNT];
            for (int i = 0; i < m_nFOLLOW_SWITCH_COUNT; i++)
            {
                // With 14 bus switches and 4 matrix switches: i = 3 gives caption 4, i = 14 gives
                // (0 % 4) + 1 = 1 for the first matrix switch, i = 18 gives (4 % 4) + 1 = 1 for
                // the first FX switch, and i = 21 gives 4. The modulus is the matrix count, so FX
                // captions would wrap past that count.
                int nCaption = (i < CommonVirtualData.nFADER_FOLLOW_BUS_COUNT) ? i + 1 :
                    (i - CommonVirtualData.nFADER_FOLLOW_BUS_COUNT) % CommonVirtualData.nFADER_FOLLOW_MTX_COUNT + 1;
                // Switch i gets ID FOLLOW_BUS_01 + i. The methods below find a switch by comparing
                // against ButtonTag rather than by working i back out of the ID.
                m_cFollowSwitch[i] = new CButtonViewModel(eButtonColor.E_COL_WHITE, eButtonColor.E_COL_NONE, nCaption.ToString(),
                    (int)nsVirtualApiExpression.EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FOLLOW_BUS_01 + i);
            }
        }

        /// <summary>
        /// Sets the colour of the switch with the matching ID. An unknown ID changes nothing.
        /// </summary>
        public void vUpdateFollowFaderSwitch(int nControlID, int nColorIndex)
        {
            // Any exception raised during the search or the colour update goes to the main
            // window's error reporter and is not passed to the caller.
            try
            {
                for (int i = 0; i < m_nFOLLOW_SWITCH_COUNT; i++)
                {
                    if (nControlID == m_cFollowSwitch[i].ButtonTag)
                    {
                        // The colour index is handed on unchanged, so translating it into a brush
                        // is left to the button view model.
                        m_cFollowSwitch[i].vUpdateElement(nColorIndex);
                        // The search stops at the first match, since each switch carries a
                        // distinct ID.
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
        /// Returns the OFF brush when no switch has the given ID.
        /// </summary>
        public SolidColorBrush GetFaderFollowSwitchesLed(int nControlID)
        {
            // This default is what comes back for an ID outside 201 to 222.
            SolidColorBrush scbColor = ControlColorProperty.m_scbColor_OFF;
            for (int i = 0; i < m_nFOLLOW_SWITCH_COUNT; i++)
            {
                if (nControlID == m_cFollowSwitch[i].ButtonTag)
                {
                    // The button's current background brush is treated as the LED's state.
                    scbColor = m_cFollowSwitch[i].ButtonBackGround;
                    break;
                }
            }
            return scbColor;
        }

        /// <summary>
        /// Adds or replaces one entry per switch, keyed by its ID.
        /// </summary>
        public void vCaptureLedStatus(Dictionary<int, string> DictLEDStatus)
        {
            // Every view model writes into the same shared capture helper.
            CCaptureState objCapState = CCaptureState.CaptureStateInstance;

            for (int i = 0; i < m_nFOLLOW_SWITCH_COUNT; i++)
            {
                // The brush is converted to its colour string, so the snapshot holds text rather
                // than brush objects and can be compared with other snapshots.
                objCapState.vCaptureState(DictLEDStatus, m_cFollowSwitch[i].ButtonTag, StringColorData.GetColorString(m_cFollowSwitch[i].ButtonBackGround));
            }
        }

        #region Public Properties

        /// <summary>
        /// This property is used from Xaml to send event to common event handler
        /// for processing
        /// </summary>
        public CCommonEventHandlers Handle
        {
            // Every instance returns the same static handler, so all follow switches send their
            // events to one place.
            get { return CCommonEventHandlers.CtrlEventHandler; }
        }

        /// <summary>
        /// Indices 0 to 13 are the bus switches, matching the first group built in the constructor.
        /// </summary>
        public CButtonViewModel FollowButtonBus1
        {
            get
            {
                return m_cFollowSwitch[0];
            }
        }

        public CButtonViewModel FollowButtonBus2
        {
            get
            {
                return m_cFollowSwitch[1];
            }
        }

        public CButtonViewModel FollowButtonBus3
        {
            get
            {
                return m_cFollowSwitch[2];
            }
        }

        public CButtonViewModel FollowButtonBus4
        {
            get
            {
                return m_cFollowSwitch[3];
            }
        }

        public CButtonViewModel FollowButtonBus5
        {
            get
            {
                return m_cFollowSwitch[4];
            }
        }

        public CButtonViewModel FollowButtonBus6
        {
            get
            {
                return m_cFollowSwitch[5];
            }
        }

        public CButtonViewModel FollowButtonBus7
        {
            get
            {
                return m_cFollowSwitch[6];
            }
        }

        public CButtonViewModel FollowButtonBus8
        {
            get
            {
                return m_cFollowSwitch[7];
            }
        }

        public CButtonViewModel FollowButtonBus9
        {
            get
            {
                return m_cFollowSwitch[8];
            }
        }

        public CButtonViewModel FollowButtonBus10
        {
            get
            {
                return m_cFollowSwitch[9];
            }
        }

        public CButtonViewModel FollowButtonBus11
        {
            get
            {
                return m_cFollowSwitch[10];
            }
        }

        public CButtonViewModel FollowButtonBus12
        {
            get
            {
                return m_cFollowSwitch[11];
            }
        }

        public CButtonViewModel FollowButtonBus13
        {
            get
            {
                return m_cFollowSwitch[12];
            }
        }

        public CButtonViewModel FollowButtonBus14
        {
            get
            {
                return m_cFollowSwitch[13];
            }
        }

        /// <summary>
        /// Indices 14 to 17 are the matrix switches, whose captions run from 1 to 4.
        /// </summary>
        public CButtonViewModel FollowButtonMtx1
        {
            get
            {
                return m_cFollowSwitch[14];
            }
        }

        public CButtonViewModel FollowButtonMtx2
        {
            get
            {
                return m_cFollowSwitch[15];
            }
        }

        public CButtonViewModel FollowButtonMtx3
        {
            get
            {
                return m_cFollowSwitch[16];
            }
        }

        public CButtonViewModel FollowButtonMtx4
        {
            get
            {
                return m_cFollowSwitch[17];
            }
        }

        /// <summary>
        /// Indices 18 to 21 are the FX switches, the last group built.
        /// </summary>
        public CButtonViewModel FollowButtonFx1
        {
            get
            {
                return m_cFollowSwitch[18];
            }
        }

        public CButtonViewModel FollowButtonFx2
        {
            get
            {
                return m_cFollowSwitch[19];
            }
        }

        public CButtonViewModel FollowButtonFx3
        {
            get
            {
                return m_cFollowSwitch[20];
            }
        }

        public CButtonViewModel FollowButtonFx4
        {
            get
            {
                return m_cFollowSwitch[21];
            }
        }
        #endregion
    }
}
