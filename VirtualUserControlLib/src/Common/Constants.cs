using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;

namespace VirtualUserControlLib.Common
{
    /// <summary>
    /// Virtual Constant Data.
    /// </summary>
    public static class CVirtualConstData
    {
        /// <summary>
        /// Rotary LED count
        /// </summary>
        public const short shROTARY_LED_COUNT = 15;
        public const int nEQUAL_ZERO = 0;

        /// <summary>
        /// Rotary adjuster angle
        /// </summary>
        public const double nROTARY_ADJUSTER_ANGLE = 90;

        //button captions
        public const string strEMPTY_BTN_CAPTION = "";
        /// <summary>
        /// Button captions; changing a value changes the text that button shows.
        /// </summary>
        public const string strMENU_BTN_CAPTION = "MENU";
        public const string strAPPLY_BTN_CAPTION = "APPLY";
        public const string strCUE_LIST_BTN_CAPTION = "CUE LIST";
        public const string strSTORE_BTN_CAPTION = "STORE";
        public const string strNEXT_BTN_CAPTION = "NEXT";
        public const string strRECALL_BTN_CAPTION = "RECALL";
        public const string str48V_BTN_CAPTION = "48V";
        /// <summary>
        /// Both the identifier and the value contain a non-ASCII character, so the file must stay
        /// in an encoding that keeps it.
        /// </summary>
        public const string strØ_BTN_CAPTION = "Ø";
        public const string strHPF_BTN_CAPTION = "HPF";
        public const string strGATE_BTN_CAPTION = "GATE";
        public const string strCOMP_BTN_CAPTION = "COMP";
        public const string strEQ_BTN_CAPTION = "EQ";
        public const string strLR_BTN_CAPTION = "LR";
        public const string strMONO_BTN_CAPTION = "MONO";
        public const string strLEX_BTN_CAPTION = "LEX";
        public const string strGAIN_BTN_CAPTION = "GAIN";
        public const string strFLT_BTN_CAPTION = "FLT";
        public const string strPAN_BTN_CAPTION = "PAN";
        public const string strALT_BTN_CAPTION = "ALT";
        public const string strCLR_BTN_CAPTION = "CLR";
        public const string strSOLO_CLR_BTN_CAPTION = "SOLO CLR";
        public const string strMUTE_SETUP_BTN_CAPTION = "SETUP";
        public const string strMUTE_BTN_CAPTION = "MUTE";
        public const string strVCA_BTN_CAPTION = "VCA";
        /// <summary>
        /// Mute group captions are the digits 1 to 8, one per group button.
        /// </summary>
        public const string strMUTEGROUP_1_BTN_CAPTION = "1";
        public const string strMUTEGROUP_2_BTN_CAPTION = "2";
        public const string strMUTEGROUP_3_BTN_CAPTION = "3";
        public const string strMUTEGROUP_4_BTN_CAPTION = "4";
        public const string strMUTEGROUP_5_BTN_CAPTION = "5";
        public const string strMUTEGROUP_6_BTN_CAPTION = "6";
        public const string strMUTEGROUP_7_BTN_CAPTION = "7";
        public const string strMUTEGROUP_8_BTN_CAPTION = "8";

        /// <summary>
        /// Fader bank captions.
        /// </summary>
        public const string strFADERS_INA_BTN_CAPTION = "IN A";
        public const string strFADERS_INB_BTN_CAPTION = "IN B";
        public const string strFADERS_BUS_BTN_CAPTION = "BUS";
        public const string strFADERS_MTX_BTN_CAPTION = "MTX";
        /// <summary>
        /// The "\n" breaks the caption over two lines.
        /// </summary>
        public const string strFADERS_GEQ_LO_BTN_CAPTION = "GEQ\nLO";
        public const string strFADERS_GEQ_HI_BTN_CAPTION = "GEQ\nHI";

        /// <summary>
        /// Arrow captions for moving left and right.
        /// </summary>
        public const string strCONTROL_MOVE_LEFT_BTN_CAPTION = "<";
        public const string strCONTROL_MOVE_RIGHT_BTN_CAPTION = ">";
        public const string strABOUT_OK__BTN_CAPTION = "OK";

        //hyperlink caption
        public const string strPELLENOR_WEBSITE_CAPTION = "www.pellenor.com";

        //Document Related
        public const string strUSER_DOCUMENTATION_CAPTION = " User Documentation";
        /// <summary>
        /// The leading space is part of both captions; trimming it changes the displayed or joined
        /// text.
        /// </summary>
        public const string strABOUT_BOX_CAPTION = " About Box";
        /// <summary>
        /// A bare file name with no folder part.
        /// </summary>
        public const string strUSER_RELEASE_NOTES_CAPTION = "ReleaseNotes.rtf";
        /// <summary>
        /// Header and footer wrap a folder name: header + "F" + footer gives
        /// "..\..\..\..\Setup\F\ReleaseNotes.rtf". The path is relative, four levels up, so it
        /// resolves against whatever base directory the caller uses.
        /// </summary>
        public const string strDEVELOPER_RELEASE_NOTES_HEADER_PATH = @"..\..\..\..\Setup\";
        public const string strDEVELOPER_RELEASE_NOTES_FOOTER_PATH = @"\ReleaseNotes.rtf";
    }

    /// <summary>
    /// /ControlColorProperty.
    /// </summary>
    public static class ControlColorProperty
    {
        /// <summary>
        /// /SolidColorBrush m_clrOFF.
        /// </summary>
        public static SolidColorBrush m_scbColor_OFF;

        /// <summary>
        /// /SolidColorBrush m_clrOrange.
        /// </summary>
        public static SolidColorBrush m_scbColor_ORANGE;

        /// <summary>
        /// /SolidColorBrush m_clrGreen.
        /// </summary>
        public static SolidColorBrush m_scbColor_GREEN;

        /// <summary>
        /// /SolidColorBrush m_clrRed.
        /// </summary>
        public static SolidColorBrush m_scbColor_RED;

        /// <summary>
        /// /solidColorBrush m_scbWhite.
        /// </summary>
        public static SolidColorBrush m_scbColor_WHITE;

        /// <summary>
        /// /SolidColorBrush m_scbYellow.
        /// </summary>
        public static SolidColorBrush m_scbColor_YELLOW;

        /// <summary>
        /// /SolidColorBrush m_scbBlue.
        /// </summary>
        public static SolidColorBrush m_scbColor_BLUE;

        /// <summary>
        /// /SolidColorBrush m_scbPurple.
        /// </summary>
        public static SolidColorBrush m_scbColor_PURPLE;

        /// <summary>
        /// /SolidColorBrush m_clrOFF.
        /// </summary>
        public static SolidColorBrush m_scColor_litOFF;

        /// <summary>
        /// /SolidColorBrush m_clrOrange.
        /// </summary>
        public static SolidColorBrush m_scColor_litORANGE;
        /// <summary>
        /// /DropShadowEffect m_dseGlo_OFF.
        /// </summary>
        public static DropShadowEffect m_dseGlo_OFF;

        /// <summary>
        /// /DropShadowEffect m_dseGlo_GREEN.
        /// </summary>
        public static DropShadowEffect m_dseGlo_GREEN;

        /// <summary>
        /// /DropShadowEffect m_dseGlo_ORANGE.
        /// </summary>
        public static DropShadowEffect m_dseGlo_ORANGE;

        /// <summary>
        /// /DropShadowEffect m_dseGlo_RED.
        /// </summary>
        public static DropShadowEffect m_dseGlo_RED;

        /// <summary>
        /// /DropShadowEffect m_dseGlo_WHITE.
        /// </summary>
        public static DropShadowEffect m_dseGlo_WHITE;

        /// <summary>
        /// /DropShadowEffect m_dseGlo_Yellow.
        /// </summary>
        public static DropShadowEffect m_dseGlo_YELLOW;

        /// <summary>
        /// /DropShadowEffect m_dseGlo_Blue.
        /// </summary>
        public static DropShadowEffect m_dseGlo_BLUE;

        /// <summary>
        /// /DropShadowEffect m_dseGlo_Purple.
        /// </summary>
        public static DropShadowEffect m_dseGlo_PURPLE;

        /// <summary>
        /// /DrawingBrush m_dbfad_OFF.
        /// </summary>
        public static DrawingBrush m_dbfad_OFF;

        /// <summary>
        /// /DrawingBrush m_dbfad_RED.
        /// </summary>
        public static DrawingBrush m_dbfad_RED;

        /// <summary>
        /// /DrawingBrush m_dbfad_BLUE.
        /// </summary>
        public static DrawingBrush m_dbfad_BLUE;

        /// <summary>
        /// /DrawingBrush m_dbfad_GREEN.
        /// </summary>
        public static DrawingBrush m_dbfad_GREEN;

        /// <summary>
        /// /DrawingBrush m_dbfad_YELLOW.
        /// </summary>
        public static DrawingBrush m_dbfad_YELLOW;

        /// <summary>
        /// /DrawingBrush m_dbfad_ORANGE.
        /// </summary>
        public static DrawingBrush m_dbfad_ORANGE;

        /// <summary>
        /// /DrawingBrush m_dbfad_PURPLE.
        /// </summary>
        public static DrawingBrush m_dbfad_PURPLE;

        /// <summary>
        /// /DrawingBrush m_dbfad_CYAN.
        /// </summary>
        public static DrawingBrush m_dbfad_CYAN;

        /// <summary>
        /// /DrawingBrush m_dbfad_WHITE.
        /// </summary>
        public static DrawingBrush m_dbfad_WHITE;

        /// <summary>
        /// light theme URI
        /// </summary>
        public static Uri m_uriLight;

        /// <summary>
        /// dark theme URI
        /// </summary>
        public static Uri m_uriDark;

        /// <summary>
        /// /BitmapImages. m_imgFaderTop.
        /// </summary>
        public static BitmapImage m_imgFaderTopLight;

        /// <summary>
        /// Like every field in this class, static and null until assigned; readers get the
        /// reference current at the moment they read it.
        /// </summary>
        public static BitmapImage m_imgFaderTopDark;

        public static BitmapImage m_imgFaderCap;

        /// <summary>
        /// /Style  m_stfad_style.
        /// </summary>
        public static Style m_stfad_style;
    }
}
