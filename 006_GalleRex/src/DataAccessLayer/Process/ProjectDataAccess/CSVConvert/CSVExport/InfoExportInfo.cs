/*
 * Builds the one-record export header for CSV export: the project name, a timestamp taken at
 * export time, the software version and a list of add-ins in use. InitInfo passes the project
 * DataSet to the base class. ChangeDirectory sets the row count from PRJ_INFO and returns the root
 * relative path. SetProperty then fills the four properties from the PRJ_INFO row at m_nowRowIndex
 * and from two system lookups.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;
using GalleRex.MESInterfaceUnit.AddinLayer.Common;
using GalleRex.MESInterfaceUnit.CommonLayer.Common;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
    /// <summary>
    /// エクスポート情報
    /// </summary>
    class InfoExportInfo : InfoBase
    {
        /// <summary>
        /// プロジェクト名
        /// </summary>
        internal string ProjectName { get; private set; }

        /// <summary>
        /// 現在時刻
        /// </summary>
        internal string ExportDate { get; private set; }

        /// <summary>
        /// バージョン番号
        /// </summary>
        internal string SWVersion { get; private set; }

        /// <summary>
        /// 使用している拡張部品一式
        /// </summary>
        internal string ToolAddins { get; private set; }

        /// <summary>
        /// 共通情報初期化
        /// </summary>
        /// <param name="projectData">プロジェクトデータ</param>
        internal override void InitInfo(DataSet projectData)
        {
            base.InitInfo(projectData);

            m_numOfDir = 1;
        }

        /// <summary>
        /// 相対ディレクトリ初期化
        /// </summary>
        /// <returns>カレントディレクトリ</returns>
        internal override string ChangeDirectory()
        {
            // 情報数取得
            m_numOfRow = m_projectData.Tables["PRJ_INFO"].Rows.Count;
            return MakeRelativePathRoot();
        }
        
        /// <summary>
        /// 情報設定
        /// </summary>
        internal override void SetProperty()
        {
            DataRowCollection rows = m_projectData.Tables["PRJ_INFO"].Rows;

            // 3.1.2.1
            ProjectName = rows[m_nowRowIndex]["PRJ_NM"].ToString();

            // 3.1.2.2
            ExportDate = System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff");

            // 3.1.2.3
            // ver2.0で「バージョン管理情報」をコードから読み込むように修正
            DataSet sysInfoData;
            SystemInfoDataIf.GetSystemInfoData(out sysInfoData);
            // If the system info table has several rows, the loop keeps only the last row's
            // version; with no rows, SWVersion keeps whatever it held before, which is null on a
            // fresh instance.
            foreach (DataRow sysInforow in sysInfoData.Tables[CommonLayerConst.SysInfoDataTableName].Rows)
            {
                SWVersion = sysInforow[CommonLayerConst.VerInfoColumn].ToString();
            }

            // 3.1.2.4
            ToolAddins = string.Empty;
            DataTable lstAddin;
            // GetVersionInfo fills lstAddin and returns a success flag; on false the add-in text
            // stays empty.
            bool ret = AMAddinDataIF.GetVersionInfo(out lstAddin, TAUse.Normal);
            if (ret == true)
            {
                var store = new StringBuilder();
                foreach (DataRow row in lstAddin.Rows)
                {
                    // The ID is zero-padded to three digits, so an ID of 7 becomes "007: ".
                    // Field<ushort> throws InvalidCastException if the column holds DBNull.
                    store.Append(string.Format("{0:D3}: ", row.Field<ushort>("RALLEVIK_ID")));
                    store.Append(row["PD_NM_EN"].ToString());
                    store.Append("\r\n");
                }
                // Each entry ends with CRLF, so the last one is trimmed; two add-ins give "001:
                // A\r\n002: B". With no rows the builder is empty, the check fails, and Remove is
                // never called with a negative index.
                if ("\r\n".Length <= store.Length)
                {
                    store.Remove(store.Length - "\r\n".Length, "\r\n".Length);
                }
                ToolAddins = store.ToString();
            }
            else
            {
                ToolAddins = string.Empty;
            }
        }
    }
}
