/*
 * Copies named tables between received tool data and the in-memory project DataSet, and builds
 * fixed-layout records to send to the unit. The GetTool* methods fetch one named table through
 * GetToolDataTable and return it in a one-entry list. The SetTool* methods each pass one received
 * table to SetToolDataTable, which appends its rows to the table of the same name in
 * m_projectData. The GetUnit* builders share one signature: each reads views held in fields
 * (m_users, m_network, m_jobs, m_servers and others) and returns a struct type, a list of struct
 * records, optional variable-length data and optional pre-processing data. Three builders read
 * stream fields and call GetUnitVariables or GetUnitActionParam only while the stream is still
 * null, so those fields carry state from one call to the next.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Process.Utility;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Common;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Values;


namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    public partial class DataHelper
    {
        /// <summary>
        /// ツール接続情報取得処理
        /// プロジェクトデータの接続情報テーブルをリストで出力する
        /// </summary>
        /// <param name="toolConnectionsList">[OUT]ツール接続情報リスト</param>
        /// <param name="errorInfo">[OUT]エラー情報</param>
        public UInt16 GetToolConnections(out List<DataTable> toolConnectionsList, ref DataSet errorInfo)
        {
            // ツール接続情報を元プロジェクトデータから取得する

            // リストの初期化
            toolConnectionsList = new List<DataTable>();

            // プロジェクトデータの「CNCT」の中身を返す
            DataTable toolData;
            // GetToolDataTable reads the "CNCT" table from the project data. If it returns NG,
            // this method adds its own sub-error after whatever that call recorded, so one failure
            // leaves two entries in errorInfo.
            UInt16 ret = GetToolDataTable("CNCT", out toolData, ref errorInfo);
            if (CM.Result.NG == ret)
            {
                DataAccessError.SetSubError(ref errorInfo, 813830249);
            }

            // データテーブルの追加
            toolConnectionsList.Add(toolData);

            // The table is added whether or not the lookup succeeded, so the list always holds
            // exactly one entry. On NG that entry is whatever GetToolDataTable put in its out
            // parameter, so callers must test the return code, not the list length.
            return ret;
        }

        /// <summary>
        /// Works like GetToolConnections, but for the "MTRX_LED" table. It returns a one-entry list
        /// holding the table from GetToolDataTable, adds its own sub-error on NG and passes the
        /// lookup's result code through unchanged.
        /// </summary>
        public UInt16 GetToolMatrixLED(out List<DataTable> toolMatrixLEDList, ref DataSet errorInfo)
        {
            // リストの初期化
            toolMatrixLEDList = new List<DataTable>();

            // プロジェクトデータの「MTRX_LED」の中身を返す
            DataTable toolData;
            // On NG the list still receives toolData, so the result code is the only sign of
            // failure.
            UInt16 ret = GetToolDataTable("MTRX_LED", out toolData, ref errorInfo);
            if (CM.Result.NG == ret)
            {
                DataAccessError.SetSubError(ref errorInfo, 813830349);
            }

            // データテーブルの追加
            toolMatrixLEDList.Add(toolData);

            return ret;
        }

        /// <summary>
        /// Works like GetToolConnections, but for the "PRJ_INFO" table. It wraps the fetched table
        /// in a new one-entry list and returns the lookup's result code unchanged.
        /// </summary>
        public UInt16 GetToolProjectInfo(out List<DataTable> toolProjectInfoList, ref DataSet errorInfo)
        {
            // リストの初期化
            toolProjectInfoList = new List<DataTable>();

            // プロジェクトデータの「PRJ_INFO」の中身を返す
            DataTable toolData;
            // The same "PRJ_INFO" table is the import target of SetToolProjectInfo, so rows
            // imported there show up here on the next call.
            UInt16 ret = GetToolDataTable("PRJ_INFO", out toolData, ref errorInfo);
            if (CM.Result.NG == ret)
            {

                DataAccessError.SetSubError(ref errorInfo, 813830449);
            }

            // データテーブルの追加
            toolProjectInfoList.Add(toolData);

            return ret;
        }

        /// <summary>
        /// ツールから受信したテーブルの行をプロジェクトデータの同名テーブルに取り込む
        /// </summary>
        /// <param name="tableName">[IN]テーブル名</param>
        /// <param name="toolTable">[IN]ツールから受信したテーブル</param>
        /// <param name="errorInfo">[OUT]エラー情報</param>
        private UInt16 SetToolDataTable(string tableName, DataTable toolTable, ref DataSet errorInfo)
        {
            // A null table is rejected before the table name is checked, so a null table with an
            // unknown name reports only this first sub-error.
            if (toolTable == null)
            {
                DataAccessError.SetSubError(ref errorInfo, 813830549);
                return CM.Result.NG;
            }

            // プロジェクトデータに対象テーブルが存在しない
            if (!m_projectData.Tables.Contains(tableName))
            {
                // When the name is not in m_projectData nothing is imported, so a failed call
                // leaves the project data unchanged.
                DataAccessError.SetSubError(ref errorInfo, 813830550);
                return CM.Result.NG;
            }

            // Existing rows in the target table are kept, and the incoming rows are appended after
            // them. Nothing is cleared or merged. A table with no rows imports nothing and still
            // returns OK.
            foreach (DataRow row in toolTable.Rows)
            {
                // ImportRow copies each row into the target table and keeps its values and row
                // state, so the received table and its rows stay separate from the project data
                // afterwards.
                m_projectData.Tables[tableName].ImportRow(row);
            }

            return CM.Result.OK;
        }

        /// <summary>
        /// Each SetTool* wrapper maps one received table to one fixed project table name ("DEV"
        /// here). When SetToolDataTable returns NG, the wrapper adds its own sub-error code on top
        /// of the one already recorded, then returns the code unchanged.
        /// </summary>
        public UInt16 SetToolDevices(DataTable toolDevices, 
                                     ref DataSet errorInfo)
        {
            // ツールから受信したデバイス情報をデータベースに適用する

            UInt16 ret = SetToolDataTable("DEV", toolDevices, ref errorInfo);
            // NG here covers both a null toolDevices and a missing "DEV" table in m_projectData.
            if (CM.Result.NG == ret)
            {
                DataAccessError.SetSubError(ref errorInfo, 813830649);
            }
            return ret;
        }

        /// <summary>
        /// Imports into "DEV_TAG". The method follows the same two-level error recording as
        /// SetToolDevices.
        /// </summary>
        public UInt16 SetToolDeviceTags(DataTable toolDeviceTags,
                                        ref DataSet errorInfo)
        {
            UInt16 ret = SetToolDataTable("DEV_TAG", toolDeviceTags, ref errorInfo);
            if (CM.Result.NG == ret)
            {
                DataAccessError.SetSubError(ref errorInfo, 813830749);
            }
            return ret;
        }

        /// <summary>
        /// Imports into "CMPNT". No check is made that the rows fit the target's columns beyond
        /// what ImportRow itself applies.
        /// </summary>
        public UInt16 SetToolComponents(DataTable toolCompornets,
                                        ref DataSet errorInfo)
        {
            UInt16 ret = SetToolDataTable("CMPNT", toolCompornets, ref errorInfo);
            if (CM.Result.NG == ret)
            {
                DataAccessError.SetSubError(ref errorInfo, 813830849);
            }
            return ret;
        }

        /// <summary>
        /// Imports into "SRV", the table whose rows are later turned into server records through
        /// the m_servers view, if that view reads this table.
        /// </summary>
        public UInt16 SetToolServers(DataTable toolServers,
                                     ref DataSet errorInfo)
        {
            UInt16 ret = SetToolDataTable("SRV", toolServers, ref errorInfo);
            if (CM.Result.NG == ret)
            {
                DataAccessError.SetSubError(ref errorInfo, 813830949);
            }
            return ret;
        }

        /// <summary>
        /// Imports into "ACS_TBL". Rows are appended, so sending the same table again adds its rows
        /// again.
        /// </summary>
        public UInt16 SetToolAccessTables(DataTable toolAccessTables,
                                          ref DataSet errorInfo)
        {
            UInt16 ret = SetToolDataTable("ACS_TBL", toolAccessTables, ref errorInfo);
            if (CM.Result.NG == ret)
            {
                DataAccessError.SetSubError(ref errorInfo, 813831049);
            }
            return ret;
        }

        /// <summary>
        /// Imports into "FLD".
        /// </summary>
        public UInt16 SetToolFields(DataTable toolFields,
                                    ref DataSet errorInfo)
        {
            UInt16 ret = SetToolDataTable("FLD", toolFields, ref errorInfo);
            if (CM.Result.NG == ret)
            {
                DataAccessError.SetSubError(ref errorInfo, 813831149);
            }
            return ret;
        }

        /// <summary>
        /// Imports into "JOB".
        /// </summary>
        public UInt16 SetToolJobs(DataTable toolJobs,
                                  ref DataSet errorInfo)
        {
            UInt16 ret = SetToolDataTable("JOB", toolJobs, ref errorInfo);
            if (CM.Result.NG == ret)
            {
                DataAccessError.SetSubError(ref errorInfo, 813831249);
            }
            return ret;
        }

        /// <summary>
        /// Imports into "JOB_NTC".
        /// </summary>
        public UInt16 SetToolJobsNoticeData(DataTable toolJobsNoticeData,
                                            ref DataSet errorInfo)
        {
            UInt16 ret = SetToolDataTable("JOB_NTC", toolJobsNoticeData, ref errorInfo);
            if (CM.Result.NG == ret)
            {
                DataAccessError.SetSubError(ref errorInfo, 813831349);
            }
            return ret;
        }

        /// <summary>
        /// Imports into "TRG_CND".
        /// </summary>
        public UInt16 SetToolTriggerConditions(DataTable toolTriggerConditions,
                                               ref DataSet errorInfo)
        {
            UInt16 ret = SetToolDataTable("TRG_CND", toolTriggerConditions, ref errorInfo);
            if (CM.Result.NG == ret)
            {
                DataAccessError.SetSubError(ref errorInfo, 813831449);
            }
            return ret;
        }

        /// <summary>
        /// Imports into "TRG_MNTR".
        /// </summary>
        public UInt16 SetToolTriggerMonitor(DataTable toolTriggerMonitor,
                                            ref DataSet errorInfo)
        {
            UInt16 ret = SetToolDataTable("TRG_MNTR", toolTriggerMonitor, ref errorInfo);
            if (CM.Result.NG == ret)
            {
                DataAccessError.SetSubError(ref errorInfo, 813831549);
            }
            return ret;
        }

        /// <summary>
        /// Imports into "TRG_HNDSHK".
        /// </summary>
        public UInt16 SetToolTriggerHandshake(DataTable toolTriggerHandshake,
                                              ref DataSet errorInfo)
        {
            UInt16 ret = SetToolDataTable("TRG_HNDSHK", toolTriggerHandshake, ref errorInfo);
            if (CM.Result.NG == ret)
            {
                DataAccessError.SetSubError(ref errorInfo, 813831649);
            }
            return ret;
        }

        /// <summary>
        /// Imports into "TRG_VLCG".
        /// </summary>
        public UInt16 SetToolTriggerValueChanged(DataTable toolTriggerValueChanged,
                                                 ref DataSet errorInfo)
        {
            UInt16 ret = SetToolDataTable("TRG_VLCG", toolTriggerValueChanged, ref errorInfo);
            if (CM.Result.NG == ret)
            {
                DataAccessError.SetSubError(ref errorInfo, 813831649);
            }
            return ret;
        }

        /// <summary>
        /// Imports into "TRG_APPNT".
        /// </summary>
        public UInt16 SetToolTriggerAppoint(DataTable toolTriggerAppoint,
                                            ref DataSet errorInfo)
        {
            UInt16 ret = SetToolDataTable("TRG_APPNT", toolTriggerAppoint, ref errorInfo);
            if (CM.Result.NG == ret)
            {
                DataAccessError.SetSubError(ref errorInfo, 813831749);
            }
            return ret;
        }

        /// <summary>
        /// Imports into "TRG_CYCL".
        /// </summary>
        public UInt16 SetToolTriggerCycle(DataTable toolTriggerCycle,
                                          ref DataSet errorInfo)
        {
            UInt16 ret = SetToolDataTable("TRG_CYCL", toolTriggerCycle, ref errorInfo);
            if (CM.Result.NG == ret)
            {
                DataAccessError.SetSubError(ref errorInfo, 813831849);
            }
            return ret;
        }

        /// <summary>
        /// Imports into "TRG_UNT".
        /// </summary>
        public UInt16 SetToolTriggerUnit(DataTable toolTriggerUnit,
                                         ref DataSet errorInfo)
        {
            UInt16 ret = SetToolDataTable("TRG_UNT", toolTriggerUnit, ref errorInfo);
            if (CM.Result.NG == ret)
            {
                DataAccessError.SetSubError(ref errorInfo, 813831949);
            }
            return ret;
        }

        /// <summary>
        /// Imports into "ACT".
        /// </summary>
        public UInt16 SetToolActions(DataTable toolActions,
                                     ref DataSet errorInfo)
        {
            UInt16 ret = SetToolDataTable("ACT", toolActions, ref errorInfo);
            if (CM.Result.NG == ret)
            {
                DataAccessError.SetSubError(ref errorInfo, 813832049);
            }
            return ret;
        }

        /// <summary>
        /// Imports into "DB_COM".
        /// </summary>
        public UInt16 SetToolDBCommunications(DataTable toolDBCommunications,
                                              ref DataSet errorInfo)
        {
            UInt16 ret = SetToolDataTable("DB_COM", toolDBCommunications, ref errorInfo);
            if (CM.Result.NG == ret)
            {
                DataAccessError.SetSubError(ref errorInfo, 813832149);
            }
            return ret;
        }

        /// <summary>
        /// Imports into "ALLOC".
        /// </summary>
        public UInt16 SetToolAllocations(DataTable toolAllocations,
                                         ref DataSet errorInfo)
        {
            UInt16 ret = SetToolDataTable("ALLOC", toolAllocations, ref errorInfo);
            if (CM.Result.NG == ret)
            {
                DataAccessError.SetSubError(ref errorInfo, 813832249);
            }
            return ret;
        }

        /// <summary>
        /// Imports into "WHR_CND".
        /// </summary>
        public UInt16 SetToolWhereConditions(DataTable toolWhereConditions,
                                             ref DataSet errorInfo)
        {
            UInt16 ret = SetToolDataTable("WHR_CND", toolWhereConditions, ref errorInfo);
            if (CM.Result.NG == ret)
            {
                DataAccessError.SetSubError(ref errorInfo, 813832349);
            }
            return ret;
        }

        /// <summary>
        /// Imports into "ODR_BY_CND".
        /// </summary>
        public UInt16 SetToolOrderByConditions(DataTable toolOrderByConditions,
                                               ref DataSet errorInfo)
        {
            UInt16 ret = SetToolDataTable("ODR_BY_CND", toolOrderByConditions, ref errorInfo);
            if (CM.Result.NG == ret)
            {
                DataAccessError.SetSubError(ref errorInfo, 813832449);
            }
            return ret;
        }

        /// <summary>
        /// Imports into "DB_NTC_DAT".
        /// </summary>
        public UInt16 SetToolDBNoticeData(DataTable toolDBNoticeData,
                                          ref DataSet errorInfo)
        {
            UInt16 ret = SetToolDataTable("DB_NTC_DAT", toolDBNoticeData, ref errorInfo);
            if (CM.Result.NG == ret)
            {
                DataAccessError.SetSubError(ref errorInfo, 813832549);
            }
            return ret;
        }

        /// <summary>
        /// Imports into "OP".
        /// </summary>
        public UInt16 SetToolOperations(DataTable toolOperations,
                                        ref DataSet errorInfo)
        {
            UInt16 ret = SetToolDataTable("OP", toolOperations, ref errorInfo);
            if (CM.Result.NG == ret)
            {
                DataAccessError.SetSubError(ref errorInfo, 813832649);
            }
            return ret;
        }

        /// <summary>
        /// Imports into "EXT_COM".
        /// </summary>
        public UInt16 SetToolExternalCommunications(DataTable toolExternalCommunications,
                                                    ref DataSet errorInfo)
        {
            UInt16 ret = SetToolDataTable("EXT_COM", toolExternalCommunications, ref errorInfo);
            if (CM.Result.NG == ret)
            {
                DataAccessError.SetSubError(ref errorInfo, 813832749);
            }
            return ret;
        }

        /// <summary>
        /// Imports into "EXT_NTC_DAT".
        /// </summary>
        public UInt16 SetToolExternalNoticeData(DataTable toolExternalNoticeData,
                                                ref DataSet errorInfo)
        {
            UInt16 ret = SetToolDataTable("EXT_NTC_DAT", toolExternalNoticeData, ref errorInfo);
            if (CM.Result.NG == ret)
            {
                DataAccessError.SetSubError(ref errorInfo, 813832849);
            }
            return ret;
        }

        /// <summary>
        /// Imports into "NET".
        /// </summary>
        public UInt16 SetToolNetwork(DataTable toolNetwork,
                                     ref DataSet errorInfo)
        {
            UInt16 ret = SetToolDataTable("NET", toolNetwork, ref errorInfo);
            if (CM.Result.NG == ret)
            {
                DataAccessError.SetSubError(ref errorInfo, 813832949);
            }
            return ret;
        }

        /// <summary>
        /// Imports into "NET_CH".
        /// </summary>
        public UInt16 SetToolNetworkChannels(DataTable toolNetworkChannnels,
                                             ref DataSet errorInfo)
        {
            UInt16 ret = SetToolDataTable("NET_CH", toolNetworkChannnels, ref errorInfo);
            if (CM.Result.NG == ret)
            {
                DataAccessError.SetSubError(ref errorInfo, 813833049);
            }
            return ret;
        }

        /// <summary>
        /// Imports into "LCL_VAR".
        /// </summary>
        public UInt16 SetToolLocalVariables(DataTable toolLocalVariables,
                                            ref DataSet errorInfo)
        {
            UInt16 ret = SetToolDataTable("LCL_VAR", toolLocalVariables, ref errorInfo);
            if (CM.Result.NG == ret)
            {
                DataAccessError.SetSubError(ref errorInfo, 813833149);
            }
            return ret;
        }

        /// <summary>
        /// Imports into "GLBL_VAR".
        /// </summary>
        public UInt16 SetToolGlobalVariables(DataTable toolGlobalVariables,
                                             ref DataSet errorInfo)
        {
            UInt16 ret = SetToolDataTable("GLBL_VAR", toolGlobalVariables, ref errorInfo);
            if (CM.Result.NG == ret)
            {
                DataAccessError.SetSubError(ref errorInfo, 813833249);
            }
            return ret;
        }

        /// <summary>
        /// Imports into "SYS_VAR".
        /// </summary>
        public UInt16 SetToolSystemVariables(DataTable toolSystemVariables,
                                             ref DataSet errorInfo)
        {
            UInt16 ret = SetToolDataTable("SYS_VAR", toolSystemVariables, ref errorInfo);
            if (CM.Result.NG == ret)
            {
                DataAccessError.SetSubError(ref errorInfo, 813833349);
            }
            return ret;
        }

        //D-BUF
        public UInt16 SetToolDBBuffers(System.Data.DataTable toolDBBuffers,
                                       ref System.Data.DataSet errorInfo)
        {
            // The three DB_BUF wrappers differ only in the target table name and the sub-error
            // code they record.
            UInt16 ret = SetToolDataTable("DB_BUF", toolDBBuffers, ref errorInfo);
            if (CM.Result.NG == ret)
            {
                DataAccessError.SetSubError(ref errorInfo, 813833449);
            }
            return ret;
        }

        /// <summary>
        /// Imports into "DB_BUF_REQ".
        /// </summary>
        public UInt16 SetToolDBBuffersRequest(System.Data.DataTable toolDBBuffersRequest,
                                              ref System.Data.DataSet errorInfo)
        {
            UInt16 ret = SetToolDataTable("DB_BUF_REQ", toolDBBuffersRequest, ref errorInfo);
            if (CM.Result.NG == ret)
            {
                DataAccessError.SetSubError(ref errorInfo, 813833549);
            }
            return ret;
        }

        /// <summary>
        /// Imports into "DB_BUF_NTC".
        /// </summary>
        public UInt16 SetToolDBBuffersNotice(System.Data.DataTable toolDBBuffersNotice,
                                             ref System.Data.DataSet errorInfo)
        {
            UInt16 ret = SetToolDataTable("DB_BUF_NTC", toolDBBuffersNotice, ref errorInfo);
            if (CM.Result.NG == ret)
            {
                DataAccessError.SetSubError(ref errorInfo, 813833649);
            }
            return ret;
        }

        /// <summary>
        /// Imports into "SCRTY".
        /// </summary>
        public UInt16 SetToolSecurity(DataTable toolSecurity,
                                      ref DataSet errorInfo)
        {
            UInt16 ret = SetToolDataTable("SCRTY", toolSecurity, ref errorInfo);
            if (CM.Result.NG == ret)
            {
                DataAccessError.SetSubError(ref errorInfo, 813833749);
            }
            return ret;
        }

        /// <summary>
        /// Imports into "USR".
        /// </summary>
        public UInt16 SetToolUsers(DataTable toolUsers,
                                   ref DataSet errorInfo)
        {
            UInt16 ret = SetToolDataTable("USR", toolUsers, ref errorInfo);
            if (CM.Result.NG == ret)
            {
                DataAccessError.SetSubError(ref errorInfo, 813833849);
            }
            return ret;
        }

        /// <summary>
        /// Imports into "CNCT", the same table GetToolConnections reads. A later get therefore
        /// returns these rows together with any rows that were already there.
        /// </summary>
        public UInt16 SetToolConnections(DataTable toolConnections,
                                          ref DataSet errorInfo)
        {
            UInt16 ret = SetToolDataTable("CNCT", toolConnections, ref errorInfo);
            if (CM.Result.NG == ret)
            {
                DataAccessError.SetSubError(ref errorInfo, 813833949);
            }
            return ret;
        }

        /// <summary>
        /// Imports into "MTRX_LED", the table GetToolMatrixLED returns.
        /// </summary>
        public UInt16 SetToolMatrixLED(DataTable toolMatrixLED,
                                       ref DataSet errorInfo)
        {
            UInt16 ret = SetToolDataTable("MTRX_LED", toolMatrixLED, ref errorInfo);
            if (CM.Result.NG == ret)
            {
                DataAccessError.SetSubError(ref errorInfo, 813834049);
            }
            return ret;
        }

        /// <summary>
        /// Imports into "PRJ_INFO", the table GetToolProjectInfo returns.
        /// </summary>
        public UInt16 SetToolProjectInfo(DataTable toolProjectInfo,
                                         ref DataSet errorInfo)
        {
            UInt16 ret = SetToolDataTable("PRJ_INFO", toolProjectInfo, ref errorInfo);
            if (CM.Result.NG == ret)
            {
                DataAccessError.SetSubError(ref errorInfo, 813834149);
            }
            return ret;
        }

        /// <summary>
        /// ユニット送信データ取得処理（アカウント）
        /// プロジェクトデータを元にユニット送信用のデータ構造体を編集し、
        /// アカウント情報を送信用更新情報の配列で出力する
        /// 送受信部に送信する構造体はLSB側の構造体に合わせて編集するが、
        /// テーブル毎に別のメソッドで行うのはマスタを間引くなどの処理が必要なため。
        /// </summary>
        /// <param name="accountPreData">[OUT]アカウント情報取得前処理アクセスデータ</param>
        /// <param name="errorInfo">[OUT]エラー情報</param>
        internal UInt16 GetUnitAccount(
            Boolean isOneshot,               // [IN]D-SPEC有効フラグ
            out System.Type tableType,       // [OUT]対象テーブルのstructの型
            out List<Object> unitTable,      // [OUT]送信情報ユニット用テーブル(送信先構造体の配列)
            out Boolean isVarLen,            // [OUT]送信情報の可変長フラグ
            out List<UnitVariableData> varData,  // [OUT]送信情報可変長用の可変長データ可変長情報
            out System.Type preType,         // [OUT]取得前処理データの型
            out Object preData,              // [OUT]取得前処理データ(送信テープルの取得処理を行うためのデータ)
            ref DataSet errorInfo            // [OUT]エラー情報
        )
        {
            // Account records are fixed length, so there is no variable-length part. Unlike the
            // other builders here, the pre-processing outputs carry a PreUnitAccount.
            tableType = typeof(UnitAccount);
            isVarLen = false;
            varData = null;
            unitTable = new List<Object>();
            preType = typeof(PreUnitAccount);


            // 取得前処理
            // データ送信のための前処理
            // アカウントの送信先テーブル取得前に操作部設定を行っておく必要がある
            // Member2 : user_auth_flg  // 1byte 操作部ログインモード 0：設定しない、1：Admin、2：Operator
            PreUnitAccount preAccount = new PreUnitAccount();
            // Reads AUTH_FG from the first row of m_security and maps it through User_Auth_Flg. An
            // empty m_security, or an AUTH_FG value with no entry in that table, makes this line
            // fail before any account is built.
            preAccount.userAuthFlg = Parser.ToUnit.Account.User_Auth_Flg[m_security[0].Row.Field<UInt16>("AUTH_FG")];
            // preData is set before the user loop, so the caller gets the login mode even when
            // m_users is empty.
            preData = preAccount;


            UnitAccount accountData = new UnitAccount();
            string userName;
            string password;

            // パスワードはユニットでは暗号化されているのでここで特に処理しない
            foreach (DataRowView row in m_users)
            {
                // Each row starts from a new record, so no field of the previous user is carried
                // over.
                accountData = new UnitAccount();

                // Member3 : userName          // 44byte ユーザ名
                userName = row["USR_NM"].ToString();
                // Base64Sjis writes the 44-byte userName field from USR_NM. A DBNull column turns
                // into "" through ToString, so a missing name is converted as an empty string.
                DataConverter.Base64Sjis(userName, out accountData.userName, 44);

                // Member4 : password          // 44byte パスワード
                password = row["PSW"].ToString();
                // The stored PSW text is passed on unchanged, apart from the same Base64Sjis
                // conversion into a 44-byte field.
                DataConverter.Base64Sjis(password, out accountData.password, 44);

                // One record is added per row of m_users, in view order. An empty view gives an
                // empty list and still returns OK.
                unitTable.Add(accountData);
            }

            return CM.Result.OK;
        }

        /// <summary>
        /// ユニット送信データ取得処理（ネットワーク）
        /// プロジェクトデータを元にユニット送信用のデータ構造体を編集し、
        /// ネットワーク情報を送信用更新情報の配列で出力する
        /// 送受信部に送信する構造体はLSB側の構造体に合わせて編集するが、
        /// テーブル毎に別のメソッドで行うのはマスタを間引くなどの処理が必要なため。
        /// </summary>
        /// <param name="networkData">[OUT]ネットワーク情報ユニット送信用テーブル</param>
        /// <param name="errorInfo">[OUT]エラー情報</param>
        internal UInt16 GetUnitNetWork(
            Boolean isOneshot,               // [IN]D-SPEC有効フラグ
            out System.Type tableType,       // [OUT]対象テーブルのstructの型
            out List<Object> unitTable,      // [OUT]送信情報ユニット用テーブル(送信先構造体の配列)
            out Boolean isVarLen,            // [OUT]送信情報の可変長フラグ
            out List<UnitVariableData> varData,  // [OUT]送信情報可変長用の可変長データ可変長情報
            out System.Type preType,         // [OUT]取得前処理データの型
            out Object preData,              // [OUT]取得前処理データ(送信テープルの取得処理を行うためのデータ)
            ref DataSet errorInfo            // [OUT]エラー情報
            )
        {
            // Network records are fixed length and need no pre-processing data, so those outputs
            // are null.
            tableType = typeof(UnitNetwork);
            isVarLen = false;
            varData = null;
            unitTable = new List<Object>();
            preType = null;
            preData = null;

            UnitNetwork unitNetworkData;
            int chIndex;
            string hostNameString;
            // 取得は一回のみだが、将来複数になる可能性があるためメソッドに分けておく
            foreach (DataRowView row in m_network)
            {
                // One record is built per row of m_network. Port fields whose channel row is not
                // found keep the default values of a new UnitNetwork.
                unitNetworkData = new UnitNetwork();

                // network_channels にch_id = 1の行を探す
                chIndex = m_networkChannels.Find(1);
                // Find returns a negative index when no row with channel id 1 exists, and then all
                // port 1 fields stay at their defaults. The IP version is always looked up with
                // key 1; it is not read from the channel row.
                if (0 <= chIndex)
                {
                    //Member1：port1_enable    1バイト 通信ポート1の使用有無 0：無効、1：有効
                    unitNetworkData.port1Enable = (Byte)m_networkChannels[chIndex].Row.Field<UInt16>("CH_FG");

                    // Member2：port1_ip_version  1バイト IPバージョン 0：IPv6、1：IPv4
                    unitNetworkData.port1IPVersion = Parser.ToUnit.Network.IPv4v6_Flag[(UInt16)1];

                    // Member3：port1_ip_address  4バイト IPアドレス 送信時：アドレスを"."区切りの頭から4byteごとに分割して保存。
                    unitNetworkData.port1IPAddress = Parser.ToUnit.IPStringToBit(m_networkChannels[chIndex]["IP_ADDR"].ToString());

                    // Member4：port1_subnet_mask 4バイト サブネットマスク 送信時：サブネットマスクを"."区切りの頭から4byteごとに分割して保存。
                    unitNetworkData.port1SubnetMask = Parser.ToUnit.IPStringToBit(m_networkChannels[chIndex]["SBNT_MSK"].ToString());

                    // Member5：port1_default_gateway 4バイト デフォルトゲートウェイ 送信時：デフォルトゲートウェイを"."区切りの頭から4byteごとに分割して保存。
                    unitNetworkData.port1DefaultGateway = Parser.ToUnit.IPStringToBit(m_networkChannels[chIndex]["DFLT_GTWY"].ToString());

                    // Member6：port1_secondary_gateway 4バイト セカンダリゲートウェイ 送信時：セカンダリゲートウェイを"."区切りの頭から4byteごとに分割して保存。
                    unitNetworkData.port1SecondaryGateWay = Parser.ToUnit.IPStringToBit(m_networkChannels[chIndex]["SCNDRY_GTWY"].ToString());

                }

                // network_channels にch_id = 2の行を探す
                chIndex = m_networkChannels.Find(2);
                // Channel 2 fills the port 2 fields the same way. Neither lookup uses the current
                // m_network row, so every network row receives the same channel data.
                if (0 <= chIndex)
                {
                    // Member7：port2_enable    1バイト 通信ポート2の使用有無 0：無効、1：有効
                    unitNetworkData.port2Enable = (Byte)m_networkChannels[chIndex].Row.Field<UInt16>("CH_FG");

                    // Member8：port2_ip_version  1バイト IPバージョン 0：IPv6、1：IPv4
                    unitNetworkData.port2IPVersion = Parser.ToUnit.Network.IPv4v6_Flag[(UInt16)1];

                    // Member9：port2_ip_address  4バイト IPアドレス 送信時：アドレスを"."区切りの頭から4byteごとに分割して保存。
                    unitNetworkData.port2IPAddress = Parser.ToUnit.IPStringToBit(m_networkChannels[chIndex]["IP_ADDR"].ToString());

                    // Member10：port2_subnet_mask 4バイト サブネットマスク 送信時：サブネットマスクを"."区切りの頭から4byteごとに分割して保存。
                    unitNetworkData.port2SubnetMask = Parser.ToUnit.IPStringToBit(m_networkChannels[chIndex]["SBNT_MSK"].ToString());

                    // Member11：port2_default_gateway 4バイト デフォルトゲートウェイ 送信時：デフォルトゲートウェイを"."区切りの頭から4byteごとに分割して保存。
                    unitNetworkData.port2DefaultGateway = Parser.ToUnit.IPStringToBit(m_networkChannels[chIndex]["DFLT_GTWY"].ToString());

                    // Member12：port2_secondary_gateway 4バイト セカンダリゲートウェイ 送信時：セカンダリゲートウェイを"."区切りの頭から4byteごとに分割して保存。
                    unitNetworkData.port2SecondaryGateWay = Parser.ToUnit.IPStringToBit(m_networkChannels[chIndex]["SCNDRY_GTWY"].ToString());
                }

                // Member13：host_name 66バイト ホスト名 送信時：NULL終了でホスト名を送信
                hostNameString = row["HST_NM"].ToString() + "\0";
                // The host name field is a fixed 66 bytes, and the bytes past the copied text stay
                // zero.
                unitNetworkData.hostName = new Byte[66];
                // Encoding.Unicode writes UTF-16 little-endian with two bytes per character and no
                // BOM from GetBytes. Example: "HOST-A" plus the appended NUL is 7 characters,
                // which is 14 bytes, so bytes 14 to 65 stay zero. The longest name that fits is 32
                // characters (33 with NUL, 66 bytes); a longer name makes CopyTo throw.
                System.Text.Encoding.Unicode.GetBytes(hostNameString).CopyTo(unitNetworkData.hostName, 0);

                // The list holds one record for each m_network row.
                unitTable.Add(unitNetworkData);
            }

            return CM.Result.OK;
        }

        /// <summary>
        /// ユニット送信データ取得処理（ローカル変数マスタ）
        /// プロジェクトデータを元にユニット送信用のデータ構造体を編集し、
        /// ローカル変数情報を送信用更新情報の配列で出力する
        /// 送受信部に送信する構造体はLSB側の構造体に合わせて編集するが、
        /// テーブル毎に別のメソッドで行うのはマスタを間引くなどの処理が必要なため。
        /// </summary>
        /// <param name="localVarMaster">[OUT]アカウント情報ユニット送信用テーブル</param>
        /// <param name="errorInfo">[OUT]エラー情報</param>
        internal UInt16 GetUnitLocalVariableMaster(
            Boolean isOneshot,               // [IN]D-SPEC有効フラグ
            out System.Type tableType,       // [OUT]対象テーブルのstructの型
            out List<Object> unitTable,      // [OUT]送信情報ユニット用テーブル(送信先構造体の配列)
            out Boolean isVarLen,            // [OUT]送信情報の可変長フラグ
            out List<UnitVariableData> varData,  // [OUT]送信情報可変長用の可変長データ可変長情報
            out System.Type preType,         // [OUT]取得前処理データの型
            out Object preData,              // [OUT]取得前処理データ(送信テープルの取得処理を行うためのデータ)
            ref DataSet errorInfo // [OUT]エラー情報
            )
        {
            // Produces exactly one fixed-size record. Its size field tells the unit how many of
            // the 2048 initial-value bytes are used.
            tableType = typeof(UnitLocalVarMaster);
            isVarLen = false;
            varData = null;
            unitTable = new List<Object>();
            preType = null;
            preData = null;

            // 初期値は数十M単位になることも考えられるので、そのままstructに詰める。
            // （structに格納時点でコピーが発生する）
            // stream取得前に明示的に変数テーブルの編集が必要になるので先に編集する
            Type unitVariablesType;
            Boolean unitVarIsVarLen;
            List<UnitVariableData> unitVarData;
            Type unitVariablesPreType;
            Object unitVariablesPreData;
            // GetUnitVariables runs only while m_localVarInitValStream is still null. It writes
            // its table into the shared field m_unitVariablesTable, and its return code and other
            // outputs are discarded. The stream is read below without another check, so it must be
            // set by then.
            if (m_localVarInitValStream == null)
            {
                // 変数テーブル初期化
                GetUnitVariables(
                    isOneshot,
                    out unitVariablesType,
                    out m_unitVariablesTable,
                    out unitVarIsVarLen,
                    out unitVarData,
                    out unitVariablesPreType,
                    out unitVariablesPreData,
                    ref errorInfo);
            }
            UnitLocalVarMaster localVarMaster = new UnitLocalVarMaster();

            // variable_size
            localVarMaster.variableSize = (UInt16)m_localVarInitValStream.Length;

            // The stream bytes are copied from offset 0 and the rest of the 2048-byte buffer stays
            // zero. Example: a 300-byte stream gives variableSize 300, with bytes 300 to 2047 left
            // zero. A stream longer than 2048 bytes makes CopyTo throw.
            localVarMaster.initialValue = new Byte[2048];
            // ToArray yields a separate array, which is then copied again into the fixed field.
            m_localVarInitValStream.ToArray().CopyTo(localVarMaster.initialValue, 0);
            // Exactly one record is returned, built from the whole stream.
            unitTable.Add(localVarMaster);
            return CM.Result.OK;
        }

        /// <summary>
        /// ユニット送信データ取得処理（グローバル変数マスタ）
        /// プロジェクトデータを元にユニット送信用のデータ構造体を編集し、
        /// グローバル変数情報を送信用更新情報の配列で出力する
        /// 送受信部に送信する構造体はLSB側の構造体に合わせて編集するが、
        /// テーブル毎に別のメソッドで行うのはマスタを間引くなどの処理が必要なため。
        /// 可変長フラグはマスターにより決定する
        /// </summary>
        /// <param name="globalVarMaster">[OUT]アカウント情報ユニット送信用テーブル</param>
        /// <param name="errorInfo">[OUT]エラー情報</param>
        internal UInt16 GetUnitGlobalVariableMaster(
            Boolean isOneshot,               // [IN]D-SPEC有効フラグ
            out System.Type tableType,       // [OUT]対象テーブルのstructの型
            out List<Object> unitTable,      // [OUT]送信情報ユニット用テーブル(送信先構造体の配列)
            out Boolean isVarLen,            // [OUT]送信情報の可変長フラグ
            out List<UnitVariableData> varData,  // [OUT]送信情報可変長用の可変長データ可変長情報
            out System.Type preType,             // [OUT]取得前処理データの型
            out Object preData,                  // [OUT]取得前処理データ(送信テープルの取得処理を行うためのデータ)
            ref DataSet errorInfo // [OUT]エラー情報
            )
        {
            // oneshotが渡し
            if (isOneshot)
            {
                // The same isOneshot flag later selects the struct and buffer size, so tableType
                // always matches the record added to unitTable.
                tableType = typeof(UnitGlobalVarMasterOneShot);
            }
            else
            {
                tableType = typeof(UnitGlobalVarMaster);
            }
            isVarLen = false;
            varData = null;
            unitTable = new List<Object>();
            preType = null;
            preData = null;

            // 初期値は数十M単位になることも考えられるので、そのままstructに詰める。
            // （structに格納時点でコピーが発生する）
            // stream取得前に明示的に変数テーブルの編集が必要になるので先に編集する
            if (m_globalVarInitValStream == null)
            {
                // 変数テーブル初期化
                Type unitVariablesType;
                Boolean unitVarIsVarLen;
                List<UnitVariableData> unitVarData;
                Type unitVariablesPreType;
                Object unitVariablesPreData;
                // Runs only while m_globalVarInitValStream is null. Like the local-variable path,
                // it overwrites m_unitVariablesTable and ignores the return code. The stream is
                // then read without a null check.
                GetUnitVariables(
                    isOneshot,
                    out unitVariablesType,
                    out m_unitVariablesTable,
                    out unitVarIsVarLen,
                    out unitVarData,
                    out unitVariablesPreType,
                    out unitVariablesPreData,
                    ref errorInfo);
            }

            // Oneshot mode uses a 1024-byte initial-value buffer and the other mode uses 8192
            // bytes. variableSize holds the real stream length in both cases.
            if (isOneshot)
            {
                UnitGlobalVarMasterOneShot globalVarMaster = new UnitGlobalVarMasterOneShot();
                // variable_size
                globalVarMaster.variableSize = (UInt16)m_globalVarInitValStream.Length;

                // Example: a 600-byte stream fills bytes 0 to 599 and leaves the remaining 424
                // bytes zero. A stream over 1024 bytes makes CopyTo throw in this branch.
                globalVarMaster.initialValue = new Byte[1024];
                m_globalVarInitValStream.ToArray().CopyTo(globalVarMaster.initialValue, 0);
                unitTable.Add(globalVarMaster);
            }
            else
            {
                UnitGlobalVarMaster globalVarMaster = new UnitGlobalVarMaster();
                // variable_size
                globalVarMaster.variableSize = (UInt16)m_globalVarInitValStream.Length;

                // In the other mode the limit is 8192 bytes. A larger stream makes CopyTo throw
                // here.
                globalVarMaster.initialValue = new Byte[8192];
                m_globalVarInitValStream.ToArray().CopyTo(globalVarMaster.initialValue, 0);
                unitTable.Add(globalVarMaster);
            }

            return CM.Result.OK;
        }

        /// <summary>
        /// ユニット送信データ取得処理（LED表示デフォルトモード）
        /// プロジェクトデータを元にユニット送信用のデータ構造体を編集し、
        /// LED表示デフォルトモード情報を送信用更新情報の配列で出力する
        /// 送受信部に送信する構造体はLSB側の構造体に合わせて編集するが、
        /// テーブル毎に別のメソッドで行うのはマスタを間引くなどの処理が必要なため。
        /// </summary>
        /// <param name="ledData">[OUT]LED表示デフォルトモードユニット送信用テーブル</param>
        /// <param name="errorInfo">[OUT]エラー情報</param>
        internal UInt16 GetUnitLEDDisplay(
            Boolean isOneshot,               // [IN]D-SPEC有効フラグ
            out System.Type tableType,       // [OUT]対象テーブルのstructの型
            out List<Object> unitTable,      // [OUT]送信情報ユニット用テーブル(送信先構造体の配列)
            out Boolean isVarLen,            // [OUT]送信情報の可変長フラグ
            out List<UnitVariableData> varData,  // [OUT]送信情報可変長用の可変長データ可変長情報
            out System.Type preType,         // [OUT]取得前処理データの型
            out Object preData,              // [OUT]取得前処理データ(送信テープルの取得処理を行うためのデータ)
            ref DataSet errorInfo // [OUT]エラー情報
            )
        {
            // LED settings are fixed-length records with no variable part or pre-processing data.
            tableType = typeof(UnitLEDDisplay);
            isVarLen = false;
            varData = null;
            unitTable = new List<Object>();
            preType = null;
            preData = null;

            UnitLEDDisplay ledDisplayData;

            // 取得は一回のみだが、将来複数になる可能性があるためメソッドに分けておく
            foreach (DataRowView row in m_matrixLED)
            {
                // Each m_matrixLED row gives one record. The three flag columns are read as UInt16
                // and used as the key into the matching Parser.ToUnit.LEDDisplay table, so a value
                // missing from that table makes the lookup fail.
                ledDisplayData = new UnitLEDDisplay();

                //Member1：displayMode       // 8バイト  プロジェクト起動時のデフォルト表示モード
                ledDisplayData.displayMode = Parser.ToUnit.LEDDisplay.Default_Mode[row.Row.Field<UInt16>("DFLT_DISP_CD")];

                //Member1：forceSwtiching    // 8バイト  何らかのエラー発生時に強制的にLED表示を切り替えて発生内容を表示 Force_Disp_Err
                ledDisplayData.forceSwtiching = Parser.ToUnit.LEDDisplay.Force_Disp_Err[row.Row.Field<UInt16>("FRC_SWTCHNG_FG")];

                //Member1：highlight         // 8バイト  指定した表示モードの文字部分をハイライト表示	Highlight_Err
                ledDisplayData.highlight = Parser.ToUnit.LEDDisplay.Highlight_Err[row.Row.Field<UInt16>("HILGHT_DISP_FG")];

                // Records are added in view order, and an empty view returns OK with an empty
                // list.
                unitTable.Add(ledDisplayData);
            }

            return CM.Result.OK;
        }

        /// <summary>
        /// ユニット送信データ取得処理（ジョブプロパティ）
        /// プロジェクトデータを元にユニット送信用のデータ構造体を編集し、
        /// ジョブプロパティ情報を送信用更新情報の配列で出力する
        /// 送受信部に送信する構造体はLSB側の構造体に合わせて編集するが、
        /// テーブル毎に別のメソッドで行うのはマスタを間引くなどの処理が必要なため。
        /// </summary>
        /// <param name="propData">[OUT]ジョブプロパティユニット送信用テーブル</param>
        /// <param name="errorInfo">[OUT]エラー情報</param>
        internal UInt16 GetUnitJobProperty(
            Boolean isOneshot,               // [IN]D-SPEC有効フラグ
            out System.Type tableType,       // [OUT]対象テーブルのstructの型
            out List<Object> unitTable,      // [OUT]送信情報ユニット用テーブル(送信先構造体の配列)
            out Boolean isVarLen,            // [OUT]送信情報の可変長フラグ
            out List<UnitVariableData> varData,  // [OUT]送信情報可変長用の可変長データ可変長情報
            out System.Type preType,         // [OUT]取得前処理データの型
            out Object preData,              // [OUT]取得前処理データ(送信テープルの取得処理を行うためのデータ)
            ref DataSet errorInfo // [OUT]エラー情報
            )
        {
            // Job property records are fixed length, one per row of m_jobs.
            tableType = typeof(UnitJobProperty);
            isVarLen = false;
            varData = null;
            unitTable = new List<Object>();
            preType = null;
            preData = null;

            UnitJobProperty propData;

            // 取得は一回のみだが、将来複数になる可能性があるためメソッドに分けておく
            foreach (DataRowView row in m_jobs)
            {
                // jobID is the low byte of JB_ID, so the Byte cast drops higher bits (260 becomes
                // 4). property packs five mapped flags into bits 0 to 4. Example: mapped values
                // 1,0,1,0,0 give 1|0|4|0|0, which is 5. A mapped value above 1 would spill into
                // the next bit.
                propData = new UnitJobProperty();

                // Member1: jobID ジョブID   1バイト  ジョブ操作の選択 有効値 0～23
                // が、送信する場合は0でOK
                propData.jobID = (Byte)row.Row.Field<UInt16>("JB_ID");

                // Member2: property ジョブのプロパティ  1バイト
                propData.property = (Byte)(Parser.ToUnit.JobProperty.Event_Log_Flag[row.Row.Field<UInt16>("PT_EVNT_LG_FG")] | // bit0
                             Parser.ToUnit.JobProperty.Detail_Log_Flag[row.Row.Field<UInt16>("PT_DTL_LG_FG")] << 1 |          // bit1
                             Parser.ToUnit.JobProperty.Device_Output_Flag[row.Row.Field<UInt16>("INHBT_DEV_OTPT_FG")] << 2 | // bit2
                             Parser.ToUnit.JobProperty.DB_Output_Flag[row.Row.Field<UInt16>("INHBT_DB_OTPT_FG")] << 3 |      // bit3
                             Parser.ToUnit.JobProperty.Job_Activation_Flag[row.Row.Field<UInt16>("INHBT_JB_ACTVTN_FG")] << 4  // bit4 // bit5-7は0
                             );

                // In oneshot mode jobID is overwritten with 0 after packing, so the JB_ID value
                // reaches the unit only in the other mode.
                if (isOneshot)
                {
                    propData.jobID = 0;
                }
                // The record is added after the oneshot override, so the list always holds the
                // final jobID.
                unitTable.Add(propData);
            }

            return CM.Result.OK;
        }

        /// <summary>
        /// ユニット送信データ取得処理（サーバ情報）
        /// </summary>
        /// <param name="serverData">[OUT]サーバ情報</param>
        /// <param name="errorInfo">[OUT]エラー情報</param>
        internal UInt16 GetUnitServers(
            Boolean isOneshot,               // [IN]D-SPEC有効フラグ
            out System.Type tableType,       // [OUT]対象テーブルのstructの型
            out List<Object> unitTable,      // [OUT]送信情報ユニット用テーブル(送信先構造体の配列)
            out Boolean isVarLen,            // [OUT]送信情報の可変長フラグ
            out List<UnitVariableData> varData,  // [OUT]送信情報可変長用の可変長データ可変長情報
            out System.Type preType,         // [OUT]取得前処理データの型
            out Object preData,              // [OUT]取得前処理データ(送信テープルの取得処理を行うためのデータ)
            ref DataSet errorInfo // [OUT]エラー情報
            )
        {
            // Server records are built by SetUnitServer or SetUnitServer_ProjMajorVer7, depending
            // on the project data's major version.
            tableType = typeof(UnitServer);
            isVarLen = false;
            varData = null;
            unitTable = new List<Object>();
            preType = null;
            preData = null;

            UInt16 ret = CM.Result.OK;
            Byte major;
            Byte minor;

            // プロジェクトデータのバージョン情報を取得
            ret = GetProjectDataVersion(out major, out minor, ref errorInfo);
            // The version is read once, before the loop. On NG the method returns at once with an
            // empty unitTable, and nothing is converted.
            if (CM.Result.NG == ret)
            {
                //処理異常なのでreturn;
                return (ret);
            }

            UnitServer_ProjMajorVer7 serverDataProjMajorVer7;
            UInt16 retProjVer7 = CM.Result.OK;

            UnitServer serverData;
            UInt16 ret_ = CM.Result.OK;

            // 取得は一回のみだが、将来複数になる可能性があるためメソッドに分けておく
            foreach (DataRowView row in m_servers)
            {
                // The same major value is used for every row, so all records in one list use the
                // same layout. A major of 100 or more selects the ProjMajorVer7 record.
                if (100 <= major)
                {// ver.7以降
                    // Conversion stops at the first failing row and returns that code. Records
                    // added for earlier rows stay in unitTable.
                    retProjVer7 = SetUnitServer_ProjMajorVer7(row, out serverDataProjMajorVer7, ref errorInfo);
                    if (retProjVer7 == CM.Result.OK)
                    {
                        unitTable.Add(serverDataProjMajorVer7);
                    }
                    else
                    {
                        return retProjVer7;
                    }
                }
                else
                {// ver.6以前
                    // The older layout follows the same rule: the first failure ends the method,
                    // and earlier records are kept.
                    ret_ = SetUnitServer(row, out serverData, ref errorInfo);
                    if (ret_ == CM.Result.OK)
                    {
                        unitTable.Add(serverData);
                    }
                    else
                    {
                        return ret_;
                    }
                }
            }
            // Also returned when m_servers is empty, with an empty list.
            return CM.Result.OK;
        }


        /// <summary>
        /// Builds the single action-parameter value record. Unlike the other builders it reports
        /// isVarLen true: the fixed struct carries only the byte count, and the bytes themselves go
        /// in varData.
        /// </summary>
        internal UInt16 GetUnitActionParamValue(
            Boolean isOneshot,               // [IN]D-SPEC有効フラグ
            out System.Type tableType,       // [OUT]対象テーブルのstructの型
            out List<Object> unitTable,      // [OUT]送信情報ユニット用テーブル(送信先構造体の配列)
            out Boolean isVarLen,            // [OUT]送信情報の可変長フラグ
            out List<UnitVariableData> varData,  // [OUT]送信情報可変長用の可変長データ可変長情報
            out System.Type preType,         // [OUT]取得前処理データの型
            out Object preData,              // [OUT]取得前処理データ(送信テープルの取得処理を行うためのデータ)
            ref DataSet errorInfo // [OUT]エラー情報
            )
        {
            tableType = typeof(UnitActParamValue);
            isVarLen = true;
            varData = new List<UnitVariableData>();
            unitTable = new List<Object>();
            preType = null;
            preData = null;

            // 初期値は数十M単位になることも考えられるので、そのままstructに詰める。
            // （structに格納時点でコピーが発生する）
            // stream取得前に明示的にアクションパラメータテーブルの編集が必要になるので先に編集する
            if (m_actionParamValStream == null)
            {
                // アクションパラメータテーブル初期化
                Type actionParamType;
                Boolean actionParamIsVarLen;
                List<UnitVariableData> actionParamVarData;
                Type actionParamPreType;
                Object actionParamPreData;
                // GetUnitActionParam runs only while m_actionParamValStream is null and writes its
                // table into m_unitActionParamTable. Its return code and other outputs are
                // discarded, and the stream must be set by the time it is read below.
                GetUnitActionParam(
                    isOneshot,
                    out actionParamType,
                    out m_unitActionParamTable,
                    out actionParamIsVarLen,
                    out actionParamVarData,
                    out actionParamPreType,
                    out actionParamPreData,
                    ref errorInfo);
            }
            // 初期値は数十M単位になることも考えられるので、そのままstructに詰める。
            // （structに格納時点でコピーが発生する）
            UnitActParamValue unitActParamValue = new UnitActParamValue();

            // valueSize is UInt32, so lengths beyond 65535 are kept in full. Example: a
            // 100000-byte stream gives valueSize 100000.
            unitActParamValue.valueSize = (UInt32)m_actionParamValStream.Length;
            unitTable.Add(unitActParamValue);

            // exist is set to true, and data holds a ToArray copy of the whole stream. That gives
            // one varData entry paired with the one record in unitTable.
            UnitVariableData actionParamData = new UnitVariableData();
            actionParamData.exist = true;
            actionParamData.data = m_actionParamValStream.ToArray();

            varData.Add(actionParamData);

            // OK is returned regardless of what GetUnitActionParam returned.
            return CM.Result.OK;
        }
    }
}
