/*
 * Event data that carries one integer progress value, settable after construction.
 */
using System ;

namespace TestHarnessLib.Events
{
	public class CProgressBarEventArgs : EventArgs
	{
		public CProgressBarEventArgs ( int nProgressBarValue)
		{
			ProgressBarValue = nProgressBarValue ;
		}

		public int ProgressBarValue { get; set ; }
	}
}
