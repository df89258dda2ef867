/*
 * Plain data for one test tree node: its title, test case file name, whether it is selected for
 * testing, and its status. A new node starts selected, with empty strings and the to-test status.
 */
using System;
using TestHarnessLib.Common;

namespace TestHarnessLib.Models
{
	public class CTestNodeData
	{
		public CTestNodeData()
		{
			// The default is selected and to-test, so a node built from XML stays checked unless
			// loading unchecks it.
			m_bToTest				= true;
			m_strTitle				= String.Empty;
			m_strTestCaseFileName	= String.Empty;
			m_eNodeTestStatus = ETestCaseStatus.E_TEST_CASE_TO_TEST;
		}

		public string TestCaseFileName
		{
			get { return m_strTestCaseFileName; }
			set { m_strTestCaseFileName = value; }
		}

		public string Title
		{
			get { return m_strTitle; }
			set { m_strTitle = value; }
		}

		public Boolean ToTest
		{
			get { return m_bToTest; }
			set { m_bToTest = value; }
		}

		public ETestCaseStatus NodeTestStatus
		{
			get { return m_eNodeTestStatus; }
			set { m_eNodeTestStatus = value; }
		}

		private Boolean m_bToTest;
		private string m_strTitle;
		private string m_strTestCaseFileName;
		private ETestCaseStatus m_eNodeTestStatus;
	};
}
