/*
 * Starts the WPF application as a single instance. Main first takes a machine-wide named mutex; if
 * another process already holds it, Main shows a notice and exits. Otherwise it checks any
 * command-line arguments with ParseCmdArgs, then creates and runs App, releasing the mutex when
 * Run returns or throws. The only accepted argument is /DEBUG, which sets a shared flag that
 * enables the test harness window; any other argument stops start-up.
 */
using System;
using System.Windows;
using VirtualExpression.Models;
using VirtualExpression.Common;
using System.Threading;
using System.Security.Principal;
using System.Diagnostics;

namespace VirtualExpression
{
    public class EntryPoint
    {
        static App app;
        static Mutex mOfflineEditorApp;
        private static bool ParseCmdArgs(string[] args)
        {
            int nArgCount = args.GetLength(0);
            // Only a single argument equal to /DEBUG, in any letter case because of ToUpper, is
            // accepted; two or more arguments, or any other text, take the else branch.
            if ((1 == nArgCount) && (String.Compare(args[0].ToUpper(), "/DEBUG") == 0))
            {
                CVirtualControlCommonData.bEnableTestHarnessWindow = true;
                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Invalid Argument is present in the Command Line Argument...");
                return false;
            }
        }

        [STAThread]
        public static void Main(string[] args)
        {
            bool bMutexCreated = false;

            // With initiallyOwned true, bMutexCreated comes back false when a mutex of this name
            // already exists, and this thread then does not own it.
            mOfflineEditorApp = new Mutex(true, "SI_OFFLINE_EDITOR", out bMutexCreated);
            if (!bMutexCreated)
            {
                MessageBox.Show("The another instance of Si Offline Editor is already running. You cannot run more than one instance. Terminating Si Offline Expression", "Notification", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                System.Environment.Exit(0);
                return;
            }

            try
            {

                // With no arguments parsing is skipped and the application starts normally.
                if (0 < args.Length)
                {
                    if (ParseCmdArgs(args) == false)
                    {
                        //
                        // Release Mutex so that other instances can use it.
                        //
                        mOfflineEditorApp.ReleaseMutex();
                        return;
                    }
                }

                // Application Start Up
                app = new App();
                app.InitializeComponent();
                // Run blocks until the application shuts down, so the release below happens only
                // after the window loop ends.
                app.Run();

                //
                // Release Mutex so that other instances can use it.
                //
                mOfflineEditorApp.ReleaseMutex();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                mOfflineEditorApp.ReleaseMutex();
            }


        }

    }

   
}
