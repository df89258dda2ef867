/*
 * Event data that pairs a test case status with an integer node index, both set by the constructor
 * and writable afterwards.
 */
using System ;
using TestHarnessLib.Common ;

namespace TestHarnessLib.Events
{
	public class CTestNodeUpdateArgs : EventArgs
	{
		public CTestNodeUpdateArgs ( ETestCaseStatus eTestCaseStatus, int nNodeIndex )
		{
			eTestStatus = eTestCaseStatus ;
			NodeIndex = nNodeIndex ;
		}
		
		public ETestCaseStatus eTestStatus { get; set; }
		public int NodeIndex { get; set; }
	}
}
