/*
 * Holds application-wide state in static members that other classes read and set directly. This
 * state covers the console type, the layer fader count, the touch screen window, panel and owner,
 * the main view models and the zoom factors. The communication and interop objects are created
 * lazily on first read and then shared. AppTitle joins the assembly's company attribute with a
 * product name resource chosen by eConsoleType. View models depend on MainWindow being set,
 * because their error handlers call through it.
 */
using System;
using VirtualExpression.Common;
using VirtualExpression.ViewModels;
using VCommonConsoleLib.Interfaces;
using VCommonConsoleLib.Common;
using System.Windows;
using VirtualExpression.TestHarness;
using System.Windows.Forms;

namespace VirtualExpression.Models
{
    public static class CVirtualConsoleInterface
    {
        private static IStartComm m_iStartComm;
        private static CExpressionInterop m_cInterop;

        public static string[] SiPhysDevTagNames
        {
            get { return virtualSiPhysDevTagNames; }
        }

        
        /// <summary>
        /// SiPhysDevTagNames returns this same array instance, so a caller writing to an element
        /// changes it for every later caller.
        /// </summary>
        private static string[] virtualSiPhysDevTagNames = new string[] { "PhysDev01", "PhysDev02", "PhysDev03", "PhysDev04"};
        /// <summary>
        /// The two factors are reciprocal (1.25 × 0.8 = 1.0), so one zoom in followed by one zoom
        /// out restores the original scale.
        /// </summary>
        private const double m_nZOOM_IN_FACTOR = 1.25;
        private const double m_nZOOM_OUT_FACTOR = 0.8;

        public static double ZoomInFactor 
        {
            get { return m_nZOOM_IN_FACTOR; }
        }
        public static double ZoomOutFactor
        {
            get { return m_nZOOM_OUT_FACTOR; }

        }
        private static int m_nLayerFaderCount;

        /// <summary>
        /// Gets or sets the number of Layer Faders available in the Virtual
        /// Console
        /// </summary>
        public static int LayerFaderCount
        {
            get { return m_nLayerFaderCount; }

            set { m_nLayerFaderCount = value; }
        }

        private static EConsoleType m_eConsoleType;

        public static EConsoleType eConsoleType
        {
            get { return m_eConsoleType; }
            set { m_eConsoleType = value; }
        }

        /// <summary>
        /// Gets or sets the instance of the Wpf Window that actually should be
        /// materialized for rendering the touch screen
        /// </summary>
        public static Window Touchscreen
        {
            get;
            set;
        }

        public static Panel TouchPanel
        {
            get;
            set;
        }

        // This member will be used to specify the owner of a modeless touch screen window
        public static Window TouchScreenOwner
        {
            get;
            set;
        }

        public static IStartComm IStartComms
        {
            get
            {
            	// Nothing else assigns this field, so the first read creates one CStartCommExp and
            	// every later caller gets that same instance.
            	if (null == m_iStartComm)
            	{
            		m_iStartComm = new CStartCommExp();
            	}
            	return m_iStartComm;
            }
        }

        public static CMainFormExpViewModel ExpressionForm
        {
            get;
            set;
        }

        public static CMainWindowViewModel MainWindow
        {
            get;
            set;
            
        }

        public static CExpressionInterop ExpressionInterop
        { 
            get 
            {
                // Lazy creation, as with IStartComms: the first read builds the interop object and
                // later reads reuse it.
                if (null == m_cInterop)
                {
                    m_cInterop = new CExpressionInterop();
                }

                return m_cInterop;
            }
        }

       
        public static bool IsConsoleInvoked
        {
            get;
            set;
        }

        public static string AppTitle
        {
            get
            {

                // When the assembly has no company attribute, the title starts as an empty string.
                object[] arrCompanyAttributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyCompanyAttribute), false);
                string strAppTitle = (arrCompanyAttributes.Length > 0) ? ((System.Reflection.AssemblyCompanyAttribute)arrCompanyAttributes[0]).Company : string.Empty;
                // The resource name is appended with no separator. A console type outside these
                // three cases leaves just the company name as the title.
                switch (eConsoleType)
                {
                    case EConsoleType.E_CONSOLE_TYPE_SI_EXPRESSION_1:
                        strAppTitle += Properties.Resources.SiExpression1Name;
                        break;

                    case EConsoleType.E_CONSOLE_TYPE_SI_EXPRESSION_2:
                        strAppTitle += Properties.Resources.SiExpression2Name;
                        break;

                    case EConsoleType.E_CONSOLE_TYPE_SI_EXPRESSION_3:
                        strAppTitle += Properties.Resources.SiExpression3Name;
                        break;
                }

                return strAppTitle;
            }
            
        }
        
    }
}
