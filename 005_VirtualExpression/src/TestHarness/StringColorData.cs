using System.Windows.Media;
using TestHarnessLib.Common;
using VirtualUserControlLib.Common;

namespace VirtualExpression.TestHarness
{
    /// <summary>
    /// Names the shared ControlColorProperty brush a control shows, with the colour names that
    /// CVerifyVTHResultData.VerifyColorData accepts. Brushes are matched by reference, as there.
    /// </summary>
    public static class StringColorData
    {
        /// <summary>
        /// A button or LED brush that is none of the shared colours is reported as OFF.
        /// </summary>
        public static string GetColorString(SolidColorBrush scbColor)
        {
            string strColor = CCommonTHColorData.strCOLOR_OFF;
            if (ControlColorProperty.m_scbColor_GREEN == scbColor)
                strColor = CCommonTHColorData.strCOLOR_GREEN;
            else if (ControlColorProperty.m_scbColor_BLUE == scbColor)
                strColor = CCommonTHColorData.strCOLOR_BLUE;
            else if (ControlColorProperty.m_scbColor_ORANGE == scbColor)
                strColor = CCommonTHColorData.strCOLOR_ORANGE;
            else if (ControlColorProperty.m_scbColor_PURPLE == scbColor)
                strColor = CCommonTHColorData.strCOLOR_PURPLE;
            else if (ControlColorProperty.m_scbColor_RED == scbColor)
                strColor = CCommonTHColorData.strCOLOR_RED;
            else if (ControlColorProperty.m_scbColor_WHITE == scbColor)
                strColor = CCommonTHColorData.strCOLOR_WHITE;
            else if (ControlColorProperty.m_scbColor_YELLOW == scbColor)
                strColor = CCommonTHColorData.strCOLOR_YELLOW;
            return strColor;
        }

        /// <summary>
        /// The fader glow brushes add CYAN; any other brush is reported as OFF.
        /// </summary>
        public static string GetColorString(DrawingBrush dbColor)
        {
            string strColor = CCommonTHColorData.strCOLOR_OFF;
            if (ControlColorProperty.m_dbfad_GREEN == dbColor)
                strColor = CCommonTHColorData.strCOLOR_GREEN;
            else if (ControlColorProperty.m_dbfad_BLUE == dbColor)
                strColor = CCommonTHColorData.strCOLOR_BLUE;
            else if (ControlColorProperty.m_dbfad_ORANGE == dbColor)
                strColor = CCommonTHColorData.strCOLOR_ORANGE;
            else if (ControlColorProperty.m_dbfad_PURPLE == dbColor)
                strColor = CCommonTHColorData.strCOLOR_PURPLE;
            else if (ControlColorProperty.m_dbfad_RED == dbColor)
                strColor = CCommonTHColorData.strCOLOR_RED;
            else if (ControlColorProperty.m_dbfad_WHITE == dbColor)
                strColor = CCommonTHColorData.strCOLOR_WHITE;
            else if (ControlColorProperty.m_dbfad_YELLOW == dbColor)
                strColor = CCommonTHColorData.strCOLOR_YELLOW;
            else if (ControlColorProperty.m_dbfad_CYAN == dbColor)
                strColor = "CYAN";
            return strColor;
        }
    }
}
