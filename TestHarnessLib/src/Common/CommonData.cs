/*
 * Maps each test case status to a display brush and holds values shared across the library.
 * GetStatusColor picks one of five static brushes, so every caller asking for a given status
 * receives the same brush instance.
 */
using System.Windows.Media;

namespace TestHarnessLib.Common
{
    public static class CommonData
    {
        #region Class Members

        /// <summary>
        /// These brushes are created once when the class loads and are handed out as-is, so
        /// changing a returned brush's Color changes it everywhere that status is shown.
        /// </summary>
        private static SolidColorBrush INVALID_TEST_STATUS = new SolidColorBrush(System.Windows.Media.Colors.DarkBlue);
        private static SolidColorBrush FAILED_TEST_STATUS = new SolidColorBrush(System.Windows.Media.Colors.DarkRed);
        private static SolidColorBrush PASSED_TEST_STATUS = new SolidColorBrush(System.Windows.Media.Colors.DarkGreen);
        private static SolidColorBrush NOT_TO_TEST_STATUS = new SolidColorBrush(System.Windows.Media.Colors.LightGray);
        private static SolidColorBrush TO_TEST_STATUS = new SolidColorBrush(System.Windows.Media.Colors.DarkGray);
        /// <summary>
        /// Public, writable static that starts as an empty string.
        /// </summary>
        public static string TEST_NODE_FILE_PATH = string.Empty;
        public const int NOT_ASSIGNED = -1;

        #endregion

        #region Static Functions

        /// <summary>
        /// Returns the color mapped to the required test case status
        /// </summary>
        /// <param name="eTestStatus">Status of the test case (s)</param>
        /// <returns>Color mapped to the required test case status</returns>
        public static SolidColorBrush GetStatusColor(ETestCaseStatus eTestStatus)
        {
            // Any status without a case below leaves this null, so callers must cope with a null
            // brush.
            SolidColorBrush stReturnStatus = null;
            switch (eTestStatus)
            {
                case ETestCaseStatus.E_INVALID_TEST:
                    stReturnStatus = INVALID_TEST_STATUS;
                    break;
                case ETestCaseStatus.E_TEST_CASE_FAILED:
                    stReturnStatus = FAILED_TEST_STATUS;
                    break;
                case ETestCaseStatus.E_TEST_CASE_PASSED:
                    stReturnStatus = PASSED_TEST_STATUS;
                    break;
                case ETestCaseStatus.E_TEST_CASE_NOT_TO_TEST:
                    stReturnStatus = NOT_TO_TEST_STATUS;
                    break;
                case ETestCaseStatus.E_TEST_CASE_TO_TEST:
                    stReturnStatus = TO_TEST_STATUS;
                    break;
            }

            return stReturnStatus;
        }

        #endregion
    }
}
