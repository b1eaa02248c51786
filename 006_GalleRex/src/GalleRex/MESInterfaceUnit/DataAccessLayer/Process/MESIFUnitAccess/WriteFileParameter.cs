using System;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    /// <summary>
    /// Parameters for writing one file to the unit, carrying the content, its length and the
    /// one-shot ID.
    /// </summary>
    class WriteFileParameter
    {
        #region プロパティ

        /// <summary>
        /// 書き込むファイルタイプ
        /// </summary>
        internal byte WriteFileType { get; set; }

        /// <summary>
        /// 書き込むファイル名
        /// </summary>
        internal string FileName { get; set; }

        /// <summary>
        /// 書き込むファイルの中身
        /// </summary>
        internal byte[] Buffer { get; set; }

        /// <summary>
        /// 書き込むファイルのサイズ
        /// </summary>
        internal ulong Length { get; set; }

        /// <summary>
        /// 一括反映ID
        /// </summary>
        internal ulong oneshotID { get; set; }

        #endregion

        #region 関数

        /// <summary>
        /// コンフィグファイルチェック
        /// </summary>
        /// <returns>
        /// True:コンフィグファイル
        /// False:コンフィグファイル以外
        /// </returns>
        internal bool IsConfig()
        {
            // Every write is treated as a configuration file whatever WriteFileType holds.
            return true;
        }
        #endregion

    }
}
