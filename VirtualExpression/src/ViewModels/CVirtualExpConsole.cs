using System.Windows;
using VirtualUserControlLib.ViewModels;
using VCommonConsoleLib.Common;
using VirtualExpression.Common;
using VirtualUserControlLib.Common;
using VirtualExpression.Models;
using VirtualExpression.Event_Handlers;

namespace VirtualExpression.ViewModels
{
// This class implements the virtual console interface
// the actual code that provides instances of the class is in the host
// the minimal implementation provides a bare window which provides two
// callbacks, one to allow for the bare DLL to communicate with the host
// the other to relay commands which go through the Command mixing / feature routing
// to the simulation. The actual console implementations need to supply additional behavior

internal class CVirtualExpConsole : VCommonConsoleLib.Interfaces.IConsoleFactory
	{
	private VCommonConsoleLib.Interfaces.ISiConsole m_iExpConsole;
	private VCommonConsoleLib.Common.EConsoleVariant m_eConsoleVariant;
		
	//set some static layer counts and layer control positions
	public CVirtualExpConsole(EConsoleType eConsoleType, EConsoleVariant eConsoleVariant)
		{
		m_eConsoleVariant = eConsoleVariant;
		// The console type and layer fader count are stored statically before the view model is
		// created, so anything that reads them during construction already sees this variant's
		// values.
		CVirtualConsoleInterface.eConsoleType = eConsoleType;
		CVirtualConsoleInterface.LayerFaderCount = nGetLayerFaderCount(m_eConsoleVariant);
		m_iExpConsole = new CMainFormExpViewModel();
		}

	private int nGetLayerFaderCount(VCommonConsoleLib.Common.EConsoleVariant eConsoleVariant)
		{
		switch (eConsoleVariant)
			{
			case EConsoleVariant.E_CONSOLE_TYPE_SI_CONSOLE_16:
				return CommonVirtualData.nFADER_CHANNEL_16;
			case EConsoleVariant.E_CONSOLE_TYPE_SI_CONSOLE_24:
				return CommonVirtualData.nFADER_CHANNEL_24;
			case EConsoleVariant.E_CONSOLE_TYPE_SI_CONSOLE_32:
				return CommonVirtualData.nFADER_CHANNEL_32;
			// An unknown variant gives zero layer faders instead of throwing.
			default:
				return 0;
			}
		}

	/// <summary>
	/// The same view model instance is returned on every call.
	/// </summary>
	public VCommonConsoleLib.Interfaces.ISiConsole GetVirtualConsole
		{
		get
			{
			return m_iExpConsole;
			}
		}
	}
}
