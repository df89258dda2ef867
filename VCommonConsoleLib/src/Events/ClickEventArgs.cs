/*
 * Carries the console that a click concerns, taken once from the given factory when the arguments
 * are constructed.
 */
using VCommonConsoleLib.Interfaces;

namespace VCommonConsoleLib.Events
{
    public class ClickEventArgs
    {
        ISiConsole m_iConsole;

        /// <summary>
        /// The console is read from the factory here and cannot be replaced from outside, because
        /// the setter is private.
        /// </summary>
        public ClickEventArgs(IConsoleFactory iConsoleFactory)
        {
            m_iConsole = iConsoleFactory.GetVirtualConsole;
        }

        public ISiConsole Console
        {
            get {
                return this.m_iConsole;
            }
            private set {
                m_iConsole = value;
            }
        }
    }
}
