namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Import
{
    /// <summary>
    /// インポートカテゴリを表す。
    /// </summary>
    public static class ImportCategory
    {
        /// <summary> 無し </summary>
        public const ushort None = 0x00;
        /// <summary> プロジェクト </summary>
        public const ushort Project = 0x01;
        /// <summary> ジョブ </summary>
        public const ushort Job = 0x02;
        /// <summary> アクセス装置 </summary>
        public const ushort AccessDevice = 0x03;
        /// <summary> デバイスタグ </summary>
        public const ushort DeviceTag = 0x04;
        /// <summary> デバイスタグ-構成要素 </summary>
        public const ushort DeviceTagElement = 0x05;
        /// <summary> アクセスサーバ </summary>
        public const ushort AccessServer = 0x06;
        /// <summary> アクセス表 </summary>
        public const ushort AccessTable = 0x07;
        /// <summary> アクセスフィールド </summary>
        public const ushort AccessField = 0x08;
        /// <summary> 変数-ローカル変数 </summary>
        public const ushort VariableLocal = 0x09;
        /// <summary> 変数-グローバル変数 </summary>
        public const ushort VariableGlobal = 0x0a;
        /// <summary> DBバッファ </summary>
        public const ushort DBBuffer = 0x0b;
        /// <summary> ネットワーク </summary>
        public const ushort Network = 0x0C;
        /// <summary> アクセスプロシージャ </summary>
        public const ushort AccessProcedure = 0x0E;
    }
}
