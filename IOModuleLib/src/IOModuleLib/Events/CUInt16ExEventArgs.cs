namespace IOModuleLib.Events
{
    /// <summary>
    /// ushort型の状態変数汎用イベント
    /// </summary>
    public class CUInt16ExEventArgs : System.EventArgs
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="nHcaClass">HCAクラス</param>
        /// <param name="nStateVariableId">状態変数ID</param>
        /// <param name="nIndex">Index</param>
        /// <param name="nData">データ</param>
        /// <param name="nExtendedData">拡張データ</param>
        public CUInt16ExEventArgs(uint nHcaClass, uint nStateVariableId, 
            uint nIndex, ushort nData, uint nExtendedData)
        {
            // Every value is stored exactly as passed, with no range check, so handlers must
            // accept any Index or ExtendedData, including zero.
            HCAClass = nHcaClass;
            StateVariableId = nStateVariableId;
            Index = nIndex;
            // Data is limited to 16 bits (0 to 65535), while the identifiers and extended data
            // take 32-bit unsigned values.
            Data = nData;
            ExtendedData = nExtendedData;
        }

        /// <summary>
        /// 拡張データ
        /// </summary>
        public uint ExtendedData { get; set; }

        /// <summary>
        /// データ
        /// </summary>
        public ushort Data { get; set; }

        /// <summary>
        /// HCAクラス
        /// </summary>
        public uint HCAClass { get; set; }

        /// <summary>
        /// Index
        /// </summary>
        public uint Index { get; set; }

        /// <summary>
        /// 状態変数ID
        /// </summary>
        public uint StateVariableId { get; set; }
    }
}
