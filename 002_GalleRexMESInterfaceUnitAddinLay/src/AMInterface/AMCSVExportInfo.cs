using System;
using System.Collections.Generic;
using GalleRex.MESInterfaceUnit.AddinLayer.Common;
using GalleRex.MESInterfaceUnit.AddinLayer.Process;

namespace GalleRex.MESInterfaceUnit.AddinLayer.AMInterface
{
    /// <summary>
    /// CSV出力情報管理
    /// </summary>
    public class AMCSVExportInfo
    {
        // ProjectData管理
        /// <summary>開発データヘッダ列・内部データ列マッピング</summary>
        public Dictionary<ushort, Dictionary<ushort, ushort>> ProjectDataDevOrderList;
        /// <summary>タグデータヘッダ列・内部データ列マッピング</summary>
        public Dictionary<ushort, ushort> ProjectDataTagOrderList;
        /// <summary>コンポジットタグデータヘッダ列・内部データ列マッピング</summary>
        public Dictionary<ushort, Dictionary<Tuple<ushort, ushort>, ushort>> ProjectDataTagCompOrderList;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AMCSVExportInfo()
        {
        }
    }
}
