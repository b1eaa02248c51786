using System.Collections.Generic;
using System;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ServerAccess {

    /// <summary>
    /// MESIF定数クラス
    /// </summary>
    internal class MESIF {

        /// <summary>
        /// 正常
        /// </summary>
        internal const uint RTN_OK = 0;

        /// <summary>
        /// 最大バッファサイズ
        /// </summary>
        internal const int MAX_BUF_SIZE = 65536;

        /// <summary>
        /// 単一取得で使用する文字列最大サイズ
        /// </summary>
        internal const int MAX_CELL_LENGTH = 256;

        /// <summary>
        /// テーブル取得時 バッファに設定する テーブル、フィールド、プロシージャ、パラメータのタイプのデータ
        /// </summary>
        internal static readonly byte[] TYPE_GET_TABLE = new byte[] { 0x20, 0x20, 0x3f, 0x27 };

        /// <summary>
        /// テーブル取得時 1レコード当たりのサイズ
        /// </summary>
        internal static readonly int RCD_SIZE_GET_TABLE = 136;

        /// <summary>
        /// テーブル取得時のデータ型 RetuenCode
        /// </summary>
        internal static Dictionary<ACCESS_TYPE, Tuple<int, byte[]>> ACCESSTYPE2DATATYPE =
            new Dictionary<ACCESS_TYPE, Tuple<int, byte[]>>()
            {
                {ACCESS_TYPE.GET_TABLES , new Tuple<int, byte[]>(136, new byte[] {0x20,0x20,0x3f})},
                {ACCESS_TYPE.GET_FIELDS , new Tuple<int, byte[]>(284, new byte[] {0x20,0x20,0x20,0x3f,0x01,0x3f,0x01,0x01,0x01})},
                {ACCESS_TYPE.GET_PROCS  , new Tuple<int, byte[]>(140, new byte[] {0x20,0x20,0x3f,0x01})},
                {ACCESS_TYPE.GET_PARAMS , new Tuple<int, byte[]>(292, new byte[] {0x20,0x20,0x20,0x3f,0x01,0x01,0x3f,0x01,0x01,0x01,0x01})}
            };
        /// <summary>
        /// 文字コードセットのサイズ
        /// </summary>
        internal static int GET_FIELDS_CHARACTERSET_SIZE = 316;


        /// <summary>
        /// フィールドとデータ型取得時 文字コードセットを取得する際に使用するデータ
        /// </summary>
        internal static byte[] GET_FIELDS_CHARSET_DATABYTES = new byte[] { 0x20, 0x20, 0x20, 0x3f, 0x01, 0x3f, 0x01, 0x01, 0x01, 0x27 };
    }
}
