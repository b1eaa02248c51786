using System;
using System.Collections.Generic;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    /// <summary>
    /// ファイル読み込みパラメータ
    /// </summary>
    class ReadFileParameter
    {
        #region プロパティ

        /// <summary>
        /// メジャーバージョン
        /// </summary>
        internal byte Major { get; set; }

        /// <summary>
        /// マイナーバージョン
        /// </summary>
        internal byte Minor { get; set; }

        /// <summary>
        /// 取得するファイルタイプ
        /// </summary>
        internal byte ReadFileType { get; set; }

        /// <summary>
        /// 取得するファイル名(複数)
        /// </summary>
        internal List<string> FileNameList { get; set; }

        /// <summary>
        /// 取得するファイルタイプ(複数)
        /// </summary>
        internal List<uint> FileTypeList { get; set; }

        /// <summary>
        /// 取得するファイル名
        /// </summary>
        internal string FileName { get; set; }

        /// <summary>
        /// 取得したファイルの中身
        /// </summary>
        internal byte[] Buffer { get; set; }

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
            switch (this.ReadFileType)
            {
                // File types 0, 16 and 17 count as configuration files; every other value,
                // including an unset property, returns false.
                case 0:
                case 16:
                case 17:
                    return true;
                default:
                    return false;
            }
        }
        #endregion
    }
}
