/*
 * Presents the rows of the project data set's access-table DataTable, one at a time, as read-only
 * properties for CSV export. InitInfo passes the data set to the base initialisation and fixes the
 * folder count at one. ChangeDirectory records how many access-table rows there are and returns
 * the root-relative path. SetProperty copies the row at the current index m_nowRowIndex into the
 * properties. ChangeDirectory and SetProperty both read m_projectData, so they depend on InitInfo
 * having run first.
 */
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport;
using System;
using System.Data;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
    /// =================================================
    /// <summary>
    /// アクセスポイント
    /// </summary>
    /// =================================================
    internal class InfoAccessTable : InfoBase
    {
        #region プロパティ
        /// <summary>
        /// アクセスポイント名
        /// </summary>
        internal string TableName
        {
            private set; get;
        }
        /// <summary>
        /// ユーザコメント
        /// </summary>
        internal string Comment
        {
            private set; get;
        }
        /// <summary>
        /// システムサーバ識別ID
        /// </summary>
        internal UInt16 ServerId
        {
            private set; get;
        }
        /// <summary>
        /// データベーステーブル名
        /// </summary>
        internal string DbTableName
        {
            private set; get;
        }
        /// <summary>
        /// アクセスポイント種別コード
        /// </summary>
        internal UInt16 TableTypeCode
        {
            private set; get;
        }
        /// <summary>
        /// 表示順
        /// </summary>
        internal UInt16 Order
        {
            private set; get;
        }
        #endregion

        #region メソッド
        /// ----------------------------------
        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="projectData">読込みﾌﾟﾛｼﾞｪｸﾄﾃﾞｰﾀ</param>
        /// ----------------------------------
        internal override void InitInfo(DataSet projectData)
        {
            base.InitInfo(projectData);

            //フォルダ階層を持たないため1を設定する
            m_numOfDir = 1;
        }

        /// ----------------------------------
        /// <summary>
        /// フォルダ階層変更初期処理
        /// </summary>
        /// ----------------------------------
        internal override string ChangeDirectory()
        {
            // The row count bounds m_nowRowIndex for SetProperty; an empty ACS_TBL table gives 0.
            m_numOfRow = m_projectData.Tables[PDTNAME.ACCESS_TABLES].Rows.Count;

            //フォルダ階層を持たないためフォルダパスを返さない
            return MakeRelativePathRoot();
        }

        /// ----------------------------------
        /// <summary>
        /// プロパティ登録
        /// </summary>
        /// ----------------------------------
        internal override void SetProperty()
        {
            // The table is looked up by name on each call; if the data set holds no table named
            // ACS_TBL, the lookup yields null and reading Rows throws.
            DataRowCollection rowaccesstable = m_projectData.Tables[PDTNAME.ACCESS_TABLES].Rows;

            // Text columns go through ToString, so a DBNull cell becomes an empty string rather
            // than null.
            TableName = rowaccesstable[m_nowRowIndex]["TBL_NM"].ToString();
            Comment = rowaccesstable[m_nowRowIndex]["CMMNT"].ToString();
            // Field<UInt16> throws InvalidCastException when the cell is DBNull or holds another
            // numeric type, so SRV_ID, TBL_TYP_CD and ODR must be stored as UInt16.
            UInt16 serverid = rowaccesstable[m_nowRowIndex].Field<UInt16>("SRV_ID");
            // ServerId does not keep the raw SRV_ID; it holds whatever InfoID2Order.GetServerOrder
            // returns for it.
            ServerId = InfoID2Order.GetServerOrder(serverid);
            DbTableName = rowaccesstable[m_nowRowIndex]["DB_TBL_NM"].ToString();
            TableTypeCode = rowaccesstable[m_nowRowIndex].Field<UInt16>("TBL_TYP_CD");
            Order = rowaccesstable[m_nowRowIndex].Field<UInt16>("ODR");
        }
        #endregion
    }
}
