using System.Windows.Media;
using TestHarnessLib.Common;
using VirtualUserControlLib.Common;

namespace VirtualExpression.TestHarness
{
    /// <summary>
    /// Names the shared ControlColorProperty brush a control shows, with the colour names that
    /// CVerifyVTHResultData.VerifyColorData accepts: the first name it verifies is the one given.
    /// </summary>
    public static class StringColorData
    {
        /// <summary>
        /// The colour names tried, in order; a brush none of them verifies is reported as OFF.
        /// </summary>
        private static readonly string[] m_arrColorNames =
        {
            CCommonTHColorData.strCOLOR_GREEN, CCommonTHColorData.strCOLOR_BLUE, CCommonTHColorData.strCOLOR_ORANGE,
            CCommonTHColorData.strCOLOR_PURPLE, CCommonTHColorData.strCOLOR_RED, CCommonTHColorData.strCOLOR_WHITE,
            CCommonTHColorData.strCOLOR_YELLOW
        };

        /// <summary>
        /// A button or LED brush that is none of the shared colours is reported as OFF.
        /// </summary>
        public static string GetColorString(SolidColorBrush scbColor)
        {
            foreach (string strColor in m_arrColorNames)
            {
                if (CVerifyVTHResultData.Instance.VerifyColorData(strColor, scbColor))
                    return strColor;
            }
            return CCommonTHColorData.strCOLOR_OFF;
        }

        /// <summary>
        /// The fader glow brushes add CYAN; any other brush is reported as OFF.
        /// </summary>
        public static string GetColorString(DrawingBrush dbColor)
        {
            foreach (string strColor in m_arrColorNames)
            {
                if (CVerifyVTHResultData.Instance.VerifyColorData(strColor, dbColor))
                    return strColor;
            }
            return (ControlColorProperty.m_dbfad_CYAN == dbColor) ? "CYAN" : CCommonTHColorData.strCOLOR_OFF;
        }
    }
}
