namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Values
{
    using System;

	public static partial class PD  //  Path Define
	{
        /// <summary>
        /// ファームウェア更新のために参照する値の定義一覧クラス
        /// 開発効率化のため、本クラスはそのまま、使用禁止とする。
        /// </summary>
        public static class DataTypeForUnitAccess
        {
            //------------------------------------------
            //テーブル番号
            //------------------------------------------
            /// <summary>
            /// テーブル識別IDのプロジェクトヘッダ
            /// </summary>
            public const UInt16 PROJECT_DATA = 0x0;
        }
    }
}
