/*
 * Holds two arrays: Visibility values per line and boolean connection flags.
 */
namespace IOModuleLib.ViewModels
{
    using System.Windows;

    public class CSlotConnectionLines
    {
        public Visibility[] ConnectionLines { get; set; }
        public bool[] Connection { get; set; }
    }
}
