using System;
using System.Windows.Media;
using VirtualUserControlLib.Common;
using VirtualUserControlLib.ViewModels;
using VirtualExpression.Models;
using nsVirtualApiExpression;

namespace VirtualExpression.ViewModels
{
    /// <summary>
    /// Holds the SIP, PFL and AFL indicator LEDs of the screen. They have no control of their own,
    /// so each LED is tagged and found by its response ID.
    /// </summary>
    class CSoloIndicatorsViewModel
    {
        private CButtonViewModel[] m_cSoloIndicator;

        public CSoloIndicatorsViewModel()
        {
            m_cSoloIndicator = new CButtonViewModel[3];
            m_cSoloIndicator[0] = new CButtonViewModel(eButtonColor.E_COL_ORANGE, eButtonColor.E_COL_NONE,
                                                 "SIP", (int)EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_SCREEN_INDICATOR_SIP);

            m_cSoloIndicator[1] = new CButtonViewModel(eButtonColor.E_COL_ORANGE, eButtonColor.E_COL_NONE,
                                                 "PFL", (int)EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_SCREEN_INDICATOR_PFL);

            m_cSoloIndicator[2] = new CButtonViewModel(eButtonColor.E_COL_ORANGE, eButtonColor.E_COL_NONE,
                                                 "AFL", (int)EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_SCREEN_INDICATOR_AFL);
        }

        /// <summary>
        /// Sets the colour of the LED with the matching response ID. An unknown ID changes nothing.
        /// </summary>
        public void vUpdateSOLOLeds(EExpressionResponseID eResponseID, int nColorIndex)
        {
            try
            {
                for (int i = 0; i < 3; i++)
                {
                    if ((int)eResponseID == m_cSoloIndicator[i].ButtonTag)
                    {
                        m_cSoloIndicator[i].vUpdateElement(nColorIndex);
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
        /// Returns the OFF brush when no LED has the given response ID.
        /// </summary>
        public SolidColorBrush GetLedStatus(int nResponseID)
        {
            SolidColorBrush scbColor = ControlColorProperty.m_scbColor_OFF;
            for (int i = 0; i < 3; i++)
            {
                if (nResponseID == m_cSoloIndicator[i].ButtonTag)
                {
                    scbColor = m_cSoloIndicator[i].ButtonBackGround;
                    break;
                }
            }
            return scbColor;
        }

        #region Public Properties

        /// <summary>
        /// Fixed slots follow the constructor order: SIP is 0, PFL is 1 and AFL is 2.
        /// </summary>
        public CButtonViewModel SIPLed
        {
            get
            {
                return m_cSoloIndicator[0];
            }
        }

        public CButtonViewModel PFLLed
        {
            get
            {
                return m_cSoloIndicator[1];
            }
        }

        public CButtonViewModel AFLLed
        {
            get
            {
                return m_cSoloIndicator[2];
            }
        }
        #endregion
    }
}
