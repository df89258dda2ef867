/*
 * Event data that carries one stSnapShot and one stDiffStatusMsgs value, set together by the
 * constructor and both settable afterwards.
 */
using System;
using TestHarnessLib.Common;

namespace TestHarnessLib.Events
{
	public class CDiffMsgEventArgs : EventArgs
	{
		public CDiffMsgEventArgs( stSnapShot strucSnapShot, stDiffStatusMsgs strucDiffStatusMsgs )
		{
			SnapShot = strucSnapShot;
			DiffStatusMsgs = strucDiffStatusMsgs;
		}

		public stSnapShot SnapShot { get; set; }
		public stDiffStatusMsgs DiffStatusMsgs { get; set; }
	}
}
