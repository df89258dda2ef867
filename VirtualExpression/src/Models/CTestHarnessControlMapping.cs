namespace VirtualExpression.Models
{
    /******************************************************************************
        *
        *Purpose	  : This class holds the single control mapping instance used
        *             by the test harness.
        * 
    *******************************************************************************/
    public class CTestHarnessControlMapping
    {
        //Member variables
        private CControlMapping m_ControlMapping;

        /******************************************************************************
         *
         *Description : This method is used to instantiate variables
         * 
    *******************************************************************************/
        private CTestHarnessControlMapping() { m_ControlMapping = new CControlMapping(); }
        /// <summary>
        /// Built once on first use of the type. The constructor is private, so this is the only
        /// instance and every caller shares one CControlMapping.
        /// </summary>
        private static readonly CTestHarnessControlMapping m_cTHMapping = new CTestHarnessControlMapping();

        /******************************************************************************
         *
         *Description : This is used to return instance of m_cTHMapping 
         * 
    *******************************************************************************/
        public static CTestHarnessControlMapping Instance
        {
            // Returns the same instance on every call.
            get { return m_cTHMapping; }
        }


        /******************************************************************************
        *
        *Description : This is used to return instance of CControlMapping 
        * 
        *******************************************************************************/
        public CControlMapping ControlMapping
        {
            // Always the object created in the constructor, because the field is never reassigned.
            get { return m_ControlMapping; }
        }
    }
}
