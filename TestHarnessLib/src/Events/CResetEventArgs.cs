/*
 * Event data that carries one EResetScope value, settable after construction.
 */
using System;
using TestHarnessLib.Common;

namespace TestHarnessLib.Events 
{
	public class CResetEventArgs : EventArgs
	{
		public CResetEventArgs( EResetScope eResetScope )
		{
			ResetScope = eResetScope;
		}

		public EResetScope ResetScope { get; set; }
	}
}
