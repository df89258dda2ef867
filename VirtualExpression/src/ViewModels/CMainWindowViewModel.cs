/*
 * Drives the main window of a virtual console: it wires ribbon buttons, pan-and-zoom input, the
 * test-harness window and application shutdown to the shared static state in
 * CVirtualConsoleInterface. The constructor registers the view model as
 * CVirtualConsoleInterface.MainWindow and subscribes it to the event aggregator, and
 * OnViewAttached then captures the pan-and-zoom viewer and the zoomable content from the view.
 * Most handlers do nothing until CVirtualConsoleInterface.IsConsoleInvoked is true, and they
 * report exceptions through the shared crash reporter rather than letting them escape. Closing
 * asks whether to save the show, stores the window placement in the settings and shuts the
 * application down.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime.InteropServices;
using Caliburn.Micro;
using VirtualExpression.Event_Handlers;
using VCommonConsoleLib;
using VCommonConsoleLib.Models;
using VirtualExpression.Models;
using VirtualExpression.Common;
using VirtualExpression.Views;
using VCommonConsoleLib.Common;
using VCommonConsoleLib.Interfaces;
using VCommonConsoleLib.Events;
using System.IO;
using System.ComponentModel;
using System.Windows.Resources;
using VCommonConsoleLib.Views;
using VirtualUserControlLib.ViewModels;
using VirtualExpression.Properties;
using System.Windows.Automation;
using TestHarnessLib.Common;
using TestHarnessLib.Events;
using TestHarnessLib.Models;

namespace VirtualExpression.ViewModels
{
    /// <summary>
    /// Implements Caliburn.Micro's IHandle so that ClickEventArgs published on the aggregator
    /// update the bound console, and IDisposable so that the zoom cursor can be released.
    /// </summary>
    [ComVisible(false)]
    public class CMainWindowViewModel : ViewAware, IHandle<ClickEventArgs>, IDisposable
    {
        #region Data Members
        /// <summary>
        /// Console currently bound to the ribbon; it starts as the chooser passed in and is
        /// replaced by each ClickEventArgs message.
        /// </summary>
        private ISiConsole m_iConsole;
        private bool m_bRibbonWindowEnabled;
        private bool m_bRibbonMenuEnabled;
        private bool m_bRibbonCuelistEnabled;
        private bool m_bRibbonStoreEnabled;
        private bool m_bRibbonRecallEnabled;
        private bool m_bRibbonNextEnabled;
        private bool m_bDisposed;
        /// <summary>
        /// Custom zoom cursor loaded from the application resources; ZoomMode shows it while
        /// click-to-zoom is active and disposal releases it.
        /// </summary>
        private Cursor m_Cursor;
        private CPanAndZoomViewer m_cPanAndZoomViewer;
        /// <summary>
        /// Zoomable content inside the view's Viewbox; the zoom-in and zoom-out commands use half
        /// its actual size as the zoom centre.
        /// </summary>
        private ContentControl m_VirtualContent;
        /// <summary>
        /// Backing field for ZoomMode; read and write it through the property so that the cursor
        /// and IsModeChecked stay in step.
        /// </summary>
        private bool m_bZoomMode;
        private Visibility m_viDebugEnabled = Visibility.Hidden;
        private bool m_bModeChecked;
        private CIOModuleConfigWndViewModel m_cIOModuleWnd;
        private CTestHarnessViewModel m_cTestHarnessWnd;
        /// <summary>
        /// Static, so it is shared by every instance, and each constructor call replaces it;
        /// ReportError exposes it to the handlers through CVirtualConsoleInterface.MainWindow.
        /// </summary>
        private static CReportError m_cCrashReport;
        #endregion
        #region Constructors/Destructor
        /// <summary>
        /// Builds the view model before any view is attached, so view-dependent fields such as the
        /// pan-and-zoom viewer remain null until OnViewAttached runs.
        /// </summary>
        public CMainWindowViewModel(CConsoleChooserViewModel consolechooser,
            IEventAggregator events)
        {
            // The relative URI is resolved against the application's resources; if the cursor
            // resource cannot be found, construction cannot continue.
            StreamResourceInfo iStream = Application.GetResourceStream(new Uri(@"../Images/Zoom.cur", UriKind.Relative));

            m_Cursor = new Cursor(iStream.Stream);

            m_iConsole = consolechooser;

            m_bModeChecked = false;
            m_bRibbonWindowEnabled = false;
            m_bRibbonMenuEnabled = false;
            m_bRibbonCuelistEnabled = false;
            m_bRibbonStoreEnabled = false;
            m_bRibbonRecallEnabled = false;
            m_bRibbonNextEnabled = false;

            // The debug or test-harness controls are shown only when the common data flag enables
            // the test harness window.
            IsDebugVisible = CVirtualControlCommonData.bEnableTestHarnessWindow ? Visibility.Visible : Visibility.Hidden;

            m_cTestHarnessWnd = null;

            // Registers this instance globally; the error handlers below reach the crash reporter
            // through this static reference, so it must be set before any handler runs.
            CVirtualConsoleInterface.MainWindow = this;

            m_cCrashReport = new CReportError();
            // A close request raised by the crash reporter follows the same save-and-shutdown path
            // as a normal window close.
            m_cCrashReport.RaiseCrashCloseEvnt += new CancelEventHandler(vMainWindowClosing);

            // After subscription, HandleAsync receives every published ClickEventArgs.
            events.Subscribe(this);
        }
        /// <summary>
        /// The finalizer passes false, so only the disposed flag is set and no managed object is
        /// touched during finalization.
        /// </summary>
        ~CMainWindowViewModel()
        {
            // We don't care about releasing managed resources only the unmanaged ones
            Dispose(false);
        }
        /// <summary>
        /// Runs once the view is bound; it needs the view to be a CMainWindowView whose
        /// borderZoomable child is a Viewbox holding a ContentControl, otherwise a cast here
        /// throws.
        /// </summary>
        protected override void OnViewAttached(object view, object context)
        {
            base.OnViewAttached(view, context);

            // Publishes the view as the touch screen owner, whose Cursor property the ZoomMode
            // setter and the mouse-down handler read and write.
            CVirtualConsoleInterface.TouchScreenOwner = ((CMainWindowView)view);
            m_cPanAndZoomViewer = ((CMainWindowView)view).panAndZoomVirtual;
            // m_VirtualContent is the Virtual console i.e Zoomable partition, so that we can Zoom and Pan
            m_VirtualContent = (ContentControl)((Viewbox)((CMainWindowView)view).borderZoomable.Child).Child;
            // Starts in normal mode; vOnPanAndZoomMouseDown treats any cursor other than Arrow as
            // zoom mode.
            CVirtualConsoleInterface.TouchScreenOwner.Cursor = Cursors.Arrow;
        }
        /// <summary>
        /// Standard dispose pattern: the flag makes repeated calls do nothing, and managed
        /// references are released only when disposing is true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!m_bDisposed)
            {
                // Only an explicit Dispose call reaches this branch, so the cursor is never
                // disposed from the finalizer thread.
                if (disposing)
                {
                    // We are closing the main application
                    if (m_cCrashReport != null)
                        m_cCrashReport = null;
                    if (m_cPanAndZoomViewer != null)
                        m_cPanAndZoomViewer = null;
                    if (m_Cursor != null)
                        m_Cursor.Dispose();
                }

                m_bDisposed = true;
            }
        }
        #endregion
        #region Private Methods        
        /// <summary>
        /// Shared by the five ribbon mouse handlers; if the touchscreen is hidden it is shown
        /// first, then the control ID and the pressed or released state are forwarded to the common
        /// control event handler.
        /// </summary>
        private void vOnRibbonBtnEvent(int nControlID, bool bMouseDownState)
        {
            // Without a touchscreen instance the ribbon press is dropped silently.
            if (CVirtualConsoleInterface.Touchscreen != null)
            {
                if (Visibility.Hidden == CVirtualConsoleInterface.Touchscreen.Visibility)
                    CVirtualConsoleInterface.Touchscreen.Show();
                CCommonEventHandlers.CtrlEventHandler.OnMouseBtnEvent(nControlID, bMouseDownState);
            }
        }
        /// <summary>
        /// Maps a database error code to its enum name as text; any value not listed, including the
        /// success code, falls to the default and yields DB_ERR_SUCCESS, which vMainWindowClosing
        /// takes to mean the export worked.
        /// </summary>
        string StringCheckForDBError(DBErrcode dbErrorCode)
        {
            switch (dbErrorCode)
            {
                case DBErrcode.DB_NULL_POINTER_ERROR:
                    return "DB_NULL_POINTER_ERROR";
                case DBErrcode.DB_OUT_OF_MEMORY:
                    return "DB_OUT_OF_MEMORY";
                case DBErrcode.DB_ZERO_LENGTH_STRING:
                    return "DB_ZERO_LENGTH_STRING";
                case DBErrcode.DB_BUFFER_OVERRUN:
                    return "DB_BUFFER_OVERRUN";
                case DBErrcode.DB_FILE_SYSTEM_INIT_ERROR:
                    return "DB_FILE_SYSTEM_INIT_ERROR";
                case DBErrcode.DB_FILE_SYSTEM_EXIT_ERROR:
                    return "DB_FILE_SYSTEM_EXIT_ERROR";
                case DBErrcode.DB_FORMAT_ERROR:
                    return "DB_FORMAT_ERROR";
                case DBErrcode.DB_FILE_NOT_FOUND:
                    return "DB_FILE_NOT_FOUND";
                case DBErrcode.DB_FILE_RENAME_ERROR:
                    return "DB_FILE_RENAME_ERROR";
                case DBErrcode.DB_FILE_CREATE_ERROR:
                    return "DB_FILE_CREATE_ERROR";
                case DBErrcode.DB_FILE_SEEK_ERROR:
                    return "DB_FILE_SEEK_ERROR";
                case DBErrcode.DB_FILE_OPEN_ERROR:
                    return "DB_FILE_OPEN_ERROR";
                case DBErrcode.DB_FILE_CLOSE_ERROR:
                    return "DB_FILE_CLOSE_ERROR";
                case DBErrcode.DB_FILE_DELETE_ERROR:
                    return "DB_FILE_DELETE_ERROR";
                case DBErrcode.DB_FILE_READ_ERROR:
                    return "DB_FILE_READ_ERROR";
                case DBErrcode.DB_FILE_WRITE_ERROR:
                    return "DB_FILE_WRITE_ERROR";
                case DBErrcode.DB_FILE_VERSION_MISMATCH:
                    return "DB_FILE_VERSION_MISMATCH";
                case DBErrcode.DB_DIR_ERROR:
                    return "DB_DIR_ERROR";
                case DBErrcode.DB_DIR_NOT_FOUND:
                    return "DB_DIR_NOT_FOUND";
                case DBErrcode.DB_INVALID_SERIALISATION_BLOCK:
                    return "DB_INVALID_SERIALISATION_BLOCK";
                case DBErrcode.DB_INVALID_CONSOLE_TYPE:
                    return "DB_INVALID_CONSOLE_TYPE";
                case DBErrcode.DB_NO_SHOW_TAG:
                    return "DB_NO_SHOW_TAG";
                case DBErrcode.DB_XML_PARSING_ERROR:
                    return "DB_XML_PARSING_ERROR";
                case DBErrcode.DB_LIST_EMPTY:
                    return "DB_LIST_EMPTY";
                case DBErrcode.DB_INDEX_PAST_END:
                    return "DB_INDEX_PAST_END";
                case DBErrcode.DB_INDEX_AT_START:
                    return "DB_INDEX_AT_START";
                case DBErrcode.DB_NOT_SET:
                    return "DB_NOT_SET";
                case DBErrcode.DB_INVALID_CUELIST_ID:
                    return "DB_INVALID_CUELIST_ID";
                case DBErrcode.DB_INVALID_CUE_ID:
                    return "DB_INVALID_CUE_ID";
                case DBErrcode.DB_INVALID_SNAPSHOT_ID:
                    return "DB_INVALID_SNAPSHOT_ID";
                case DBErrcode.DB_DUPLICATE_CUELIST_ID:
                    return "DB_DUPLICATE_CUELIST_ID";
                case DBErrcode.DB_DUPLICATE_CUE_ID:
                    return "DB_DUPLICATE_CUE_ID";
                case DBErrcode.DB_DUPLICATE_SNAPSHOT_ID:
                    return "DB_DUPLICATE_SNAPSHOT_ID";
                case DBErrcode.DB_NO_ACTIVE_CUELIST:
                    return "DB_NO_ACTIVE_CUELIST";
                case DBErrcode.DB_NO_ACTIVE_SHOW:
                    return "DB_NO_ACTIVE_SHOW";
                case DBErrcode.DB_NO_LOCAL_AUTO_CONNECTIONS:
                    return "DB_NO_LOCAL_AUTO_CONNECTIONS";
                case DBErrcode.DB_NO_IMPORTED_AUTO_CONNECTIONS:
                    return "DB_NO_IMPORTED_AUTO_CONNECTIONS";
                case DBErrcode.DB_NO_OBJECT_PATHS:
                    return "DB_NO_OBJECT_PATHS";
                case DBErrcode.DB_INVALID_DATA:
                    return "DB_INVALID_DATA";
                case DBErrcode.DB_HIQNET_ERROR:
                    return "DB_HIQNET_ERROR";
                // Example: a code absent from this switch returns DB_ERR_SUCCESS, so the close
                // carries on as if the save had succeeded.
                default:
                    return "DB_ERR_SUCCESS";
            }
        }
        /// <summary>
        /// Fits the whole panel in the viewer by taking the smaller of the width and height ratios.
        /// Example: a 1200x800 viewer and a 1600x800 panel give 0.75 and 1.0, so the zoom is 0.75,
        /// anchored at the origin.
        /// </summary>
        private void vZoomToPanel()
        {
            FrameworkElement iPanel = (FrameworkElement)m_cPanAndZoomViewer.Content;
            double dScale1 = m_cPanAndZoomViewer.ActualWidth / iPanel.ActualWidth;
            double dScale2 = m_cPanAndZoomViewer.ActualHeight / iPanel.ActualHeight;
            m_cPanAndZoomViewer.vZoomTo(Math.Min(dScale1, dScale2), 0.0, 0.0);
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Public entry point of the dispose pattern; it suppresses finalization because the
        /// managed cleanup has already run.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Called by the event aggregator for each ClickEventArgs; setting Console raises a
        /// property change so that bindings on the selected console refresh.
        /// </summary>
        public Task HandleAsync(ClickEventArgs Message, CancellationToken cancellationToken)
        {
            Console = Message.Console;
            return Task.CompletedTask;
        }
        #region Pan-Zoom Methods
        /// <summary>
        /// Only a held left Shift key passes the key-down on to the expression form, and only once
        /// that form exists.
        /// </summary>
        public void vOnPanAndZoomKeyDown(Object sender)
        {
            if ((Keyboard.IsKeyDown(Key.LeftShift)) && (null != CVirtualConsoleInterface.ExpressionForm))
                CVirtualConsoleInterface.ExpressionForm.vOnKeyDown(sender);
        }
        /// <summary>
        /// Left Shift goes to the expression form first; left Ctrl is handled only when the sender
        /// is the pan-and-zoom viewer, which then ends its Ctrl-driven mode.
        /// </summary>
        public void vOnPanAndZoomKeyUp(Object sender, KeyEventArgs e)
        {
            try
            {
                if ((null != sender) && CVirtualConsoleInterface.IsConsoleInvoked)
                {                    
                    if ((null != CVirtualConsoleInterface.ExpressionForm) && (Key.LeftShift == e.Key))
                    {
                        CVirtualConsoleInterface.ExpressionForm.vOnKeyUp(sender, e);
                    }
                    else if ((Key.LeftCtrl == e.Key) && (null != sender as CPanAndZoomViewer))
                    {
                        ((CPanAndZoomViewer)sender).vOnContentKeyUp();
                    }
                }
            }
            catch (Exception excep)
            {
                // Any exception is routed to the shared crash reporter instead of propagating into
                // the WPF input pipeline.
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(excep);
            }
        }

        // This handler catches the scroll action on the expression on a scroll view viewer
        // which contains the expression instance
        public void vOnBorderPreviewMouseWheel(Object sender, MouseWheelEventArgs e)
        {
            try
            {
                // Debug-only check; in release builds a null argument would be caught by the catch
                // block below.
                Debug.Assert(e != null, "e is null.");
                if (CVirtualConsoleInterface.IsConsoleInvoked)
                {
                    // Wheel zooming needs either Ctrl key; without one the wheel event is left to
                    // normal scrolling.
                    if (Keyboard.IsKeyDown(Key.LeftCtrl) | Keyboard.IsKeyDown(Key.RightCtrl))
                    {
                        // Expects the sender to be a Border whose logical parent is a
                        // CPanAndZoomViewer; any other layout fails the cast and is reported by
                        // the catch block.
                        DependencyObject Parent = (sender as Border).Parent;
                        ((CPanAndZoomViewer)Parent).vOnContentMouseWheel(sender, e);
                    }
                }
            }
            catch (Exception excep)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(excep);
            }
        }
        // This method will set the composition of the scale and pan transforms 
        // in terms of a resulting point.
        public void vOnPanAndZoomMouseDown(Object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Ctrl plus click goes to the viewer's own drag or zoom logic; otherwise a click
                // zooms in only while ZoomMode has replaced the arrow cursor.
                if (sender != null && CVirtualConsoleInterface.IsConsoleInvoked)
                {
                    if ((null != sender as CPanAndZoomViewer) && (Keyboard.IsKeyDown(Key.LeftCtrl)))
                    {
                        ((CPanAndZoomViewer)sender).vOnPanAndZoomMouseDown(sender, e);
                    }
                    else if ((Cursors.Arrow != CVirtualConsoleInterface.TouchScreenOwner.Cursor))
                    {
                        // Zooms in by the shared factor around the clicked point from the event
                        // arguments.
                        m_cPanAndZoomViewer.vDoZoom(CVirtualConsoleInterface.ZoomInFactor, e);
                    }
                }
            }
            catch (Exception excep)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(excep);
            }
        }
        // This method implements any mouse button release functionality required for this control.
        public void vOnPanAndZoomMouseUp(Object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Release is forwarded only to a pan-and-zoom viewer sender, matching the
                // mouse-down forwarding.
                if (sender != null && CVirtualConsoleInterface.IsConsoleInvoked)
                {
                    if(null != sender as CPanAndZoomViewer)
                        ((CPanAndZoomViewer)sender).vOnPanAndZoomMouseUp(sender, e);
                }
            }
            catch (Exception excep)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(excep);
            }
        }
        // This method implements any mouse message move functionality required for this control.
        public void vOnPanAndZoomMouseMove(Object sender, MouseEventArgs e)
        {
            try
            {
                // Moves are forwarded to the viewer, which tracks drag or zoom state begun on
                // mouse-down.
                if (sender != null && CVirtualConsoleInterface.IsConsoleInvoked)
                {
                    if (null != sender as CPanAndZoomViewer)
                        ((CPanAndZoomViewer)sender).vOnPanAndZoomMouseMove(sender, e);
                }
            }
            catch (Exception excep)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(excep);
            }
        }
        #endregion Pan-Zoom Methods        
        #region Handle App Close Event
        /// <summary>
        /// Handles closing from the window and from the crash reporter; a Cancel answer, or a save
        /// that returns an error, sets args.Cancel and returns before anything is saved or shut
        /// down.
        /// </summary>
        public void vMainWindowClosing(object sender, CancelEventArgs args) 
        {
            // Defaults to Yes, so when no console is invoked no prompt is shown and the method
            // goes straight to saving the window state.
            MessageBoxResult eDialogResult = MessageBoxResult.Yes;
            Window WindowView = GetView() as Window;
            if (CVirtualConsoleInterface.IsConsoleInvoked)
            {
                eDialogResult = CResolvePlatformGUI.iGUI.SCMessageBox(WindowView,
                                                                    "Do you want to save changes to your show?",
                                                                    "Si Offline Expression",
                                                                    MessageBoxButton.YesNoCancel, MessageBoxImage.Question,
                                                                    MessageBoxResult.Yes, string.Empty);
                if (MessageBoxResult.Yes == eDialogResult)
                {
                    // Exports the show with an empty path argument and converts the returned error
                    // code to text for the success check.
                    string sResult = StringCheckForDBError(CVirtualConsoleInterface.IStartComms.ExportShow(string.Empty));
                    if (sResult.CompareTo("DB_ERR_SUCCESS") != 0)
                    {
                        // The failed export keeps the window open so that the show is not lost.
                        args.Cancel = true;
                        return;
                    }
                }
                else if (MessageBoxResult.Cancel == eDialogResult)
                {
                    args.Cancel = true;
                    return;
                }
            }

            // Save the current window size and position before exit
            if (WindowView.WindowState == WindowState.Normal || WindowState.Maximized == WindowView.WindowState)
            {
                Settings.Default.ApplicationWindowState = (int)WindowView.WindowState;
                if (WindowView.WindowState == WindowState.Normal)
                {
                    // Negative coordinates are clamped to zero. Example: a Left of -8 is saved as
                    // 0, so the next start places the window on screen.
                    Settings.Default.ApplicationLeft = WindowView.Left >= 0 ? WindowView.Left : 0;
                    Settings.Default.ApplicationTop = WindowView.Top >= 0 ? WindowView.Top : 0;
                    Settings.Default.ApplicationWidth = WindowView.Width;
                    Settings.Default.ApplicationHeight = WindowView.Height;
                }
            }

            // Marks the exit as normal in the saved settings before they are written.
            Settings.Default.NormalExit = true;
            Settings.Default.Save();

            // Writes an exit code of 0 to a user-level environment variable before shutdown
            // starts.
            Environment.SetEnvironmentVariable("VExitCode", 0.ToString(), EnvironmentVariableTarget.User);
            Application.Current.Shutdown();
        }
        #endregion
        #region TestHarnessManager handlers
        /// <summary>
        /// Runs a verification step for the test harness: the sender must be the CTestCaseStatement
        /// being executed, and it receives the actual value and a pass or fail status.
        /// </summary>
        public void vExecuteVerifyEvent(Object sender, CVerifyEventArgs VerifyEventArgs)
        {
            bool bResult = false;
            string strActualValue;
            CTestCaseStatement CurrentTestStatement = (CTestCaseStatement)sender;
            switch (VerifyEventArgs.ExecuteVerifyEvent)
            {
                case EExecuteVerifyEvent.E_VERIFY_FADER_GLOW:
                    // Each verify case calls the expression form, copies the value it reports as
                    // actual into the statement and maps its boolean result to passed or failed.
                    bResult = CVirtualConsoleInterface.ExpressionForm.VerifyFaderGlow(VerifyEventArgs.ControlID, VerifyEventArgs.ColourData, out strActualValue);
                    CurrentTestStatement.ActualValue = strActualValue;
                    CurrentTestStatement.TestStatus = (bResult == true) ? ETestCaseStatus.E_TEST_CASE_PASSED : ETestCaseStatus.E_TEST_CASE_FAILED;
                    break;
                case EExecuteVerifyEvent.E_VERIFY_LED_COLOR:
                    bResult = CVirtualConsoleInterface.ExpressionForm.VerifyLed(VerifyEventArgs.ControlID, VerifyEventArgs.LedControlType, VerifyEventArgs.ColourData, out strActualValue);
                    CurrentTestStatement.ActualValue = strActualValue;
                    CurrentTestStatement.TestStatus = (bResult == true) ? ETestCaseStatus.E_TEST_CASE_PASSED : ETestCaseStatus.E_TEST_CASE_FAILED;
                    break;
                case EExecuteVerifyEvent.E_VERIFY_ENCODER_SEGMENT:
                    bResult = CVirtualConsoleInterface.ExpressionForm.VerifyEncoderSegment(VerifyEventArgs.ControlID, VerifyEventArgs.LEDStatus, VerifyEventArgs.EncoderSegment);
                    CurrentTestStatement.TestStatus = (bResult == true) ? ETestCaseStatus.E_TEST_CASE_PASSED : ETestCaseStatus.E_TEST_CASE_FAILED;
                    // The encoder check returns no actual value, so one is derived: on a pass it
                    // equals the expected state, and on a failure it is the opposite. Example:
                    // expected ON and a failed check give OFF.
                    CurrentTestStatement.ActualValue = (bResult == true) ? ((VerifyEventArgs.LEDStatus == true) ? "ON" : "OFF") : ((VerifyEventArgs.LEDStatus == true) ? "OFF" : "ON");
                    break;
                case EExecuteVerifyEvent.E_VERIFY_FADER_VALUE:
                    bResult = CVirtualConsoleInterface.ExpressionForm.VerifyFaderValue(VerifyEventArgs.ControlID, VerifyEventArgs.FaderValue, out strActualValue);
                    CurrentTestStatement.ActualValue = strActualValue;
                    CurrentTestStatement.TestStatus = (bResult == true) ? ETestCaseStatus.E_TEST_CASE_PASSED : ETestCaseStatus.E_TEST_CASE_FAILED;
                    break;
                case EExecuteVerifyEvent.E_FADER_VALUE_UPDATE:
                    // Not a verification; it pushes a fader value into the form for the given
                    // response ID and leaves the statement's status unchanged.
                    CVirtualConsoleInterface.ExpressionForm.vUpdateExpressionFormElement(VerifyEventArgs.FaderValue, VerifyEventArgs.ResponseID);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Asks the expression form to capture its state into the snapshot supplied by the harness.
        /// </summary>
        public void vCaptureStateEvent(Object sender, CCaptureStateEventArgs CaptureStateEventArgs)
        {
            CVirtualConsoleInterface.ExpressionForm.vCaptureState(CaptureStateEventArgs.SnapShot);
        }
        #endregion
        #region Ribbon Button methods
        /// <summary>
        /// The harness view model is created and its events are subscribed once, so repeated ribbon
        /// clicks reuse it without adding duplicate handlers, then only show it again.
        /// </summary>
        public void vOnShowTestHarness()
        {
            if (m_cTestHarnessWnd == null)
            {
                m_cTestHarnessWnd = new CTestHarnessViewModel();
                m_cTestHarnessWnd.RaiseVerifyEvent += new EventHandler<CVerifyEventArgs>(vExecuteVerifyEvent);
                m_cTestHarnessWnd.RaiseCaptureSnapshotEvent += new EventHandler<CCaptureStateEventArgs>(vCaptureStateEvent);
            }
            m_cTestHarnessWnd.IsShowWnd = true;
        }
        /// <summary>
        /// Each zoom command first leaves click-zoom mode, which restores the arrow cursor and
        /// unchecks the ribbon toggle.
        /// </summary>
        public void vOnZoomPanelCommand()
        {
            ZoomMode = false;
            vZoomToPanel();
        }
        public void vOnZoomInCommand()
        {
            ZoomMode = false;
            // Zooms in around the centre of the zoomable content. Example: content 1000x600 gives
            // the point (500, 300).
            m_cPanAndZoomViewer.vDoZoom(CVirtualConsoleInterface.ZoomInFactor, new Point(m_VirtualContent.ActualWidth / 2.0, m_VirtualContent.ActualHeight / 2.0));
        }
        public void vOnZoomOutCommand()
        {
            ZoomMode = false;
            // Unlike zoom-in, zoom-out first checks that the viewer has been captured from the
            // view.
            if (m_cPanAndZoomViewer != null)
            {
                m_cPanAndZoomViewer.vDoZoom(CVirtualConsoleInterface.ZoomOutFactor, new Point(m_VirtualContent.ActualWidth / 2.0, m_VirtualContent.ActualHeight / 2.0));
            }
        }
        /// <summary>
        /// Toggles click-to-zoom; the ZoomMode setter swaps the cursor that vOnPanAndZoomMouseDown
        /// checks.
        /// </summary>
        public void vOnZoomModeCommand()
        {
            ZoomMode = !ZoomMode;
        }
        /// <summary>
        /// The five ribbon mouse handlers share one pattern: a pressed button sends a press with
        /// the surface button's tag, and any other state sends a release.
        /// </summary>
        public void vOnMENUMouseEvent(Object sender, MouseButtonEventArgs args)
        {
            if (sender as FrameworkElement != null && CVirtualConsoleInterface.IsConsoleInvoked)
            {
                if (args.ButtonState == MouseButtonState.Pressed)
                    vOnRibbonBtnEvent(SurfaceMENUButton.ButtonTag, true);
                else
                    vOnRibbonBtnEvent(SurfaceMENUButton.ButtonTag, false);
            }
        }
        public void vOnCueListMouseEvent(Object sender, MouseButtonEventArgs args)
        {
            if (sender as FrameworkElement != null && CVirtualConsoleInterface.IsConsoleInvoked)
            {
                if (args.ButtonState == MouseButtonState.Pressed)
                    vOnRibbonBtnEvent(SurfaceCueList.ButtonTag, true);
                else
                    vOnRibbonBtnEvent(SurfaceCueList.ButtonTag, false);
            }
        }
        public void vOnSTOREMouseEvent(Object sender, MouseButtonEventArgs args)
        {
            if (sender as FrameworkElement != null && CVirtualConsoleInterface.IsConsoleInvoked)
            {
                if (args.ButtonState == MouseButtonState.Pressed)
                    vOnRibbonBtnEvent(SurfaceStoreList.ButtonTag, true);
                else
                    vOnRibbonBtnEvent(SurfaceStoreList.ButtonTag, false);
            }
        }
        public void vOnRecallMouseEvent(Object sender, MouseButtonEventArgs args)
        {
            if (sender as FrameworkElement != null && CVirtualConsoleInterface.IsConsoleInvoked)
            {
                if (args.ButtonState == MouseButtonState.Pressed)
                    vOnRibbonBtnEvent(SurfaceRecallButton.ButtonTag, true);
                else
                    vOnRibbonBtnEvent(SurfaceRecallButton.ButtonTag, false);
            }
        }
        public void vOnNextMouseEvent(Object sender, MouseButtonEventArgs args)
        {
            if (sender as FrameworkElement != null && CVirtualConsoleInterface.IsConsoleInvoked)
            {
                if (args.ButtonState == MouseButtonState.Pressed)
                    vOnRibbonBtnEvent(SurfaceNextButton.ButtonTag, true);
                else
                    vOnRibbonBtnEvent(SurfaceNextButton.ButtonTag, false);
            }
        }
        /// <summary>
        /// The IO module window view model is created on first use and reused; its window is shown
        /// again on each call.
        /// </summary>
        public void vOnIOConfigCommand()
        {
            if (m_cIOModuleWnd == null)
                m_cIOModuleWnd = new CIOModuleConfigWndViewModel();

            m_cIOModuleWnd.IOConfigModuleWnd.IoModuleWnd.Show();
        }
        /// <summary>
        /// Help and About are delegated to the expression form, which must already exist.
        /// </summary>
        public void vOnHelpCommand()
        {
            CVirtualConsoleInterface.ExpressionForm.vShowDocumentationWindow();
        }
        public void vShowAboutWindow()
        {
            CVirtualConsoleInterface.ExpressionForm.vShowAboutWindow();
        }
        #endregion
        #endregion
        #region Public Properties
        /// <summary>
        /// Bound visibility of the debug or test-harness controls; it is set only in the
        /// constructor and raises a change notification.
        /// </summary>
        public Visibility IsDebugVisible
        {
            get { return m_viDebugEnabled; }
            private set
            {
                m_viDebugEnabled = value;
                NotifyOfPropertyChange(() => IsDebugVisible);
            }
        }
        /// <summary>
        /// Returns the static crash reporter that the handlers use through
        /// CVirtualConsoleInterface.MainWindow.
        /// </summary>
        public CReportError ReportError
        {
            get { return m_cCrashReport; }
        }
        /// <summary>
        /// Null until vOnIOConfigCommand has run at least once.
        /// </summary>
        public CIOModuleConfigWndViewModel IOModuleConfig
        {
            get { return m_cIOModuleWnd; }
        }
        #endregion
        #region Private Properties
        /// <summary>
        /// The surface button properties read from the current expression form on every access, so
        /// ribbon events always use the live button tags.
        /// </summary>
        private CButtonViewModel SurfaceMENUButton
        {
            get
            {
                return CVirtualConsoleInterface.ExpressionForm.SurfaceMENUButton;
            }
        }
        private CButtonViewModel SurfaceCueList
        {
            get
            {
                return CVirtualConsoleInterface.ExpressionForm.SurfaceCueList;
            }
        }
        private CButtonViewModel SurfaceStoreList
        {
            get
            {
                return CVirtualConsoleInterface.ExpressionForm.SurfaceStoreList;
            }
        }
        private CButtonViewModel SurfaceRecallButton
        {
            get
            {
                return CVirtualConsoleInterface.ExpressionForm.SurfaceRecallButton;
            }
        }
        private CButtonViewModel SurfaceNextButton
        {
            get
            {
                return CVirtualConsoleInterface.ExpressionForm.SurfaceNextButton;
            }
        }
        /// <summary>
        /// Setting true shows the zoom cursor; setting false restores the arrow and also clears
        /// IsModeChecked so that the ribbon toggle matches.
        /// </summary>
        private bool ZoomMode
        {
            get { return m_bZoomMode; }
            set
            {
                m_bZoomMode = value;
                if (m_bZoomMode == true)
                    CVirtualConsoleInterface.TouchScreenOwner.Cursor = m_Cursor;
                else
                {
                    CVirtualConsoleInterface.TouchScreenOwner.Cursor = Cursors.Arrow;
                    IsModeChecked = false;
                }
            }
        }
        #endregion
        #region Ribbon Specific Enable
        /// <summary>
        /// Private setter: only HandleAsync changes the console after construction, and each change
        /// notifies the bindings.
        /// </summary>
        public ISiConsole Console
        {
            get { return m_iConsole; }
            private set
            {
                m_iConsole = value;
                NotifyOfPropertyChange(() => Console);
            }
        }
        /// <summary>
        /// The ribbon enable flags all start false in the constructor and notify the bindings
        /// whenever they are set.
        /// </summary>
        public bool IsRibbonWindowEnabled
        {
            get { return m_bRibbonWindowEnabled; }
            set
            {
                m_bRibbonWindowEnabled = value;
                NotifyOfPropertyChange(() => IsRibbonWindowEnabled);
            }
        }
        public bool IsRibbonMenuEnabled
        {
            get { return m_bRibbonMenuEnabled; }
            set
            {
                m_bRibbonMenuEnabled = value;
                NotifyOfPropertyChange(() => IsRibbonMenuEnabled);
            }
        }
        public bool IsRibbonCuelistEnabled
        {
            get { return m_bRibbonCuelistEnabled; }
            set
            {
                m_bRibbonCuelistEnabled = value;
                NotifyOfPropertyChange(() => IsRibbonCuelistEnabled);
            }
        }
        public bool IsRibbonStoreEnabled
        {
            get { return m_bRibbonStoreEnabled; }
            set
            {
                m_bRibbonStoreEnabled = value;
                NotifyOfPropertyChange(() => IsRibbonStoreEnabled);
            }
        }
        public bool IsRibbonRecallEnabled
        {
            get { return m_bRibbonRecallEnabled; }
            set
            {
                m_bRibbonRecallEnabled = value;
                NotifyOfPropertyChange(() => IsRibbonRecallEnabled);
            }
        }
        public bool IsRibbonNextEnabled
        {
            get { return m_bRibbonNextEnabled; }
            set
            {
                m_bRibbonNextEnabled = value;
                NotifyOfPropertyChange(() => IsRibbonNextEnabled);
            }
        }
        /// <summary>
        /// Bound check state of the zoom-mode toggle; the ZoomMode setter clears it when zoom mode
        /// ends.
        /// </summary>
        public bool IsModeChecked
        {
            get { return m_bModeChecked; }
            set
            {
                m_bModeChecked = value;
                NotifyOfPropertyChange(() => IsModeChecked);
            }
        }
        #endregion
    }
}
