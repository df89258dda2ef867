/*
 * Holds shared constants and a few writable statics for the I/O module code: card display strings,
 * menu text, slot and range counts, and focus brushes plus a button style that other code must
 * assign before use.
 */
using System.Windows.Media;
using System.Windows;

namespace IOModuleLib.Common
{
    /// <summary>
    /// common data used across modules
    /// </summary>
    public static class CIOModuleCommonData
    {
        //Default description strings
        public const string m_strDEF_CARD_DESC_4CHAES = "4 CH AES/EBU XLR Card";
        public const string m_strDEF_CARD_DESC_8CHAES = "8 CH AES/EBU XLR Card";
        public const string m_strDEF_CARD_DESC_AVIOM = "AVIOM OUT Card";
        public const string m_strDEF_CARD_DESC_COBRANET = "COBRANET IN/OUT Card";
        public const string m_strDEF_CARD_DESC_MADI = "MADI IN/OUT Card";
        public const string m_strDEF_CARD_DESC_MULTI = "MULTI DIGITAL IN/OUT CARD";
        public const string m_strDEF_CARD_DESC_BLUX = "BLU LINK Card";
        public const string m_strDEF_CARD_DESC_DANTE = "DANTE Card";
        public const string m_strDEF_CARD_DESC_MADI_USB = "MADI/USB Combo Card";

        //Card Name
        public const string m_strDEF_CARD_NAME_4CHAES = "4 CH AES Card";
        public const string m_strDEF_CARD_NAME_8CHAES = "8 CH AES Card";
        public const string m_strDEF_CARD_NAME_AVIOM = "AVIOM Card";
        public const string m_strDEF_CARD_NAME_COBRANET = "COBRANET Card";
        public const string m_strDEF_CARD_NAME_MADI = "MADI Card";
        /// <summary>
        /// Same text as m_strDEF_CARD_DESC_MULTI; the BLUX, DANTE and MADI_USB name and description
        /// pairs also match, so these names cannot tell those descriptions apart.
        /// </summary>
        public const string m_strDEF_CARD_NAME_MULTI = "MULTI DIGITAL IN/OUT CARD";
        public const string m_strDEF_CARD_NAME_BLUX = "BLU LINK Card";
        public const string m_strDEF_CARD_NAME_DANTE = "DANTE Card";
        public const string m_strDEF_CARD_NAME_MADI_USB = "MADI/USB Combo Card";

        public const string m_str_MENU_REMOVE_CARD = "Remove card";
        /// <summary>
        /// The trailing space keeps any text appended after it separate;
        /// m_strDefaultSlotDescription ends the same way.
        /// </summary>
        public const string m_str_MENU_ADD = "Add ";

        public const int m_nSTAGE_BOX_SLOTS = 12;

        public const int m_nINPUT_RANGES = 4;
        public const int m_nOUTPUT_RANGES = 4; //3 but we want to include dbr
        /// <summary>
        /// Derived from m_nOUTPUT_RANGES, so it is 4 held as a uint and follows any change to that
        /// constant.
        /// </summary>
        public const uint m_nFIRST_OUTPUT_RANGES = m_nOUTPUT_RANGES;//even though there are only 3 ranges, we still cant use range 3 as the first output offset

        public const string m_strDefaultSlotDescription = "Empty Expansion Card Slot ";

        /// <summary>
        /// These statics have no initialiser, so they are null until other code assigns them.
        /// </summary>
        public static SolidColorBrush m_scbOnFocusBackGrndClr;
        public static SolidColorBrush m_scbOnFocusForeGrndClr;
        public static Style m_StageBoxBtnStyle;

        /// <summary>
        /// Unlike the const members this is a writable static, so its value can change at run time.
        /// </summary>
        public static string m_strSiModuleDatabaseEditingAPISurfaceTagName = @"IOModuleEditSurface";
    }
}
