/*
 * Exposes the rows of the trigger-condition CSV table to the import, one row per m_nowRowIndex.
 * InitInfo fetches the table by its export file ID and sets the row count, and SetProperty copies
 * the current row into seven string properties.
 */
using System;
using System.Data;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// CSV取込用：契機ユニット
    /// </summary>
    internal class InfoPjdTriggerUnit : InfoBase
    {
        /// <summary>
        /// ジョブID
        /// </summary>
        internal String JobId
        {
            get;
            private set;
        }

        /// <summary>
        /// トリガーNo
        /// </summary>
        internal String TriggerNo
        {
            get;
            private set;
        }

        /// <summary>
        /// イベント条件種別
        /// </summary>
        internal String EventConditionType
        {
            get;
            private set;
        }

        /// <summary>
        /// 詳細種別
        /// </summary>
        internal String DetailType
        {
            get;
            private set;
        }

        /// <summary>
        /// MESIF用モジュール起動要求制御
        /// </summary>
        internal String MesifModuleStartup
        {
            get;
            private set;
        }

        /// <summary>
        /// MESIF用関数再実行制御
        /// </summary>
        internal String MesifFuncRestart
        {
            get;
            private set;
        }

        /// <summary>
        /// 接続先CPUのステータス制御
        /// </summary>
        internal String ControlCpuStatus
        {
            get;
            private set;
        }

        /// <summary>
        /// 契機条件テーブル
        /// </summary>
        private DataTable m_dtTriggerCondition;

        /// <summary>
        /// 情報初期化
        /// </summary>
        internal override void InitInfo()
        {
            base.InitInfo();
            // The table is looked up under the trigger-condition file ID from the export
            // definitions.
            CSVDataTableManager.Instance.GetCSVDataList(CSVExport.CSVExDefine.FID.TRIGGER_CONDITION, out m_dtTriggerCondition);
            // An empty trigger table gives a row count of zero.
            m_numOfRow = m_dtTriggerCondition.Rows.Count;
        }

        /// <summary>
        /// プロパティ群をセット
        /// </summary>
        internal override void SetProperty()
        {
            // The job folder number is read as UInt16 before ToString, so the column must hold
            // UInt16 values; a DBNull there throws instead of becoming empty.
            JobId = m_dtTriggerCondition.Rows[m_nowRowIndex].Field<UInt16>("COL JOB FOLDER NO").ToString();
            // The other columns are copied as text, so DBNull becomes an empty string, and a
            // header name that does not match the table makes the indexer throw.
            TriggerNo = m_dtTriggerCondition.Rows[m_nowRowIndex]["TRIGGER NO"].ToString();
            EventConditionType = m_dtTriggerCondition.Rows[m_nowRowIndex]["EVENT CONDITION TYPE"].ToString();
            DetailType = m_dtTriggerCondition.Rows[m_nowRowIndex]["DETAIL TYPE"].ToString();
            MesifModuleStartup = m_dtTriggerCondition.Rows[m_nowRowIndex]["MESIF MODULE STARTUP"].ToString();
            MesifFuncRestart = m_dtTriggerCondition.Rows[m_nowRowIndex]["MESIF FUNC RESTART"].ToString();
            ControlCpuStatus = m_dtTriggerCondition.Rows[m_nowRowIndex]["CONTROL CPU STATUS"].ToString();
        }
    }
}
