namespace IOModuleLib.Common
{
    using System;
    using System.Windows;
    using System.Windows.Controls;

    using VirtualSix;
    using IOModuleLib.ViewModels;

    /// <summary>
    /// Each type is a distinct bit, so several can be OR-ed into one mask; invalid is 0.
    /// </summary>
    public enum EStageBoxType
    {
        invalid = 0,
        EPellenorVi = 1,
        EPellenorCompact = 2,
        EPellenorD21 = 4,
        EValvalixD21 = 8
    }

    /// <summary>
    /// Each value equals its channel count, for example (int)E_CH_IO_32 is 32.
    /// </summary>
    public enum EIOCardType
    {
        E_CH_IO_0 = 0,
        E_CH_IO_8 = 8,
        E_CH_IO_16 = 16,
        E_CH_IO_32 = 32,
        E_CH_IO_64 = 64
    }

    /// <summary>
    /// EBothInputOutput is 3, the OR of EOnlyInput (1) and EOnlyOutput (2).
    /// </summary>
    public enum ERangeBkgrndType
    {
        ENoInputOutput = 0,
        EOnlyInput,
        EOnlyOutput,
        EBothInputOutput
    }

    /// <summary>
    /// Explicit values starting at 5; keep them fixed when adding entries.
    /// </summary>
    public enum ModuleDatabaseEditingAPISurfaceStateVariables
    {
        SV_DMHX_MODDB_EDITAPI_SURFACE_REFRESH_REQUEST = 5,                     // fires signal to refetch objects
        SV_DMHX_MODDB_EDITAPI_SURFACE_INNER_OBJECT_STRING_UPDATE = 6,          // various string variables being saved to Module Datbase
        SV_DMHX_MODDB_EDITAPI_SURFACE_INNER_OBJECT_UWORD_UPDATE = 7,           // various uword variables being saved to Module Datbase
        SV_DMHX_MODDB_EDITAPI_SURFACE_EXPORT_DB = 8,                           // Export Module Database Object to Dbase
        SV_DMHX_MODDB_EDITAPI_SURFACE_REQUEST_STRINGS = 9                      // need to async the strings result

    };
}

namespace IOModuleLib.ViewModels
{
    /// <summary>
    /// Implicit 0-based positions, so reordering changes every index after the move.
    /// </summary>
    internal enum EMMACardItemIndex
    {
        E_EXPANSION_CARD_TYPE,
        E_EXPANSION_CARD_NAME,
        E_EXPANSION_CARD_DESC,
        E_EXPANSION_IO_MODULE_TYPE,
        E_EXPANSION_CARD_SELECTED,
        E_EXPANSION_CARD_INSTALLED,
        E_EXPANSION_CARD_CONNECTED_STAGE_BOX,
        E_EXPANSION_CARD_SLOT_POSITION
    }
}
