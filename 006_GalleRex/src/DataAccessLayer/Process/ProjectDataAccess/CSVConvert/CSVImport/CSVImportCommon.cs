/*
 * Validates the text cells of imported CSV rows for five kinds of records: target servers, access
 * tables, access fields, jobs and job notices, each handled by its own static class. Every Check
 * method takes the cell text, the DataRow it came from and a CID, passes them to one CheckCommon
 * routine and returns that routine's ushort code. The routine is CheckNumber or CheckString with a
 * fixed key, or CheckList with one of the class's static name lists. A few methods chain a second
 * step (CheckData over a name list, or a server or access-table reference check) that runs only
 * when the first step returns 0. Alongside the lists, OrderedDictionary tables pair the same names
 * with numeric codes.
 */
using System;
using System.Data;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;
using static DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport.CSVExDefine;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// Checks for the columns of a target-server record, one method per column. The name lists and
    /// name-to-code tables for the server's choice columns are kept at the end of the class.
    /// </summary>
    internal static class CSVImTargetServer
    {
        // NINT_TARGET_SERVER_NO 対象サーバー番号
        internal static ushort CheckTargetServerNo(string str, DataRow row, CID cid)
        {
            // The cell text and the key "SRV_ID" go to CheckNumber, and its code is returned
            // unchanged. Unlike the access-table method of the same name, no reference check
            // follows.
            ushort ret = CheckCommon.CheckNumber("SRV_ID", str, row, cid);
            return ret;
        }

        // NCHAR_TARGET_SERVER_NAME 対象サーバー名称
        internal static ushort CheckTargetServerName(string str, DataRow row, CID cid)
        {
            // Free-text column checked by CheckString under the key "SRV_NM"; no name list
            // restricts the value.
            ushort ret = CheckCommon.CheckString("SRV_NM", str, row, cid);
            return ret;
        }

        // NCHAR_COMMENT コメント
        internal static ushort CheckComment(string str, DataRow row, CID cid)
        {
            // The key "SERVER_COMMENT" differs from the comment keys used by the access-table and
            // job classes, so each record type's comment column is checked under its own key.
            ushort ret = CheckCommon.CheckString("SERVER_COMMENT", str, row, cid);
            return ret;
        }

        // SERVER_TYPE サーバータイプ
        internal static ushort CheckServerType(string str, DataRow row, CID cid)
        {
            // listServerType holds DATABASE and APPLICATION, and dicServerType pairs the same
            // names, in the same order, with codes 1 and 2.
            ushort ret = CheckCommon.CheckList(listServerType, str, row, cid);
            return ret;
        }

        // ACCESS_TYPE アクセスタイプ
        internal static ushort CheckAccessType(string str, DataRow row, CID cid)
        {
            // Inside this class the name resolves to its own listAccessType (VIA_SERVICE,
            // DIRECT_DB, coded 1 and 2 in dicAccessType). CSVImJob has a list of the same name
            // holding different names.
            ushort ret = CheckCommon.CheckList(listAccessType, str, row, cid);
            return ret;
        }

        // IP_ADDRESS IPアドレス
        internal static ushort CheckIpAddress(string str, DataRow row, CID cid)
        {
            // The address goes through the generic string check under "SERVER_IP_ADDRESS"; this
            // method itself makes no address-format check.
            ushort ret = CheckCommon.CheckString("SERVER_IP_ADDRESS", str, row, cid);
            return ret;
        }

        // PORT_NUM ポート番号
        internal static ushort CheckPortNum(string str, DataRow row, CID cid)
        {
            // Numeric check under "SERVER_PORT_NUMBER". Any range limit would come from
            // CheckNumber, not from this method.
            ushort ret = CheckCommon.CheckNumber("SERVER_PORT_NUMBER", str, row, cid);
            return ret;
        }

        // COMMUNICATION_TIMEOUT 通信タイムアウト[ms]
        internal static ushort CheckCommunicationTimeout(string str, DataRow row, CID cid)
        {
            // Checked as a plain number under "SERVER_TIMEOUT"; the millisecond unit appears only
            // in the comment, not in the check.
            ushort ret = CheckCommon.CheckNumber("SERVER_TIMEOUT", str, row, cid);
            return ret;
        }

        // DB_ACCESS_TIMEOUT DBアクセスタイムアウト[ms]
        internal static ushort CheckDbAccessTimeout(string str, DataRow row, CID cid)
        {
            // The separate key "DB_TIMEOUT" keeps this column apart from the communication
            // timeout, although both use CheckNumber.
            ushort ret = CheckCommon.CheckNumber("DB_TIMEOUT", str, row, cid);
            return ret;
        }

        // DATA_SOURCE_NAME データソース名
        internal static ushort CheckDataSourceName(string str, DataRow row, CID cid)
        {
            ushort ret = CheckCommon.CheckString("DT_SRC_NM", str, row, cid);
            return ret;
        }

        // USER_NAME ユーザー名
        internal static ushort CheckUserName(string str, DataRow row, CID cid)
        {
            // User name and password are both checked by CheckString, under "USR_NM" and "PSW"
            // respectively.
            ushort ret = CheckCommon.CheckString("USR_NM", str, row, cid);
            return ret;
        }

        // PASSWORD パスワード
        internal static ushort CheckPassword(string str, DataRow row, CID cid)
        {
            ushort ret = CheckCommon.CheckString("PSW", str, row, cid);
            return ret;
        }

        // DATABASE_TYPE データベースタイプ
        internal static ushort CheckDatabaseType(string str, DataRow row, CID cid)
        {
            // listDatabaseType holds 13 names in the same order as the keys of dicDatabaseType.
            // Its codes are uint literals rather than ushort; for example, ORACLE12C pairs with
            // 11200 and POSTGRESQL with 50000.
            ushort ret = CheckCommon.CheckList(listDatabaseType, str, row, cid);
            return ret;
        }

        // NOTIFY_ACCESSERROR_SETTING アクセスエラー本通知設定
        internal static ushort CheckNotifyAccessError(string str, DataRow row, CID cid)
        {
            // Accepts the two names listed in listNotifyAccessError, DISABLE then ENABLE.
            ushort ret = CheckCommon.CheckList(listNotifyAccessError, str, row, cid);
            return ret;
        }

        // NOTIFY_ACCESSERROR_DESTINATION アクセスエラー本通知送信先
        internal static ushort CheckNoticeDst(string str, DataRow row, CID cid)
        {
            // This is a two-stage check, and the string check under "ACCESS_ERROR_NOTICE_TYPE"
            // runs first.
            ushort ret = CheckCommon.CheckString("ACCESS_ERROR_NOTICE_TYPE", str, row, cid);
            // CheckData against this class's two-entry listNoticeDst (TAG, GLOBAL) runs only when
            // the string check returned 0; any other code is returned without the second step.
            // This list is shorter than the five-entry listNoticeDst in CSVImJobNotice.
            if (ret == 0)
                ret = CheckCommon.CheckData(listNoticeDst, str, row, cid);
            return ret;
        }

        #region 便宜上で使う値
        // サーバータイプ
        internal static System.Collections.Specialized.OrderedDictionary dicServerType = new System.Collections.Specialized.OrderedDictionary
        {
                {"DATABASE", (ushort)1},
                {"APPLICATION", (ushort)2}
        };

        // アクセスタイプ
        internal static System.Collections.Specialized.OrderedDictionary dicAccessType = new System.Collections.Specialized.OrderedDictionary
        {
                {"VIA_SERVICE", (ushort)1},
                {"DIRECT_DB", (ushort)2}
        };

        // データベースタイプ
        internal static System.Collections.Specialized.OrderedDictionary dicDatabaseType = new System.Collections.Specialized.OrderedDictionary
        {
                {"ORACLE11G", 11100u},
                {"ORACLE12C", 11200u},
                {"ORACLE18C", 11800u},
                {"SQLSERVER2008R2", 20802u},
                {"SQLSERVER2012", 21200u},
                {"SQLSERVER2014", 21400u},
                {"SQLSERVER2016", 21600u},
                {"SQLSERVER2017", 21700u},
                {"ACCESS2010", 31000u},
                {"ACCESS2013", 31200u},
                {"ACCESS2016", 31600u},
                {"MYSQL", 40000u},
                {"POSTGRESQL", 50000u }
        };

        // 完全なリスト
        internal static System.Collections.Generic.List<string> listServerType = new System.Collections.Generic.List<string>
        {
            "DATABASE", "APPLICATION"
        };

        // 完全なリスト
        internal static System.Collections.Generic.List<string> listAccessType = new System.Collections.Generic.List<string>
        {
            "VIA_SERVICE", "DIRECT_DB"
        };

        // 完全なリスト
        internal static System.Collections.Generic.List<string> listDatabaseType = new System.Collections.Generic.List<string>
        {
            "ORACLE11G", "ORACLE12C", "ORACLE18C", "SQLSERVER2008R2", "SQLSERVER2012", "SQLSERVER2014", "SQLSERVER2016", "SQLSERVER2017", "ACCESS2010", "ACCESS2013", "ACCESS2016", "MYSQL", "POSTGRESQL"
        };

        // 完全なリスト
        internal static System.Collections.Generic.List<string> listNotifyAccessError = new System.Collections.Generic.List<string>
        {
            "DISABLE", "ENABLE"
        };

        // 完全なリスト
        internal static System.Collections.Generic.List<string> listNoticeDst = new System.Collections.Generic.List<string>
        {
            "TAG", "GLOBAL"
        };
        #endregion
    }

    /// <summary>
    /// Checks for the columns of an access-table record, including the link from each table to a
    /// target server.
    /// </summary>
    internal static class CSVImAccessTable
    {
        // AccessTable Number
        // CheckAccessTableNo((該当のカラム), (該当のレコード), cid)
        internal static ushort CheckAccessTableNo(string str, DataRow row, CID cid)
        {
            // CSVImAccessField.CheckAccessTableNo uses the same key "ACCESS_TABLE_ID" but adds a
            // reference check that this method does not make.
            ushort ret = CheckCommon.CheckNumber("ACCESS_TABLE_ID", str, row, cid);
            return ret;
        }

        // AccessTable Name
        internal static ushort CheckAccessTableName(string str, DataRow row, CID cid)
        {
            ushort ret = CheckCommon.CheckString("ACCESS_TABLE_NAME", str, row, cid);
            return ret;
        }

        // Comment
        internal static ushort CheckComment(string str, DataRow row, CID cid)
        {
            // The comment column of an access table is checked under its own key,
            // "ACCESSTABLE_COMMENT".
            ushort ret = CheckCommon.CheckString("ACCESSTABLE_COMMENT", str, row, cid);
            return ret;
        }

        // TargetServerNo
        internal static ushort CheckTargetServerNo(string str, DataRow row, CID cid)
        {
            // The same numeric check under "SRV_ID" that CSVImTargetServer.CheckTargetServerNo
            // makes.
            ushort ret = CheckCommon.CheckNumber("SRV_ID", str, row, cid);
            // CheckReferenceServer receives the same string, row and cid, but only after a 0 from
            // the numeric check. A nonzero numeric code is returned as is, so text that failed as
            // a number never reaches the reference check.
            if (ret == 0)
                ret = CheckCommon.CheckReferenceServer(str, row, cid);
            return ret;
        }

        // AccessTable Type
        internal static ushort CheckTableProcType(string str, DataRow row, CID cid)
        {
            // listTableProcType holds TABLE and PROCEDURE, which dicTableProcType pairs with codes
            // 1 and 2.
            ushort ret = CheckCommon.CheckList(listTableProcType, str, row, cid);
            return ret;
        }

        /// <summary>
        /// Checks the database-side table name under "DB_TBL_NM", apart from the access-table name
        /// checked under "ACCESS_TABLE_NAME".
        /// </summary>
        internal static ushort CheckDbTableName(string str, DataRow row, CID cid)
        {
            ushort ret = CheckCommon.CheckString("DB_TBL_NM", str, row, cid);
            return ret;
        }

        #region 便宜上で使う値
        // 完全なリスト
        internal static System.Collections.Specialized.OrderedDictionary dicTableProcType = new System.Collections.Specialized.OrderedDictionary
        {
                {"TABLE", (ushort)1},
                {"PROCEDURE", (ushort)2}
        };
        #endregion

        // テーブルタイプ
        internal static System.Collections.Generic.List<string> listTableProcType = new System.Collections.Generic.List<string>
        {
            "TABLE", "PROCEDURE"
        };
    }

    /// <summary>
    /// Checks for the columns of an access-field record. The owning access-table number is
    /// cross-checked against access tables, and the choice columns use the lists at the end of the
    /// class.
    /// </summary>
    internal static class CSVImAccessField
    {
        // AccessTableNo
        internal static ushort CheckAccessTableNo(string str, DataRow row, CID cid)
        {
            // The numeric check on the owning table's number comes first.
            ushort ret = CheckCommon.CheckNumber("ACCESS_TABLE_ID", str, row, cid);

            // CheckReferenceAccessTable runs only after a 0 from CheckNumber, in the same way the
            // access-table class links to servers.
            if (ret == 0)
                ret = CheckCommon.CheckReferenceAccessTable(str, row, cid);
            return ret;
        }

        // AccessFieldNo
        internal static ushort CheckAccessFieldNo(string str, DataRow row, CID cid)
        {
            // The field's own number is checked as a number under "ACCESS_FIELD_ID", with no
            // reference step.
            ushort ret = CheckCommon.CheckNumber("ACCESS_FIELD_ID", str, row, cid);
            return ret;
        }

        // AccessFieldName
        internal static ushort CheckAccessFieldName(string str, DataRow row, CID cid)
        {
            ushort ret = CheckCommon.CheckString("ACCESS_FIELD_NAME", str, row, cid);
            return ret;
        }

        // DbFieldName
        internal static ushort CheckDbFieldName(string str, DataRow row, CID cid)
        {
            // The database-side field name is checked under "DB_FLD_NM", separately from the
            // access field name checked under "ACCESS_FIELD_NAME".
            ushort ret = CheckCommon.CheckString("DB_FLD_NM", str, row, cid);
            return ret;
        }

        // FieldType
        internal static ushort CheckDataType(string str, DataRow row, CID cid)
        {
            // listDataType has eight entries, starting with an empty string. The codes in
            // dicDataType do not follow list position: DECIMAL is fourth in the list but has code
            // 7, and NCHAR, fifth, has code 3.
            ushort ret = CheckCommon.CheckList(listDataType, str, row, cid);
            return ret;
        }

        // PrecisionHold
        internal static ushort CheckPrecisionHold(string str, DataRow row, CID cid)
        {
            // Accepts DISABLE or ENABLE from listPrecisionHold.
            ushort ret = CheckCommon.CheckList(listPrecisionHold, str, row, cid);
            return ret;
        }

        // DefaultValueSetting
        internal static ushort CheckDefaultValueSetting(string str, DataRow row, CID cid)
        {
            // This is only the on/off switch (DISABLE or ENABLE); the default value itself is
            // checked by CheckDefaultValue.
            ushort ret = CheckCommon.CheckList(listDefaultValueSetting, str, row, cid);
            return ret;
        }

        // DefaultValue
        internal static ushort CheckDefaultValue(string str, DataRow row, CID cid)
        {
            // The string check under "DEFAULT_VALUE_TYPE" runs first.
            ushort ret = CheckCommon.CheckString("DEFAULT_VALUE_TYPE", str, row, cid);
            // CheckData with listDefaultValue ([DATESTRING], [INT], [REAL], [STRING]) runs only on
            // a 0 from the string check; otherwise the string check's code is returned.
            if (ret == 0)
                ret = CheckCommon.CheckData(listDefaultValue, str, row, cid);
            return ret;
        }

        // Direction
        internal static ushort CheckDirection(string str, DataRow row, CID cid)
        {
            // listDirection lists IN, OUT, INOUT, but dicDirection maps them to 2, 1 and 3. So a
            // code cannot be taken from list position: IN is at index 0 yet has code 2.
            ushort ret = CheckCommon.CheckList(listDirection, str, row, cid);
            return ret;
        }

        #region 便宜上で使う値
        // 完全なリスト
        internal static System.Collections.Specialized.OrderedDictionary dicDataType = new System.Collections.Specialized.OrderedDictionary
        {
                {"", (ushort)0},
                {"INTEGER", (ushort)1},
                {"REAL", (ushort)2},
                {"DECIMAL", (ushort)7},
                {"NCHAR", (ushort)3},
                {"CHAR", (ushort)6},
                {"DATETIME", (ushort)4},
                {"DATETIME_TZ", (ushort)5}
        };

        // 完全なリスト
        internal static System.Collections.Specialized.OrderedDictionary dicDirection = new System.Collections.Specialized.OrderedDictionary
        {
                {"IN", (ushort)2},
                {"OUT", (ushort)1},
                {"INOUT", (ushort)3}
        };
        #endregion
        // フィールドタイプ
        internal static System.Collections.Generic.List<string> listDataType = new System.Collections.Generic.List<string>
        {
            "", "INTEGER", "REAL", "DECIMAL", "NCHAR", "CHAR", "DATETIME", "DATETIME_TZ"
        };

        // 元データ保持付加設定
        internal static System.Collections.Generic.List<string> listPrecisionHold = new System.Collections.Generic.List<string>
        {
            "DISABLE", "ENABLE"
        };

        // デフォルト値設定
        internal static System.Collections.Generic.List<string> listDefaultValueSetting = new System.Collections.Generic.List<string>
        {
            "DISABLE", "ENABLE"
        };

        // デフォルト値MACRO
        internal static System.Collections.Generic.List<string> listDefaultValue = new System.Collections.Generic.List<string>
        {
            "[DATESTRING]", "[INT]", "[REAL]", "[STRING]"
        };

        // フィールドデータ方向
        internal static System.Collections.Generic.List<string> listDirection = new System.Collections.Generic.List<string>
        {
            "IN", "OUT", "INOUT"
        };
    }


    /// <summary>
    /// Checks for the columns of a job record: identity, structure, trigger settings, monitoring
    /// interval, failure handling, DB-connection buffering, and logging and inhibit switches.
    /// </summary>
    internal static class CSVImJob
    {
        // NINT_JOB_NO ジョブ番号
        internal static ushort CheckJobNo(string str, DataRow row, CID cid)
        {
            // The job number is checked as a number under "JB_ID".
            ushort ret = CheckCommon.CheckNumber("JB_ID", str, row, cid);
            return ret;
        }

        // NCHAR_JOB_NAME ジョブ名称
        internal static ushort CheckJobName(string str, DataRow row, CID cid)
        {
            ushort ret = CheckCommon.CheckString("JB_NM", str, row, cid);
            return ret;
        }

        // NCHAR_COMMENT コメント
        internal static ushort CheckComment(string str, DataRow row, CID cid)
        {
            ushort ret = CheckCommon.CheckString("JOB_COMMENT", str, row, cid);
            return ret;
        }

        // ジョブ構成（Main/Ex）設定
        internal static ushort CheckJobConfiguration(string str, DataRow row, CID cid)
        {
            // listJobConfiguration holds MAIN and EXTEND, coded 1 and 2 in dicJobConfiguration.
            ushort ret = CheckCommon.CheckList(listJobConfiguration, str, row, cid);
            return ret;
        }

        // 前処理数
        internal static ushort CheckPreActionNum(string str, DataRow row, CID cid)
        {
            // The pre-processing count is checked under "PRE-ROUTINE_NUMBER", and the post count
            // below under "POST-ROUTINE_NUMBER"; both keys contain a hyphen.
            ushort ret = CheckCommon.CheckNumber("PRE-ROUTINE_NUMBER", str, row, cid);
            return ret;
        }

        // 後処理数
        internal static ushort CheckPostActionNum(string str, DataRow row, CID cid)
        {
            ushort ret = CheckCommon.CheckNumber("POST-ROUTINE_NUMBER", str, row, cid);
            return ret;
        }

        // トリガ発動条件
        internal static ushort CheckTriggerConfiguration(string str, DataRow row, CID cid)
        {
            // Accepts four trigger modes, which dicTriggerConfiguration numbers 1 to 4 in list
            // order, from SINGLE as 1 to PRECONDITION as 4.
            ushort ret = CheckCommon.CheckList(listTriggerConfiguration, str, row, cid);
            return ret;
        }

        // 複合条件
        internal static ushort CheckTriggerCombination(string str, DataRow row, CID cid)
        {
            // AND and OR, coded 1 and 2 in dicTriggerCombination.
            ushort ret = CheckCommon.CheckList(listTriggerCombination, str, row, cid);
            return ret;
        }

        // トリガバッファリング設定
        internal static ushort CheckTriggerBuffering(string str, DataRow row, CID cid)
        {
            ushort ret = CheckCommon.CheckList(listTriggerBuffering, str, row, cid);
            return ret;
        }

        // 動作タイプ
        internal static ushort CheckAccessType(string str, DataRow row, CID cid)
        {
            // Within CSVImJob this name resolves to the class's own list (GENERAL,
            // HISPEED_INTERVAL, HISPEED_EACH_SCAN), not the VIA_SERVICE/DIRECT_DB list of
            // CSVImTargetServer.
            ushort ret = CheckCommon.CheckList(listAccessType, str, row, cid);
            return ret;
        }

        // 監視周期
        internal static ushort CheckAccessInterval(string str, DataRow row, CID cid)
        {
            // The key names seconds, but the unit is a separate column checked by
            // CheckAccessIntervalUnit. The number and its unit are therefore validated
            // independently.
            ushort ret = CheckCommon.CheckNumber("MONITORING_INTERVAL_SECOND", str, row, cid);
            return ret;
        }

        // 監視周期単位
        internal static ushort CheckAccessIntervalUnit(string str, DataRow row, CID cid)
        {
            // Accepts SECOND or MILLISECOND; no code table is defined for this list.
            ushort ret = CheckCommon.CheckList(listAccessIntervalUnit, str, row, cid);
            return ret;
        }

        // 読出対象
        internal static ushort CheckReadingTarget(string str, DataRow row, CID cid)
        {
            // TRIGGER_DATA and ALL_DATA, coded 1 and 2 in dicReadingTarget.
            ushort ret = CheckCommon.CheckList(listReadingTarget, str, row, cid);
            return ret;
        }

        // 失敗フローの中断抑止
        internal static ushort CheckPreFailOperation(string str, DataRow row, CID cid)
        {
            // Accepts three names, MAIN_PROCESSING, POST_PROCESSING and END_JOB, which
            // dicPreFailOperation codes 1 to 3.
            ushort ret = CheckCommon.CheckList(listPreFailOperation, str, row, cid);
            return ret;
        }
        // 失敗フローの中断抑止
        internal static ushort CheckMainFailOperation(string str, DataRow row, CID cid)
        {
            // The main-failure list drops MAIN_PROCESSING but keeps codes 2 and 3 for
            // POST_PROCESSING and END_JOB, so each name has the same code in the pre and main
            // failure tables.
            ushort ret = CheckCommon.CheckList(listMainFailOperation, str, row, cid);
            return ret;
        }
        // 中断フローの中断抑止
        internal static ushort CheckMainAbortOperation(string str, DataRow row, CID cid)
        {
            // Uses the same two names as the main-failure check, but from its own list field,
            // listMainAbortOperation.
            ushort ret = CheckCommon.CheckList(listMainAbortOperation, str, row, cid);
            return ret;
        }

        // DB接続異常バッファリング設定
        internal static ushort CheckDbBufferingSetting(string str, DataRow row, CID cid)
        {
            // DISABLE, BUFFER1 and BUFFER2 map to 0, 1 and 2 in dicDbBufferingSetting.
            ushort ret = CheckCommon.CheckList(listDbBufferingSetting, str, row, cid);
            return ret;
        }

        // DB接続異常バッファリング動作
        internal static ushort CheckDbBufferingOperation(string str, DataRow row, CID cid)
        {
            // Uses the same two names as the main-failure lists, but dicDbBufferingOperation gives
            // END_JOB code 1 instead of 3. The code for a name therefore depends on which table is
            // consulted.
            ushort ret = CheckCommon.CheckList(listDbBufferingOperation, str, row, cid);
            return ret;
        }

        // 稼働履歴出力設定
        internal static ushort CheckWorkingHistory(string str, DataRow row, CID cid)
        {
            // This switch and the four after it each accept only DISABLE or ENABLE, each from its
            // own list field.
            ushort ret = CheckCommon.CheckList(listWorkingHistory, str, row, cid);
            return ret;
        }

        // 詳細ログ出力設定
        internal static ushort CheckDetailedLog(string str, DataRow row, CID cid)
        {
            ushort ret = CheckCommon.CheckList(listDetailedLog, str, row, cid);
            return ret;
        }

        // マクロ関数ロギングデバイス出力抑止
        internal static ushort CheckInhibitOutputDevice(string str, DataRow row, CID cid)
        {
            ushort ret = CheckCommon.CheckList(listInhibitOutputDevice, str, row, cid);
            return ret;
        }

        // サーバ操作マクロ出力抑止
        internal static ushort CheckInhibitOutputServer(string str, DataRow row, CID cid)
        {
            ushort ret = CheckCommon.CheckList(listInhibitOutputServer, str, row, cid);
            return ret;
        }

        // ジョブ操作マクロ実行抑止
        internal static ushort CheckInhibitJobExecution(string str, DataRow row, CID cid)
        {
            ushort ret = CheckCommon.CheckList(listInhibitJobExecution, str, row, cid);
            return ret;
        }

        #region 便宜上で使う値
        // ジョブ構成タイプ
        internal static System.Collections.Specialized.OrderedDictionary dicJobConfiguration = new System.Collections.Specialized.OrderedDictionary
        {
                {"MAIN", (ushort)1},
                {"EXTEND", (ushort)2}
        };

        // トリガ発動条件タイプ
        internal static System.Collections.Specialized.OrderedDictionary dicTriggerConfiguration = new System.Collections.Specialized.OrderedDictionary
        {
                {"SINGLE", (ushort)1},
                {"MULTIPLE", (ushort)2},
                {"COMBINATION", (ushort)3},
                {"PRECONDITION", (ushort)4}
        };

        // トリガ発動条件複合条件
        internal static System.Collections.Specialized.OrderedDictionary dicTriggerCombination = new System.Collections.Specialized.OrderedDictionary
        {
                {"AND", (ushort)1},
                {"OR", (ushort)2}
        };

        // 読み出し対象
        internal static System.Collections.Specialized.OrderedDictionary dicReadingTarget = new System.Collections.Specialized.OrderedDictionary
        {
                {"TRIGGER_DATA", (ushort)1},
                {"ALL_DATA", (ushort)2}
        };

        // 失敗フローの中断抑止
        internal static System.Collections.Specialized.OrderedDictionary dicPreFailOperation = new System.Collections.Specialized.OrderedDictionary
        {
                {"MAIN_PROCESSING", (ushort)1},
                {"POST_PROCESSING", (ushort)2},
                {"END_JOB", (ushort)3}
        };

        // 失敗フローの中断抑止
        internal static System.Collections.Specialized.OrderedDictionary dicMainFailOperation = new System.Collections.Specialized.OrderedDictionary
        {
                {"POST_PROCESSING", (ushort)2},
                {"END_JOB", (ushort)3}
        };

        // 中断フローの中断抑止
        internal static System.Collections.Specialized.OrderedDictionary dicMainAbortOperation = new System.Collections.Specialized.OrderedDictionary
        {
                {"POST_PROCESSING", (ushort)2},
                {"END_JOB", (ushort)3}
        };

        // DB接続異常バッファリング設定
        internal static System.Collections.Specialized.OrderedDictionary dicDbBufferingSetting = new System.Collections.Specialized.OrderedDictionary
        {
                {"DISABLE", (ushort)0},
                {"BUFFER1", (ushort)1},
                {"BUFFER2", (ushort)2}
        };

        // DB接続異常バッファリング動作
        internal static System.Collections.Specialized.OrderedDictionary dicDbBufferingOperation = new System.Collections.Specialized.OrderedDictionary
        {
                {"POST_PROCESSING", (ushort)2},
                {"END_JOB", (ushort)1}
        };
        #endregion
        // ジョブ構成設定
        internal static System.Collections.Generic.List<string> listJobConfiguration = new System.Collections.Generic.List<string>
        {
            "MAIN", "EXTEND"
        };

        // トリガ発動条件
        internal static System.Collections.Generic.List<string> listTriggerConfiguration = new System.Collections.Generic.List<string>
        {
            "SINGLE", "MULTIPLE", "COMBINATION", "PRECONDITION"
        };

        // 複合条件
        internal static System.Collections.Generic.List<string> listTriggerCombination = new System.Collections.Generic.List<string>
        {
            "AND", "OR"
        };

        // トリガバッファリング設定
        internal static System.Collections.Generic.List<string> listTriggerBuffering = new System.Collections.Generic.List<string>
        {
            "DISABLE", "ENABLE"
        };

        // 動作タイプ
        internal static System.Collections.Generic.List<string> listAccessType = new System.Collections.Generic.List<string>
        {
            "GENERAL", "HISPEED_INTERVAL", "HISPEED_EACH_SCAN"
        };

        // 監視周期単位
        internal static System.Collections.Generic.List<string> listAccessIntervalUnit = new System.Collections.Generic.List<string>
        {
            "SECOND", "MILLISECOND"
        };

        // 読み出し対象
        internal static System.Collections.Generic.List<string> listReadingTarget = new System.Collections.Generic.List<string>
        {
            "TRIGGER_DATA", "ALL_DATA"
        };

        // 失敗フローの中断抑止
        internal static System.Collections.Generic.List<string> listPreFailOperation = new System.Collections.Generic.List<string>
        {
            "MAIN_PROCESSING", "POST_PROCESSING", "END_JOB"
        };
        // 失敗フローの中断抑止
        internal static System.Collections.Generic.List<string> listMainFailOperation = new System.Collections.Generic.List<string>
        {
            "POST_PROCESSING", "END_JOB"
        };
        // 中断フローの中断抑止
        internal static System.Collections.Generic.List<string> listMainAbortOperation = new System.Collections.Generic.List<string>
        {
            "POST_PROCESSING", "END_JOB"
        };

        // DB接続異常バッファリング設定
        internal static System.Collections.Generic.List<string> listDbBufferingSetting = new System.Collections.Generic.List<string>
        {
            "DISABLE", "BUFFER1", "BUFFER2"
        };

        // DB接続異常バッファリング動作
        internal static System.Collections.Generic.List<string> listDbBufferingOperation = new System.Collections.Generic.List<string>
        {
            "POST_PROCESSING", "END_JOB"
        };

        // 稼働履歴出力設定
        internal static System.Collections.Generic.List<string> listWorkingHistory = new System.Collections.Generic.List<string>
        {
            "DISABLE", "ENABLE"
        };

        // 詳細ログ出力設定
        internal static System.Collections.Generic.List<string> listDetailedLog = new System.Collections.Generic.List<string>
        {
            "DISABLE", "ENABLE"
        };

        // マクロ関数ロギングデバイス出力抑止
        internal static System.Collections.Generic.List<string> listInhibitOutputDevice = new System.Collections.Generic.List<string>
        {
            "DISABLE", "ENABLE"
        };

        // サーバ操作マクロ出力抑止
        internal static System.Collections.Generic.List<string> listInhibitOutputServer = new System.Collections.Generic.List<string>
        {
            "DISABLE", "ENABLE"
        };

        // ジョブ操作マクロ実行抑止
        internal static System.Collections.Generic.List<string> listInhibitJobExecution = new System.Collections.Generic.List<string>
        {
            "DISABLE", "ENABLE"
        };
    }

    /// <summary>
    /// Checks for a job's notice settings: when a notice is sent, whether it is enabled, where it
    /// goes and what data it carries.
    /// </summary>
    internal static class CSVImJobNotice
    {
        // 本通知の送信タイミング
        internal static ushort CheckNoticeType(string str, DataRow row, CID cid)
        {
            // listNoticeType holds seven timings, from PRE_FAIL1 to POST_FAIL2, including
            // DB_BUFFERING; this class defines no code table for them.
            ushort ret = CheckCommon.CheckList(listNoticeType, str, row, cid);
            return ret;
        }

        // 本通知設定
        internal static ushort CheckNoticeSetting(string str, DataRow row, CID cid)
        {
            // Accepts DISABLE or ENABLE from listNoticeSetting.
            ushort ret = CheckCommon.CheckList(listNoticeSetting, str, row, cid);
            return ret;
        }

        // 本通知送信先
        internal static ushort CheckNoticeDst(string str, DataRow row, CID cid)
        {
            // The string check under "NOTICE_DESTINATION_TYPE" runs first.
            ushort ret = CheckCommon.CheckString("NOTICE_DESTINATION_TYPE", str, row, cid);
            // CheckData runs only after a 0 from the string check. It checks against this class's
            // five-entry listNoticeDst: TAG, LOCAL, GLOBAL, S_MATRIXLED_DISP and S_MATRIXLED_MODE.
            if (ret == 0)
                ret = CheckCommon.CheckData(listNoticeDst, str, row, cid);
            return ret;
        }

        // 本通知送信データ
        internal static ushort CheckNoticeData(string str, DataRow row, CID cid)
        {
            // The string check under "NOTICE_VALUE_TYPE" comes before the list check.
            ushort ret = CheckCommon.CheckString("NOTICE_VALUE_TYPE", str, row, cid);
            // listNoticeData holds twelve names. They are the five destination names, plus
            // S_SERVER_STATUS, S_DEVICE_STATUS and FAILURE_ACTION, plus the four bracketed names
            // also used for field default values.
            if (ret == 0)
                ret = CheckCommon.CheckData(listNoticeData, str, row, cid);
            // Returns the string check's code when it is nonzero, otherwise CheckData's code.
            return ret;
        }

        // 本通知の送信タイミング
        internal static System.Collections.Generic.List<string> listNoticeType = new System.Collections.Generic.List<string>
        {
            "PRE_FAIL1", "PRE_FAIL2", "MAIN_FAIL1", "MAIN_FAIL2", "DB_BUFFERING", "POST_FAIL1", "POST_FAIL2"
        };

        // 本通知設定
        internal static System.Collections.Generic.List<string> listNoticeSetting = new System.Collections.Generic.List<string>
        {
            "DISABLE", "ENABLE"
        };

        // 本通知送信先
        internal static System.Collections.Generic.List<string> listNoticeDst = new System.Collections.Generic.List<string>
        {
            "TAG", "LOCAL", "GLOBAL", "S_MATRIXLED_DISP", "S_MATRIXLED_MODE"
        };

        // 本通知送信データ
        internal static System.Collections.Generic.List<string> listNoticeData = new System.Collections.Generic.List<string>
        {
            "TAG", "LOCAL", "GLOBAL", "S_SERVER_STATUS", "S_DEVICE_STATUS", "S_MATRIXLED_DISP", "S_MATRIXLED_MODE", "FAILURE_ACTION", "[DATESTRING]", "[INT]", "[REAL]", "[STRING]"
        };
    }
}
