using System;
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ServerAccess
{
/// <summary>
/// フィールド名一覧取得　引数情報
/// ※MESインタフェースユニット_通信プロトコル仕様書（SQL）(2.4.3.代1章)　に定義されてる構造体GetFieldListArgumentInfoと同定義
/// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode )] 
    internal struct GetFieldListArgumentInfo {
        /// <summary>
        /// テーブル名
        /// </summary>
		[MarshalAs(UnmanagedType.LPWStr)]
        internal string pwchTableName;
        /// <summary>
        /// テーブル名文字列長
        /// </summary>
        internal int lTableNameLen;
        /// <summary>
        /// レコード数
        /// </summary>
        internal IntPtr plRecSize;

    }
}
