/*
 * Runs lists of parsed test case files on a BackgroundWorker and reports through events.
 * vExecuteTestCases hands the list to DoWork, which sizes the progress bar from the total
 * statement count and then runs each file through ExecuteTestCaseFile until a stop is requested.
 * Each hardware statement is executed by raising RaiseExecuteEvent, and the status left on the
 * statement decides whether its file goes on. The click flag and PrevClickedObjectName carry state
 * from one statement to the next so an unchecked Click can be warned about. Status text is queued
 * to the UI dispatcher, while the other events raised from DoWork fire directly on the worker
 * thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Threading;
using System.Windows;
using System.Windows.Controls;
using TestHarnessLib.Common;
using TestHarnessLib.Events;
using TestHarnessLib.Models;

namespace TestHarnessLib.ViewModels
{
    public class CTestExecuteViewModel
    {
        #region Class Members

        /// <summary>
        /// To store the value to be updated in the progress bar
        /// </summary>
        private int m_nProgressValue;

        /// <summary>
        /// To store the maximum value of the progress bar
        /// </summary>
        private int m_nMaximumProgressValue;

        /// <summary>
        /// To store whether the test execution is to be stopped
        /// </summary>
        private bool m_bStopExecution;

        /// <summary>
        /// False from a Click until the next statement begins; while it is false, that next
        /// statement is checked by vLogClickNotVerified.
        /// </summary>
        private bool m_bClickVerified;

        /// <summary>
        /// To store the strings associated with the test case results
        /// </summary>
        private Dictionary<ETestCaseVerb, string> m_dictActionStrings;

        /// <summary>
        /// Background thread where the test cases are executed
        /// </summary>
        private BackgroundWorker m_bckgrndThread;

        /// <summary>
        /// To reset the console logging
        /// </summary>
        public event EventHandler<CResetEventArgs> RaiseResetConsoleEvent;

        /// <summary>
        /// For executing a test case statement
        /// </summary>
        public event EventHandler<CExecuteEventArgs> RaiseExecuteEvent;

        /// <summary>
        /// To publish the current status to the application
        /// </summary>
        public event EventHandler<CStringEventArgs> RaiseStatusUpdateEvent;

        /// <summary>
        /// To update the tree node status on the UI
        /// </summary>
        public event EventHandler<CTestNodeUpdateArgs> RaiseUpdateTestCaseEvent;

        /// <summary>
        /// Name of the object in the last Click still awaiting a check; set back to null once the
        /// following statement has been examined.
        /// </summary>
        public string PrevClickedObjectName { get; private set; }

        public event EventHandler RaiseTestExecuteCompleteEvent;
        
        /// <summary>
        /// To set the max progress bar value
        /// </summary>
        public event EventHandler<CProgressBarEventArgs> RaiseMaximumProgressBarValue;

        /// <summary>
        /// To update the progress bar
        /// </summary>
        public event EventHandler<CProgressBarEventArgs> RaiseProgressBarChange;

        /// <summary>
        /// Raised with the file name just before each file runs; files skipped after a stop do not
        /// raise it.
        /// </summary>
        public event EventHandler<CStringEventArgs> RaiseFileNameDisplay;
        #endregion

        #region Properties

        /// <summary>
        /// Read before each file and before each statement, so a stop takes effect only once the
        /// statement in progress has finished.
        /// </summary>
        public bool IsStopExecution {
            get { return m_bStopExecution; }
            private set { m_bStopExecution = value; }
        }

        public bool IsClickVerified
        {
            get { return m_bClickVerified; }
            private set { m_bClickVerified = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// The click flag starts true so the first statement of a run never logs an
        /// unverified-click warning. The maximum of 100 is only a starting value; DoWork replaces
        /// it with the statement total.
        /// </summary>
        public CTestExecuteViewModel()
        {
            m_nProgressValue = 0;
            m_nMaximumProgressValue = 100;
            m_bStopExecution = false;
            m_bClickVerified = true;
            m_bckgrndThread = new BackgroundWorker();
            m_dictActionStrings = new Dictionary<ETestCaseVerb, string>();
            vInitializeDictStrings();

            // DoWork runs on a thread-pool thread, and RunWorkerCompleted is raised once it
            // returns or throws.
            m_bckgrndThread.DoWork += new DoWorkEventHandler(BackgroundExecute_DoWork); 
            m_bckgrndThread.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackgroundExecute_RunWorkerCompleted);
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Holds the message prefixes. Every verb that vConstructTestMessage looks up has an entry
        /// here, so its lookups cannot miss.
        /// </summary>
        private void vInitializeDictStrings()
        {
            m_dictActionStrings[ETestCaseVerb.Click] = "Click ";
            m_dictActionStrings[ETestCaseVerb.PressAndHold] = "Press And Hold ";
            m_dictActionStrings[ETestCaseVerb.Release] = "Release ";
            m_dictActionStrings[ETestCaseVerb.Rotate] = "Rotate ";
            m_dictActionStrings[ETestCaseVerb.Slide] = "Slide ";
            m_dictActionStrings[ETestCaseVerb.IsFader] = "IsFader ";
            m_dictActionStrings[ETestCaseVerb.IsBrightEncoderSegment] = "IsBrightEncoderSegment ";
            m_dictActionStrings[ETestCaseVerb.IsDarkEncoderSegment] = "IsDarkEncoderSegment ";
            m_dictActionStrings[ETestCaseVerb.Wait] = "Wait ";
            m_dictActionStrings[ETestCaseVerb.IsGlow] = "IsFaderGlow ";
            m_dictActionStrings[ETestCaseVerb.IsLed] = "IsLed ";
        }

        /// <summary>
        /// Raises the reset synchronously on the calling thread. The log line is sent only when a
        /// reset handler is attached.
        /// </summary>
        private void vResetConsole()
        {
            String strMessage = "Resetting the Console";
            if (null != RaiseResetConsoleEvent)
            {
                RaiseResetConsoleEvent(null, new CResetEventArgs(EResetScope.EResetAll));
                vPerformLogging(strMessage);
            }

        }

        /// <summary>
        /// Runs one file's statements in order and returns its overall status. The loop stops at
        /// the first INVALID or FAILED statement and returns that status. Otherwise the result is
        /// PASSED, which also covers an empty file or a run cut short by a stop. For example, if
        /// the second of three statements fails, the third never runs and FAILED is returned.
        /// </summary>
        private ETestCaseStatus ExecuteTestCaseFile(stTestCaseQueue stQueue)
        {
            string strLogMessage= "Test Case Begins for the FILE : ";
            ETestCaseStatus eReturn = ETestCaseStatus.E_TEST_CASE_TO_TEST;

            int nLine = 0;
            vPerformLogging(strLogMessage + stQueue.m_strFileName);
            vResetConsole();
            foreach (CTestCaseStatement currentStatement in stQueue.m_queTestCaseStatement)
            {
                if (IsStopExecution)
                {
                    break;
                }

                // The previous statement was a Click, so it is checked before this statement can
                // record a new one.
                if (false == IsClickVerified)
                {
                    vLogClickNotVerified(currentStatement);
                }

                vExecuteStatement(currentStatement);
                vPerformTestStatusMsgToLog(currentStatement);
                // The counter starts at 0, covers every statement including comments and blanks,
                // and is padded to five digits, so the seventh statement logs as 00006.
                strLogMessage = nLine.ToString("00000") +" " + currentStatement.TestStatusMessage;
                vPerformLogging(strLogMessage);
                ++nLine;


                // This is whatever status vExecuteStatement or the execute handler left on the
                // statement. With no handler attached, a hardware verb keeps TO_TEST and does not
                // stop the file.
                eReturn = currentStatement.TestStatus;
                if (ETestCaseStatus.E_INVALID_TEST == currentStatement.TestStatus ||
                    ETestCaseStatus.E_TEST_CASE_FAILED == currentStatement.TestStatus)
                {
                    break;
                }

                // This fixed pause between statements is not reached after a failing statement,
                // because the loop has already broken.
                Thread.Sleep(CCommonTHDelayData.nTEST_HARNESS_DELAY);

            }

            if (ETestCaseStatus.E_TEST_CASE_FAILED != eReturn && ETestCaseStatus.E_INVALID_TEST != eReturn)
            {
                eReturn = ETestCaseStatus.E_TEST_CASE_PASSED;
            }

            vPerformLogging("Test Case Ends here : ");

            return eReturn;
        }

        /// <summary>
        /// Logging in case the click event is not checked for validation.
        /// </summary>
        /// <param name="cTestCaseStatement">Statement executed after the previous click</param>
        private void vLogClickNotVerified(CTestCaseStatement cTestCaseStatement)
        {
            string strLogMessage = "[Warning] The Previous Click was not verified with ObjectID :";

            // A Click counts as verified only when the very next statement is IsLed on the same
            // object. Any other statement logs the warning with the clicked name, and in both
            // cases the pending click is cleared.
            if (ETestCaseVerb.IsLed != cTestCaseStatement.Action ||
                PrevClickedObjectName != cTestCaseStatement.ObjectName)
            {
                strLogMessage += PrevClickedObjectName;
                vPerformLogging(strLogMessage);
            }

            IsClickVerified = true;
            PrevClickedObjectName = null;
        }

        private void vPerformLogging(string strMessage)
        {
            if (null != RaiseStatusUpdateEvent)
            {
                // BeginInvoke queues the message for the UI thread and returns at once, so the
                // worker never waits on the UI. Messages at equal priority keep their order. This
                // relies on Application.Current being set.
                Application.Current.Dispatcher.BeginInvoke((ThreadStart)delegate
                {
                    RaiseStatusUpdateEvent(null, new CStringEventArgs(strMessage));
                }, DispatcherPriority.Normal, null);
            }
        }

        /// <summary>
        /// Sets the statement's status, then builds its TestStatusMessage. Comments and blanks stay
        /// TO_TEST, and Wait sleeps Value milliseconds and passes. Invalid and the If, Else and End
        /// verbs keep whatever status they already had. Every other verb goes to the
        /// RaiseExecuteEvent handler, which runs synchronously on the worker thread with the
        /// statement as sender.
        /// </summary>
        private void vExecuteStatement(CTestCaseStatement cTestCaseStatement)
        {
            switch (cTestCaseStatement.Action)
            {
                case ETestCaseVerb.Comment:
                case ETestCaseVerb.Blank:
                    {
                        cTestCaseStatement.TestStatus = ETestCaseStatus.E_TEST_CASE_TO_TEST;
                        break;
                    }
                case ETestCaseVerb.Wait:
                    {
                        Thread.Sleep(cTestCaseStatement.Value);
                        cTestCaseStatement.TestStatus = ETestCaseStatus.E_TEST_CASE_PASSED;
                        break;
                    }
                case ETestCaseVerb.Invalid:
                case ETestCaseVerb.If:
                case ETestCaseVerb.Else:
                case ETestCaseVerb.End:
                    {
                        break;
                    }
                default:
                   {
                       if (ETestCaseVerb.Click == cTestCaseStatement.Action)
                       {
                           // The pending click is recorded before the handler runs, so the
                           // following statement is checked against this object name.
                           IsClickVerified = false;
                           PrevClickedObjectName = cTestCaseStatement.ObjectName;
                       }
                       
                       if (null != RaiseExecuteEvent)
                        {
                            RaiseExecuteEvent(cTestCaseStatement, new CExecuteEventArgs(cTestCaseStatement));
                        }
                        break;
                    }
            }

            vConstructTestMessage(cTestCaseStatement);
            // TO_TEST and NOT_TO_TEST append nothing. For example, a passing Slide on F1 with
            // Value 30 ends as "Slide F1 30 is OK".
            cTestCaseStatement.TestStatusMessage += InsertValidatedMessage(cTestCaseStatement.TestStatus);
        }

        /// <summary>
        /// Performs the required log message on the log file.
        /// </summary>
        /// <param name="cTestCaseStatement">test case statement internal commands</param>
        private void vPerformTestStatusMsgToLog(CTestCaseStatement cTestCaseStatement)
        {
            string strLogMessage = string.Empty;
            strLogMessage = cTestCaseStatement.Action.ToString();
            switch(cTestCaseStatement.Action)
            {
                // Comments and blank lines test nothing, so they leave no result in the log.
                case ETestCaseVerb.Comment:
                case ETestCaseVerb.Blank:
                    return;
                case ETestCaseVerb.IsGlow:
                case ETestCaseVerb.IsLed:
                    strLogMessage += "\n Expected Value : " + cTestCaseStatement.RawData;
                    break;
                case ETestCaseVerb.IsFader:
                case ETestCaseVerb.IsBrightEncoderSegment:
                case ETestCaseVerb.IsDarkEncoderSegment:
                    // For example, an IsFader with Value 50 adds a line reading Expected Value :
                    // 50.
                    strLogMessage += "\n Expected Value : " + cTestCaseStatement.Value;
                    break;
            }

            // Any status other than PASSED takes the second text, including TO_TEST left by a verb
            // with no execute handler.
            strLogMessage += (ETestCaseStatus.E_TEST_CASE_PASSED == cTestCaseStatement.TestStatus ) ? "\n PASSED" : "FAILED \\ INVAID";
            strLogMessage += cTestCaseStatement.ActualValue;
            // This writes synchronously through the shared log viewer from the worker thread, not
            // through the dispatcher used by vPerformLogging.
            CTestCaseLogViewer.LogInstance.vPerformLogging(strLogMessage);
        }

        private void vConstructTestMessage(CTestCaseStatement cTestCaseStatement)
        {
            // Overwrites TestStatusMessage with the prefix, the object name and then Value or
            // RawData depending on the verb, ending with " is " ready for the result word. Verbs
            // not listed here leave the message as it was.
            switch (cTestCaseStatement.Action)
            {
                case ETestCaseVerb.Click:
                case ETestCaseVerb.PressAndHold:
                case ETestCaseVerb.Release:
                case ETestCaseVerb.Wait:
                    {
                        cTestCaseStatement.TestStatusMessage = m_dictActionStrings[cTestCaseStatement.Action] + cTestCaseStatement.ObjectName + " is ";
                        break;
                    }
                case ETestCaseVerb.Slide:
                case ETestCaseVerb.Rotate:
                case ETestCaseVerb.IsFader:
                case ETestCaseVerb.IsBrightEncoderSegment:
                case ETestCaseVerb.IsDarkEncoderSegment:
                    {
                        cTestCaseStatement.TestStatusMessage = m_dictActionStrings[cTestCaseStatement.Action] + cTestCaseStatement.ObjectName + " " + cTestCaseStatement.Value + " is ";
                        break;
                    }
                case ETestCaseVerb.IsGlow:
                case ETestCaseVerb.IsLed:
                    {
                        cTestCaseStatement.TestStatusMessage = m_dictActionStrings[cTestCaseStatement.Action] + cTestCaseStatement.ObjectName + " " + cTestCaseStatement.RawData + " is ";
                        break;
                    }
            }
        }

        /// <summary>
        /// Inserts the test case status string that is to be concatenated to the test 
        /// case statement that is passed
        /// </summary>
        /// <param name="eTestCaseStatus">enum value telling the status of the 
        /// test case execution</param>
        /// <returns>string that indicated the status of the test case execution</returns>
        private string InsertValidatedMessage(ETestCaseStatus eTestCaseStatus)
        {
            // TO_TEST and NOT_TO_TEST fall through to the empty string, so comments and blanks get
            // no result word.
            string strReturn = string.Empty;
            switch (eTestCaseStatus)
            {
                case ETestCaseStatus.E_INVALID_TEST:
                    {
                        strReturn = "INVALID";
                        break;
                    }
                case ETestCaseStatus.E_TEST_CASE_PASSED:
                    {
                        strReturn = "OK";
                        break;
                    }
                case ETestCaseStatus.E_TEST_CASE_FAILED:
                    {
                        strReturn = "FAIL";
                        break;
                    }
            }

            return strReturn;
        }


        private void vResetStopFlag()
        {
            // Clears a stop left over from the previous run so it does not cancel the new run
            // before its first file.
            if (IsStopExecution)
            {
                IsStopExecution = false;
            }
        }

        #endregion

        #region Public Functions

        public void vExecuteTestCases(System.Collections.Generic.List<stTestCaseQueue> listTestCaseStatement)
        {
            vResetStopFlag();
            // RunWorkerAsync throws InvalidOperationException while a run is still in progress, so
            // a new run must wait for RaiseTestExecuteCompleteEvent. The list is read on the
            // worker thread until then.
            m_bckgrndThread.RunWorkerAsync(listTestCaseStatement);
        }

        public void vStopTestExecution()
        {
            // This only sets the flag. The run ends after the current statement, and
            // RunWorkerCompleted still fires.
            IsStopExecution = true;
        }

        #endregion

        #region Membert Functions

        /// <summary>
        /// For example, files of 4 and 6 statements set the maximum to 10, and progress then
        /// reports 4 and 10. Files skipped after a stop still add their counts, so the bar always
        /// reaches the maximum, which the final report repeats.
        /// </summary>
        public void BackgroundExecute_DoWork(object sender, DoWorkEventArgs doWorkEventArgs)
        {
            int nCurrentNodePos = 0;
            ETestCaseStatus eTestCaseStatus = ETestCaseStatus.E_TEST_CASE_TO_TEST;
            System.Collections.Generic.List<stTestCaseQueue> listTestCaseStatement = (System.Collections.Generic.List<stTestCaseQueue>)doWorkEventArgs.Argument;
            m_nProgressValue = 0;
            m_nMaximumProgressValue = 0;
            foreach (stTestCaseQueue stQueue in listTestCaseStatement)
            {
                m_nMaximumProgressValue += stQueue.m_queTestCaseStatement.Count;
            }

            if (null != RaiseMaximumProgressBarValue)
            {
                RaiseMaximumProgressBarValue(null, new CProgressBarEventArgs(m_nMaximumProgressValue));
            }

            foreach (stTestCaseQueue stQueue in listTestCaseStatement)
            {
                if (false == IsStopExecution)
                {
                    if (null != RaiseFileNameDisplay)
                    {
                        RaiseFileNameDisplay(null, new CStringEventArgs(stQueue.m_strFileName));
                    }
                   
                    eTestCaseStatus = ExecuteTestCaseFile(stQueue);
                    if (null != RaiseUpdateTestCaseEvent)
                    {
                        // Node positions advance only for files that ran and only while an update
                        // handler is attached, so position n matches the n-th executed file.
                        RaiseUpdateTestCaseEvent(null, new CTestNodeUpdateArgs(eTestCaseStatus, nCurrentNodePos));
                        nCurrentNodePos++;
                    }
                }

                m_nProgressValue += stQueue.m_queTestCaseStatement.Count;
                if (null != RaiseProgressBarChange)
                {
                    RaiseProgressBarChange(null, new CProgressBarEventArgs(m_nProgressValue));
                }
            }

            if (null != RaiseProgressBarChange)
            {
                RaiseProgressBarChange(null, new CProgressBarEventArgs(m_nMaximumProgressValue));
            }
        }

        /// <summary>
        /// Raised with null sender and arguments once DoWork has finished, including after a stop
        /// and after an error, which is first logged and shown.
        /// </summary>
        public void BackgroundExecute_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs runWorkerCompletedEventArgs)
        {
            // An error ended the run early, so the files after it never ran. This runs on the
            // thread that started the run, so the status is raised directly.
            if (null != runWorkerCompletedEventArgs.Error)
            {
                string strMessage = "Test execution stopped on an error : " + runWorkerCompletedEventArgs.Error.Message;
                CTestCaseLogViewer.LogInstance.vPerformLogging(strMessage);
                if (null != RaiseStatusUpdateEvent)
                {
                    RaiseStatusUpdateEvent(null, new CStringEventArgs(strMessage));
                }
            }

            // fire to the ui to inform that the run has ended.
            if (null != RaiseTestExecuteCompleteEvent)
            {
                RaiseTestExecuteCompleteEvent(null, null);
            }
        }

        #endregion
    }
}
