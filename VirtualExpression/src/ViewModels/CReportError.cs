/*
 * Prepares a crash report window at construction with OS, runtime, system directory and assembly
 * details, then shows it with exception details when vReportError is called. Closing that window
 * clears the console-invoked flag and forwards the close to RaiseCrashCloseEvnt subscribers.
 */
using System;
using System.Globalization;
using System.Security.Permissions;
using System.Windows;
using System.Windows.Forms;
using VirtualExpression.Common;
using VirtualExpression.Models;
using VirtualUserControlLib.ViewModels;

namespace VirtualExpression.ViewModels
{
    public class CReportError
    {
        private CReportCrashViewModel m_cCrashReport;

        public event System.ComponentModel.CancelEventHandler RaiseCrashCloseEvnt;

        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        public CReportError()
        {
            // Both constructor arguments are null; the close event is wired here so a later close
            // of the report window reaches vMainWindowClosing.
            m_cCrashReport = new CReportCrashViewModel(null, null);
            if (null != m_cCrashReport)
            {
                m_cCrashReport.vSetCrashReportAssembly
                    (
                        Environment.OSVersion.VersionString,
                        Environment.Version.ToString(),
                        Environment.SystemDirectory.ToString(System.Globalization.CultureInfo.CurrentCulture),
                        EventLogger.AssemblyCompany,
                        EventLogger.AssemblyProduct,
                        EventLogger.AssemblyVersion
                    );
                m_cCrashReport.RaiseCloseEvent += new EventHandler(vMainWindowClosing);
            }
        }

        /// <summary>
        /// The console flag is cleared before RaiseCrashCloseEvnt subscribers run; they get their
        /// own cancel arguments.
        /// </summary>
        public void vMainWindowClosing(object sender, EventArgs args)
        {
            CVirtualConsoleInterface.IsConsoleInvoked = false;
            if (null != RaiseCrashCloseEvnt)
            {
                // The sender is null, and the Cancel value that subscribers set is not read
                // afterwards.
                RaiseCrashCloseEvnt(null, new System.ComponentModel.CancelEventArgs());
            }
        }

        /// <summary>
        /// exInfo must not be null since its Message is read; the message is shown with the current
        /// directory and the process working set in bytes.
        /// </summary>
        public void vReportError(Exception exInfo)
        {
            if (null != m_cCrashReport)
            {
                m_cCrashReport.vDisplayExceptioInfo(exInfo.Message,
                    Environment.CurrentDirectory.ToString(CultureInfo.CurrentCulture),
                    Environment.WorkingSet.ToString(CultureInfo.CurrentCulture));
                m_cCrashReport.CrashReportWnd.Show();
            }
        }
    }
}
