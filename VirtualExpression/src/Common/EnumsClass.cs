using System;
using System.Diagnostics;
using System.Windows;
using System.IO;
using System.Security.Permissions;
using VCommonConsoleLib.Common;
using nsVirtualApiExpression;

namespace VirtualExpression.Common
{
	/// <summary>
	/// Process-wide values. bEnableTestHarnessWindow is a mutable static that starts false and is
	/// shared by every reader.
	/// </summary>
	public static class CVirtualControlCommonData
	{
		public const int nGEQ_Bands = 14;
		public static bool bEnableTestHarnessWindow = false;
	}

	/*******************************************
	* Add Your ControlType and id
	* with SurfaceConfiguration() class
	* used in Virtual Surface Configuration Window
	*********************************************/
	public struct SurfaceConfiguration
	{
		public EExpressionControlID m_eControlId;		//Control ID
		public EControlType m_eControlType;				//Control Type

		/// <summary>
		/// default(SurfaceConfiguration) bypasses this constructor and leaves both fields at their
		/// enum defaults.
		/// </summary>
		public SurfaceConfiguration(EExpressionControlID ControlId,
			EControlType ControlType)
		{
			m_eControlId = ControlId;
			m_eControlType = ControlType;
		}

		public EExpressionControlID ControlId
		{
			get
			{
				return m_eControlId;
			}
		}

		public EControlType ControlType
		{
			get
			{
				return m_eControlType;
			}
		}
	}

	/// <summary>
	/// Version strings are re-read from files on every property access. The static fields only hold
	/// the latest result.
	/// </summary>
	public sealed class EventLogger
	{
		private static string m_strAssemblyFileVersion = string.Empty;
		private static string m_strDllFileVersion = string.Empty;

		private const string m_str_APPLICATION_FILE_PATH = @"\VirtualExpression.exe";
		private const string m_str_DLL_FILE_PATH = @"\ExpressionDLL.dll";

		[EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
		private static void GetCompVersion(EComponent EComponentType)
		{
			switch (EComponentType)
			{
				case EComponent.VirtualSi:
					{
						// The path is built from the folder of this assembly, VirtualExpression.exe,
						// whatever the working directory. FileVersionInfo.GetVersionInfo throws
						// FileNotFoundException when the file is absent there.
						FileVersionInfo myFileVersionInfo = FileVersionInfo.GetVersionInfo(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + m_str_APPLICATION_FILE_PATH);
						m_strAssemblyFileVersion = String.Format("{0}", myFileVersionInfo.FileVersion);
					}
					break;
				case EComponent.ExpressionDLL:
					{
						FileVersionInfo myFileVersionInfo = FileVersionInfo.GetVersionInfo(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + m_str_DLL_FILE_PATH);
						m_strDllFileVersion = String.Format("{0} : Ver. {1}.{2}.{3}", myFileVersionInfo.ProductName, myFileVersionInfo.FileMajorPart, myFileVersionInfo.FileMinorPart, myFileVersionInfo.FileBuildPart);
					}
					break;
			}
		}

		public static void vLog(string logText)
		{
			Debug.Assert(false, "Not Implemented!");

		}

		private static bool CreateEventLogSource()
		{
			Debug.Assert(false, "Not Implemented!");
			return true;
		}

		private static void vGetEvents()
		{
			Debug.Assert(false, "Not Implemented!");

		}

		public static string AssemblyVersion
		{
			[EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
			get
			{
				// The file is read before the field is returned, so the value is never stale.
				GetCompVersion(EComponent.VirtualSi);
				return m_strAssemblyFileVersion;
			}
		}

		public static string DllVersion
		{
			[EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
			get
			{
				GetCompVersion(EComponent.ExpressionDLL);
				return m_strDllFileVersion;
			}
		}

		public static string AssemblyTitle
		{
			get
			{
				// The title comes from the assembly that called this getter. A missing or empty
				// title falls back to this assembly's file name, e.g. ".../VirtualExpression.exe"
				// gives "VirtualExpression".
				object[] attributes = System.Reflection.Assembly.GetCallingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyTitleAttribute), false);
				if (attributes.Length > 0)
				{
					System.Reflection.AssemblyTitleAttribute titleAttribute = (System.Reflection.AssemblyTitleAttribute)attributes[0];
					if (titleAttribute.Title.Length > 0)
					{
						return titleAttribute.Title;
					}
				}
				return System.IO.Path.GetFileNameWithoutExtension(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
			}

		}

		public static string AssemblyCopyrightHolder
		{
			get
			{
				object[] attributes = System.Reflection.Assembly.GetCallingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyCopyrightAttribute), false);
				if (attributes.Length == 0)
				{
					return "";
				}
				return ((System.Reflection.AssemblyCopyrightAttribute)attributes[0]).Copyright;
			}
		}

		public static string AssemblyCompany
		{
			get
			{
				// Company and Product come from this assembly, not the caller. Each is empty when
				// its attribute is absent.
				object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyCompanyAttribute), false);
				if (attributes.Length == 0)
				{
					return string.Empty;
				}
				return ((System.Reflection.AssemblyCompanyAttribute)attributes[0]).Company;
			}
		}

		public static string AssemblyProduct
		{
			get
			{
				object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyProductAttribute), false);
				if (attributes.Length == 0)
				{
					return string.Empty;
				}
				return ((System.Reflection.AssemblyProductAttribute)attributes[0]).Product;
			}
		}
	}

	/// <summary>
	/// The three console models, by layer fader count 14, 22 and 30. The int value goes to the
	/// native CreateVirtualConsoleInstance, and the test harness matches the name after
	/// "E_CONSOLE_TYPE_SI_".
	/// </summary>
	public enum EConsoleType
	{
		E_CONSOLE_TYPE_SI_EXPRESSION_1 = 0,
		E_CONSOLE_TYPE_SI_EXPRESSION_2,
		E_CONSOLE_TYPE_SI_EXPRESSION_3
	}

	/// <summary>
	/// The files EventLogger reads a version from.
	/// </summary>
	public enum EComponent
	{
		VirtualSi,
		ExpressionDLL
	}

	/// <summary>
	/// Hardware IDs of the touch screen and navigation controls. The switches share the control IDs
	/// of the surface buttons they stand for, so the LED responses mapped by CExpressionInterop find
	/// them by tag.
	/// </summary>
	public enum ePortID
	{
		TOUCH_NAV = (int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_ENCODER_DISPLAY,
		TOUCH_MENU = (int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_DISPLAY_MENU,
		TOUCH_APPLY = (int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_DISPLAY_APPLY,
		TOUCH_LEXKNOB_BTN = (int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_DISPLAY_ENCODER,
		TOUCH_CUELIST = (int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_CUE_LIST,
		TOUCH_NEXT = (int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_NEXT,
		TOUCH_STORE = (int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_STORE,
		TOUCH_RECALL = (int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_RECALL,
		TOUCH_LEX = (int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_LEXICON_ON,
		PRIMARY_NAV = (int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_UP_DOWN_ARROW
	}

	/// <summary>
	/// Font size of the surface buttons that mirror the touch screen.
	/// </summary>
	public static class ControlFontProperty
	{
		public const double m_dPreviewFontsize = 14d;
	}

	/// <summary>
	/// Captions of the master ON and SEL buttons.
	/// </summary>
	public static class CBaseControlProperty
	{
		public const string STR_ON_BUTTON_LABEL = "ON";
		public const string STR_SEL_BUTTON_LABEL = "SEL";
	}
}
