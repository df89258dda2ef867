using System;
using System.Linq;

using TestHarnessLib.Models;
using TestHarnessLib.Events;
using TestHarnessLib.Views;

using System.Windows;
using Caliburn.Micro;

namespace TestHarnessLib.ViewModels
{
    /// <summary>
    /// To handle user interaction via TestHarness window and get
    /// Test Case Execution status and progress/display in this window
    /// </summary>
    public class CTestHarnessWndViewModel : ViewAware
    {

        private Window m_wndTestHarness;

        private CTestCaseViewerViewModel m_cTestViewer;

        private CTestCaseStatusViewModel m_cTestStatus;

        public Window TestHarnessWnd
        {
            get
            {
                return this.m_wndTestHarness;
            }
        }

        public CTestCaseViewerViewModel TestViewer
        {
            get
            {
                return this.m_cTestViewer;
            }
        }

        public CTestCaseStatusViewModel TestStatus
        {
            get
            {
                return this.m_cTestStatus;
            }
        }

        /// <summary>
        /// Constructor to create TestNHarnessWnd UI and bind TestCaseViewer and
        /// TestCaseStatus Class Objects for testcases execution and status display
        /// User interactions and events are registrered in this class. Events are
        /// raised to all Models subscribed to display live data from execution
        /// </summary>
        public CTestHarnessWndViewModel(string strConsoleType, string strProductName, 
            string strApplicationVersion, string strDLLVersion)
        {
            // Both child view models must exist before binding so that bindings to TestViewer and
            // TestStatus find them.
            this.m_cTestViewer = new CTestCaseViewerViewModel(strConsoleType, strProductName,
                strApplicationVersion, strDLLVersion);

            this.m_cTestStatus = new CTestCaseStatusViewModel();

            // Get Window 
            var view = ViewLocator.LocateForModel(this, null, null);

            // Register View and ViewModel for UI object binding using Caliburn Micro binder
            ViewModelBinder.Bind(this, view, null);

            // Subscriptions are made once here and never removed; they last as long as the child
            // view models.
            this.vRegisterLogEvents();
        }

        /// <summary>
        /// To bind Test Execution EventHandlers to execution of Events in Testcase execution
        /// </summary>
        private void vRegisterLogEvents()
        {
            // To display Status messages during test case execution to status window and file
            this.m_cTestViewer.TestExecuteViewModel.RaiseStatusUpdateEvent += new EventHandler<CStringEventArgs>(this.m_cTestStatus.vLogTestCaseEvent);

            // To set state variables to default on Reset button click
            this.m_cTestViewer.RaiseResetEvent += new EventHandler(this.m_cTestStatus.vResetEvent);

            // Update Progress Bar State during Test Case Execution
            this.m_cTestViewer.TestExecuteViewModel.RaiseProgressBarChange += new EventHandler<CProgressBarEventArgs>(this.m_cTestStatus.vOnUpdateProgressBarValue);

            // Set Maximum Progress bar value on execution of new Test case
            this.m_cTestViewer.TestExecuteViewModel.RaiseMaximumProgressBarValue += new EventHandler<CProgressBarEventArgs>(this.m_cTestStatus.vOnSetMaximumProgressBarValue);

            // To set file name to be displayed on Test status UI
            this.m_cTestViewer.TestExecuteViewModel.RaiseFileNameDisplay += new EventHandler<CStringEventArgs>(this.m_cTestStatus.vOnSetFileNameExecution);
        }

        /// <summary>
        /// Method invoked by Caliburn passing view and context object
        /// Wire window view to class member to close/hide UI on request
        /// </summary>
        /// <param name="view"></param>
        /// <param name="context"></param>
        protected override void OnViewAttached(object view, object context)
        {
            // ViewModelBinder.Bind in the constructor attaches the view, so this runs and stores
            // the window before the constructor returns. The cast throws InvalidCastException for
            // any other view type.
            base.OnViewAttached(view, context);

            // To Hide TestHarness window on close
            this.m_wndTestHarness = (CTestHarnessWndView)view;
        }

        /// <summary>
        /// To Handle Closing event on Teststatus window and hide
        /// </summary>
        /// <param name="windowEvent"></param>
        public void vOnTestHarnessClosing(object sender, System.ComponentModel.CancelEventArgs windowEvent)
        {
            // To be executed in view window to hide instead of destroying window
            windowEvent.Cancel = true;
            // Cancelling and hiding keeps the window and its log alive so it can be shown again.
            // This relies on OnViewAttached having stored the window.
            this.m_wndTestHarness.Hide();
        }

        /// <summary>
        /// To Handle Close menu on Teststatus window and hide it, as on closing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        public void vOnCloseEvent(object sender, RoutedEventArgs eventArgs)
        {
            this.m_wndTestHarness.Hide();
        }
    }
}
