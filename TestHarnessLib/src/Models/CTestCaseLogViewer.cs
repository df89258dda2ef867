using System.Collections.Generic;
using TestHarnessLib.Common;

using System.IO;

namespace TestHarnessLib.Models
{
    /// <summary>
    /// To display/Log Test Status of executed test commands in Test status window
    /// and in a file. Class is implemented as Singleton
    /// </summary>
    public class CTestCaseLogViewer
    {
        /// <summary>
        /// Writer object to file viewer and handle write operations
        /// </summary>
        private StreamWriter m_logFile;

        /// <summary>
        /// Singleton instance
        /// </summary>
        private static CTestCaseLogViewer m_LogViewer;

        /// <summary>
        /// Constructor
        /// </summary>
        private CTestCaseLogViewer()
        {
            // Initialize the write object to null
            this.m_logFile = null;
            // LogInstance assigns the static field after this constructor returns, so this null
            // does not undo it.
            m_LogViewer = null;
        }

        /// <summary>
        /// To Singleton instance of the class and to Open/Release Logfile access
        /// </summary>
        public static CTestCaseLogViewer LogInstance
        {
            get
            {
                // Created on first access, and created afresh after vDestroyInstance, with no log
                // file open.
                if(m_LogViewer == null)
                {
                    m_LogViewer = new CTestCaseLogViewer();
                }
                return m_LogViewer;
            }
        }

        public void vInstantiateLogFile(string strLogFileName)
        {
            // The previous file is closed first so its handle is released before a new one is
            // opened.
            if (this.LogFile != null)
            {
                this.vClearLog();
            }
            // Overwrites an existing file of that name. Output is buffered and may not reach disk
            // until vClearLog closes the writer.
            this.LogFile = new StreamWriter(strLogFileName);
        }
        /// <summary>
        /// Write string to StreamWriter object opened by the Singleton instance
        /// of CTestCaseLogViewer class
        /// </summary>
        /// <param name="strWriteLine"></param>
        public void vPerformLogging(string strWriteLine)
        {
            // With no file open the line is dropped silently.
            if (this.LogFile != null)
            {
                this.LogFile.WriteLine(strWriteLine);
            }
        }

        /// <summary>
        /// Write string List to StreamWriter object opened by the Singleton instance
        /// of CTestCaseLogViewer class
        /// </summary>
        /// <param name="strWriteLine"></param>
        public void vPerformLogging(List<string> strWriteLine)
        {
            if (this.LogFile != null)
            {
                foreach (string message in strWriteLine)
                {
                    this.LogFile.WriteLine(message);
                }
                
            }
        }

        /// <summary>
        /// To close log file and reset Viewer file
        /// </summary>
        public void vClearLog()
        {
            // Close file if already present
            if (this.LogFile != null)
            {
                this.LogFile.Close();
                // Set to null so later logging becomes a no-op and Close is not called twice.
                this.LogFile = null;
            }
        }

        /// <summary>
        /// To close log file and reset Viewer file
        /// </summary>
        public static void vDestroyInstance()
        {
            // Close file if already present
            if (m_LogViewer != null)
            {
                m_LogViewer.vClearLog();
                // The next LogInstance access creates a new instance.
                m_LogViewer = null;
            }
        }

        /// <summary>
        /// Read and write access to StreamWriter object
        /// </summary>
        public StreamWriter LogFile
        {
            get
            {
                return this.m_logFile;
            }
            private set
            {
                this.m_logFile = value;
            }
        }
    }
}
