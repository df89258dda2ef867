namespace VCommonConsoleLib.Interfaces
{
    /// <summary>
    /// Marks the console that the main window shows (the console chooser or a console surface).
    /// </summary>
    public interface ISiConsole
    {
    }
}
