/*
 * Event data that carries one settable string message.
 */
using System;

namespace TestHarnessLib.Events
{
	public class CStringEventArgs : EventArgs
	{
		public CStringEventArgs( String strMessage )
		{
			StringMessage = strMessage;
		}

		public String StringMessage { get; set; }
	}
}
