using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;
using TestHarnessLib.Common;
using TestHarnessLib.Events;
using TestHarnessLib.Models;
using Microsoft.Win32;
using System.Diagnostics;

namespace TestHarnessLib.ViewModels
{
    /// <summary>
    /// To Display Test Status of Executed test cases along with progress bar
    /// update on execution status and Diff status Save
    /// </summary>
    public class CTestCaseStatusViewModel : INotifyPropertyChanged
    {
        #region Member Variables/Data
        /// <summary>
        /// Progress bar position to display Test case execution status
        /// </summary>
        private double m_nProgressBarValue;

        /// <summary>
        /// Total number of commands/test cases to be executed
        /// </summary>
        private int m_nProgressBarMaximum;

        /// <summary>
        /// Filename of the Test Case selected for execution
        /// </summary>
        private string m_strFileName;

        /// <summary>
        /// Observable collection to display test case status in UI
        /// </summary>
        private ObservableCollection<string> m_ocTestCaseStatus;

        /// <summary>
        /// Observable collection to display the lines of the test case file being run in UI
        /// </summary>
        private ObservableCollection<string> m_ocTestCaseInfo;

        /// <summary>
        /// Flag to enable SaveDiff button
        /// </summary>
        private bool m_bEnableSaveDiffs;

        /// <summary>
        /// Snapshot data captured during test execution
        /// </summary>
        private TestHarnessLib.Common.stSnapShot m_stSnapshotCaptured;

        /// <summary>
        /// Current Snapshot to compare and generate 
        /// </summary>
        private TestHarnessLib.Common.stSnapShot m_stSnapShotCurrent;

        /// <summary>
        /// Diff Snapshot data to raise diff messages
        /// </summary>
        private TestHarnessLib.Common.stSnapShot m_stSnapShotDiff;

        /// <summary>
        /// Diff Messages grouped by control type
        /// </summary>
        private TestHarnessLib.Common.stDiffStatusMsgs m_stDiffStatusMsgs;

        /// <summary>
        /// Event to generate snapshot during execution
        /// </summary>
        public EventHandler<TestHarnessLib.Events.CCaptureStateEventArgs> RaiseCaptureStateEvent;

        /// <summary>
        /// Events to generate Diff status message for mismatch in Snapshot captured and current snapshot
        /// </summary>
        public EventHandler<TestHarnessLib.Events.CDiffMsgEventArgs> RaiseDiffMessagesEvent;
        #endregion

        #region Public Property

        /// <summary>
        /// Property to hold Test Case Status list and raise notification for
        /// UI update
        /// </summary>
        public ObservableCollection<string> TestCaseOutputList
        {
            get
            {
                return m_ocTestCaseStatus;
            }
            private set
            {
                m_ocTestCaseStatus = value;
                this.OnPropertyChanged("TestCaseOutputList");
            }
        }

        /// <summary>
        /// Property to hold the lines of the test case file being run, one row each as written,
        /// and raise notification for UI update
        /// </summary>
        public ObservableCollection<string> TestCaseInfo
        {
            get
            {
                return m_ocTestCaseInfo;
            }
            private set
            {
                m_ocTestCaseInfo = value;
                this.OnPropertyChanged("TestCaseInfo");
            }
        }

        /// <summary>
        /// Property to hold Progress bar thumb position in test case execution status and
        /// raise UI update notification on update
        /// </summary>
        public double ProgressBarValue
        {
            get
            {
                return this.m_nProgressBarValue;
            }
            private set
            {
                this.m_nProgressBarValue = value;
                this.OnPropertyChanged("ProgressBarValue");
            }
        }

        /// <summary>
        /// Property to hold the max value of the progress bar (total Test case count) and 
        /// raise UI notification on update
        /// </summary>
        public int ProgressValueMaximum
        {
            get
            {
                return this.m_nProgressBarMaximum;
            }
            private set
            {
                this.m_nProgressBarMaximum = value;
                this.OnPropertyChanged("ProgressValueMaximum");
            }
        }

        /// <summary>
        /// Property to hold File name name of the Test case selected by user to execute
        /// and raise UI notification on its update
        /// </summary>
        public string TextFileName
        {
            get
            {
                return this.m_strFileName;
            }
            private set
            {
                this.m_strFileName = value;
                this.OnPropertyChanged("TextFileName");
            }
        }

        /// <summary>
        /// Property to enable SaveDiffs Button after executing Capture Cmd in test cases
        /// </summary>
        public bool IsSaveDiffsEnable
        {
            get
            {
                return this.m_bEnableSaveDiffs;
            }
            private set
            {
                this.m_bEnableSaveDiffs = value;
                this.OnPropertyChanged("IsSaveDiffsEnable");
            }
        }

        /// <summary>
        /// Snapshot object to hold Snapshot data captured during execution
        /// </summary>
        public TestHarnessLib.Common.stSnapShot CapturedSnapShot
        {
            get
            {
                return this.m_stSnapshotCaptured;
            }
            // Assigning any of the snapshot properties raises no change notification.
            set
            {
                this.m_stSnapshotCaptured = value;
            }
        }

        /// <summary>
        /// Snapshot object to hold Snapshot data holding the current state of Simulator
        /// </summary>
        public TestHarnessLib.Common.stSnapShot CurrentSnapShot
        {
            get
            {
                return this.m_stSnapShotCurrent;
            }
            set
            {
                this.m_stSnapShotCurrent = value;
            }
        }

        /// <summary>
        /// Snapshot object to hold Snapshot data to display in Diff report
        /// </summary>
        public TestHarnessLib.Common.stSnapShot DiffSnapShot
        {
            get
            {
                return this.m_stSnapShotDiff;
            }
            set
            {
                this.m_stSnapShotDiff = value;
            }
        }

        /// <summary>
        /// Object to store mismatch snapshot data from CapturedSnapShot and CurrentSnapShot
        /// to generate diff status message
        /// </summary>
        public TestHarnessLib.Common.stDiffStatusMsgs DiffStatusMsgs
        {
            get
            {
                return this.m_stDiffStatusMsgs;
            }
            set
            {
                this.m_stDiffStatusMsgs = value;
            }
        }

        #endregion
        #region Public Event
        /// <summary>
        /// inherited event from interface INotifyPropertyChanged and instantiated on
        /// member varaibles update. To raise event to UI to update respective value
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
        #region PublicMethod

        /// <summary>
        /// Constructor to initialize Observable collection to bind Test case status list
        /// A bit intiialization for snapshot data used by TestHarness to capture and display diff status
        /// </summary>
        public CTestCaseStatusViewModel()
        {
            // Created before anything else because vDisplayLog adds to this collection with no
            // null check. A bound ObservableCollection may only be changed on the UI thread, so
            // the log handlers must be raised there.
            this.m_ocTestCaseStatus = new ObservableCollection<string>();

            // Initialize all snapshot dictionaries used in DiffStatus display
            this.vInitializeAllSnapshots();

            // Initialize diffstatus messages list to display in DiffStatus file generated
            this.vInitializeDiffStatus();
            // Fields are set directly, so no PropertyChanged is raised during construction. The
            // bar starts with a maximum of 100 until a test case supplies its own.
            this.m_strFileName = string.Empty;
            this.m_nProgressBarValue = 0;
            this.m_nProgressBarMaximum = 100;
            this.m_bEnableSaveDiffs = false;
        }

        /// <summary>
        /// To initialize the diff status message objects to hold 
        /// diff status messages
        /// </summary>
        private void vInitializeDiffStatus()
        {
            // Each list is created once here and afterwards only cleared, so a holder of a
            // reference keeps seeing the live list.
            this.m_stDiffStatusMsgs.m_LiLEDStatus = new List<string>();
            this.m_stDiffStatusMsgs.m_LiFaderStatus = new List<string>();
            this.m_stDiffStatusMsgs.m_LiFaderGlowStatus = new List<string>();
            this.m_stDiffStatusMsgs.m_LiEncoderStatus = new List<string>();
        }

        /// <summary>
        /// To initialize Snapshot objects to store the captured snapshot data and current snapshot data
        /// and compare to generate diff status
        /// </summary>
        private void vInitializeAllSnapshots()
        {
            this.m_stSnapshotCaptured = new TestHarnessLib.Common.stSnapShot();
            // Passed by ref so the new dictionaries are set on the field itself.
            this.vInstantiateSnapshot(ref this.m_stSnapshotCaptured);

            this.m_stSnapShotCurrent = new TestHarnessLib.Common.stSnapShot();
            this.vInstantiateSnapshot(ref this.m_stSnapShotCurrent);

            this.m_stSnapShotDiff = new TestHarnessLib.Common.stSnapShot();
            this.vInstantiateSnapshot(ref this.m_stSnapShotDiff);
        }

        /// <summary>
        /// to initialize Snapshot Objects to hold snapshot data in Dictionary format
        /// </summary>
        /// <param name="SnapShot"></param>
        private void vInstantiateSnapshot(ref TestHarnessLib.Common.stSnapShot SnapShot)
        {
            // Encoders keep one int array per control, and vGetEncoderDiffs reads 15 elements from
            // each array.
            SnapShot.m_dictLEDStatus = new Dictionary<int, string>();
            SnapShot.m_dictFaderStatus = new Dictionary<int, int>();
            SnapShot.m_dictFaderGlowStatus = new Dictionary<int, string>();
            SnapShot.m_dictEncoderStatus = new Dictionary<int, int[]>();
        }

        /// <summary>
        /// To clear all snapshot dictionaries
        /// </summary>
        private void vClearAllSnapshots()
        {
            this.vClearSnapShot(this.m_stSnapshotCaptured);
            this.vClearSnapShot(this.m_stSnapShotCurrent);
            this.vClearSnapShot(this.m_stSnapShotDiff);
        }

        /// <summary>
        /// To clear Snapshot dictionaries
        /// </summary>
        /// <param name="SnapShot"></param>
        private void vClearSnapShot(TestHarnessLib.Common.stSnapShot SnapShot)
        {
            // Only Clear is called, so the dictionaries the caller holds are emptied, not
            // replaced; taking the snapshot by value is enough for that.
            SnapShot.m_dictLEDStatus.Clear();
            SnapShot.m_dictFaderStatus.Clear();
            SnapShot.m_dictFaderGlowStatus.Clear();
            SnapShot.m_dictEncoderStatus.Clear();
        }

        /// <summary>
        /// To clear Diff status lists
        /// </summary>
        private void vClearDiffStatus()
        {
            this.m_stDiffStatusMsgs.m_LiLEDStatus.Clear();
            this.m_stDiffStatusMsgs.m_LiFaderStatus.Clear();
            this.m_stDiffStatusMsgs.m_LiFaderGlowStatus.Clear();
            this.m_stDiffStatusMsgs.m_LiEncoderStatus.Clear();
        }

        /// <summary>
        /// To display Log Message on Test status Window and in File.
        /// </summary>
        /// <param name="strMessage"></param>
        private void vDisplayLog(string strMessage)
        {
            // Dispay Log Messages
            this.TestCaseOutputList.Add(strMessage);

            // Perform Logging in File
            CTestCaseLogViewer.LogInstance.vPerformLogging(strMessage);
        }

        /// <summary>
        /// To raise capture state event on capture state command
        /// </summary>
        /// <param name="SnapShot"></param>
        private void vSaveSnapShot(TestHarnessLib.Common.stSnapShot SnapShot)
        {
            // Sender is null. With no subscriber the snapshot keeps whatever it held, which is
            // empty after the clears done by the callers.
            if(this.RaiseCaptureStateEvent != null)
            {
                this.RaiseCaptureStateEvent.Invoke(null, new CCaptureStateEventArgs(SnapShot));
            }
        }

        /// <summary>
        /// To raise diff status messages to populate DiffStatus Variable
        /// </summary>
        /// <param name="SnapShot"></param>
        /// <param name="sDiffStatusMsgs"></param>
        private void vDiffStatusMessages(TestHarnessLib.Common.stSnapShot SnapShot,
            TestHarnessLib.Common.stDiffStatusMsgs sDiffStatusMsgs)
        {
            // With no subscriber the message lists stay empty, and the saved report then holds
            // only its heading.
            if(this.RaiseDiffMessagesEvent != null)
            {
                this.RaiseDiffMessagesEvent.Invoke(null, new CDiffMsgEventArgs(SnapShot, sDiffStatusMsgs));
            }
        }

        /// <summary>
        /// To populate diff status dictionaries from current executed state
        /// (Snapshot capture state and current Snapshot captured during Save diff
        /// button click)
        /// </summary>
        /// <param name="stCapturedSnapShot"></param>
        /// <param name="stCurrentSnapShot"></param>
        /// <param name="stDiffSnapShot"></param>
        private void vGetDiffs(TestHarnessLib.Common.stSnapShot stCapturedSnapShot,
            TestHarnessLib.Common.stSnapShot stCurrentSnapShot,
            TestHarnessLib.Common.stSnapShot stDiffSnapShot)
        {
            // String type Snapshot status (LED & FaderGlow)
            this.vGetStringDiffs(stCapturedSnapShot.m_dictLEDStatus, stCurrentSnapShot.m_dictLEDStatus, stDiffSnapShot.m_dictLEDStatus);
            // Each comparison writes to its own diff dictionary, so the order of these four calls
            // carries no meaning.
            this.vGetEncoderDiffs(stCapturedSnapShot.m_dictEncoderStatus, stCurrentSnapShot.m_dictEncoderStatus, stDiffSnapShot.m_dictEncoderStatus);
            this.vGetFaderDiffs(stCapturedSnapShot.m_dictFaderStatus, stCurrentSnapShot.m_dictFaderStatus, stDiffSnapShot.m_dictFaderStatus);
            this.vGetStringDiffs(stCapturedSnapShot.m_dictFaderGlowStatus, stCurrentSnapShot.m_dictFaderGlowStatus, stDiffSnapShot.m_dictFaderGlowStatus);
        }

        /// <summary>
        /// To update string type diff status in diffstatus dictionaries
        /// </summary>
        /// <param name="CaptureDict"></param>
        /// <param name="CurrentDict"></param>
        /// <param name="DiffDict"></param>
        private void vGetStringDiffs(Dictionary<int, string> CaptureDict,
                        Dictionary<int, string> CurrentDict, Dictionary<int, string> DiffDict)
        {
            // Every key in the captured dictionary must also be in the current one, or the indexer
            // throws KeyNotFoundException. Keys present only in the current dictionary are never
            // reported.
            foreach (KeyValuePair<int, string> entry in CaptureDict)
            {
                // Ordinal, case-sensitive comparison. The diff keeps the current value: captured
                // {3:"A"} and current {3:"B"} give diff {3:"B"}.
                if (entry.Value != CurrentDict[entry.Key])
                {
                    DiffDict[entry.Key] = CurrentDict[entry.Key];
                }
            }
        }

        /// <summary>
        /// To update encoder diff status in diffstatus dictionaries
        /// </summary>
        /// <param name="CaptureDict"></param>
        /// <param name="CurrentDict"></param>
        /// <param name="DiffDict"></param>
        private void vGetEncoderDiffs(Dictionary<int, int[]> CaptureDict,
                        Dictionary<int, int[]> CurrentDict, Dictionary<int, int[]> DiffDict)
        {
            // Declared outside the loop, so it must be reset after each reported entry or every
            // later entry would be reported too.
            bool bValueDiff = false;
            foreach (KeyValuePair<int, int[]> entry in CaptureDict)
            {
                // Only the first 15 elements are compared; both arrays must hold at least 15, or
                // IndexOutOfRangeException is thrown.
                for (int nIndex = 0; nIndex < 15; nIndex++)
                {
                    if (entry.Value[nIndex] != CurrentDict[entry.Key][nIndex])
                    {
                        bValueDiff = true;
                        break;
                    }
                }

                if (bValueDiff)
                {
                    // A fresh array, so the diff does not share the current snapshot's array.
                    DiffDict[entry.Key] = new int[15];
                    for (int nIndex = 0; nIndex < 15; nIndex++)
                    {
                        DiffDict[entry.Key][nIndex] = CurrentDict[entry.Key][nIndex];
                    }
                    bValueDiff = false;
                }
            }
        }

        /// <summary>
        /// To update Fader diff status in diffstatus dictionaries
        /// </summary>
        /// <param name="CaptureDict"></param>
        /// <param name="CurrentDict"></param>
        /// <param name="DiffDict"></param>
        private void vGetFaderDiffs(Dictionary<int, int> CaptureDict,
                        Dictionary<int, int> CurrentDict, Dictionary<int, int> DiffDict)
        {
            // Same rules as vGetStringDiffs: the current dictionary must hold every captured key,
            // and the diff keeps the current value.
            foreach (KeyValuePair<int, int> entry in CaptureDict)
            {
                if (entry.Value != CurrentDict[entry.Key])
                {
                    DiffDict[entry.Key] = CurrentDict[entry.Key];
                }
            }
        }

        /// <summary>
        /// Store Diff status message in file
        /// </summary>
        /// <param name="strucDiffStatusMsgs"></param>
        private void vSaveDifftoFile(TestHarnessLib.Common.stDiffStatusMsgs strucDiffStatusMsgs)
        {
            SaveFileDialog saveDialog = new SaveFileDialog();
            // With AddExtension, a name typed without an extension gets ".txt" appended.
            saveDialog.AddExtension = true;
            saveDialog.CheckPathExists = true;
            saveDialog.DefaultExt = "txt";
            // ShowDialog returns bool?, so a cancelled dialog gives false and nothing is written.
            if (saveDialog.ShowDialog() == true)
            {
                // Creates the file, or overwrites an existing one, and writes UTF-8.
                StreamWriter swFile = File.CreateText(saveDialog.FileName);
                this.InitializeDiffReport(swFile);
                // Sections appear in this order: LED, encoder, fader, glow. Empty lists are
                // skipped by WritetoFile.
                this.WritetoFile(swFile, EDiffMsgType.E_DIFF_MSG_LED, strucDiffStatusMsgs.m_LiLEDStatus);
                this.WritetoFile(swFile, EDiffMsgType.E_DIFF_MSG_ENCODER, strucDiffStatusMsgs.m_LiEncoderStatus);
                this.WritetoFile(swFile, EDiffMsgType.E_DIFF_MSG_FADER, strucDiffStatusMsgs.m_LiFaderStatus);
                this.WritetoFile(swFile, EDiffMsgType.E_DIFF_MSG_FADERGLOW, strucDiffStatusMsgs.m_LiFaderGlowStatus);
                // Closed before Process.Start so the text is flushed and the file is not held open
                // when the associated program opens it.
                swFile.Close();
                Process.Start(saveDialog.FileName);
            }
        }

        /// <summary>
        /// Initialize Diff Report
        /// </summary>
        /// <param name="swFile"></param>
        private void InitializeDiffReport(StreamWriter swFile)
        {
            swFile.WriteLine("// Si Offline Editor Test Harness Diff Report");
            // WriteLine of NewLine writes two line breaks, leaving two blank lines after the
            // heading.
            swFile.WriteLine(swFile.NewLine);
        }

        /// <summary>
        /// Write diff messages on to file
        /// </summary>
        /// <param name="swFile"></param>
        /// <param name="eDiffMstType"></param>
        /// <param name="liStatusMessages"></param>
        private void WritetoFile(StreamWriter swFile, EDiffMsgType eDiffMstType, List<string> liStatusMessages)
        {
            // An empty list writes nothing, not even its section heading.
            if (liStatusMessages.Count > 0)
            {
                switch (eDiffMstType)
                {
                    case EDiffMsgType.E_DIFF_MSG_ENCODER:
                        swFile.WriteLine("/// Encoders Diff Report");
                        break;
                    case EDiffMsgType.E_DIFF_MSG_FADER:
                        swFile.WriteLine("/// Fader Values Diff Report");
                        break;
                    case EDiffMsgType.E_DIFF_MSG_FADERGLOW:
                        swFile.WriteLine("/// FaderGlow Diff Report");
                        break;
                    case EDiffMsgType.E_DIFF_MSG_LED:
                        swFile.WriteLine("/// LED Switch Diff Report");
                        break;
                    // An unlisted type still writes its messages, just without a heading.
                    default:
                        break;
                }

                foreach (string strDiffStatusMessage in liStatusMessages)
                {
                    swFile.WriteLine(strDiffStatusMessage);
                }
                // As in the report heading, this leaves two blank lines between sections.
                swFile.WriteLine(swFile.NewLine);
            }
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Raise Event on Change to Model Variable. Triggers corresponding event to
        /// Update Model from View
        /// </summary>
        /// <param name="name"></param>
        protected void OnPropertyChanged(string name)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion

        #region PublicEventHandlesr

        /// <summary>
        /// To Invoke on Capture state command execution to clear Snapshot dictionary
        /// and save captured snapshot
        /// </summary>
        public void vOnCaptureState()
        {
            // Cleared first so entries from an earlier capture do not survive into the new
            // baseline.
            this.vClearSnapShot(this.CapturedSnapShot);
            this.vSaveSnapShot(this.CapturedSnapShot);
            // Save Diffs is enabled only once a baseline has been captured.
            this.IsSaveDiffsEnable = true;
        }

        /// <summary>
        /// To Invoke on SaveDiffs Button click to get Diff status
        /// and save it to DiffStatus File
        /// </summary>
        public void vOnSaveDiffs()
        {
            // Clean up All dictionarie and lists before update or Diff status generation
            this.vClearSnapShot(this.CurrentSnapShot);
            // The diff must be emptied too, or keys reported by an earlier save would appear
            // again.
            this.vClearSnapShot(this.DiffSnapShot);
            // Message lists are cleared in place, keeping the references that DiffStatusMsgs hands
            // to the message handlers.
            this.vClearDiffStatus();

            // Get Current State at the time of SaveDiffs button click
            this.vSaveSnapShot(this.CurrentSnapShot);

            // Get snapshot difference from between Captured and Current snapshot
            this.vGetDiffs(this.CapturedSnapShot, this.CurrentSnapShot, this.DiffSnapShot);

            // Get Diff status messages bound to Diff status Lists from DiffStatusMsgs
            this.vDiffStatusMessages(this.DiffSnapShot, this.DiffStatusMsgs);

            // Send DiffStatusMsgs struct containing diff status lists to generate
            // Diff status message file
            this.vSaveDifftoFile(this.DiffStatusMsgs);
        }

        /// <summary>
        /// Method to display Test Case execution status and log message on TestHarness
        /// window. To be subscribed by TestExecuteViewModel execution loop to raise
        /// messages to user
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="StringEventArgs"></param>
        public void vLogTestCaseEvent(object sender, CStringEventArgs StringEventArgs)
        {
            // Display Log Messages
            this.vDisplayLog(StringEventArgs.StringMessage);
        }

        /// <summary>
        /// Event to update TestHarness UI on reset button event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="paramEventArgs"></param>
        public void vResetEvent(object sender, EventArgs paramEventArgs)
        {
            // Clear staus messages
            this.TestCaseOutputList.Clear();

            // Clear filename
            this.TextFileName = string.Empty;

            // Update progress bar
            this.ProgressBarValue = 0;
        }

        /// <summary>
        /// Method to relay progress bar state for TestCase execution
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ProgressBarEventArgs"></param>
        public void vOnUpdateProgressBarValue(object sender, CProgressBarEventArgs ProgressBarEventArgs)
        {
            // Update Progress Bar state
            this.ProgressBarValue = ProgressBarEventArgs.ProgressBarValue;
        }

        /// <summary>
        /// Method to reset ProgressBar value and maximum progress bar to 100%
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ProgressBarEventArgs"></param>
        public void vOnSetMaximumProgressBarValue(object sender, CProgressBarEventArgs ProgressBarEventArgs)
        {
            // Set Maximum number of commands execute
            this.ProgressValueMaximum = ProgressBarEventArgs.ProgressBarValue;

            // Veriy and Set Progress bar to 0 on execution of new test case
            this.ProgressBarValue = 0;
        }

        /// <summary>
        /// Method to set filename of test case being executed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="StringEventArgs"></param>
        public void vOnSetFileNameExecution(object sender, CStringEventArgs StringEventArgs)
        {
            // Set file name displed on TestHarness UI
            this.TextFileName = StringEventArgs.StringMessage;

            // Raised on the execution thread: the file's lines, as written, replace the previous
            // file's on the UI thread, queued like the log lines so they come before its log.
            string[] arrLines = File.ReadAllLines(CommonData.TEST_NODE_FILE_PATH + @"\" + StringEventArgs.StringMessage);
            Application.Current.Dispatcher.BeginInvoke((ThreadStart)delegate
            {
                this.TestCaseInfo = new ObservableCollection<string>(arrLines);
            }, DispatcherPriority.Normal, null);
        }
        #endregion
    }
}
