using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using System.Xml;
using Microsoft.Win32;
using TestHarnessLib.Common;
using TestHarnessLib.Events;
using TestHarnessLib.Models;
using TestHarnessLib.Properties;

namespace TestHarnessLib.ViewModels
{
    /// <summary>
    /// This View Model contains the three main collections :
    /// 1. TestCase Script Tree Details
    /// 2. TestScript Execution Statistics
    /// 3. TestCase Logging window
    /// </summary>
    public class CTestCaseViewerViewModel : INotifyPropertyChanged
    {
        #region Data

        /// <summary>
        /// Static, but reassigned by vInitializeImageSource on every construction, so the latest
        /// instance's bitmaps are shared by all.
        /// </summary>
        private static BitmapImage imgPlayDisabled = null;
        private static BitmapImage imgPlayEnabled = null;
        private static BitmapImage imgStopDisabled = null;
        private static BitmapImage imgStopEnabled = null;

        private bool m_bLoadTestEnabled;

        private BitmapImage m_imgStopImageSource = null;
        private BitmapImage m_imgPlayImageSource = null;
        private string m_strTestCaseTreeName = string.Empty;
        private bool m_bIsPlayEnable = false;
        private bool m_bIsStopEnabled = false;
        private bool m_bCheckFailedEnabled = false;

        /// <summary>
        /// Nothing shown assigns this, so the dialog's initial directory is set only if other code
        /// fills it in.
        /// </summary>
        static private string testCaseScriptFolder = string.Empty;

        /// <summary>
        /// Static and overwritten by each constructor, so ConsoleType and the log and report file
        /// names follow the most recently built view model.
        /// </summary>
        private static string m_strConsoleType;

        int m_nTestNodeIndex = 0;

        private string m_strProductName;
        private string m_strProductVersion;
        private string m_strDllVersion;
        private string m_strReportFileName = string.Empty;
        private DateTime m_dateTimeStart;
        private DateTime m_dateTimeEnd;

        private CTestNodeViewModel m_cTestTreeItems;
        /// <summary>
        /// Static, so it is shared by every instance; vOnPlay sets it and vExitExecuteEvent clears
        /// it.
        /// </summary>
        public static bool IsTestRunning { get; set; }
        private List<stTestCaseQueue> m_listTestCaseStatement;
        private CTestExecuteViewModel m_cTestExecuteViewModel;
        #endregion

        #region Events

        /// <summary>
        /// The empty delegate lets vClearAllTestStatusControl raise the event with no subscribers
        /// without a null check.
        /// </summary>
        public event EventHandler RaiseResetEvent = delegate { };
        #endregion

        #region Public Events

        public event PropertyChangedEventHandler PropertyChanged = delegate { };
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor to initialize all the events and UI buttons' attributes
        /// </summary>
        public CTestCaseViewerViewModel(string strConsoleType, string strProductName, string strProductVersion, string strDllVersion)
        {
            // Kept for the report header and for the VTH.<console type> log and report file names.
            m_strConsoleType = strConsoleType;

            m_strProductName = strProductName;
            m_strProductVersion = strProductVersion;
            m_strDllVersion = strDllVersion;

            //Initialisation of all the UI controls during the application start-up
            m_bIsPlayEnable = false;
            m_bIsStopEnabled = false;
            m_bCheckFailedEnabled = false;
            m_bLoadTestEnabled = true;

            m_listTestCaseStatement = new List<stTestCaseQueue>();

            // Must run before any IsPlayEnable or IsStopEnabled set, because those setters swap in
            // these bitmaps.
            vInitializeImageSource();

            //Instantiating the ViewModel objects
            m_cTestTreeItems = new CTestNodeViewModel();
            m_cTestExecuteViewModel = new CTestExecuteViewModel();

            // Handlers are attached once here; the execute view model reports each finished file
            // and the end of the run through them.
            m_cTestExecuteViewModel.RaiseUpdateTestCaseEvent += new EventHandler<CTestNodeUpdateArgs>(vUpdateTestNodeEvent);
            m_cTestExecuteViewModel.RaiseTestExecuteCompleteEvent += new EventHandler(vExitExecuteEvent);
        }

        /// <summary>
        /// This method updates the test node background color with the corresponding test status.
        /// </summary>
        /// <param name="TestNode">Selected TestNode</param>
        /// <param name="eTestStatus">Test status for selected node</param>
        private void vUpdateTestCaseNodeStatus(CTestCaseTreeNodeViewModel TestNode, ETestCaseStatus eTestStatus)
        {
            TestNode.TestBtnBackColor = CommonData.GetStatusColor(eTestStatus);
        }

        /// <summary>
        /// This method triggers the property changed event for UI.
        /// </summary>
        /// <param name="bEnableState">State of the play/stop buttons</param>
        /// <param name="bCheckFailedEnableState">State of the CheckFailed button</param>
        private void vUpdateSwitchEnableState(bool bEnableState, bool bCheckFailedEnableState)
        {
            // re-enable the play button, if Stop button is not clicked during the trees' load
            // or else enable the play button once after the tree load is completed
            IsPlayEnable = (!CTestNodeViewModel.StopLoadingTree) ? bEnableState : !bEnableState;
            // Stop is the inverse of bEnableState while a run is on, so (false, false) at play
            // start turns stop on, and (true, true) at run end turns play and check-failed on and
            // stop off. A tree that fails to load leaves stop off. While StopLoadingTree is set,
            // play also takes the inverse.
            IsStopEnabled = !bEnableState && IsTestRunning;
            IsCheckFailedEnabled = bCheckFailedEnableState;
        }

        /// <summary>
        /// This method initialises the image source of buttons to False value                                                                                                         
        /// </summary>
        private void vInitializeImageSource()
        {
            imgPlayDisabled = new BitmapImage();
            imgPlayDisabled.BeginInit();
            imgPlayDisabled.UriSource = new Uri("/TestHarnessLib;component/Images/play_bw.jpg", UriKind.Relative);
            imgPlayDisabled.EndInit();

            imgPlayEnabled = new BitmapImage();
            imgPlayEnabled.BeginInit();
            imgPlayEnabled.UriSource = new Uri("/TestHarnessLib;component/Images/play.jpg", UriKind.Relative);
            imgPlayEnabled.EndInit();

            // Instantiate the Playbutton: initially disabled.
            m_imgPlayImageSource = imgPlayDisabled;

            imgStopDisabled = new BitmapImage();
            imgStopDisabled.BeginInit();
            imgStopDisabled.UriSource = new Uri("/TestHarnessLib;component/Images/stop_bw.jpg", UriKind.Relative);
            imgStopDisabled.EndInit();

            imgStopEnabled = new BitmapImage();
            imgStopEnabled.BeginInit();
            imgStopEnabled.UriSource = new Uri("/TestHarnessLib;component/Images/stop.jpg", UriKind.Relative);
            imgStopEnabled.EndInit();

            // Instantiate the Stopbutton: initially disabled
            m_imgStopImageSource = imgStopDisabled;
        }

        /// <summary>
        /// This method loads the selected Test Case Tree XML to Test Node class
        /// </summary>
        /// <param name="strTestScriptFile">XML file name with its path</param>
        /// <returns>Returns true if the file contains Test Node details</returns>
        private bool LoadTestTree(string strTestScriptFile)
        {
            XmlDocument xmlDocTestNode = new XmlDocument();
            bool bRetStatus = false;

            try
            {                
                // With no resolver, external DTDs and entities are not fetched while the tree file
                // loads.
                xmlDocTestNode.XmlResolver = null;
                xmlDocTestNode.Load(strTestScriptFile);

                TestCaseTreeName = Path.GetFileName(strTestScriptFile);

                // Path.GetFileName returns an empty string when the path ends in a separator, so
                // only a real file name counts as a successful load.
                if (TestCaseTreeName != string.Empty)
                {
                    bRetStatus = true;
                }

                // The path is saved before conversion, so a tree that fails to convert is still
                // offered again by the next open dialog.
                Settings.Default.LastTestTreeFile = strTestScriptFile;
                Settings.Default.Save();

                TestCaseTreeView.vConvertXmlToTestTreeNode(xmlDocTestNode);

                OnPropertyChanged("TestCaseTreeView");

                return bRetStatus;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }

        /// <summary>
        /// This method finds the Test Case file with the test statements for the selected tree node
        /// </summary>
        /// <param name="Node">Tree Node Class</param>
        private void vGetTestCaseStatement(CTestCaseTreeNodeViewModel Node)
        {
            //To avoid logging and pushing the test case statements to the global queue incase of reset
            if (!IsStopEnabled)
                return;

            // An unchecked node skips its whole subtree. Checked nodes are visited depth-first,
            // parent before children, so queue entries follow tree order, which
            // vUpdateTestCaseNode relies on to map a node index back to a node. The guard above
            // returns unless stop is enabled; vOnPlay enables stop before calling this.
            if (Node.IsNodeChecked == true)
            {
                if (!string.IsNullOrEmpty(Node.TestFileName))
                {
                    CTestCaseLogViewer.LogInstance.vPerformLogging("Parsing " + Node.NodeTitle + " Text File : " + Node.TestFileName + " For TestCase Statements");

                    Queue<CTestCaseStatement> queTestStatement = new Queue<CTestCaseStatement>();

                    //Build the Test Case Statement from the file
                    queTestStatement = CTestCaseTreeNodeViewModel.BuildTestCaseStatement(Node.TestFileName);

                    stTestCaseQueue stFinalQueue = new stTestCaseQueue();

                    stFinalQueue.m_queTestCaseStatement = queTestStatement;
                    stFinalQueue.m_strFileName = Node.TestFileName;

                    CTestCaseLogViewer.LogInstance.vPerformLogging("Total TestCaseStatements : " + stFinalQueue.m_queTestCaseStatement.Count);
                    TestCaseStatement.Add(stFinalQueue);
                }

                foreach (var subNode in Node.TestBranch)
                {
                    vGetTestCaseStatement(subNode);
                }
            }
        }

        /// <summary>
        /// This method updates the test node statys based on the status got from the execute method
        /// </summary>
        /// <param name="cTestCaseNode"></param>
        /// <param name="eTestCaseStatus"></param>
        /// <param name="nNodeIndex"></param>
        private void vUpdateTestCaseNode(CTestCaseTreeNodeViewModel cTestCaseNode, ETestCaseStatus eTestCaseStatus, int nNodeIndex)
        {
            // Walks the same checked nodes in the same order as vGetTestCaseStatement, so the
            // index counts queued files. Example: checked leaves A, B and C with files give A=0,
            // B=1, C=2, and nNodeIndex 1 updates B.
            if ((cTestCaseNode.IsNodeChecked) == true)
            {
                if (!(string.IsNullOrEmpty(cTestCaseNode.TestFileName)))
                {
                    // The walk does not stop at the match; later nodes are visited and only
                    // advance the counter.
                    if (m_nTestNodeIndex == nNodeIndex)
                    {
                        cTestCaseNode.NodeTestStatus = eTestCaseStatus;
                        vUpdateTestCaseNodeStatus(cTestCaseNode, eTestCaseStatus);

                        //Update the parent node based on the current Test Node Status
                        vUpdateParentStatus(cTestCaseNode.Parent);
                    }

                    // Only nodes with a test file are counted, since branch nodes add nothing to
                    // the queue.
                    m_nTestNodeIndex++;
                }

                foreach (var Node in cTestCaseNode.TestBranch)
                {
                    vUpdateTestCaseNode(Node, eTestCaseStatus, nNodeIndex);
                }
            }
        }

        /// <summary>
        /// This method is used update the test node status based on the status from the execute method
        /// </summary>
        /// <param name="eNodeStatus"></param>
        /// <param name="eTestCaseStatus"></param>
        /// <returns></returns>
        private void vGetParentNodeStatus(ETestCaseStatus eNodeStatus, ref ETestCaseStatus eTestCaseStatus)
        {
            // Folds one child's status into the running result. Failed, not-tested and passed
            // overwrite it; invalid never replaces passed; E_TEST_CASE_NOT_TO_TEST leaves it
            // unchanged.
            switch (eNodeStatus)
            {
                case ETestCaseStatus.E_TEST_CASE_FAILED:
                    {
                        eTestCaseStatus = ETestCaseStatus.E_TEST_CASE_FAILED;
                        break;
                    }
                case ETestCaseStatus.E_TEST_CASE_TO_TEST:
                    {
                        eTestCaseStatus = ETestCaseStatus.E_TEST_CASE_TO_TEST;
                        break;
                    }
                case ETestCaseStatus.E_TEST_CASE_PASSED:
                    {
                        eTestCaseStatus = ETestCaseStatus.E_TEST_CASE_PASSED;
                        break;
                    }
                case ETestCaseStatus.E_INVALID_TEST:
                    {
                        if (ETestCaseStatus.E_TEST_CASE_PASSED != eTestCaseStatus)
                            eTestCaseStatus = ETestCaseStatus.E_INVALID_TEST;
                        break;
                    }
            }
        }

        /// <summary>
        /// This method is used to update the parent nodes based on the child node's test status
        /// </summary>
        /// <param name="cParentNode"></param>
        /// <returns></returns>
        private void vUpdateParentStatus(CTestCaseTreeNodeViewModel cParentNode)
        {
            // A null parent ends the upward walk at the root.
            if (cParentNode != null)
            {
                //Initialise the parent's test status with 'TestToTest'
                ETestCaseStatus eTestCaseStatus = ETestCaseStatus.E_TEST_CASE_TO_TEST;

                // An unchecked parent is left alone, and its ancestors are not revisited either.
                if (cParentNode.IsNodeChecked == true)
                {
                    //Call the method to get the parent Node's test status based on child node's test status
                    foreach (var subNode in cParentNode.TestBranch)
                    {
                        if ((subNode.IsNodeChecked) == true)
                        {
                            vGetParentNodeStatus(subNode.NodeTestStatus, ref eTestCaseStatus);
                            // Stops at the first untested or failed checked child. Examples:
                            // passed then invalid gives passed; passed then failed gives failed;
                            // passed, untested, failed stops at untested.
                            if ((ETestCaseStatus.E_TEST_CASE_TO_TEST == eTestCaseStatus) ||
                                (ETestCaseStatus.E_TEST_CASE_FAILED == eTestCaseStatus))
                                break;
                        }
                    }

                    //If the Test status for the node has been reverted from the child node, then update the parent node value and 
                     // continue to update the parent node's node value
                    if (ETestCaseStatus.E_TEST_CASE_TO_TEST != eTestCaseStatus)
                    {
                        // A parent still holding an untested checked child, or with no checked
                        // children, keeps its previous status and propagation stops there.
                        cParentNode.NodeTestStatus = eTestCaseStatus;
                        vUpdateTestCaseNodeStatus(cParentNode, eTestCaseStatus);
                        vUpdateParentStatus(cParentNode.Parent);
                    }
                }
            }
        }

        /// <summary>
        /// This method is used to raise the reset event to clear all the diff containers in the diff window.                                                                             
        /// </summary>
        /// <returns></returns>
        private void vClearAllTestStatusControl()
        {
            // Sender and args are null; subscribers must not rely on them.
            RaiseResetEvent(null, null);
        }

        /// <summary>
        /// This method is used to initialise and write the title to report and log files.
        /// </summary>
        /// <returns></returns>
        private void vWriteIntoFiles()
        {
            List<string> lstReportFileData = new List<string>();

            lstReportFileData.Add("Si Offline Test Harness Summary Report");
            lstReportFileData.Add("\n");
            lstReportFileData.Add("Product Name       : " + m_strProductName);
            lstReportFileData.Add("Product Version    : " + m_strProductVersion);
            lstReportFileData.Add("DLL Name & Version : " + m_strDllVersion);
            lstReportFileData.Add("Console Type       : " + m_strConsoleType);

            lstReportFileData.Add("Windows Version    : " + Environment.OSVersion + " "
                                        + (Environment.Is64BitOperatingSystem ? "64" : "32") + "-bit");

            lstReportFileData.Add("User Domain        : " + Environment.UserDomainName);
            lstReportFileData.Add("User               : " + Environment.UserName);
            lstReportFileData.Add("Machine Name       : " + Environment.MachineName);

            // Start time of the run; vGenerateReportSummary subtracts it to report total run time.
            m_dateTimeStart = DateTime.Now;
            lstReportFileData.Add("Test Script Begun at " + m_dateTimeStart.ToShortTimeString() +
                                        " on " + m_dateTimeStart.ToShortDateString());

            lstReportFileData.Add("\n");

            //Initialize the Report/Log file and update the environment variable first lines to corresponding files
            CTestCaseReportViewer.ReportInstance.vUpdateReport(lstReportFileData);
            // Must come after the report update: the title stays in the report and the log gets
            // only the environment lines.
            lstReportFileData.RemoveAt(0);
            CTestCaseLogViewer.LogInstance.vPerformLogging("Test Environment Information...");
            CTestCaseLogViewer.LogInstance.vPerformLogging(lstReportFileData);
        }

        /// <summary>
        /// This method is to update the report for each test node.                                                                                                          
        /// </summary>
        /// <param name="cTestNode"></param>
        /// <param name="nPassedCount"></param>
        /// <param name="nFailedCount"></param>
        /// <param name="nInvalidCount"></param>
        private void vGenerateTreeReport(CTestCaseTreeNodeViewModel cTestNode, ref int nPassedCount, ref int nFailedCount, ref int nInvalidCount)
        {
            //Use Singleton call to update the report with the node title and the corresponding test status
            CTestCaseReportViewer oReport = CTestCaseReportViewer.ReportInstance;

            // Only checked nodes are reported, and an unchecked node hides its whole subtree from
            // the counts.
            if ((cTestNode.IsNodeChecked) == true)
            {
                if (!(string.IsNullOrEmpty(cTestNode.TestFileName)))
                {
                    //Update the report
                    oReport.vUpdateReport(cTestNode.NodeTitle + "(" + cTestNode.TestFileName + " ) : " + GetStatusString(cTestNode.NodeTestStatus));

                    // Untested and not-to-test files are listed but not counted, so the three
                    // totals can add up to fewer than the listed files.
                    switch (cTestNode.NodeTestStatus)
                    {
                        case ETestCaseStatus.E_TEST_CASE_FAILED:
                            ++nFailedCount;
                            break;

                        case ETestCaseStatus.E_TEST_CASE_PASSED:
                            ++nPassedCount;
                            break;

                        case ETestCaseStatus.E_INVALID_TEST:
                            ++nInvalidCount;
                            break;

                        default:
                            break;
                    }
                }
                else
                {
                    //Update the report
                    oReport.vUpdateReport("BranchNode : " + cTestNode.NodeTitle);
                }

                foreach (var Node in cTestNode.TestBranch)
                {
                    vGenerateTreeReport(Node, ref nPassedCount, ref nFailedCount, ref nInvalidCount);
                }
            }
        }

        /// <summary>
        /// This method is to update the report summary for the executed test case trees.                                                                                                   
        /// </summary>
        /// <param name="nPassedCount"></param>
        /// <param name="nFailedCount"></param>
        /// <param name="nInvalidCount"></param>
        private void vGenerateReportSummary(int nPassedCount, int nFailedCount, int nInvalidCount)
        {
            //Use Singleton call to update the report
            CTestCaseReportViewer oReport = CTestCaseReportViewer.ReportInstance;

            List<string> lstReportFileSummary = new List<string>();
            lstReportFileSummary.Add(oReport.ReportFile.NewLine);
            lstReportFileSummary.Add("Overall Summary :");
            lstReportFileSummary.Add("Total No. of Passed Test Cases  : " + nPassedCount);
            lstReportFileSummary.Add("Total No. of Failed Test Cases  : " + nFailedCount);
            lstReportFileSummary.Add("Total No. of Invalid Test Cases : " + nInvalidCount);
            lstReportFileSummary.Add(oReport.ReportFile.NewLine);                      

            m_dateTimeEnd = DateTime.Now;
            lstReportFileSummary.Add("Test Script Ended at " + m_dateTimeEnd.ToShortTimeString() + " on " + m_dateTimeEnd.ToShortDateString());

            // TimeSpan prints as hh:mm:ss.fffffff, e.g. 65.5 seconds gives 00:01:05.5000000.
            TimeSpan timeSpanDiff = m_dateTimeEnd.Subtract(m_dateTimeStart);
            lstReportFileSummary.Add("Total TestRun Time : " + timeSpanDiff);

            // The overall result is the root's aggregated status, set by vUpdateParentStatus.
            lstReportFileSummary.Add("Overall Result : " + GetStatusString(TestCaseTreeView.TestTreeNode[0].NodeTestStatus));

            //Update the report file with the Summary details
            oReport.vUpdateReport(lstReportFileSummary);

            //Clean up the report file
            oReport.vClearReport();

            // The summary goes to the log after the report has been cleared, followed by the
            // report path, then the log is cleared too.
            CTestCaseLogViewer.LogInstance.vPerformLogging(lstReportFileSummary);
            CTestCaseLogViewer.LogInstance.vPerformLogging("Report saved to: " + m_strReportFileName);
            CTestCaseLogViewer.LogInstance.vClearLog();

            // shell execute on the report file
            Process.Start(m_strReportFileName);
        }

        /// <summary>
        /// This method is to return the test's final status in string format based on the enum type
        /// </summary>
        /// <param name="eTestCaseStatus"></param>
        /// <returns></returns>
        private string GetStatusString(ETestCaseStatus eTestCaseStatus)
        {
            switch (eTestCaseStatus)
            {
                case ETestCaseStatus.E_TEST_CASE_FAILED: return "FAILED";
                case ETestCaseStatus.E_TEST_CASE_PASSED: return "PASSED";
                case ETestCaseStatus.E_INVALID_TEST: return "INVALID";
                case ETestCaseStatus.E_TEST_CASE_TO_TEST: return "NOT TESTED";
                default: break;
            }
            // E_TEST_CASE_NOT_TO_TEST and any other value give an empty string.
            return string.Empty;
        }

        /// <summary>
        /// This method is used to enable/disable checkboxes of test tree, during the Test Script or Test Case run
        /// </summary>
        /// <param name="cTestNode"></param>
        /// <returns></returns>
        private void vCheckBoxState(CTestCaseTreeNodeViewModel cTestNode, bool bState)
        {
            // Applied to every descendant so the checked set cannot change while a run uses it.
            cTestNode.IsCheckboxEnabled = bState;
            if (0 < cTestNode.TestBranch.Count)
            {
                foreach (var treeNode in cTestNode.TestBranch)
                {
                    vCheckBoxState(treeNode, bState);
                }
            }
        }

        /// <summary>
        /// Raises the PropertyChanged event (see <see cref="INotifyPropertyChanged"/>).
        /// </summary>
        /// <param name="name">The name of the entity.</param>
        protected void OnPropertyChanged(string name)
        {
            PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// This method is to open the browse window to select any Test case tree file
        /// </summary>
        public void vOnLoadTestFiles()
        {
            //Open File Dialog box to select the test tree
            OpenFileDialog openQptTestScriptFile = new OpenFileDialog();
            openQptTestScriptFile.AddExtension = true;
            openQptTestScriptFile.CheckFileExists = true;
            openQptTestScriptFile.CheckPathExists = true;
            openQptTestScriptFile.DefaultExt = "xml";
            openQptTestScriptFile.Multiselect = false;            
            openQptTestScriptFile.Filter = "XML Files|*.xml";

            // Preselects the last loaded tree file, as stored by LoadTestTree.
            if (!string.IsNullOrEmpty(Settings.Default.LastTestTreeFile))
            {
                openQptTestScriptFile.FileName = Settings.Default.LastTestTreeFile;
            }
            if (!string.IsNullOrEmpty(testCaseScriptFolder))
            {
                openQptTestScriptFile.InitialDirectory = testCaseScriptFolder;
            }            

            bool? result = openQptTestScriptFile.ShowDialog();

            if (result == true)
            {
                // Log and report files are written in this folder by vOnPlay.
                CommonData.TEST_NODE_FILE_PATH = Path.GetDirectoryName(openQptTestScriptFile.FileName);

                // Cleared before loading so vUpdateSwitchEnableState enables play directly instead
                // of inverting.
                CTestNodeViewModel.StopLoadingTree = false;

                // Play is enabled only if the load returned true; check-failed stays off until a
                // run ends.
                vUpdateSwitchEnableState(LoadTestTree(openQptTestScriptFile.FileName), false);
            }

            // Runs even when the dialog is cancelled, so the status controls are reset either way.
            vClearAllTestStatusControl();
        }

        /// <summary>
        /// This method is to play the test and update the query of test statements to be executed to test execution class                                                                                                          
        /// </summary>
        /// <returns></returns>
        public void vOnPlay()
        {
            //Disable the load test until execution completes
            IsLoadTestEnabled = !IsPlayEnable; 

            // to be set false in vExitExecuteEvent() 
            IsTestRunning = true;
            // Disables every checkbox, as IsTestRunning is now true. TestTreeNode[0] is the root;
            // this expects a loaded tree, which only a successful load enables play for.
            vCheckBoxState(TestCaseTreeView.TestTreeNode[0],!IsTestRunning);

            // The log and report below go next to the loaded tree file as VTH.<console type>.log
            // and VTH.<console type>.report.txt, and vWriteIntoFiles needs both to exist.
            m_nTestNodeIndex = 0;

            // log file
            string strLogFileName = CommonData.TEST_NODE_FILE_PATH + "\\VTH." + m_strConsoleType + ".log";

            //Instantiate the log file
            CTestCaseLogViewer.LogInstance.vInstantiateLogFile(strLogFileName);

            //Report file
            m_strReportFileName = CommonData.TEST_NODE_FILE_PATH + "\\VTH." + m_strConsoleType + ".report.txt";

            //Initializes report file.
            CTestCaseReportViewer.ReportInstance.vInstantiateReport(m_strReportFileName);

            //Write into Report/Log files.
            vWriteIntoFiles();           

            // Must precede vGetTestCaseStatement, which does nothing unless stop is enabled.
            vUpdateSwitchEnableState(false, false);
            TestCaseTreeView.TestTreeNode[0].vClearTestedFlags();
            TestCaseTreeView.nTestCaseCount();
            // Drops queues from a previous run before the tree is walked again.
            TestCaseStatement.Clear();

            //Log test script run started time
            DateTime dateTimeStartTime = DateTime.Now;
            CTestCaseLogViewer.LogInstance.vPerformLogging("Started test script run at " +
                                        dateTimeStartTime.ToShortTimeString() + " on " + dateTimeStartTime.ToShortDateString());

            //Get all the test case statements from the selected test case file
            vGetTestCaseStatement(TestCaseTreeView.TestTreeNode[0]);
            vClearAllTestStatusControl();

            //Pass the Test case statements to the Execute class
            m_cTestExecuteViewModel.vExecuteTestCases(TestCaseStatement);
        }

        /// <summary>
        /// This method is to stop the execution and disable the stop button                                                                                                               
        /// </summary>
        /// <returns></returns>
        public void vOnStopExecution()
        {
            IsStopEnabled = false;
            // Stop is disabled first, so a later vGetTestCaseStatement call during this run adds
            // nothing.
            m_cTestExecuteViewModel.vStopTestExecution();
        }

        /// <summary>
        /// This method is to check the failed test cases to run them again
        /// </summary>
        /// <returns></returns>
        public void vOnCheckFailedTestCases()
        {
            TestCaseTreeView.vCheckFailed(TestCaseTreeView.TestTreeNode[0]);            
        }

        /// <summary>
        /// This method handles the event to update the test case tree node status, once a test is completed                                                                                   
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="TestNodeUpdateArgs"></param>
        public void vUpdateTestNodeEvent(object sender, CTestNodeUpdateArgs TestNodeUpdateArgs)
        {
            // Each update walks from the root, so the counter starts over every time.
            m_nTestNodeIndex = 0;
            vUpdateTestCaseNode(TestCaseTreeView.TestTreeNode[0], TestNodeUpdateArgs.eTestStatus, TestNodeUpdateArgs.NodeIndex);
        }

        /// <summary>
        /// This method is used to generate the report once the test is completed                                                                                           
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        public void vExitExecuteEvent(object sender, EventArgs eventArgs)
        {
            int nPassedCount = 0;
            int nFailedCount = 0;
            int nInvalidCount = 0;

            // Done before the report so the buttons return even though the report step opens files
            // and starts a process.
            vUpdateSwitchEnableState(true, true);

            // The load button follows play, so both come back together after a run.
            IsLoadTestEnabled = IsPlayEnable;

            // generate report
            vGenerateTreeReport(TestCaseTreeView.TestTreeNode[0], ref nPassedCount, ref nFailedCount, ref nInvalidCount);

            vGenerateReportSummary(nPassedCount, nFailedCount, nInvalidCount);

            // Cleared only after the report is written; then checkboxes are re-enabled.
            IsTestRunning = false;
            vCheckBoxState(TestCaseTreeView.TestTreeNode[0], !IsTestRunning);
        }

        public bool IsLoadTestEnabled
        {
            get { return m_bLoadTestEnabled; }
            private set
            {
                m_bLoadTestEnabled = value;
                OnPropertyChanged("IsLoadTestEnabled");
            }
        }

        public bool IsCheckFailedEnabled
        {
            get { return m_bCheckFailedEnabled; }
            private set
            {
                m_bCheckFailedEnabled = value;
                OnPropertyChanged("IsCheckFailedEnabled");
            }
        }

        public List<stTestCaseQueue> TestCaseStatement
        {
            get { return m_listTestCaseStatement; }
            private set { m_listTestCaseStatement = value; }
        }

        /// <summary>
        /// This property is used to represent the loaded test case tree name.                                                                                                            
        /// </summary>
        public string TestCaseTreeName
        {
            get
            {
                return this.m_strTestCaseTreeName;
            }

            private set
            {
                m_strTestCaseTreeName = value;
                OnPropertyChanged("TestCaseTreeName");
            }
        }

        /// <summary>
        /// This flag decides the enable status of the play button.                                                                                                            
        /// </summary>
        public bool IsPlayEnable
        {
            get
            {
                return this.m_bIsPlayEnable;
            }

            private set
            {
                m_bIsPlayEnable = value;
                // The bound image changes with the flag, so the play icon always matches its
                // enabled state.
                PlayImageSource = (m_bIsPlayEnable == true) ? imgPlayEnabled : imgPlayDisabled;
                OnPropertyChanged("IsPlayEnable");
            }
        }

        /// <summary>
        /// Image source of the play button 
        /// </summary>
        public BitmapImage PlayImageSource
        {
            get
            {
                return m_imgPlayImageSource;
            }

            private set
            {
                m_imgPlayImageSource = value;
                OnPropertyChanged("PlayImageSource");
            }
        }

        /// <summary>
        /// This flag decides the enable status of the stop button.                                                                                                            
        /// </summary>
        public bool IsStopEnabled
        {
            get
            {
                return this.m_bIsStopEnabled;
            }

            private set
            {
                m_bIsStopEnabled = value;
                StopImageSource = (m_bIsStopEnabled == true) ? imgStopEnabled : imgStopDisabled;
                OnPropertyChanged("IsStopEnabled");
            }
        }

        /// <summary>
        /// Image source of the stop button                                                                                                           
        /// </summary>
        public BitmapImage StopImageSource
        {
            get
            {
                return m_imgStopImageSource;
            }

            private set
            {
                m_imgStopImageSource = value;
                OnPropertyChanged("StopImageSource");
            }
        }

        /// <summary>
        /// This property represents the test case tree view item
        /// </summary>
        public CTestNodeViewModel TestCaseTreeView
        {
            get
            {
                return m_cTestTreeItems;
            }
        }

        /// <summary>
        /// This property represents the delta listview item                                                                                                         
        /// </summary>
        public CTestExecuteViewModel TestExecuteViewModel
        {
            get
            {
                return m_cTestExecuteViewModel;
            }
        }

        /// <summary>
        /// This property represents the console type.                                                                                                         
        /// </summary>
        public static string ConsoleType
        {
            get
            {
                return m_strConsoleType;
            }
        }

        #endregion   
    }
}
