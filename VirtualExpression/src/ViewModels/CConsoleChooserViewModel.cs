/*
 * Turns the first console-variant button click into a ClickEventArgs that wraps a new
 * CVirtualExpConsole, and publishes it through the injected event aggregator on the UI thread. A
 * static flag makes every later click, on this or any other instance, do nothing.
 */
using Caliburn.Micro;
using VCommonConsoleLib.Common;
using VCommonConsoleLib.Events;
using VCommonConsoleLib.Interfaces;
using VirtualExpression.Common;

namespace VirtualExpression.ViewModels
{
    using VCommonConsoleLib.Interfaces;

    public class CConsoleChooserViewModel : ISiConsoleVariant
    {
        private readonly IEventAggregator m_iEvent;
        /// <summary>
        /// Static, so it is shared by all instances: once one click is accepted, no chooser in the
        /// process publishes again.
        /// </summary>
        private static bool m_bConsoleSelected;
        private EConsoleType m_eConsoleType;

        /******************************************************************************
         *
         *Purpose : Constructor to initailize IEventAggregator
         *         
         * ***************************************************************************/
        public CConsoleChooserViewModel(IEventAggregator iEvent)
        {
            m_iEvent = iEvent;
        }

        /// <summary>
        /// This method to set console for called SI Expression variant.
        /// </summary>
        /// <param name="eConsoleVariant"></param>

        public void vOnConsoleBtnClick(EConsoleVariant eConsoleVariant)
        {
            // The flag is set before the event is built, so a second click that arrives while the
            // first is still being handled is dropped as well.
            if (!m_bConsoleSelected)
            {
                m_bConsoleSelected = true;

                // Maps the 16, 24 and 32 variants to expression types 1, 2 and 3. Any other
                // variant matches no case and leaves m_eConsoleType at its earlier value.
                switch (eConsoleVariant)
                {
                    case EConsoleVariant.E_CONSOLE_TYPE_SI_CONSOLE_16:
                        m_eConsoleType = EConsoleType.E_CONSOLE_TYPE_SI_EXPRESSION_1;
                        break;
               
                    case EConsoleVariant.E_CONSOLE_TYPE_SI_CONSOLE_24:
                        m_eConsoleType = EConsoleType.E_CONSOLE_TYPE_SI_EXPRESSION_2;
                        break;
                
                    case EConsoleVariant.E_CONSOLE_TYPE_SI_CONSOLE_32:
                        m_eConsoleType = EConsoleType.E_CONSOLE_TYPE_SI_EXPRESSION_3;
                        break;
                }
                ClickEventArgs clickEventArgs = new ClickEventArgs(new CVirtualExpConsole(m_eConsoleType, eConsoleVariant));
                // The publish is not awaited, so this method returns before the UI-thread handlers
                // run.
                m_iEvent.PublishOnUIThreadAsync(clickEventArgs);
            }
        }
    }
}
