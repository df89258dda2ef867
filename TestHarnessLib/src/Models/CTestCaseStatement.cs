using TestHarnessLib.Common;

namespace TestHarnessLib.Models
{
    /// <summary>
    /// One parsed script statement plus its execution result, filled in as the statement runs.
    /// </summary>
    public class CTestCaseStatement
    {
        private ETestCaseVerb m_eAction;

        private string m_strObjectName;

        private string m_strRawData;

        private int m_nValue;

        public int Line{ get; set; }

        /// <summary>
        /// Null means no condition has been evaluated for this statement.
        /// </summary>
        public bool? ConditionalResult { get; set; }

        public string ConditionalResultString { get; set; }

        private ETestCaseStatus m_eTestStatus;

        private string m_strTestStatusMessage;

        /// <summary>
        /// Constructor for the class copies the ETestCaseVerb, 
        /// the object name, the value found in the test case statement 
        /// after performing the test case operation on the same.
        /// </summary>
        /// <param name="eAction">The ETestCaseVerb value  mapped to the
        /// test case statement</param>
        /// <param name="strObjectName"> The object name in the test case statement</param>
        /// <param name="strRawData">RawData indicated in the test case statement </param>
        /// <param name="nValue">Value indicated in the test case statement</param>
        public CTestCaseStatement(ETestCaseVerb eAction, string strObjectName,
                                                string strRawData, int nValue)
        {
            m_eAction = eAction;
            m_strObjectName = strObjectName;
            m_strRawData = strRawData;
            m_nValue = nValue;
            m_eTestStatus = ETestCaseStatus.E_TEST_CASE_TO_TEST;
        }

        /// <summary>
        /// Default constructor to create an instance of this class.
        /// </summary>
        public CTestCaseStatement()
        {
            m_eTestStatus = ETestCaseStatus.E_TEST_CASE_TO_TEST;
        }

        public ETestCaseVerb Action
        {
            get { return m_eAction; }
            set { m_eAction = value; }
        }

        public string ObjectName
        {
            get { return m_strObjectName; }
            set { m_strObjectName = value; }
        }

        public string RawData
        {
            get { return m_strRawData; }
            set { m_strRawData = value; }
        }

        public int Value
        {
            get { return m_nValue; }
            set { m_nValue = value; }
        }

        public ETestCaseStatus TestStatus
        {
            get { return m_eTestStatus; }
            set { m_eTestStatus = value; }
        }

        public string TestStatusMessage
        {
            get { return m_strTestStatusMessage; }
            set { m_strTestStatusMessage = value; }
        }

        /// <summary>
        /// Filled in by the execute handler and appended to the log after the result.
        /// </summary>
        public string ActualValue { get; set; }
    };

}
