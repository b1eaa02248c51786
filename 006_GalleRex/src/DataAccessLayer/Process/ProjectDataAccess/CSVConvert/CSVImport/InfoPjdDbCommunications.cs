/*
 * Reads DB communication rows for import and resolves each row's target server through the access
 * table. InitInfo loads the DB_COMMUNICATION table, stores its row count in the base class, and
 * builds a table-number-to-server-number dictionary from the ACCESS_TABLE table. SetProperty then
 * copies the row at m_nowRowIndex into string and CData properties, filling TargetServerNo from
 * that dictionary. InitInfo has to run first, because SetProperty uses both the table and the
 * dictionary.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    internal class InfoPjdDbCommunications : InfoBase
    {
        /// <summary>
        /// CSVデータテーブル
        /// </summary>
        private DataTable m_dtDBCommunication;
        /// <summary>
        /// アクセステーブル番号からサーバ番号への変換テーブル
        /// </summary>
        private Dictionary<ushort, ushort> m_dicTableNo2ServerNo;
        /// <summary>
        /// CSV情報操作の初期化処理
        /// </summary>
        internal override void InitInfo()
        {
            base.InitInfo();
            CSVDataTableManager.Instance.GetCSVDataList(CSVExDefine.FID.DB_COMMUNICATION, out m_dtDBCommunication);
            m_numOfRow = m_dtDBCommunication.Rows.Count;
            // The dictionary is rebuilt on every InitInfo call, so mappings from an earlier call
            // are dropped.
            InitDictionary();
        }
        /// <summary>
        /// ディクショナリの初期化
        /// </summary>
        private void InitDictionary()
        {
            m_dicTableNo2ServerNo = new Dictionary<ushort, ushort>();
            DataTable dt;
            CSVDataTableManager.Instance.GetCSVDataList(CSVExDefine.FID.ACCESS_TABLE, out dt);

            // Both columns are parsed with ushort.Parse, so an empty or non-numeric cell throws
            // FormatException and a value above 65535 throws OverflowException. Sorting by table
            // number fixes the insertion order. Distinct drops only rows whose table number and
            // server number both match.
            var result = dt.AsEnumerable().OrderBy(
                          row => ushort.Parse(row["ACCESS TABLE NO"].ToString())).Select(
                          row => new
                          {
                              TableNo = ushort.Parse(row["ACCESS TABLE NO"].ToString()),
                              ServerNo = ushort.Parse(row["TARGET SERVER NO"].ToString())
                          }).Distinct();
            foreach (var v in result)
            {
                // Add throws ArgumentException when one table number appears with two different
                // server numbers, because Distinct keeps both pairs; for example, rows (3,1) and
                // (3,2).
                m_dicTableNo2ServerNo.Add(v.TableNo, v.ServerNo);
            }
        }
        /// <summary>
        /// 既存プロジェクトからDBコミュニケーション情報のコードを取得
        /// </summary>
        internal override void SetProperty()
        {
            // Field<ushort> needs the column to hold ushort values. A cell of another type, or a
            // DBNull cell, throws InvalidCastException.
            JobId = m_dtDBCommunication.Rows[m_nowRowIndex].Field<ushort>("COL JOB FOLDER NO").ToString();
            ushort actnNo = m_dtDBCommunication.Rows[m_nowRowIndex].Field<ushort>("COL ACTION FOLDER NO");
            // The routine type code and the action ID both come from the same action folder
            // number, through GetRoutineType and GetActionNo.
            RoutineTypeCode = GetRoutineType(actnNo).ToString();
            ActionId = GetActionNo(actnNo).ToString();
            DbCommunicationType = m_dtDBCommunication.Rows[m_nowRowIndex]["DB COMMUNICATION TYPE"].ToString();
            // The table number is parsed here only for the lookup; AccessTableNo below keeps the
            // original text.
            ushort tblNo = ushort.Parse(m_dtDBCommunication.Rows[m_nowRowIndex]["ACCESS TABLE NO"].ToString());
            // A table number with no ACCESS_TABLE row gives server number "0" instead of an
            // exception; for example, table 7 with no mapping yields "0".
            TargetServerNo = m_dicTableNo2ServerNo.ContainsKey(tblNo) ? m_dicTableNo2ServerNo[tblNo].ToString() : "0";
            AccessTableNo = m_dtDBCommunication.Rows[m_nowRowIndex]["ACCESS TABLE NO"].ToString();
            RecordNumNotice = m_dtDBCommunication.Rows[m_nowRowIndex]["RECORD NUM NOTICE"].ToString();
            // The destination columns RECORD NUM DST, SELECTED RECORD NUM DST, MAX RECORD NUM and
            // RETURN VALUE DST are passed as text to the CData constructor; all other columns stay
            // plain strings.
            RecordNumDst = new CData(m_dtDBCommunication.Rows[m_nowRowIndex]["RECORD NUM DST"].ToString());
            SelectedRecordNumDst = new CData(m_dtDBCommunication.Rows[m_nowRowIndex]["SELECTED RECORD NUM DST"].ToString());
            SetMaxRecordNum = m_dtDBCommunication.Rows[m_nowRowIndex]["SET MAX RECORD NUM"].ToString();
            MaxRecordNum = new CData(m_dtDBCommunication.Rows[m_nowRowIndex]["MAX RECORD NUM"].ToString());
            MSelectZeroClear = m_dtDBCommunication.Rows[m_nowRowIndex]["M-SELECT ZERO CLEAR"].ToString();
            SetDefaultValue = m_dtDBCommunication.Rows[m_nowRowIndex]["SET DEFAULT VALUE"].ToString();
            ReturnValueNotice = m_dtDBCommunication.Rows[m_nowRowIndex]["RETURN VALUE NOTICE"].ToString();
            ReturnValueDst = new CData(m_dtDBCommunication.Rows[m_nowRowIndex]["RETURN VALUE DST"].ToString());
            NoRecordOperation = m_dtDBCommunication.Rows[m_nowRowIndex]["NO RECORD OPERATION"].ToString();
            NoRecordNotice = m_dtDBCommunication.Rows[m_nowRowIndex]["NO RECORD NOTICE"].ToString();
            NoRecordZeroClear = m_dtDBCommunication.Rows[m_nowRowIndex]["NO RECORD ZERO CLEAR"].ToString();
            MRecordsOperation = m_dtDBCommunication.Rows[m_nowRowIndex]["M-RECORDS OPERATION"].ToString();
            MRecordsNotice = m_dtDBCommunication.Rows[m_nowRowIndex]["M-RECORDS NOTICE"].ToString();
            OverflowOperation = m_dtDBCommunication.Rows[m_nowRowIndex]["OVERFLOW OPERATION"].ToString();
            OverflowNotice = m_dtDBCommunication.Rows[m_nowRowIndex]["OVERFLOW NOTICE"].ToString();
            SelectFromFirst = m_dtDBCommunication.Rows[m_nowRowIndex]["SELECT FROM FIRST"].ToString();
            InsertNewRecord = m_dtDBCommunication.Rows[m_nowRowIndex]["INSERT NEW RECORD"].ToString();
        }

        internal string JobId               { get; private set; }
        internal string RoutineTypeCode     { get; private set; } 
        internal string ActionId            { get; private set; }
        internal string DbCommunicationType { get; private set; }
        internal string TargetServerNo      { get; private set; }
        internal string AccessTableNo       { get; private set; }
        internal string RecordNumNotice     { get; private set; }
        internal CData  RecordNumDst        { get; private set; }
        internal CData  SelectedRecordNumDst{ get; private set; }
        internal string SetMaxRecordNum     { get; private set; }
        internal CData  MaxRecordNum        { get; private set; }
        internal string MSelectZeroClear    { get; private set; }
        internal string SetDefaultValue     { get; private set; }
        internal string ReturnValueNotice   { get; private set; }
        internal CData  ReturnValueDst      { get; private set; }
        internal string NoRecordOperation   { get; private set; }
        internal string NoRecordNotice      { get; private set; }
        internal string NoRecordZeroClear   { get; private set; }
        internal string MRecordsOperation   { get; private set; }
        internal string MRecordsNotice      { get; private set; }
        internal string OverflowOperation   { get; private set; }
        internal string OverflowNotice      { get; private set; }
        internal string SelectFromFirst     { get; private set; }
        internal string InsertNewRecord     { get; private set; }
    }
}
