using System.IO ;
using System.Collections.Generic ;

namespace TestHarnessLib.Models
{
	/// <summary>
	/// Lazily created singleton that holds at most one open report writer.
	/// </summary>
	public class CTestCaseReportViewer
	{
		// Functions
		private CTestCaseReportViewer ()
		{
			// Private so that ReportInstance is the only way to get an instance.
			m_ReportFile = null ;
			m_ReportViewer = null;
		}
		
		public void vUpdateReport ( string strWriteLine )
		{
			// Writes are dropped until vInstantiateReport opens a file.
			if ( null != ReportFile )
			{
				ReportFile.WriteLine ( strWriteLine ) ;
			}
		}

		public void vUpdateReport ( List<string> strWriteLine )
		{
			if ( null != ReportFile )
			{
				foreach ( string strReport in strWriteLine )
				{
					ReportFile.WriteLine ( strReport ) ;
				}
			}
		}

		public void vClearReport ()
		{
			if ( null != ReportFile )
			{
				ReportFile.Close () ;
				ReportFile = null ;
			}
		}

		public void vInstantiateReport ( string strReportFileName )
		{
			// Try clearing first in case of multiple instantiation
			if ( null != ReportFile )
			{
				vClearReport () ;
			}
			// This StreamWriter overwrites any existing file of that name.
			ReportFile = new StreamWriter ( strReportFileName ) ;
		}
		
		public static void vDestroyInstance ()
		{
			// Close the file stream if there is one
			if ( null != m_ReportViewer )
			{
				if ( null != m_ReportViewer.ReportFile )
				{
					m_ReportViewer.ReportFile.Close () ;
				}
				// The instance is dropped too, so the next ReportInstance starts with no file open.
				m_ReportViewer.ReportFile = null ;
				m_ReportViewer = null ;
			}
		}
		
		// Properties
		public static CTestCaseReportViewer ReportInstance
		{
			get
			{
				if ( null == m_ReportViewer )
				{
					m_ReportViewer = new CTestCaseReportViewer () ;
				}
				return m_ReportViewer;
			}
		}	// ReportInstance

		public StreamWriter ReportFile
		{
			get { return m_ReportFile; }
			private set { m_ReportFile = value; }
		}

		
		// Data Members
		private StreamWriter	m_ReportFile ;
		private static CTestCaseReportViewer		m_ReportViewer;
	}	// CTestCaseReportViewer
}	// namespace TestHarnessLib.Models
