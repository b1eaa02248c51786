using System;
using System.Collections.Generic;
using System.Data;

namespace GalleRex.MESInterfaceUnit.AddinLayer.AMInterface
{
    /// <summary>
    /// CSVインポート情報管理
    /// </summary>
    public class AMCSVImportInfo
    {
        /// <summary>RootDirパス</summary>
        public string RootDirPath;
        /// <summary>ProjectData</summary>
        public DataSet ProjectData;
        /// <summary>ProjectData内 開発データ構造認識リスト(キー:プレフィックス)</summary>
        public Dictionary<ushort, List<ushort>> ProjectDataDevIDList;
        /// <summary>ProjectData内 タグデータ構造認識リスト(キー:プレフィックス)</summary>
        public Dictionary<ushort, List<Tuple<ushort, ushort>>> ProjectDataTagIDList;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AMCSVImportInfo()
        {
        }
    }
}
