/*
 * Supplies each row of the device tag CSV table as text properties for import. InitInfo fetches
 * the DEVICE_TAG table from the shared CSVDataTableManager and sets the row count from it.
 * SetProperty then copies the columns of row m_nowRowIndex, so InitInfo must run first.
 */
using System.Data;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// デバイス/タグ登録用情報
    /// </summary>
    internal class InfoPjdDeviceTags : InfoBase
    {
        /// <summary>
        /// プロパティ生成用
        /// </summary>
        internal string TagNo { get; private set; }
        internal string TagName { get; private set; }
        internal string Comment { get; private set; }
        internal string ProtectDataWriting { get; private set; }
        internal string ArrayTagSetting { get; private set; }
        internal string ArraySize { get; private set; }
        internal string ArrayType { get; private set; }
        internal string SpecifyBlockSize { get; private set; }
        internal string ArrayBlockSize { get; private set; }

        /// <summary>
        /// Table obtained from CSVDataTableManager for the DEVICE_TAG ID.
        /// </summary>
        DataTable m_dtDeviceTag;

        /// <summary>
        /// 情報の初期化を行います。
        /// </summary>
        internal override void InitInfo()
        {
            base.InitInfo();

            CSVDataTableManager.Instance.GetCSVDataList(CSVExDefine.FID.DEVICE_TAG, out this.m_dtDeviceTag);
            // m_numOfRow is set only here, so later changes to the table do not update it.
            this.m_numOfRow = this.m_dtDeviceTag.Rows.Count;
        }

        /// <summary>
        /// 扱うデータの情報をプロパティへ格納します。
        /// </summary>
        internal override void SetProperty()
        {
            // Every column is read with ToString, so values stay as raw text and a DBNull cell
            // becomes an empty string; a column name the table lacks throws ArgumentException.
            this.TagNo = this.m_dtDeviceTag.Rows[m_nowRowIndex]["TAG NO"].ToString();
            this.TagName = this.m_dtDeviceTag.Rows[m_nowRowIndex]["TAG NAME"].ToString();
            this.Comment = this.m_dtDeviceTag.Rows[m_nowRowIndex]["COMMENT"].ToString();
            this.ProtectDataWriting = this.m_dtDeviceTag.Rows[m_nowRowIndex]["PROTECT DATA WRITING"].ToString();
            this.ArrayTagSetting = this.m_dtDeviceTag.Rows[m_nowRowIndex]["ARRAY TAG SETTING"].ToString();
            this.ArraySize = this.m_dtDeviceTag.Rows[m_nowRowIndex]["ARRAY SIZE"].ToString();
            this.ArrayType = this.m_dtDeviceTag.Rows[m_nowRowIndex]["ARRAY TYPE"].ToString();
            this.SpecifyBlockSize = this.m_dtDeviceTag.Rows[m_nowRowIndex]["SPECIFY BLOCK SIZE"].ToString();
            this.ArrayBlockSize = this.m_dtDeviceTag.Rows[m_nowRowIndex]["ARRAY BLOCK SIZE"].ToString();
        }
    }
}
