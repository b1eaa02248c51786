/*
 * Validates one row of the DB communication condition CSV in the single-check stage, using state
 * inherited from SingleBase: the current row m_csvDataRow, the column under check m_columnID, the
 * dependency map m_refColumns and ColumnCheckSuccessFlag. SetReferenceColumns records, for each
 * option column, the columns it depends on, and CheckReferenceSetting reads them back to flag
 * options filled in for a communication type, or under a notice column, that cannot use them.
 * CheckRelation runs checks across fields and across files, mostly triggered by the DB
 * COMMUNICATION TYPE column. These checks read sibling tables from CSVDataTableManager and report
 * failures to CSVImErrorManager. PostCheckSingleProcess then confirms that every CSV file the
 * chosen type needs exists for the row's job and action folder. Return conventions differ: the
 * reference and type helpers return true on error, while CheckRelation, its helpers and the
 * post-check return true on success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// 単体チェック領域のDB通信条件ファイル用チェッククラス
    /// </summary>
    class SingleDbCommunication : SingleBase
    {
        #region フィールド
         

        /// <summary>通信型に対する文字列群</summary>
        private Dictionary<UseComType, string[]> m_useComType2StrAry =
            new Dictionary<UseComType, string[]>() {
                {UseComType.NOT_STORED,
                    new string[] {"SELECT","INSERT","UPDATE","DELETE","MULTI-SELECT","MULTI-INSERT"}},
                {UseComType.MSEL_ONRY,
                    new string[] {"MULTI-SELECT"}},
                {UseComType.SEL_MSEL,
                    new string[] {"SELECT","MULTI-SELECT"}},
                {UseComType.STO_ONRY,
                    new string[] {"STORED_PROCEDURE"}},
                {UseComType.SEL_UPD_DEL_MSEL,
                    new string[] {"SELECT","UPDATE","DELETE","MULTI-SELECT"}},
                {UseComType.SEL_UPD_DEL,
                    new string[] {"SELECT","UPDATE","DELETE"}},
                {UseComType.UPD_ONRY,
                    new string[] {"UPDATE"}},
            };

        /// <summary>通信型に対するチェック必要ファイル群</summary>
        private Dictionary<string, List<CSVExDefine.FID>> m_type2fid =
            new Dictionary<string, List<CSVExDefine.FID>>() {
                {"SELECT",
                    new List<CSVExDefine.FID>() {
                        CSVExDefine.FID.DB_COMMUNICATION,
                        CSVExDefine.FID.DB_ASSIGNMENT,
                        CSVExDefine.FID.DB_NARROWING_DOWN,
                        CSVExDefine.FID.DB_SORTING_ORDER}
                },
                {"INSERT",
                    new List<CSVExDefine.FID>() {
                        CSVExDefine.FID.DB_COMMUNICATION,
                        CSVExDefine.FID.DB_ASSIGNMENT}
                },
                {"UPDATE",
                    new List<CSVExDefine.FID>() {
                        CSVExDefine.FID.DB_COMMUNICATION,
                        CSVExDefine.FID.DB_ASSIGNMENT,
                        CSVExDefine.FID.DB_NARROWING_DOWN}
                },
                {"DELETE",
                    new List<CSVExDefine.FID>() {
                        CSVExDefine.FID.DB_COMMUNICATION,
                        CSVExDefine.FID.DB_NARROWING_DOWN}
                },
                {"MULTI-SELECT",
                    new List<CSVExDefine.FID>() {
                        CSVExDefine.FID.DB_COMMUNICATION,
                        CSVExDefine.FID.DB_ASSIGNMENT,
                        CSVExDefine.FID.DB_NARROWING_DOWN,
                        CSVExDefine.FID.DB_SORTING_ORDER}
                },
                {"STORED_PROCEDURE",
                    new List<CSVExDefine.FID>() {
                        CSVExDefine.FID.DB_COMMUNICATION,
                        CSVExDefine.FID.DB_ASSIGNMENT}
                },
                {"MULTI-INSERT",
                    new List<CSVExDefine.FID>() {
                        CSVExDefine.FID.DB_COMMUNICATION,
                        CSVExDefine.FID.DB_ASSIGNMENT}
                },
            };

        /// <summary>通信型文字列 : セレクト</summary>
        private const string TYPE_SELECT = "SELECT";
        /// <summary>通信型文字列 : インサート</summary>
        private const string TYPE_INSERT = "INSERT";
        /// <summary>通信型文字列 : アップデート</summary>
        private const string TYPE_UPDATE = "UPDATE";
        /// <summary>通信型文字列 : デリート</summary>
        private const string TYPE_DELETE = "DELETE";
        /// <summary>通信型文字列 : マルチセレクト</summary>
        private const string TYPE_MULTI_SELECT = "MULTI-SELECT";
        /// <summary>通信型文字列 : ストアドプロシージャ</summary>
        private const string TYPE_STORED_PROCEDURE = "STORED_PROCEDURE";
        /// <summary>通信型文字列 : マルチインサート</summary>
        private const string TYPE_MULTI_INSERT = "MULTI-INSERT";
        #endregion

        /// <summary>
        /// 使用対象とする通信型の組み合わせ
        /// </summary>
        private enum UseComType
        {
            /// <summary>ストアドプロシージャ以外</summary>
            NOT_STORED,
            /// <summary>MULTI-SELECTのみ</summary>
            MSEL_ONRY,
            /// <summary>SELECT,MULTI-SELECT</summary>
            SEL_MSEL,
            /// <summary>ストアドプロシージャのみ</summary>
            STO_ONRY,
            /// <summary>SELECT,UPDATE,DELETE,MULTI-SELECT</summary>
            SEL_UPD_DEL_MSEL,
            /// <summary>SELECT,UPDATE,DELETE</summary>
            SEL_UPD_DEL,
            /// <summary>UPDATEのみ</summary>
            UPD_ONRY,
        }

        /// <summary>
        /// 各列で使用対象とする通信型に記載がない場合のエラーを設定
        /// </summary>
        internal override void SetReferenceColumns()
        {
            // The base registrations are made first, and this file's column dependencies are added
            // after them.
            base.SetReferenceColumns();

            // Each call pairs an option column with the columns it depends on, and
            // CheckReferenceSetting reads these back by position. For plain options the only entry
            // is the communication type column.
            AddReferenceColumns(
                CSVExDefine.CID.DB_COMMUNICATION__RECORD_NUM_NOTICE,
                new CSVExDefine.CID[] {
                    CSVExDefine.CID.DB_COMMUNICATION__DB_COMMUNICATION_TYPE});

            // Dependent columns list their enabling notice column first and the communication type
            // second. CheckReferenceSetting relies on that order when it reads refIdList[0] and
            // refIdList[1].
            AddReferenceColumns(
                CSVExDefine.CID.DB_COMMUNICATION__RECORD_NUM_DST,
                new CSVExDefine.CID[] {
                    CSVExDefine.CID.DB_COMMUNICATION__RECORD_NUM_NOTICE,
                    CSVExDefine.CID.DB_COMMUNICATION__DB_COMMUNICATION_TYPE});

            // SELECTED RECORD NUM DST hangs off the same notice column as RECORD NUM DST. Under
            // MULTI-SELECT, CheckPairSettingValue checks each of the two against the other.
            AddReferenceColumns(
                CSVExDefine.CID.DB_COMMUNICATION__SELECTED_RECORD_NUM_DST,
                new CSVExDefine.CID[] {
                    CSVExDefine.CID.DB_COMMUNICATION__RECORD_NUM_NOTICE,
                    CSVExDefine.CID.DB_COMMUNICATION__DB_COMMUNICATION_TYPE});

            // SET MAX RECORD NUM acts as the enabling column for MAX RECORD NUM, registered next.
            AddReferenceColumns(
                CSVExDefine.CID.DB_COMMUNICATION__SET_MAX_RECORD_NUM,
                new CSVExDefine.CID[] {
                    CSVExDefine.CID.DB_COMMUNICATION__DB_COMMUNICATION_TYPE});

            // MAX RECORD NUM is gated first by SET MAX RECORD NUM and then by the communication
            // type.
            AddReferenceColumns(
                CSVExDefine.CID.DB_COMMUNICATION__MAX_RECORD_NUM,
                new CSVExDefine.CID[] {
                    CSVExDefine.CID.DB_COMMUNICATION__SET_MAX_RECORD_NUM,
                    CSVExDefine.CID.DB_COMMUNICATION__DB_COMMUNICATION_TYPE});

            // M-SELECT ZERO CLEAR depends only on the communication type, which must be
            // MULTI-SELECT.
            AddReferenceColumns(
                CSVExDefine.CID.DB_COMMUNICATION__M_SELECT_ZERO_CLEAR,
                new CSVExDefine.CID[] {
                    CSVExDefine.CID.DB_COMMUNICATION__DB_COMMUNICATION_TYPE});

            // SET DEFAULT VALUE depends only on the communication type, which must be SELECT or
            // MULTI-SELECT.
            AddReferenceColumns(
                CSVExDefine.CID.DB_COMMUNICATION__SET_DEFAULT_VALUE,
                new CSVExDefine.CID[] {
                    CSVExDefine.CID.DB_COMMUNICATION__DB_COMMUNICATION_TYPE});

            // RETURN VALUE NOTICE is the enabling column for RETURN VALUE DST and applies only to
            // stored procedures.
            AddReferenceColumns(
                CSVExDefine.CID.DB_COMMUNICATION__RETURN_VALUE_NOTICE,
                new CSVExDefine.CID[] {
                    CSVExDefine.CID.DB_COMMUNICATION__DB_COMMUNICATION_TYPE});

            // RETURN VALUE DST needs RETURN VALUE NOTICE enabled as well as a stored-procedure
            // type.
            AddReferenceColumns(
                CSVExDefine.CID.DB_COMMUNICATION__RETURN_VALUE_DST,
                new CSVExDefine.CID[] {
                    CSVExDefine.CID.DB_COMMUNICATION__RETURN_VALUE_NOTICE,
                    CSVExDefine.CID.DB_COMMUNICATION__DB_COMMUNICATION_TYPE});

            // NO RECORD OPERATION is checked against the types that may meet an empty result:
            // SELECT, UPDATE, DELETE and MULTI-SELECT.
            AddReferenceColumns(
                CSVExDefine.CID.DB_COMMUNICATION__NO_RECORD_OPERATION,
                new CSVExDefine.CID[] {
                    CSVExDefine.CID.DB_COMMUNICATION__DB_COMMUNICATION_TYPE});

            // NO RECORD NOTICE gates the two NO RECORD NOTICE columns that follow.
            AddReferenceColumns(
                CSVExDefine.CID.DB_COMMUNICATION__NO_RECORD_NOTICE,
                new CSVExDefine.CID[] {
                    CSVExDefine.CID.DB_COMMUNICATION__DB_COMMUNICATION_TYPE});

            // The destination of the no-record notice needs NO RECORD NOTICE enabled.
            AddReferenceColumns(
                CSVExDefine.CID.DB_COMMUNICATION__NO_RECORD_NOTICE_DST,
                new CSVExDefine.CID[] {
                    CSVExDefine.CID.DB_COMMUNICATION__NO_RECORD_NOTICE,
                    CSVExDefine.CID.DB_COMMUNICATION__DB_COMMUNICATION_TYPE});

            // The data of the no-record notice needs NO RECORD NOTICE enabled as well.
            AddReferenceColumns(
                CSVExDefine.CID.DB_COMMUNICATION__NO_RECORD_NOTICE_DATA,
                new CSVExDefine.CID[] {
                    CSVExDefine.CID.DB_COMMUNICATION__NO_RECORD_NOTICE,
                    CSVExDefine.CID.DB_COMMUNICATION__DB_COMMUNICATION_TYPE});

            // NO RECORD ZERO CLEAR depends only on the type. CheckRelation also checks it against
            // NO RECORD OPERATION.
            AddReferenceColumns(
                CSVExDefine.CID.DB_COMMUNICATION__NO_RECORD_ZERO_CLEAR,
                new CSVExDefine.CID[] {
                    CSVExDefine.CID.DB_COMMUNICATION__DB_COMMUNICATION_TYPE});

            // M-RECORDS OPERATION is limited to SELECT, UPDATE and DELETE. For SELECT it also
            // stands in as the overflow operation in CheckOverflowNotUseSelectOption.
            AddReferenceColumns(
                CSVExDefine.CID.DB_COMMUNICATION__M_RECORDS_OPERATION,
                new CSVExDefine.CID[] {
                    CSVExDefine.CID.DB_COMMUNICATION__DB_COMMUNICATION_TYPE});

            // M-RECORDS NOTICE gates the two M-RECORDS NOTICE columns registered next.
            AddReferenceColumns(
                CSVExDefine.CID.DB_COMMUNICATION__M_RECORDS_NOTICE,
                new CSVExDefine.CID[] {
                    CSVExDefine.CID.DB_COMMUNICATION__DB_COMMUNICATION_TYPE});

            // The destination of the multiple-records notice needs M-RECORDS NOTICE enabled.
            AddReferenceColumns(
                CSVExDefine.CID.DB_COMMUNICATION__M_RECORDS_NOTICE_DST,
                new CSVExDefine.CID[] {
                    CSVExDefine.CID.DB_COMMUNICATION__M_RECORDS_NOTICE,
                    CSVExDefine.CID.DB_COMMUNICATION__DB_COMMUNICATION_TYPE});

            // The data of the multiple-records notice needs M-RECORDS NOTICE enabled.
            AddReferenceColumns(
                CSVExDefine.CID.DB_COMMUNICATION__M_RECORDS_NOTICE_DATA,
                new CSVExDefine.CID[] {
                    CSVExDefine.CID.DB_COMMUNICATION__M_RECORDS_NOTICE,
                    CSVExDefine.CID.DB_COMMUNICATION__DB_COMMUNICATION_TYPE});

            // OVERFLOW OPERATION applies only to MULTI-SELECT.
            AddReferenceColumns(
                CSVExDefine.CID.DB_COMMUNICATION__OVERFLOW_OPERATION,
                new CSVExDefine.CID[] {
                    CSVExDefine.CID.DB_COMMUNICATION__DB_COMMUNICATION_TYPE});

            // OVERFLOW NOTICE applies only to MULTI-SELECT and gates the two overflow columns
            // below.
            AddReferenceColumns(
                CSVExDefine.CID.DB_COMMUNICATION__OVERFLOW_NOTICE,
                new CSVExDefine.CID[] {
                    CSVExDefine.CID.DB_COMMUNICATION__DB_COMMUNICATION_TYPE});

            // The destination of the overflow notice needs OVERFLOW NOTICE enabled and a
            // MULTI-SELECT type.
            AddReferenceColumns(
                CSVExDefine.CID.DB_COMMUNICATION__OVERFLOW_NOTICE_DST,
                new CSVExDefine.CID[] {
                    CSVExDefine.CID.DB_COMMUNICATION__OVERFLOW_NOTICE,
                    CSVExDefine.CID.DB_COMMUNICATION__DB_COMMUNICATION_TYPE});

            // The data of the overflow notice needs OVERFLOW NOTICE enabled and a MULTI-SELECT
            // type.
            AddReferenceColumns(
                CSVExDefine.CID.DB_COMMUNICATION__OVERFLOW_NOTICE_DATA,
                new CSVExDefine.CID[] {
                    CSVExDefine.CID.DB_COMMUNICATION__OVERFLOW_NOTICE,
                    CSVExDefine.CID.DB_COMMUNICATION__DB_COMMUNICATION_TYPE});

            // SELECT FROM FIRST is allowed for SELECT and MULTI-SELECT.
            // CheckOverflowNotUseSelectOption checks it again when it is ENABLE.
            AddReferenceColumns(
                CSVExDefine.CID.DB_COMMUNICATION__SELECT_FROM_FIRST,
                new CSVExDefine.CID[] {
                    CSVExDefine.CID.DB_COMMUNICATION__DB_COMMUNICATION_TYPE});

            // INSERT NEW RECORD applies only to UPDATE. CheckZeroNumberNotUseUpdateOption checks
            // it against NO RECORD OPERATION.
            AddReferenceColumns(
                CSVExDefine.CID.DB_COMMUNICATION__INSERT_NEW_RECORD,
                new CSVExDefine.CID[] {
                    CSVExDefine.CID.DB_COMMUNICATION__DB_COMMUNICATION_TYPE});
        }

        /// <summary>
        /// 各列データの持つidに応じて使用不可能な列をチェックする
        /// </summary>
        /// <returns>true:エラーあり　false:エラーなし</returns>
        protected override bool CheckReferenceSetting()
        {
            // Here true means the column is set where it is not allowed, which is the opposite
            // sense to CheckRelation.
            bool rtn = false;

            List<CSVExDefine.CID> refIdList;
            // A column with no registration is not checked and the method returns false. A found
            // registration leaves rtn true, so any case that breaks early reports an error.
            rtn = m_refColumns.TryGetValue(m_columnID, out refIdList);
            if (rtn)
            {
                // For plain options the first registered column is the communication type. For
                // dependent columns it is the enabling notice column, so in those cases 'type'
                // holds the notice value, not the type.
                string type = m_csvDataRow.Field<string>(
                    CSVExDefine.CID2NAME[refIdList[0]]);

                // Each case picks the set of allowed communication types for its column. The
                // dependent cases first check that their enabling column is enabled.
                switch (m_columnID)
                {
                    // RECORD NUM NOTICE is usable with every type except STORED_PROCEDURE.
                    case CSVExDefine.CID.DB_COMMUNICATION__RECORD_NUM_NOTICE:
                        rtn = CheckComType(UseComType.NOT_STORED, type);
                        break;

                    case CSVExDefine.CID.DB_COMMUNICATION__RECORD_NUM_DST:
                        // 'type' holds RECORD NUM NOTICE here. If that column is not enabled, the
                        // case breaks with rtn still true, so the destination column is reported.
                        if (!CheckCommon.IsEnable(type))
                        {
                            break;
                        }
                        // refIdList[1] is the communication type column, so recordNumNtc holds the
                        // type string, not a notice value.
                        string recordNumNtc = m_csvDataRow.Field<string>(
                            CSVExDefine.CID2NAME[refIdList[1]]);
                        // Any type other than STORED_PROCEDURE passes. For MULTI-SELECT the pair
                        // column SELECTED RECORD NUM DST is also checked. Example: type INSERT
                        // gives false (no error), and type STORED_PROCEDURE gives true.
                        rtn = CheckPairSettingValue(
                                    UseComType.NOT_STORED, recordNumNtc, "SELECTED RECORD NUM DST");
                        break;

                    case CSVExDefine.CID.DB_COMMUNICATION__SELECTED_RECORD_NUM_DST:
                        // The notice column gates this column just as it gates RECORD NUM DST.
                        if (!CheckCommon.IsEnable(type))
                        {
                            break;
                        }
                        // As above, this value is the communication type read through
                        // refIdList[1].
                        string selectedRecordNumNtc = m_csvDataRow.Field<string>(
                            CSVExDefine.CID2NAME[refIdList[1]]);
                        // Only MULTI-SELECT passes the type test, and the pair is RECORD NUM DST.
                        // Example: type MULTI-SELECT, this column empty and RECORD NUM DST filled
                        // on the folder's row gives true.
                        rtn = CheckPairSettingValue(
                                    UseComType.MSEL_ONRY, selectedRecordNumNtc, "RECORD NUM DST");
                        break;

                    // These four options are accepted only with MULTI-SELECT. Any other type, or
                    // an empty type, is reported.
                    case CSVExDefine.CID.DB_COMMUNICATION__SET_MAX_RECORD_NUM:
                    case CSVExDefine.CID.DB_COMMUNICATION__M_SELECT_ZERO_CLEAR:
                    case CSVExDefine.CID.DB_COMMUNICATION__OVERFLOW_OPERATION:
                    case CSVExDefine.CID.DB_COMMUNICATION__OVERFLOW_NOTICE:
                        rtn = CheckComType(UseComType.MSEL_ONRY, type);
                        break;

                    case CSVExDefine.CID.DB_COMMUNICATION__MAX_RECORD_NUM:
                    case CSVExDefine.CID.DB_COMMUNICATION__OVERFLOW_NOTICE_DST:
                    case CSVExDefine.CID.DB_COMMUNICATION__OVERFLOW_NOTICE_DATA:
                        // 'type' holds the enabling column here: SET MAX RECORD NUM or OVERFLOW
                        // NOTICE, depending on the case.
                        if (!CheckCommon.IsEnable(type))
                        {
                            break;
                        }
                        // Despite its name, setMaxRecordNum holds the communication type from
                        // refIdList[1] in all three cases.
                        string setMaxRecordNum = m_csvDataRow.Field<string>(
                            CSVExDefine.CID2NAME[refIdList[1]]);
                        rtn = CheckComType(UseComType.MSEL_ONRY, setMaxRecordNum);
                        break;

                    // These options are accepted with SELECT or MULTI-SELECT.
                    case CSVExDefine.CID.DB_COMMUNICATION__SET_DEFAULT_VALUE:
                    case CSVExDefine.CID.DB_COMMUNICATION__NO_RECORD_ZERO_CLEAR:
                    case CSVExDefine.CID.DB_COMMUNICATION__SELECT_FROM_FIRST:
                        rtn = CheckComType(UseComType.SEL_MSEL, type);
                        break;

                    // RETURN VALUE NOTICE is accepted only for STORED_PROCEDURE.
                    case CSVExDefine.CID.DB_COMMUNICATION__RETURN_VALUE_NOTICE:
                        rtn = CheckComType(UseComType.STO_ONRY, type);
                        break;
                    case CSVExDefine.CID.DB_COMMUNICATION__RETURN_VALUE_DST:
                        // 'type' is RETURN VALUE NOTICE here. If it is not enabled, RETURN VALUE
                        // DST is reported.
                        if (!CheckCommon.IsEnable(type))
                        {
                            break;
                        }
                        string returnValueNtc = m_csvDataRow.Field<string>(
                            CSVExDefine.CID2NAME[refIdList[1]]);
                        // returnValueNtc holds the communication type, which must be
                        // STORED_PROCEDURE.
                        rtn = CheckComType(UseComType.STO_ONRY, returnValueNtc);
                        break;

                    case CSVExDefine.CID.DB_COMMUNICATION__NO_RECORD_OPERATION:
                    case CSVExDefine.CID.DB_COMMUNICATION__NO_RECORD_NOTICE:
                        // INSERT, MULTI-INSERT and STORED_PROCEDURE are rejected for the no-record
                        // options.
                        rtn = CheckComType(UseComType.SEL_UPD_DEL_MSEL, type);
                        break;
                    case CSVExDefine.CID.DB_COMMUNICATION__NO_RECORD_NOTICE_DST:
                    case CSVExDefine.CID.DB_COMMUNICATION__NO_RECORD_NOTICE_DATA:
                        // 'type' is NO RECORD NOTICE here, and it must be enabled before the type
                        // is checked.
                        if (!CheckCommon.IsEnable(type))
                        {
                            break;
                        }
                        string noRecordNtc = m_csvDataRow.Field<string>(
                            CSVExDefine.CID2NAME[refIdList[1]]);
                        // noRecordNtc holds the communication type and is checked against the same
                        // four types as the parent notice.
                        rtn = CheckComType(UseComType.SEL_UPD_DEL_MSEL, noRecordNtc);
                        break;

                    case CSVExDefine.CID.DB_COMMUNICATION__M_RECORDS_OPERATION:
                    case CSVExDefine.CID.DB_COMMUNICATION__M_RECORDS_NOTICE:
                        // MULTI-SELECT is not in this set, so the multiple-records options are
                        // rejected for it.
                        rtn = CheckComType(UseComType.SEL_UPD_DEL, type);
                        break;
                    case CSVExDefine.CID.DB_COMMUNICATION__M_RECORDS_NOTICE_DST:
                    case CSVExDefine.CID.DB_COMMUNICATION__M_RECORDS_NOTICE_DATA:
                        // 'type' is M-RECORDS NOTICE here, and the dependent columns need it
                        // enabled.
                        if (!CheckCommon.IsEnable(type))
                        {
                            break;
                        }
                        string mRecordsNtc = m_csvDataRow.Field<string>(
                            CSVExDefine.CID2NAME[refIdList[1]]);
                        // mRecordsNtc holds the communication type, which must be SELECT, UPDATE
                        // or DELETE.
                        rtn = CheckComType(UseComType.SEL_UPD_DEL, mRecordsNtc);
                        break;

                    case CSVExDefine.CID.DB_COMMUNICATION__INSERT_NEW_RECORD:
                        // INSERT NEW RECORD is accepted only when the type is UPDATE.
                        rtn = CheckComType(UseComType.UPD_ONRY, type);
                        break;

                    default:
                        // A registered column with no case here, for example one added by the
                        // base, is accepted.
                        rtn = false;
                        break;
                }
            }

            return rtn;
        }

        /// <summary>
        /// 文字列相関のチェックを行う
        /// </summary>
        /// <returns>true:エラーなし　false:エラーあり</returns>
        internal override bool CheckRelation()
        {
            // Here true means no error, the opposite of CheckReferenceSetting.
            bool rtn = true;

            // The &= operator evaluates every check even after one fails, so each row gets all its
            // errors recorded in one pass. Each helper acts only when m_columnID is the column it
            // watches.
            rtn &= CheckAccessFieldDataNotAssign();

            rtn &= CheckAccessParameterDataNotAssign();

            // ----データ相関チェック----
            //　MULTI-SELECTの場合、ASSIGNMENT内に設定されるタグは全て同じ
            rtn &= CheckMultiSelectOnlyTag();
            // MULTI-INSERTの場合、ASSIGNMENT内に設定されるタグは単一
            rtn &= CheckMultiInsertOnlyTag();
            // MULTI-INSERTの場合、機能バージョン情報がMULTI-INSERT非対応であればエラー
            rtn &= CheckMultiInsertUnqVer();

            // SELECT FROM FIRST有効時のオーバーフロー時の動作がCANCELの場合、エラー
            rtn &= CheckOverflowNotUseSelectOption();
            // NO RECORD ZERO CLEAR有効時のレコードなし時の動作がCANCELの場合、エラー
            rtn &= CheckZeroNumberNotUseSelectOption();
            // INSERT NEW RECORD有効時のレコードなし時の動作がCANCELの場合、エラー
            rtn &= CheckZeroNumberNotUseUpdateOption();

            return rtn;
        }

        /// <summary>
        /// [データ相関チェック]以下の場合エラーとする。
        /// ・DB通信型=ストアドプロシージャ,DELETE以外
        ///    → データ割当て領域にレコードが1件も保有していない場合
        /// </summary>
        private bool CheckAccessFieldDataNotAssign()
        {
            bool rtn = true;

            // This check runs once per row, when the type column is the column under check.
            if (CSVExDefine.CID.DB_COMMUNICATION__DB_COMMUNICATION_TYPE == m_columnID)
            {
                string dbComType = m_csvDataRow.Field<string>("DB COMMUNICATION TYPE");

                // Stored procedures and DELETE need no assignment data, so they pass at once. An
                // empty type does not match either value and goes on to the count.
                if (String.Compare(TYPE_STORED_PROCEDURE, dbComType) == 0 ||
                    String.Compare(TYPE_DELETE, dbComType) == 0)
                {
                    return rtn;
                }

                DataTable table;
                // If the DB_ASSIGNMENT table cannot be obtained, no error is raised here.
                if (CSVDataTableManager.Instance.GetCSVDataList(
                        CSVExDefine.FID.DB_ASSIGNMENT, out table))
                {
                    var rows = table.AsEnumerable();

                    // Counts the assignment rows that share this row's job and action folder
                    // numbers and have non-empty ASSIGNMENT DATA. The anonymous wrapper does not
                    // change the count.
                    int accessFieldCount =
                        rows.Where(
                            w => w.Field<ushort>("COL JOB FOLDER NO") == m_csvDataRow.Field<ushort>("COL JOB FOLDER NO") &&
                                 w.Field<ushort>("COL ACTION FOLDER NO") == m_csvDataRow.Field<ushort>("COL ACTION FOLDER NO") &&
                                 !string.IsNullOrEmpty(w.Field<string>("ASSIGNMENT DATA"))).Select(d =>
                                    new {
                                        d
                                    }).Count();

                    // Example: a SELECT row whose folder has assignment rows with blank ASSIGNMENT
                    // DATA only gets a count of 0 and is reported.
                    if (accessFieldCount == 0)
                    {
                        CSVImErrorManager.Instance.AddErrorInfo(
                            CSVErrorDefine.IMCODE.SingleCheck_AccessFieldDataNotAssign, m_csvDataRow, m_columnID);
                        rtn = false;
                    }
                }
            }

            return rtn;
        }

        /// <summary>
        /// [データ相関チェック]以下の場合エラーとする。
        /// ・DB通信型=ストアドプロシージャ
        ///    → データ割当て領域のレコード数がアクセスフィールドのレコード数と一致しない時
        /// </summary>
        private bool CheckAccessParameterDataNotAssign()
        {
            bool rtn = true;

            if (CSVExDefine.CID.DB_COMMUNICATION__DB_COMMUNICATION_TYPE == m_columnID)
            {
                string dbComType = m_csvDataRow.Field<string>("DB COMMUNICATION TYPE");

                // Only stored-procedure rows are compared.
                if (String.Compare(TYPE_STORED_PROCEDURE, dbComType) != 0)
                {
                    return rtn;
                }

                // Both counts start at 0, so a table that cannot be obtained counts as zero rows.
                // If both tables are unavailable, 0 equals 0 and no error is raised.
                int accessParamCount = 0;
                int accessFieldCount = 0;

                DataTable accessParamTable;
                if (CSVDataTableManager.Instance.GetCSVDataList(
                        CSVExDefine.FID.ACCESS_FIELD, out accessParamTable))
                {
                    var rows = accessParamTable.AsEnumerable();

                    // ACCESS_FIELD rows are matched on ACCESS TABLE NO as strings, not on the job
                    // and action folder numbers.
                    accessParamCount =
                        rows.Where(
                            w => w.Field<string>("ACCESS TABLE NO") == m_csvDataRow.Field<string>("ACCESS TABLE NO")).Select(d =>
                                new {
                                    d
                                }).Count();
                }

                DataTable assignmentTable;
                if (CSVDataTableManager.Instance.GetCSVDataList(
                        CSVExDefine.FID.DB_ASSIGNMENT, out assignmentTable))
                {
                    var rows = assignmentTable.AsEnumerable();

                    // The assignment count uses the same folder and non-empty filter as
                    // CheckAccessFieldDataNotAssign.
                    accessFieldCount =
                        rows.Where(
                            w => w.Field<ushort>("COL JOB FOLDER NO") == m_csvDataRow.Field<ushort>("COL JOB FOLDER NO") &&
                                 w.Field<ushort>("COL ACTION FOLDER NO") == m_csvDataRow.Field<ushort>("COL ACTION FOLDER NO") &&
                                 !string.IsNullOrEmpty(w.Field<string>("ASSIGNMENT DATA"))).Select(d =>
                                    new {
                                        d
                                    }).Count();
                }

                // Example: 3 access-field rows against 2 assignment rows is reported. Equal
                // counts, including 0 and 0, pass.
                if (accessParamCount != accessFieldCount)
                {
                    CSVImErrorManager.Instance.AddErrorInfo(
                        CSVErrorDefine.IMCODE.SingleCheck_AccessParameterDataNotAssign, m_csvDataRow, m_columnID);
                    rtn = false;
                }
            }

            return rtn;
        }

        /// <summary>
        /// [データ相関チェック]MULTI-SELECTの場合、ASSIGNMENT内に設定されるタグは全て同じ
        /// </summary>
        private bool CheckMultiSelectOnlyTag()
        {
            bool rtn = true;

            if (CSVExDefine.CID.DB_COMMUNICATION__DB_COMMUNICATION_TYPE == m_columnID)
            {
                string dbComType = m_csvDataRow.Field<string>("DB COMMUNICATION TYPE");

                // Only MULTI-SELECT rows are checked for a single tag.
                if (String.Compare(TYPE_MULTI_SELECT, dbComType) != 0)
                {
                    return rtn;
                }

                DataTable table;
                if (CSVDataTableManager.Instance.GetCSVDataList(
                        CSVExDefine.FID.DB_ASSIGNMENT, out table))
                {
                    var rows = table.AsEnumerable();

                    // The query is deferred and is evaluated only as the foreach loop below walks
                    // it.
                    var assignmentData =
                        rows.Where(
                            w => w.Field<ushort>("COL JOB FOLDER NO") == m_csvDataRow.Field<ushort>("COL JOB FOLDER NO") &&
                                 w.Field<ushort>("COL ACTION FOLDER NO") == m_csvDataRow.Field<ushort>("COL ACTION FOLDER NO") &&
                                 !string.IsNullOrEmpty(w.Field<string>("ASSIGNMENT DATA"))).Select(d =>
                                    new {
                                        d
                                    });

                    // A value of 0 marks that no tag has been seen yet, so an entry whose tag ID
                    // is 0 does not fix the tag and the next entry takes its place.
                    ushort tmpTagId = 0;

                    foreach (var data in assignmentData)
                    {
                        CData cdata = new CData(data.d.Field<string>("ASSIGNMENT DATA"));
                        // Only entries whose parsed class code is 1 take part. Entries with other
                        // class codes are ignored.
                        if (1 == cdata.ClassCode)
                        {
                            if (tmpTagId == 0)
                            {
                                tmpTagId = cdata.DataTagId;
                            }
                            else if (tmpTagId != cdata.DataTagId)
                            {
                                // Example: class-1 tags 5, 5, 7 raise the error at 7. The break
                                // stops the loop, so a row records at most one such error.
                                CSVImErrorManager.Instance.AddErrorInfo(
                                    CSVErrorDefine.IMCODE.SingleCheck_MultiSelectOnlyTag, m_csvDataRow, m_columnID);
                                rtn = false;
                                break;
                            }
                        }
                    }
                }
            }

            return rtn;
        }

        /// <summary>
        /// [データ相関チェック]MULTI-INSERTの場合、ASSIGNMENT内に設定されるタグは単一
        /// </summary>
        private bool CheckMultiInsertOnlyTag()
        {
            bool rtn = true;

            if (CSVExDefine.CID.DB_COMMUNICATION__DB_COMMUNICATION_TYPE == m_columnID)
            {
                string dbComType = m_csvDataRow.Field<string>("DB COMMUNICATION TYPE");

                // The logic is the same as CheckMultiSelectOnlyTag, but it is triggered by
                // MULTI-INSERT and reports a different error code.
                if (String.Compare(TYPE_MULTI_INSERT, dbComType) != 0)
                {
                    return rtn;
                }

                DataTable table;
                if (CSVDataTableManager.Instance.GetCSVDataList(
                        CSVExDefine.FID.DB_ASSIGNMENT, out table))
                {
                    var rows = table.AsEnumerable();

                    var assignmentData =
                        rows.Where(
                            w => w.Field<ushort>("COL JOB FOLDER NO") == m_csvDataRow.Field<ushort>("COL JOB FOLDER NO") &&
                                 w.Field<ushort>("COL ACTION FOLDER NO") == m_csvDataRow.Field<ushort>("COL ACTION FOLDER NO") &&
                                 !string.IsNullOrEmpty(w.Field<string>("ASSIGNMENT DATA"))).Select(d =>
                                    new {
                                        d
                                    });

                    // As in the MULTI-SELECT check, 0 means no tag has been recorded yet.
                    ushort tmpTagId = 0;

                    foreach (var data in assignmentData)
                    {
                        CData cdata = new CData(data.d.Field<string>("ASSIGNMENT DATA"));
                        // Only class-code-1 assignment entries are compared for the single-tag
                        // rule.
                        if (1 == cdata.ClassCode)
                        {
                            if (tmpTagId == 0)
                            {
                                tmpTagId = cdata.DataTagId;
                            }
                            else if (tmpTagId != cdata.DataTagId)
                            {
                                // The first class-1 tag that differs from the first one recorded
                                // raises the error, and the loop then stops.
                                CSVImErrorManager.Instance.AddErrorInfo(
                                    CSVErrorDefine.IMCODE.SingleCheck_MultiInsertOnlyTag, m_csvDataRow, m_columnID);
                                rtn = false;
                                break;
                            }
                        }
                    }
                }
            }

            return rtn;
        }

        /// <summary>
        /// [データ相関チェック]MULTI-INSERTの場合、機能バージョン情報がMULTI-INSERT非対応であればエラー
        /// </summary>
        private bool CheckMultiInsertUnqVer()
        {
            bool rtn = true;

            if (CSVExDefine.CID.DB_COMMUNICATION__DB_COMMUNICATION_TYPE == m_columnID)
            {
                string dbComType = m_csvDataRow.Field<string>("DB COMMUNICATION TYPE");

                // The version check applies only to MULTI-INSERT rows.
                if (String.Compare(TYPE_MULTI_INSERT, dbComType) != 0)
                {
                    return rtn;
                }

                // Only the exact string "0" from the version information counts as not supported.
                // Any other value passes.
                if ("0" == UniqueFncVerInfoDataIf.GetMultiInsert())
                {
                    CSVImErrorManager.Instance.AddErrorInfo(
                        CSVErrorDefine.IMCODE.SingleCheck_MultiInsertUnqVer, m_csvDataRow, m_columnID);
                    rtn = false;
                }
            }

            return rtn;
        }

        /// <summary>
        /// [データ相関チェック]SELECT FROM FIRST有効時のオーバーフロー時の動作がCANCELの場合、エラー
        /// </summary>
        private bool CheckOverflowNotUseSelectOption()
        {
            bool rtn = true;

            // This check is triggered by the SELECT FROM FIRST column, not by the type column.
            if (CSVExDefine.CID.DB_COMMUNICATION__SELECT_FROM_FIRST == m_columnID)
            {
                // Only the exact value ENABLE goes on to be checked. Empty or other values pass.
                if (String.Compare("ENABLE", m_csvDataRow.Field<string>("SELECT FROM FIRST")) != 0)
                {
                    return rtn;
                }

                string overflowOperation;
                string dbComType = m_csvDataRow.Field<string>("DB COMMUNICATION TYPE");
                // For MULTI-SELECT the overflow behaviour is read from OVERFLOW OPERATION.
                if (String.Compare(TYPE_MULTI_SELECT, dbComType) == 0)
                {
                    overflowOperation = m_csvDataRow.Field<string>("OVERFLOW OPERATION");
                }
                else if (String.Compare(TYPE_SELECT, dbComType) == 0)
                {
                    // For SELECT, M-RECORDS OPERATION plays the overflow role.
                    overflowOperation = m_csvDataRow.Field<string>("M-RECORDS OPERATION");
                }
                else
                {
                    // Other types have no overflow setting to compare, so they pass.
                    return rtn;
                }

                // Example: type SELECT, SELECT FROM FIRST set to ENABLE and M-RECORDS OPERATION
                // set to CANCEL is reported.
                if (String.Compare("CANCEL", overflowOperation) == 0)
                {
                    CSVImErrorManager.Instance.AddErrorInfo(
                        CSVErrorDefine.IMCODE.SingleCheck_OverflowNotUseSelectOption, m_csvDataRow, m_columnID);
                    rtn = false;
                }
            }

            return rtn;
        }

        /// <summary>
        /// [データ相関チェック]NO RECORD ZERO CLEAR有効時のレコードなし時の動作がCANCELの場合、エラー
        /// </summary>
        private bool CheckZeroNumberNotUseSelectOption()
        {
            bool rtn = true;

            // This check is triggered by the NO RECORD ZERO CLEAR column.
            if (CSVExDefine.CID.DB_COMMUNICATION__NO_RECORD_ZERO_CLEAR == m_columnID)
            {
                // A blank value, or any value other than ENABLE, skips the check.
                if (String.Compare("ENABLE", m_csvDataRow.Field<string>("NO RECORD ZERO CLEAR")) != 0)
                {
                    return rtn;
                }

                string noRecordOperation = m_csvDataRow.Field<string>("NO RECORD OPERATION");

                // Zero-clearing cannot be combined with cancelling on no record, so CANCEL is
                // reported.
                if (String.Compare("CANCEL", noRecordOperation) == 0)
                {
                    CSVImErrorManager.Instance.AddErrorInfo(
                        CSVErrorDefine.IMCODE.SingleCheck_ZeroNumberNotUseSelectOption, m_csvDataRow, m_columnID);
                    rtn = false;
                }
            }

            return rtn;
        }

        /// <summary>
        /// [データ相関チェック]INSERT NEW RECORD有効時のレコードなし時の動作がCANCELの場合、エラー
        /// </summary>
        private bool CheckZeroNumberNotUseUpdateOption()
        {
            bool rtn = true;

            // This check is triggered by the INSERT NEW RECORD column.
            if (CSVExDefine.CID.DB_COMMUNICATION__INSERT_NEW_RECORD == m_columnID)
            {
                if (String.Compare("ENABLE", m_csvDataRow.Field<string>("INSERT NEW RECORD")) != 0)
                {
                    return rtn;
                }

                // It reads the same NO RECORD OPERATION column as
                // CheckZeroNumberNotUseSelectOption.
                string noRecordOperation = m_csvDataRow.Field<string>("NO RECORD OPERATION");

                // Example: INSERT NEW RECORD set to ENABLE with NO RECORD OPERATION set to CANCEL
                // is reported.
                if (String.Compare("CANCEL", noRecordOperation) == 0)
                {
                    CSVImErrorManager.Instance.AddErrorInfo(
                        CSVErrorDefine.IMCODE.SingleCheck_ZeroNumberNotUseUpdateOption, m_csvDataRow, m_columnID);
                    rtn = false;
                }
            }

            return rtn;
        }

        /// <summary>
        /// 通信型チェック
        /// </summary>
        /// <param name="type">使用する通信型</param>
        /// <param name="value">チェックするSQL通信型</param>
        /// <returns>エラーありの場合 true</returns>
        private bool CheckComType(UseComType type, string value)
        {
            // Here true means error: the value is not among the types allowed for this
            // combination.
            bool rtn = true;

            // Matching is exact and case-sensitive against the strings in m_useComType2StrAry.
            // Null or empty never matches, so it is reported. Example: UPD_ONRY with "SELECT"
            // gives true.
            if (m_useComType2StrAry[type].Contains(value))
            {
                rtn = false;
            }

            return rtn;
        }

        /// <summary>
        /// ペア値チェック
        /// 通信型が使用対象の場合、MULTI-SELECTで自列が未設定であれば
        /// ペアとなる列が設定されているか否かのチェックを行う。
        /// </summary>
        /// <param name="type">使用する通信型</param>
        /// <param name="value">チェックするSQL通信型</param>
        /// <param name="pair">ペアとなる列名</param>
        /// <returns>エラーありの場合 true</returns>
        private bool CheckPairSettingValue(UseComType type, string value, string pair)
        {
            // Here true means error. A type outside the allowed set gives true at once.
            bool rtn = true;

            if (m_useComType2StrAry[type].Contains(value))
            {
                // An allowed type clears the error unless the MULTI-SELECT pair rule below sets it
                // again.
                rtn = false;

                // The pair rule applies only when the row's communication type is MULTI-SELECT.
                if (TYPE_MULTI_SELECT != m_csvDataRow.Field<string>("DB COMMUNICATION TYPE"))
                {
                    return rtn;
                }

                // The column under check supplies its own name, so the same code serves both
                // columns of the pair.
                string colName = CSVExDefine.CID2NAME[m_columnID];

                string recNumNoticeData = m_csvDataRow.Field<string>(colName);

                // 自列の値がNULLの場合
                if (string.IsNullOrEmpty(recNumNoticeData))
                {
                    DataTable commTable;
                    if (CSVDataTableManager.Instance.GetCSVDataList(
                        CSVExDefine.FID.DB_COMMUNICATION, out commTable))
                    {
                        var rows = commTable.AsEnumerable();

                        // Takes the first DB_COMMUNICATION row for the same job and action folder,
                        // which may be the current row itself.
                        DataRow oneRecord =
                            rows.Where(
                                w =>
                                    w.Field<ushort>("COL JOB FOLDER NO") ==
                                    m_csvDataRow.Field<ushort>("COL JOB FOLDER NO") &&
                                    w.Field<ushort>("COL ACTION FOLDER NO") ==
                                    m_csvDataRow.Field<ushort>("COL ACTION FOLDER NO")).FirstOrDefault();

                        // Example: MULTI-SELECT, RECORD NUM DST empty and SELECTED RECORD NUM DST
                        // filled on that row gives true. If no row is found or the pair is empty,
                        // the result stays false.
                        if (oneRecord != null &&
                            !string.IsNullOrEmpty(oneRecord.Field<string>(pair)))
                        {
                            rtn = true;
                        }
                    }
                }
            }

            return rtn;
        }

        /// <summary>
        /// 単体チェック領域で行うポスト処理
        /// </summary>
        /// <returns>DB通信部品確認の結果</returns>
        internal override bool PostCheckSingleProcess()
        {
            // The only post step is the check that the required files exist.
            return CheckDBComponent();
        }

        /// <summary>
        /// DB通信部品確認
        /// </summary>
        /// <returns>必要なファイルが全て存在する場合 true</returns>
        private bool CheckDBComponent()
        {
            bool rtn = false;

            // If the type column was never checked or failed its check, the method returns false
            // without recording an error here.
            if (!ColumnCheckSuccessFlag.ContainsKey(
                CSVExDefine.CID.DB_COMMUNICATION__DB_COMMUNICATION_TYPE) ||
                !ColumnCheckSuccessFlag[CSVExDefine.CID.DB_COMMUNICATION__DB_COMMUNICATION_TYPE])
            {
                return false;
            }

            string dbComType = m_csvDataRow.Field<string>("DB COMMUNICATION TYPE");
            List<CSVExDefine.FID> fidList = new List<CSVExDefine.FID>();
            // Each case takes the file list for its type from m_type2fid. A type matching no case
            // leaves fidList empty.
            switch (dbComType)
            {
                case TYPE_SELECT:
                    //「DB通信条件ファイル」「DB割当て条件ファイル」「DB絞込み条件ファイル」「DBソート順ファイル」の存在を確認
                    fidList = m_type2fid[TYPE_SELECT];
                    break;

                case TYPE_INSERT:
                    //「DB通信条件ファイル」「DB割当て条件ファイル」の存在を確認
                    fidList = m_type2fid[TYPE_INSERT];
                    break;

                case TYPE_UPDATE:
                    //「DB通信条件ファイル」「DB割当て条件ファイル」「DB絞込み条件ファイル」の存在を確認
                    fidList = m_type2fid[TYPE_UPDATE];
                    break;

                case TYPE_DELETE:
                    //「DB通信条件ファイル」「DB絞込み条件ファイル」の存在を確認
                    fidList = m_type2fid[TYPE_DELETE];
                    break;

                case TYPE_MULTI_SELECT:
                    //「DB通信条件ファイル」「DB割当て条件ファイル」「DB絞込み条件ファイル」「DBソート順ファイル」の存在を確認
                    fidList = m_type2fid[TYPE_MULTI_SELECT];
                    break;

                case TYPE_STORED_PROCEDURE:
                    //「DB通信条件ファイル」「DB割当て条件ファイル」の存在を確認
                    fidList = m_type2fid[TYPE_STORED_PROCEDURE];
                    break;

                case TYPE_MULTI_INSERT:
                    //「DB通信条件ファイル」「DB割当て条件ファイル」の存在を確認
                    fidList = m_type2fid[TYPE_MULTI_INSERT];
                    break;
            }

            // The result depends only on whether every listed file is present for this folder.
            rtn = CheckCSVDataExists(fidList);

            return rtn;
        }

        /// <summary>
        /// CSVデータの存在確認
        /// </summary>
        /// <param name="fidList">確認対象のファイルID群</param>
        /// <returns>全て存在する場合 true</returns>
        private bool CheckCSVDataExists(List<CSVExDefine.FID> fidList)
        {
            List<DataTable> dummy = new List<DataTable>();
            // The job and action folder numbers decide which file paths count as present for this
            // row.
            ushort jobNo = m_csvDataRow.Field<ushort>("COL JOB FOLDER NO");
            ushort actionNo = m_csvDataRow.Field<ushort>("COL ACTION FOLDER NO");
            bool rtn = true;

            // Every listed table must be available as a group. Otherwise the method returns false
            // before any per-file error is recorded.
            if (!CSVDataTableManager.Instance.GetCSVDataList(fidList, out dummy))
            {
                return false;
            }

            foreach (CSVExDefine.FID fid in fidList)
            {
                // Looks up the file paths registered for this file ID in the row's job and action
                // folder.
                List<CSVPathDataInfo> fileNameList = CSVPathDataManager.Instance.GetCSVPathData(
                    fid, jobNo, actionNo);
                // A file ID with no path raises one error. The loop goes on, so every missing file
                // is reported. Example: a SELECT row missing only the sort-order file gets one
                // error and returns false.
                if (fileNameList.Count == 0)
                {
                    CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.ConstitutionCheck_DbComFileNotExist,
                                                            m_csvDataRow.Field<ushort>("COL JOB FOLDER NO"),
                                                            m_csvDataRow.Field<ushort>("COL ACTION FOLDER NO"),
                                                            fid);
                    rtn = false;
                }
            }
            return rtn;
        }
    }
}
