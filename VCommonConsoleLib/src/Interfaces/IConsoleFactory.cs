/*
 * Declares a factory whose one property returns an ISiConsole.
 */
namespace VCommonConsoleLib.Interfaces
{
    public interface IConsoleFactory
    {
        ISiConsole GetVirtualConsole { get; }
    }
}
