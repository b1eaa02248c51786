/*
 * Exposes the rows of the local-variable CSV table to the import one row at a time. InitInfo
 * fetches the table from CSVDataTableManager and sets the row count, and SetProperty then copies
 * the row at m_nowRowIndex into five string properties.
 */
using System;
using System.Data;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// CSV取込用：ローカル変数情報
    /// </summary>
    internal class InfoPjdLocalVariables : InfoBase
    {
        /// <summary>
        /// 変数No.
        /// </summary>
        internal String VariableNo
        {
            get;
            private set;
        }

        /// <summary>
        /// 変数名
        /// </summary>
        internal String VariableName
        {
            get;
            private set;
        }

        /// <summary>
        /// コメント
        /// </summary>
        internal String Comment
        {
            get;
            private set;
        }

        /// <summary>
        /// データ型
        /// </summary>
        internal String DataType
        {
            get;
            private set;
        }

        /// <summary>
        /// 配列・文字列長
        /// </summary>
        internal String Length
        {
            get;
            private set;
        }

        /// <summary>
        /// ローカル変数情報テーブル
        /// </summary>
        private DataTable m_dtLocalVariable;

        /// <summary>
        /// 情報初期化
        /// </summary>
        internal override void InitInfo()
        {
            base.InitInfo();
            // The table is looked up by a file ID taken from the export definitions.
            CSVDataTableManager.Instance.GetCSVDataList(CSVExport.CSVExDefine.FID.LOCAL_VARIABLE, out m_dtLocalVariable);
            // An empty CSV table gives a row count of zero.
            m_numOfRow = m_dtLocalVariable.Rows.Count;
        }

        /// <summary>
        /// プロパティ群をセット
        /// </summary>
        internal override void SetProperty()
        {
            // Every column is read with ToString, so values stay as text and DBNull becomes an
            // empty string; the header names must match the CSV table exactly, or the DataRow
            // indexer throws.
            VariableNo = m_dtLocalVariable.Rows[m_nowRowIndex]["VARIABLE NO"].ToString();
            VariableName = m_dtLocalVariable.Rows[m_nowRowIndex]["VARIABLE NAME"].ToString();
            Comment = m_dtLocalVariable.Rows[m_nowRowIndex]["COMMENT"].ToString();
            DataType = m_dtLocalVariable.Rows[m_nowRowIndex]["DATA TYPE"].ToString();
            Length = m_dtLocalVariable.Rows[m_nowRowIndex]["LENGTH"].ToString();
        }
    }
}
