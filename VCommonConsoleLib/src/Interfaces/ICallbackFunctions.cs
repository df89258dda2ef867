using System;
using VCommonConsoleLib.Common;
using VCommonConsoleLib.Interfaces;
namespace VCommonConsoleLib.Interfaces
{
    #region Delegates


    /// <summary>
    /// Callback function prototype for Byte type value
    /// </summary>
    public delegate bool CallbackFnByte(byte data, int Index);


    /// <summary>
    /// Callback function prototype for : Word
    /// </summary>
    /// <param name="data">Word Data</param>
    /// <param name="Index">Index</param>
    public delegate bool CallbackFnWord(Int16 data, int Index);

    /// <summary>
    /// Callback Function with 32 bit data
    /// </summary>
    public delegate bool CallbackFnLong(Int32 data, int Index);

    /// <summary>
    /// Callback Function with block data
    /// </summary>
    public delegate bool CallbackFnBlock(byte[] data, UInt16 uwDataLen, int Index);

    /// <summary>
    /// Callback function prototype for a status change
    /// </summary>
    public delegate bool CallbackFnStatus(int Index);

    /// <summary>
    /// The class, state variable and index arrive as three separate numbers, so one callback can
    /// serve several objects; the class number matches the eHcaClass values.
    /// </summary>
    public delegate bool CallbackFnStringEx(UInt32 nHcaClass, UInt32 nStateVariable, UInt32 nIndex, string  strData);

    /// <summary>
    /// Passes a string value for the item at the given index.
    /// </summary>
    public delegate bool CallbackFnString(string data, int index);

    /// <summary>
    /// For Changing the meter level(Update the level)
    /// </summary>
    public delegate bool CallbackFnExByte(byte LedType, byte data, int Index);

    /// <summary>
    /// Event callback
    /// </summary>
    public delegate bool CallbackFnUInt16Ex(UInt32 nHcaClass, UInt32 nStateVariable, UInt32 nIndex, UInt16 nData, UInt32 nExtendedData);
    #endregion 
}
