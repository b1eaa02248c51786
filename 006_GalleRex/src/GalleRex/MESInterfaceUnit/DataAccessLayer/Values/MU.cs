namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Values
{
    /// <summary>
    /// MESインターフェイスユニットで使う定義
    /// </summary>
    public static class MU 
    {
		/// <summary>
		/// プロジェクトファイル種別 
		/// </summary>
        public enum ProjectFileType : ushort
        {
            /// <summary>
            /// 定義情報ファイル(DEFINE_MU2.DAT)
            /// </summary>
            ID_DEFINE_MU2 = 0x01,
			/// <summary>
			/// 設定情報ファイル（XXXXX_MS1.BIN）
			/// </summary>
            UNIT_CONFIG_BIN = 0x02,
			/// <summary>
			/// ワンショット定義情報ファイル（XXXXX_MSO.BIN)
			/// </summary>
            ONESHOT_CONFIG_BIN = 0x03,
			/// <summary>
			/// 定義情報ファイル(TOOL_CONFIG.MU2)
			/// </summary>
            TOOL_CONFIG_MU2 = 0x04,


        };

        /// <summary>
        /// クレデンシャル検証の実行結果
        /// </summary>
        public enum TmpRegistResult : ulong
        {
            /// <summary>
            /// 登録成功 
            /// </summary>
            SUCCESS = 0,
            /// <summary>
            /// 有効期限切れ
            /// </summary>
            EXPIRED = 1,
            ///<summary>
            ///既に登録済みの機器
            ///</summary>
            ALREADY_REGISTERED = 2,
        }
    }
}
