using System;
using TestHarnessLib.Common;
using TestHarnessLib.Models;

namespace TestHarnessLib.Events
{
    /// <summary>
    /// Execute event class to communicate between Testcase statment parser and 
    /// TestCase execute loop when a Test case is read to execute
    /// </summary>
    public class CExecuteEventArgs : EventArgs
    {
        /// <summary>
        /// Public properties to read Execute event and associate messages
        /// </summary>
        public ETestCaseVerb ActionType { get; set; }
        public string ObjectName { get; set; }
        public string RawData { get; set; }
        public int Value { get; set; }

        /// <summary>
        /// Constructor to instantiate CTestCaseStatemnt object from 
        /// execution loop of CTestCaseViewerViewModel
        /// </summary>
        /// <param name="cTestCaseStatment"></param>
        public CExecuteEventArgs(CTestCaseStatement cTestCaseStatment)
        {
            // Values are copied at construction. Later changes to the statement are not seen, and
            // ConditionalResult is not carried.
            this.ActionType = cTestCaseStatment.Action;
            this.ObjectName = cTestCaseStatment.ObjectName;
            this.RawData = cTestCaseStatment.RawData;
            this.Value = cTestCaseStatment.Value;
        }
    }
}
