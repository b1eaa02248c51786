/*
 * Reads the DEVICE_TAG_COMPONENT CSV table row by row for import. InitInfo fetches the table from
 * CSVDataTableManager and stores its row count in the base class. Each SetProperty call then
 * copies the columns of the row at m_nowRowIndex into string properties. InitInfo has to run
 * before SetProperty, because the table field is only assigned there.
 */
using System.Data;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    internal class InfoPjdComponents : InfoBase
    {
        /// <summary>
        /// CSVデータテーブル
        /// </summary>
        private DataTable m_dtDeviceTagComponent;
        /// <summary>
        /// CSV情報操作の初期化処理
        /// </summary>
        internal override void InitInfo()
        {
            base.InitInfo();
            CSVDataTableManager.Instance.GetCSVDataList(CSVExDefine.FID.DEVICE_TAG_COMPONENT, out m_dtDeviceTagComponent);
            // Stores this table's row count in m_numOfRow, which is shared with InfoBase; an empty
            // table gives zero.
            m_numOfRow = m_dtDeviceTagComponent.Rows.Count;
        }
        /// <summary>
        /// プロジェクトからDevice/Tag/Component情報のコードを取得
        /// </summary>
        internal override void SetProperty()
        {
            // Every value goes through ToString, so a DBNull cell becomes an empty string. A
            // column name missing from the table makes the DataRow indexer throw
            // ArgumentException.
            TagNo = m_dtDeviceTagComponent.Rows[m_nowRowIndex]["TAG NO"].ToString();
            ComponentNo = m_dtDeviceTagComponent.Rows[m_nowRowIndex]["COMPONENT NO"].ToString();
            ComponentName = m_dtDeviceTagComponent.Rows[m_nowRowIndex]["COMPONENT NAME"].ToString();
            TargetDeviceNo = m_dtDeviceTagComponent.Rows[m_nowRowIndex]["TARGET DEVICE NO"].ToString();
            DeviceMemory = m_dtDeviceTagComponent.Rows[m_nowRowIndex]["DEVICE MEMORY"].ToString();
            DataType = m_dtDeviceTagComponent.Rows[m_nowRowIndex]["DATA TYPE"].ToString();
            Length = m_dtDeviceTagComponent.Rows[m_nowRowIndex]["LENGTH"].ToString();
            //バージョン1.8で追加
            GlobalLabel = string.Empty;
            // GLOBAL LABEL is read only when the format-version check passes. Otherwise the
            // property stays empty, and a table without that column never has it indexed.
            if (CSVFormatVersionManager.Instance.IsFormatVersion1_8())
            {
                GlobalLabel = m_dtDeviceTagComponent.Rows[m_nowRowIndex]["GLOBAL LABEL"].ToString();
            }
        }

        internal string TagNo             { get; private set; }
        internal string ComponentNo      { get; private set; }
        internal string ComponentName       { get; private set; }
        internal string TargetDeviceNo      { get; private set; }
        internal string DeviceMemory        { get; private set; }
        internal string DataType            { get; private set; }
        internal string Length              { get; private set; }
        internal string GlobalLabel         { get; private set; }        
    }
}
