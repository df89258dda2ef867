/*
 * Drives the console's control section: one ON button, one SOLO button and one fader that mirror
 * whichever channel strip is currently selected. A position counter runs over the layer strips,
 * then the LR master, then the mono master. vControlSectionApply sets that position from a
 * reported strip number and rebinds the controls. The < and > buttons step the position and send a
 * SEL press and release for the new position to the console through the hardware-event interface.
 * The move buttons are disabled at the ends of that range, and ControlON, ControlSOLO and
 * ControlFader raise PropertyChanged so bound views follow.
 */
using System;
using System.Collections.Generic;
using VirtualExpression.Common;
using VirtualExpression.Event_Handlers;
using VirtualExpression.Models;
using VirtualUserControlLib.Common;
using VirtualUserControlLib.ViewModels;
using System.ComponentModel;
using nsVirtualApiExpression;

namespace VirtualExpression.ViewModels
{
    public class CControlFaderViewModel : INotifyPropertyChanged
    {
        private CButtonViewModel m_cMoveLeft;
        private CButtonViewModel m_cMoveRight;

        /// <summary>
        /// Layer strips indexed by strip number; vControlSectionApply indexes it directly, so it
        /// must hold at least LayerFaderCount entries.
        /// </summary>
        private List<CVirtualFaderStripViewModel> m_FaderLists;
        private CButtonViewModel m_cLRONSwitch;
        private CButtonViewModel m_cLRSELSwitch;
        private CVirtualFaderViewModel m_cLRFader;
        private CButtonViewModel m_cMonoONSwitch;
        private CButtonViewModel m_cMonoSELSwitch;
        private CVirtualFaderViewModel m_cMonoFader;
        private CButtonViewModel m_cControlON;
        private CButtonViewModel m_cControlSOLO;
        private CVirtualFaderViewModel m_cControlFader;

        /// <summary>
        /// Set on the first vControlSectionApply so the control ON and SOLO buttons are switched on
        /// only once.
        /// </summary>
        private bool m_bEnableCtrlButtons;
        /// <summary>
        /// Current position: 0 to LayerFaderCount-1 for layer strips, LayerFaderCount for LR and
        /// LayerFaderCount+1 for mono.
        /// </summary>
        private int m_nFaderIterator;

        public event PropertyChangedEventHandler PropertyChanged;

        public CControlFaderViewModel
            (
                List<CVirtualFaderStripViewModel> FaderLists,
                CButtonViewModel LRChannelONSwitch,
                CButtonViewModel LRChannelSELSwitch,
                CVirtualFaderViewModel FaderChannelLR,
                CButtonViewModel MONOChannelONSwitch,
                CButtonViewModel MONOChannelSELSwitch,
                CVirtualFaderViewModel FaderChannelMono 
            )
        {
            m_FaderLists      = FaderLists;
            m_cLRONSwitch     = LRChannelONSwitch;
            m_cLRSELSwitch    = LRChannelSELSwitch;
            m_cLRFader        = FaderChannelLR;
            m_cMonoONSwitch   = MONOChannelONSwitch;
            m_cMonoSELSwitch  = MONOChannelSELSwitch;
            m_cMonoFader      = FaderChannelMono;

            m_cMoveLeft = new CButtonViewModel(eButtonColor.E_COL_NONE, eButtonColor.E_COL_NONE, "<", 0);
            m_cMoveLeft.SetFontSize = 25.0;
            m_cMoveRight = new CButtonViewModel(eButtonColor.E_COL_NONE, eButtonColor.E_COL_NONE, ">", 0);
            m_cMoveRight.SetFontSize = 25.0;

            // ControlFader stays null until the first vControlSectionApply; the ON and SOLO button
            // objects made here are later re-pointed through vAssignElement, not replaced.
            m_cControlON = new CButtonViewModel(eButtonColor.E_COL_NONE, eButtonColor.E_COL_RED, string.Empty, 0);
            m_cControlSOLO = new CButtonViewModel(eButtonColor.E_COL_NONE, eButtonColor.E_COL_NONE, string.Empty, 0);

            m_nFaderIterator = 0;
            m_bEnableCtrlButtons = false; 
        }

        /// <summary>
        /// Left is disabled at position 0 and right at the mono position; at every other position,
        /// including LR, each disabled button is re-enabled by setting it OFF.
        /// </summary>
        private void vUpdateCtrlMoveButtons()
        {
            if (0 == m_nFaderIterator)
            {
                this.ControlFaderMoveLeft.vDisableElement();
                if (false == this.ControlFaderMoveRight.IsBtnEnable)
                {
                    this.ControlFaderMoveRight.vUpdateElement((int)eButtonState.E_BTN_OFF);
                }
            }
            else if (CVirtualConsoleInterface.LayerFaderCount + 1 == m_nFaderIterator)
            {
                this.ControlFaderMoveRight.vDisableElement();
                if (false == this.ControlFaderMoveLeft.IsBtnEnable)
                {
                    this.ControlFaderMoveLeft.vUpdateElement((int)eButtonState.E_BTN_OFF);
                }
            }
            else
            {
                if (false == this.ControlFaderMoveRight.IsBtnEnable)
                {
                    this.ControlFaderMoveRight.vUpdateElement((int)eButtonState.E_BTN_OFF);
                }
                if (false == this.ControlFaderMoveLeft.IsBtnEnable)
                {
                    this.ControlFaderMoveLeft.vUpdateElement((int)eButtonState.E_BTN_OFF);
                }
            }
        }

        /// <summary>
        /// Maps a reported strip number onto the position range: layer numbers pass through, 30
        /// becomes the LR position and 31 the mono position; any other number leaves the position
        /// unchanged.
        /// </summary>
        private void vUpdateFaderIterator(int nFaderStrip)
        {
            if ((0 <= nFaderStrip) && (CVirtualConsoleInterface.LayerFaderCount > nFaderStrip))
            {
                m_nFaderIterator = nFaderStrip;
            }
            else if (30 == nFaderStrip)
            {
                m_nFaderIterator = CVirtualConsoleInterface.LayerFaderCount;
            }
            else if (31 == nFaderStrip)
            {
                m_nFaderIterator = CVirtualConsoleInterface.LayerFaderCount + 1;
            }

        }

        //Common API to select or update fader strip base on ion current value
        private void OnSelectFaderStrip(bool bMouseDown)
        {
            int nFaderStrip = GetActualFaderStripValue();

            // Sends the SEL switch of the mapped strip with value 1 on mouse down and 0 on
            // release, so each button click reaches the console as a full press and release.
            CVirtualConsoleInterface.IStartComms.SendHardwareEvent
                        (
                                (int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_01 + nFaderStrip,    //Select console channel.
                                bMouseDown == true ? 1 : 0
                        );
        }

        /// <summary>
        /// Calculate the actual fader strip value for NON Layer based specific consoles.
        /// </summary>
        /// <returns>Actual Fader Strip value</returns>
        private int GetActualFaderStripValue()
        {
            int nFaderStrip = m_nFaderIterator;

            // Positions from LayerFaderCount up are shifted for these two console types; for
            // example, with LayerFaderCount 16 on SI Expression 1, the LR position 16 is sent as
            // 32 and mono 17 as 33. Other console types send the position unchanged.
            if ((EConsoleType.E_CONSOLE_TYPE_SI_EXPRESSION_1 == CVirtualConsoleInterface.eConsoleType) &&
                (CVirtualConsoleInterface.LayerFaderCount <= nFaderStrip))
            {
                nFaderStrip += 16;  // For SI Expression 1 console, next layer should be start at 32
            }

            if ((EConsoleType.E_CONSOLE_TYPE_SI_EXPRESSION_2 == CVirtualConsoleInterface.eConsoleType) &&
                (CVirtualConsoleInterface.LayerFaderCount <= nFaderStrip))
            {
                nFaderStrip += 8;  // For SI Expression 2 console, next layer should be start at 32
            }

            return nFaderStrip;
        }

        private void vEnableControlButtons()
        {
            m_cControlON.vUpdateElement((int)eButtonState.E_BTN_OFF);
            m_cControlSOLO.vUpdateElement((int)eButtonState.E_BTN_OFF);
        }

        protected void OnPropertyChanged(string name)
        {
            if (null != PropertyChanged)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        public void vControlSectionApply(int nFaderStrip)
        {
            if (false == m_bEnableCtrlButtons)
            {
                vEnableControlButtons();
                m_bEnableCtrlButtons = true;
            }

            vUpdateFaderIterator(nFaderStrip);

            // Branches on nFaderStrip itself; an unrecognised number assigns nothing but still
            // refreshes the move buttons from the unchanged position.
            if ((0 <= nFaderStrip) && (CVirtualConsoleInterface.LayerFaderCount > nFaderStrip))
            {
                this.ControlON.vAssignElement(m_FaderLists[nFaderStrip].ChannelFaderON);
                this.ControlSOLO.vAssignElement(m_FaderLists[nFaderStrip].ChannelFaderSOLO);
                // The fader is swapped for the strip's own object, raising PropertyChanged,
                // whereas ON and SOLO keep their objects and take the strip's buttons through
                // vAssignElement.
                this.ControlFader = m_FaderLists[nFaderStrip].ChannelFader;
            }
            else if (30 == nFaderStrip)
            {
                this.ControlON.vAssignElement(m_cLRONSwitch);
                // LR and mono have no SOLO here, so the control SOLO button is disabled for them.
                this.ControlSOLO.vDisableElement();
                this.ControlFader = m_cLRFader;
            }
            else if (31 == nFaderStrip)
            {
                this.ControlON.vAssignElement(m_cMonoONSwitch);
                this.ControlSOLO.vDisableElement();
                this.ControlFader = m_cMonoFader;
            }

            vUpdateCtrlMoveButtons();
        }

        public void OnMoveFaderStripRight(object sender, EventArgs e)
        {
            CButtonViewModel BtnElement = (CButtonViewModel)sender;

            // Only a mouse down moves the position, so the release that follows sends SEL for the
            // same strip; at mono (LayerFaderCount+1) the position stays put and the current strip
            // is selected again.
            if ((true == BtnElement.IsMouseDown) &&
                ((0 <= m_nFaderIterator) &&
                 (CVirtualConsoleInterface.LayerFaderCount + 1 > m_nFaderIterator)))
            {
                m_nFaderIterator++;
            }

            OnSelectFaderStrip(BtnElement.IsMouseDown);


        }

        public void OnMoveFaderStripLeft(object sender, EventArgs e)
        {
            CButtonViewModel BtnElement = (CButtonViewModel)sender;

            // Mirrors the right move: the position stops at 0, where a press selects the first
            // strip again.
            if ((true == BtnElement.IsMouseDown) &&
                ((0 < m_nFaderIterator) &&
                 (CVirtualConsoleInterface.LayerFaderCount + 1 >= m_nFaderIterator)))
            {
                m_nFaderIterator--;
            }

            OnSelectFaderStrip(BtnElement.IsMouseDown);
        }

        /// <summary>
        /// Exposes the shared control event handler to bound views.
        /// </summary>
        public CCommonEventHandlers Handle
        {
            get { return CCommonEventHandlers.CtrlEventHandler; }
        }

        public CButtonViewModel ControlFaderMoveLeft
        {
            get { return m_cMoveLeft; }
        }

        public CButtonViewModel ControlFaderMoveRight
        {
            get { return m_cMoveRight; }
        }

        public CButtonViewModel ControlON
        {
            get { return m_cControlON; }
            // Private setters raise PropertyChanged so views bound to these properties refresh.
            private set
            {
                m_cControlON = value;
                OnPropertyChanged("ControlON");
            }
        }

        public CButtonViewModel ControlSOLO
        {
            get { return m_cControlSOLO; }
            private set
            {
                m_cControlSOLO = value;
                OnPropertyChanged("ControlSOLO");
            }
        }

        public CVirtualFaderViewModel ControlFader
        {
            get { return m_cControlFader; }
            private set
            {
                m_cControlFader = value;
                OnPropertyChanged("ControlFader");
            }
        }
    }
}
