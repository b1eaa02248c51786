using System;
using System.Diagnostics;
namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    /// <summary>
    /// UNIT にアクセスするヘルパリ
    /// </summary>
    partial class MESIFUnitAccessHelper
    {
        /// <summary>
        /// Make処理DoFunc関数に渡すパラメータ
        /// </summary>
        internal enum DOFUNC : int
        {
            /// <summary>
            /// Members take the implicit values 0, 1 and 2 in declaration order, so inserting or
            /// reordering a member changes the value passed for every later one.
            /// </summary>
            Progress,
            ErrorProg,
            Verfication
        }

        /// <summary>
        /// ファイル取得時にどのファイル用の関数を使うかを決定するデリゲート
        /// </summary>
        /// <param name="mode">出力モード</param>
        private delegate byte[] DelegateGetRequest(ProcessModeInfo mode);

        /// <summary>
        /// ファイル取得時にどのファイル用の関数を使うかを決定するデリゲート
        /// </summary>
        /// <param name="receiveBytes">UNITから受信したByte</param>
        /// <param name="dataOffset">受信したデータのオフセット</param>
        private delegate void DelegateSetResponse(byte[] receiveBytes, int dataOffset);

        /// <summary>
        /// ConnectBUnitで受けとるファイルタイプ
        /// </summary>
        private enum ParamType : int
        {
            /// <summary>チェックの戻り値</summary>
            Return,
            /// <summary>チェック対象ファイル</summary>
            Compare,
            /// <summary>必要コマンド</summary>
            Command,
            /// <summary>チェックの総数</summary>
            Count
        }
    }
}
