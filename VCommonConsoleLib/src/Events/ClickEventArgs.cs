using VCommonConsoleLib.Interfaces;

namespace VCommonConsoleLib.Events
{
    /// <summary>
    /// Holds the console taken from the factory when the event args are built.
    /// </summary>
    public class ClickEventArgs
    {
        ISiConsole m_iConsoleType;

        public ClickEventArgs(IConsoleFactory iConsoleFactory)
        {
            // The factory must not be null; the console is read once, here, and not refreshed
            // later.
            m_iConsoleType = iConsoleFactory.GetVirtualConsole;
        }

        public ISiConsole ConsoleType
        {
            get {
                return this.m_iConsoleType;
            }
            private set {
                m_iConsoleType = value;
            }
        }
    }
}
