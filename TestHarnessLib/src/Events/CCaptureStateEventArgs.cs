using System;
using TestHarnessLib.Common;

namespace TestHarnessLib.Events
{
    /// <summary>
    /// To capture Capture state event request parameters
    /// </summary>
    public class CCaptureStateEventArgs : EventArgs
    {
        public stSnapShot SnapShot { get; set; } 
            
        /// <summary>
        /// Overload to Raise Capture state event while capturing current state of test harness
        /// </summary>
        /// <param name="strucSnapShot"></param>
        public CCaptureStateEventArgs(stSnapShot strucSnapShot)
        {
            // Dictionaries are reference types, so a handler filling them fills the caller's
            // snapshot.
            this.SnapShot = strucSnapShot;
        }
    }
}
