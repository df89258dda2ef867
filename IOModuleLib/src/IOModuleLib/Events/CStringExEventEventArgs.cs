namespace IOModuleLib.Events
{
    /// <summary>
    /// string型の状態変数汎用イベント
    /// </summary>
    public class CStringExEventEventArgs : System.EventArgs
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="nHcaClass">HCAクラス</param>
        /// <param name="nStateVariableId">状態変数ID</param>
        /// <param name="nIndex">Index</param>
        /// <param name="strData">データ</param>
        public CStringExEventEventArgs(uint nHcaClass, uint nStateVariableId,
            uint nIndex, string strData)
        {
            HCAClass = nHcaClass;
            StateVariableId = nStateVariableId;
            Index = nIndex;
            Data = strData;
        }

        /// <summary>
        /// データ
        /// </summary>
        public string Data { get; set; }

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
