/*
 * Picks a message-box strategy from the Windows version number and caches it in a static field.
 * iGUI resolves it on first access and returns the same instance after that.
 */
using System;

using VCommonConsoleLib.Interfaces;


namespace VCommonConsoleLib.Models
{
    public class CResolvePlatformGUI
    {
        static IStratGUI m_iGUI;

        /// <summary>
        /// Private constructor: the class is used only through its static members.
        /// </summary>
        private CResolvePlatformGUI()
        {
        }
        static internal IStratGUI iResolveGUIStrategy()
        {
            // Major below 6 gives the XP strategy. Major 6 with minor 0 gives Vista, and major 6
            // with any other minor gives W7.
            if (System.Environment.OSVersion.Version.Major < 6)
            {
                m_iGUI = new CStratGUI_XP();
            }
            // Check where we are runing
            else if( System.Environment.OSVersion.Version.Major == 6 )
            {
                if( System.Environment.OSVersion.Version.Minor == 0 )
                {
                    m_iGUI = new CStratGUI_Vista();
                }
                else
                {
                    m_iGUI = new CStratGUI_W7();
                }
            }
            // Major versions above 6 match no branch, so they fall back to the XP strategy
            // whenever nothing is cached yet.
            if (m_iGUI == null)
            {
                m_iGUI = new CStratGUI_XP();
            }
            return m_iGUI;
        }
        static public IStratGUI iGUI
        {
            get {
                if (m_iGUI == null)
                {
                    m_iGUI = iResolveGUIStrategy();
                }
                return m_iGUI;
            }
        }
    }
}
