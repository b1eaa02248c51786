/*
 * Adds per-row checks for the TargetServer table to SingleBase. Server number and server name are
 * checked for uniqueness against sets that last across rows until InitSingleProcess clears them.
 * SetReferenceColumns registers which columns depend on SERVER TYPE, ACCESS TYPE or NOTIFY ACCESS
 * ERROR. CheckReferenceSetting combines those registrations with the current row's values to
 * decide whether a column takes part in the dependency check. CheckRelation runs three
 * cross-column rules; each acts only when the current column is the one it guards and records its
 * own error through CSVImErrorManager.
 */
using System.Collections.Generic;
using System.Data;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;
using GalleRex.MESInterfaceUnit.CommonLayer.Common;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /**
     * @file SingleTargetServer.cs
     * @brief 単項目チェッククラス
     *
     * TABLE:TargetServerの単項目チェックを行う。
     * @date 2015/11/13
     * @version 1.1
     */
    class SingleTargetServer : SingleBase
    {
        /// サーバ種別
        private const string DATABASE = "DATABASE";

        /// 通信方式
        private const string SERVICE_CONNECTION = "VIA_SERVICE";

        /// <summary>
        /// Access type whose combinations are restricted: it rejects the Access database types and
        /// needs a data source name for MySQL and Access.
        /// </summary>
        private const string DIRECT_CONNECTION = "DIRECT_DB";
        /// DB種類(ACCESSはDIRECT_DBで使用不可)
        private const string ACCESS2010 = "ACCESS2010";
        private const string ACCESS2013 = "ACCESS2013";
        private const string ACCESS2016 = "ACCESS2016";
        /// <summary>
        /// Database type that, together with DIRECT_DB, requires a DATA SOURCE NAME.
        /// </summary>
        private const string MYSQL      = "MYSQL";

        /// <summary>
        /// Sets of values seen for the two unique columns; they are reset only in
        /// InitSingleProcess.
        /// </summary>
        HashSet<string> m_accessServerNoList = new HashSet<string>();
        HashSet<string> m_accessServerNameList = new HashSet<string>();

        /// <summary>
        /// 各単項目チェッククラスの初期化処理
        /// </summary>
        /// <param name="fid">CSVファイル管理ID</param>
        /// @date 2015.11.13
        internal override void InitSingleProcess(CSVExDefine.FID fid)
        {
            base.InitSingleProcess(fid);
            // Clearing both sets keeps values from an earlier pass out of the next one.
            m_accessServerNoList.Clear();
            m_accessServerNameList.Clear();
        }

        /// <summary>
        /// 依存関係のある項目列を取得
        /// </summary>
        /// @date 2015.11.13
        internal override void SetReferenceColumns()
        {
            // The DB ACCESS TIMEOUT entry lists SERVER TYPE before ACCESS TYPE, and
            // CheckReferenceSetting reads them by that position.
            base.SetReferenceColumns();

            //データソース名
            AddReferenceColumns(CSVExDefine.CID.TARGET_SERVER__DATA_SOURCE_NAME,
                                CSVExDefine.CID.TARGET_SERVER__SERVER_TYPE);
            //データベース種類
            AddReferenceColumns(CSVExDefine.CID.TARGET_SERVER__DATABASE_TYPE,
                                CSVExDefine.CID.TARGET_SERVER__SERVER_TYPE);
            //送信先
            AddReferenceColumns(CSVExDefine.CID.TARGET_SERVER__NOTICE_DST,
                                CSVExDefine.CID.TARGET_SERVER__NOTIFY_ACCESS_ERROR);
            //アクセス種別
            AddReferenceColumns(CSVExDefine.CID.TARGET_SERVER__ACCESS_TYPE,
                                CSVExDefine.CID.TARGET_SERVER__SERVER_TYPE);
            //DBアクセスタイムアウト値
            AddReferenceColumns(CSVExDefine.CID.TARGET_SERVER__DB_ACCESS_TIMEOUT,
                                CSVExDefine.CID.TARGET_SERVER__SERVER_TYPE,
                                CSVExDefine.CID.TARGET_SERVER__ACCESS_TYPE);
        }

        /// <summary>
        /// 依存関係のチェック項目か判定する
        /// </summary>
        /// <returns>true:この単項目チェックで実施する</returns>
        /// <returns>false:この単項目チェックで実施しない</returns>
        /// @date 2015.11.13
        protected override bool CheckReferenceSetting()
        {
            bool targetFlag = false;
            List<CSVExDefine.CID> referenceColumn;
            // Unregistered columns return false at once; referenceColumn[0] is the first
            // registered dependency, which is SERVER TYPE for every column except NOTICE DST.
            targetFlag = m_refColumns.TryGetValue(m_columnID, out referenceColumn);
            if (targetFlag)
            {
                string name = m_csvDataRow.Field<string>(CSVExDefine.CID2NAME[referenceColumn[0]]);

                switch (m_columnID)
                {
                    case CSVExDefine.CID.TARGET_SERVER__ACCESS_TYPE:
                    case CSVExDefine.CID.TARGET_SERVER__DATA_SOURCE_NAME:
                    case CSVExDefine.CID.TARGET_SERVER__DATABASE_TYPE:
                        // These three columns are dropped from the dependency check when SERVER
                        // TYPE is exactly "DATABASE" and kept for any other value.
                        if (DATABASE == name)
                        {
                            targetFlag = false;
                        }
                        break;
                    //送信先
                    case CSVExDefine.CID.TARGET_SERVER__NOTICE_DST:
                        // NOTICE DST is dropped when CheckCommon.IsEnable accepts the NOTIFY
                        // ACCESS ERROR value.
                        if (CheckCommon.IsEnable(name))
                        {
                            targetFlag = false;
                        }
                        break;
                    case CSVExDefine.CID.TARGET_SERVER__DB_ACCESS_TIMEOUT:
                        // A server that is not DATABASE keeps the timeout in the check, while a
                        // DATABASE server keeps it only when ACCESS TYPE is not DIRECT_DB. For
                        // example, DATABASE with VIA_SERVICE gives true and DATABASE with
                        // DIRECT_DB gives false.
                        if (DATABASE != name)
                        {
                            break;
                        }
                        // The second registered dependency, ACCESS TYPE, is read only for DATABASE
                        // servers.
                        name = m_csvDataRow.Field<string>(CSVExDefine.CID2NAME[referenceColumn[1]]);
                        if (DIRECT_CONNECTION == name)
                        {
                            targetFlag = false;
                        }
                        break;
                    default:
                        // Registered columns without a rule here are not handled by this class.
                        targetFlag = false;
                        break;
                }
            }
            return targetFlag;
        }

        /// <summary>
        /// 項目列の一意性チェック
        /// </summary>
        /// <returns>true:チェックOK</returns>
        /// @date 2015.11.12
        internal override bool CheckUnique()
        {
            bool result = false;
            // The value is read before the switch, so every column reaching this method must exist
            // in the row under its CID2NAME name.
            string checkValue = m_csvDataRow.Field<string>(CSVExDefine.CID2NAME[m_columnID]);
            switch (m_columnID)
            {
                case CSVExDefine.CID.TARGET_SERVER__TARGET_SERVER_NO:
                    result = CheckUnique(checkValue, ref m_accessServerNoList);
                    break;

                case CSVExDefine.CID.TARGET_SERVER__TARGET_SERVER_NAME:
                    result = CheckUnique(checkValue, ref m_accessServerNameList);
                    break;

                default:
                    // Other columns use the base uniqueness rule.
                    result = base.CheckUnique();
                    break;
            }
            return result;
        }

        /// <summary>
        /// 項目間のチェック
        /// </summary>
        /// <returns>true:チェックOK</returns>
        /// @date 2015.11.24
        internal override bool CheckRelation()
        {
            bool result = true;

            // The non-short-circuit &= runs all three rules even after one fails, so each can
            // record its own error; because each guards a different column, at most one does real
            // work per call.
            result &= CheckIpAddressEmpty();
            result &= CheckAccessTypeDBType();
            result &= CheckDataSourceName();

            return result;
        }

        /// <summary>
        /// IP ADDRESSの値を判定する
        /// </summary>
        /// <returns>true:チェックOK</returns>
        /// @date 2016.09.30
        private bool CheckIpAddressEmpty()
        {
            bool result = true;
            string ipAddress = string.Empty;
            switch (m_columnID)
            {
                //IP ADDRESS
                case CSVExDefine.CID.TARGET_SERVER__IP_ADDRESS:
                    //チェック対象の値取得
                    ipAddress = m_csvDataRow.Field<string>("IP ADDRESS");

                    // Only a result of 1 from CheckCommon.CheckIpAddressValue raises the error;
                    // any other result passes here.
                    if (1 == CheckCommon.CheckIpAddressValue(ipAddress))
                    {
                        // The error is reported against the IP ADDRESS column of this row.
                        CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_TargetServerIPaddressIncorrect,
                                                        m_csvDataRow,
                                                        m_columnID);
                        result = false;
                    }
                    break;

                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// ACCESS TYPE と DATABASE TYPE の関連チェック
        /// </summary>
        /// <returns>true:チェックOK</returns>
        /// @date 2017.11.02
        private bool CheckAccessTypeDBType()
        {
            bool result = true;
            string accessType = string.Empty;
            string databaseType = string.Empty;
            switch (m_columnID)
            {
                //ACCESS TYPE
                case CSVExDefine.CID.TARGET_SERVER__ACCESS_TYPE:

                    //チェック対象の値取得
                    accessType = m_csvDataRow.Field<string>("ACCESS TYPE");

                    // ACCESS TYPEが[DIRECT_DB]の場合
                    // DATABASE TYPEが[ACCESS***]でエラー
                    if (string.Compare(DIRECT_CONNECTION, accessType) == 0)
                    {
                        // DATABASE TYPE is read only when ACCESS TYPE is exactly DIRECT_DB; other
                        // access types skip this rule.
                        databaseType = m_csvDataRow.Field<string>("DATABASE TYPE");

                        // Only the three Access types are rejected, so DIRECT_DB with MYSQL passes
                        // this rule.
                        if (string.Compare(ACCESS2010, databaseType) == 0 ||
                            string.Compare(ACCESS2013, databaseType) == 0 ||
                            string.Compare(ACCESS2016, databaseType) == 0)
                        {
                            // This error carries the database type value and an empty string
                            // rather than the column id.
                            CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_AccessTypeNotUseDBType,
                                                                        m_csvDataRow,
                                                                        databaseType,
                                                                        string.Empty);
                            result = false;
                        }
                    }
                    break;

                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// DATA SOURCE NAME(データベース名)の入力チェック
        /// </summary>
        /// <returns>true:チェックOK</returns>
        /// @date 2017.11.02
        private bool CheckDataSourceName()
        {
            bool result = true;
            string accessType = string.Empty;
            string dataSourceName = string.Empty;
            string databaseType = string.Empty;

            switch (m_columnID)
            {
                //DATA SOURCE NAME
                case CSVExDefine.CID.TARGET_SERVER__DATA_SOURCE_NAME:

                    accessType = string.Empty;
                    //チェック対象の値取得　※項目が無い場合はチェック対象外
                    if (m_csvDataRow.Table.Columns.Contains("ACCESS TYPE"))
                    {
                        accessType = m_csvDataRow.Field<string>("ACCESS TYPE");
                    }

                    //通信方式 または 項目が無い場合
                    if (string.Compare(SERVICE_CONNECTION, accessType) == 0 || string.IsNullOrEmpty(accessType))
                    {
                        // dataSourceNameが[空欄]でエラー
                        dataSourceName = m_csvDataRow.Field<string>("DATA SOURCE NAME");
                        // DATA SOURCE NAME is required for VIA_SERVICE or a missing or empty
                        // access type; a null cell does not compare equal to the empty string, so
                        // only an actual empty string is flagged.
                        if (string.Compare(string.Empty, dataSourceName) == 0)
                        {
                            // A blank name is reported with the string-length error code against
                            // this column.
                            CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_StringLengthOutOfRange,
                                                                    m_csvDataRow,
                                                                    m_columnID);
                            result = false;
                        }
                    }
                    //DIRECT_DB
                    else if (string.Compare(DIRECT_CONNECTION, accessType) == 0)
                    {
                        // dataSourceNameが[空欄]でかつ、 databaseTypeが[MYSQL または ACCESS***]で エラー
                        dataSourceName = m_csvDataRow.Field<string>("DATA SOURCE NAME");
                        // With DIRECT_DB a blank name is allowed unless DATABASE TYPE is MYSQL or
                        // one of the Access types.
                        if (string.Compare(string.Empty, dataSourceName) == 0)
                        {
                            databaseType = m_csvDataRow.Field<string>("DATABASE TYPE");

                            if (string.Compare(MYSQL, databaseType) == 0 ||
                                string.Compare(ACCESS2010, databaseType) == 0 ||
                                string.Compare(ACCESS2013, databaseType) == 0 ||
                                string.Compare(ACCESS2016, databaseType) == 0)
                            {
                                CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_ServiceNameDBNameNotUseBlank,
                                                                        m_csvDataRow,
                                                                        databaseType,
                                                                        string.Empty);
                                result = false;
                            }
                        }
                    }
                    // Any other ACCESS TYPE value gets no DATA SOURCE NAME check here.
                    break;

                default:
                    break;
            }
            return result;
        }
    }
}
