/*
 * Extends ISiConsole with a button-click handler that receives an EConsoleVariant.
 */
using VCommonConsoleLib.Common;

namespace VCommonConsoleLib.Interfaces
{
    public interface ISiConsoleVariant : ISiConsole
    {
        void vOnConsoleBtnClick(EConsoleVariant eConsoleVariant);
    }
}
