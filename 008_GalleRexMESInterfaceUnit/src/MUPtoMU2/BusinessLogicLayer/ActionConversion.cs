/*
 * Converts an exported MUP project DataSet into action records and the records attached to them,
 * using helpers bound to m_Manager. ConvertPrePostRoutine makes one pre- or post-routine action
 * per REMOTEEXEC row, and ConvertMainRoutine makes one operation or DB-communication action per
 * ACTIONS row and hands it to the private converters. Each record is added by a helper, read back
 * as a DataTable, edited through a ColumnsData wrapper and written back with a Set call. Source
 * IDs count from 0 and are stored one higher. Most problems become warnings in
 * m_CtErrWarningCollection and delete flags rather than false results.
 */
using System;
using System.Data;
using System.Collections.Generic;
using GalleRex.MESInterfaceUnit.MUPtoMU2.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

namespace GalleRex.MESInterfaceUnit.MUPtoMU2.BusinessLogicLayer
{
    /// <summary>
    /// アクション情報変換クラス
    /// </summary>
    internal class ActionConversion : Conversion
    {
        #region コンストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        internal ActionConversion()
        {
        }
        #endregion

        #region 前後処理情報変換処理
        /// <summary>
        ///  前後処理情報変更処理（アクションデータへの反映）
        /// </summary>
        /// <param name="mupProjectData">MESIFエクスポートデータ</param>
        /// <returns>処理結果</returns>
        internal bool ConvertPrePostRoutine(DataSet mupProjectData)
        {
            // Builds one pre- or post-routine action per REMOTEEXEC row, with one
            // external-communication record and one external-notice record attached to it. Each
            // record goes through the same cycle: the helper adds a row, the row is read back into
            // a DataTable, its first row is wrapped in a ColumnsData object and edited, and the
            // table is written back with the matching Set call. No path sets the result to false,
            // so rows that are skipped for bad IDs do not change the return value.
            bool returnValue = true;

            // jobId is reused. It first holds the parsed source JOBS id and is then overwritten by
            // the parsed Id column, which only chooses between pre and post.
            ushort jobId;               // ジョブID
            ushort jobAsciiId;          // ジョブID
            // Declared outside the loop. A row whose Id matches neither PreRoutine nor PostRoutine
            // therefore keeps the code set for the previous row, or 0 if no earlier row set one.
            ushort routineTypeCode = 0; // 前後処理区分コード
            // Receives the key of the action that AddNewData creates. A value of 0 is read as no
            // action created.
            ushort route2ActionOrder = 0;     // 前後処理アクション順序

            // アクションデータ設定ヘルパー生成
            ActionsHelper helper = new ActionsHelper(m_Manager);
            // 外部連携データヘルパー生成
            ExternalCommunicationsHelper helper1 = new ExternalCommunicationsHelper(m_Manager);

            // テーブルの存在チェック
            if(!mupProjectData.Tables.Contains(ConstNameMup.TableREMOTEEXEC))
            {
                // Without a REMOTEEXEC table there is nothing to convert, and the missing table is
                // not treated as an error.
                return returnValue;
            }

            // 前後処理情報全行
            foreach (DataRow dr in mupProjectData.Tables[ConstNameMup.TableREMOTEEXEC].Rows)
            {
                // ジョブIDが存在する場合
                if (IsValidColumn(dr, ConstNameMup.ColumnJobsId))
                {
                    // A row whose job ID is missing or not a valid ushort is skipped without a
                    // warning.
                    if (ushort.TryParse(dr[ConstNameMup.ColumnJobsId].ToString(), out jobId))
                    {
                        // Source job IDs count from 0 while target job IDs count from 1, so the
                        // parsed value is incremented before it is stored. For example, source job
                        // 4 becomes target job 5. The prefix increment also changes jobId, but
                        // jobId is overwritten a few lines below.
                        jobAsciiId = ++jobId;
                        // Id存在チェック
                        if (IsValidColumn(dr, ConstNameMup.ColumnId))
                        {
                            // The Id column decides the routine type: a PreRoutine match gives
                            // routine type code 1 and a PostRoutine match gives routine type code
                            // 3.
                            if (ushort.TryParse(dr[ConstNameMup.ColumnId].ToString(), out jobId))
                            {
                                // pre
                                if (ConstNameMup.PreRoutine == jobId)
                                {
                                    routineTypeCode = 1;
                                }
                                // post
                                else if (ConstNameMup.PostRoutine == jobId)
                                {
                                    routineTypeCode = 3;
                                }

                                //前後処理1件に対し前後処理アクションは1件のみ
                                helper.AddNewData(jobAsciiId, routineTypeCode, 2, out route2ActionOrder);

                                // A zero key means AddNewData created no action, so none of the
                                // dependent records are built for this row.
                                if (route2ActionOrder != 0)
                                {
                                    // InsertしたActionデータ取得
                                    DataTable table = new DataTable();
                                    // The new action is read back by target job, routine type and
                                    // action key so that it can be edited. The [0] index expects
                                    // the lookup to return that row.
                                    helper.GetActionData(jobAsciiId, routineTypeCode, route2ActionOrder, out table);
                                    // Actionデータ
                                    ActionsColumnsData acColumns = ActionsColumnsData.GetLists(table)[0];

                                    // 外部連携1件に対し外部連携は1件のみ
                                    helper1.AddNewData(jobAsciiId, routineTypeCode, 
                                        2, route2ActionOrder);

                                    //外部通信情報データテーブル取得
                                    DataTable tableEcMst = new DataTable();
                                    // The external-communication record is added with the same
                                    // job, routine type and action key as its action. It is then
                                    // fetched back the same way, so the wrapper edits the fetched
                                    // table and not a copy.
                                    helper1.GetExternalCommunicationData(jobAsciiId, routineTypeCode, route2ActionOrder, out tableEcMst);
                                    //外部通信情報データ
                                    ExternalCommunicationsColumnsData ecColumns =
                                        ExternalCommunicationsColumnsData.GetLists(tableEcMst, new DataLinkHelper(m_Manager))[0];

                                    //■ExternalCommunication情報の取得
                                    ConvertActionExternalComInfo(ecColumns, dr);

                                    //■External情報の取得
                                    //外部通知データテーブル取得
                                    DataTable tableEnMst = new DataTable();
                                    // The external-notice table is fetched by the same key. The
                                    // notice wrapper's code and notice ID later decide whether
                                    // ConvertActionExternalNoticeInfo fills it at all.
                                    helper1.GetExternalNoticeData(jobAsciiId, routineTypeCode, route2ActionOrder, out tableEnMst);
                                    //外部通知データ
                                    ExternalNoticeDataColumnsData enColumns =
                                        ExternalNoticeDataColumnsData.GetLists(tableEnMst, new DataLinkHelper(m_Manager))[0];

                                    // ジョブデータ設定ヘルパー生成
                                    JobsHelper jobHelper = new JobsHelper(m_Manager);

                                    // ジョブ表設定データ取得
                                    DataTable jobTable = new DataTable();
                                    // The job record is loaded by the target job ID so that it can
                                    // be attached to the communication wrapper below.
                                    jobHelper.GetJobData(jobAsciiId, out jobTable);

                                    // ジョブ表データ取得
                                    JobsColumnsData jobsData = JobsColumnsData.GetLists(
                                    jobTable, new DataLinkHelper(m_Manager))[0];

                                    // The job is attached to the communication wrapper, and the
                                    // communication wrapper to the notice wrapper, before the
                                    // notice conversion runs. Both links are then in place when
                                    // that conversion calls CheckValidity on the notice wrapper.
                                    ecColumns.JobsData = jobsData;
                                    enColumns.ExternalCommunicationsData = ecColumns;

                                    // Runs after ConvertActionExternalComInfo because it may clear
                                    // UnmatchNoticeFlg on the communication wrapper when the
                                    // notice value fails its checks.
                                    ConvertActionExternalNoticeInfo(enColumns, ecColumns, dr);

                                    // 表更新
                                    helper1.SetExternalCommunicationData(tableEcMst);
                                    // Both tables are written only after the notice conversion, so
                                    // the stored communication record includes any
                                    // UnmatchNoticeFlg that the notice conversion cleared.
                                    helper1.SetExternalNoticeDataData(tableEnMst);

                                    // 実行順序
                                    acColumns.Order = 1;
                                    // 前後処理アクションは1件のみなので実行順序=1として設定する
                                    helper.SetActionData(table);
                                }
                            }
                        }
                    }
                }
            }

            // The result stays true on every path through this method.
            return returnValue;
        }
        #endregion

        #region 処理アクション変換処理
        /// <summary>
        /// 処理アクション変換処理
        /// </summary>
        /// <param name="mupProjectData">MESIFエクスポートデータ</param>
        /// <param name="changefieldDt">置換データ</param>
        /// <returns>正常／E時異常</returns>
        internal bool ConvertMainRoutine(DataSet mupProjectData, DataTable changefieldDt)
        {
            // Converts every ACTIONS row into a main-routine action with routine type code 2. Rows
            // whose type is OPERATION become operation actions (action type code 3). Every other
            // type becomes a DB-communication action (action type code 1), and its type is passed
            // on as the communication kind. The result turns false when a sub-conversion reports
            // failure, but the loop continues with the next row, so one bad action does not stop
            // the rest.
            bool returnValue = true;

            ushort jobId;               // ジョブID
            ushort jobAsciiId;          // ジョブID
            // Target job ID of the previous row. It is compared with the current row so that
            // consecutive actions of the same job are numbered together.
            ushort preActionId2 = 0;     // 前のアクションのジョブID
            // Position of the action within its job, starting at 1. For example, rows with source
            // jobs 0, 0, 1 give target jobs 1, 1, 2 and orders 1, 2, 1. Only consecutive rows are
            // grouped, so a job that reappears after another job starts again at 1.
            ushort order = 0;           // 並び順
            ushort actionId;            // アクション種別
            // Receives the key of the action that AddNewData creates for the row. A value of 0
            // means no action was created.
            ushort prdActionId = 0;     // 処理アクションのリスト上の順序
            // Counts every ACTIONS row from 0, including rows skipped for bad IDs or types. It is
            // passed to the sub-conversions as the source action ID, which they match against the
            // ActionsId column and the variable-conversion lookups. The conversion therefore
            // expects ACTIONS rows to carry ActionsId values 0, 1, 2, … in table order.
            ushort actionOrder = 0;     // 処理順序
            
            // アクションデータ設定ヘルパー生成
            ActionsHelper helper = new ActionsHelper(m_Manager);

            // DBコミュニケーションヘルパー生成
            DbCommunicationsHelper helper1 = new DbCommunicationsHelper(m_Manager);

            // テーブルの存在チェック
            if (!mupProjectData.Tables.Contains(ConstNameMup.TableACTIONS))
            {
                // An export without an ACTIONS table yields no main-routine actions and still
                // counts as success.
                return returnValue;
            }

            // 処理アクション情報全行
            foreach (DataRow dr in mupProjectData.Tables[ConstNameMup.TableACTIONS].Rows)
            {
                #region 例外チェック
                // A cancel request from the ConvertManager singleton is checked before each row.
                // Breaking out returns the result of the rows already done, and later rows are not
                // converted.
                if (ConvertManager.Instance().ConverCancel)
                {
                    break;
                }
                #endregion

                // ジョブIDが存在する場合
                if (IsValidColumn(dr, ConstNameMup.ColumnJobsId))
                {
                    // A job ID that is missing or not a ushort skips the row. The row still
                    // advances actionOrder at the bottom of the loop, but it does not change the
                    // grouping state used for order.
                    if (ushort.TryParse(dr[ConstNameMup.ColumnJobsId].ToString(), out jobId))
                    {
                        // Applies the same shift from 0-based to 1-based IDs as the pre/post
                        // conversion: source job 0 becomes target job 1.
                        jobAsciiId = ++jobId;
                        if (preActionId2 == jobAsciiId)
                        {
                            order++;
                        }
                        else
                        {   
                            order = 1;
                        }
                        preActionId2 = jobAsciiId;

                        //種別
                        if (IsValidColumn(dr, ConstNameMup.ColumnType))
                        {
                            // The type value picks the branch. A missing or non-numeric type skips
                            // the row without a warning.
                            if (ushort.TryParse(dr[ConstNameMup.ColumnType].ToString(),out actionId))
                            {
                                #region 演算
                                if (ConstNameMup.OPERATION == actionId)
                                {
                                    //演算アクションを追加する
                                    helper.AddNewData(
                                        jobAsciiId,
                                        2,
                                        3,
                                        out prdActionId);

                                    // Zero means no operation action was created, so nothing else
                                    // is built for this row.
                                    if (prdActionId != 0)
                                    {
                                        // InsertしたActionデータ取得
                                        DataTable tableAac = new DataTable();
                                        // The new action is read back by target job, routine type
                                        // 2 and key. Its order and type code are set on the
                                        // wrapper before the operation rows are converted.
                                        helper.GetActionData(jobAsciiId, (ushort)2, prdActionId, out tableAac);
                                        //Actionデータ
                                        ActionsColumnsData columnsActions = ActionsColumnsData.GetLists(tableAac)[0];
                                        // The wrapper is edited in place, and the action table is
                                        // written back only after ConvertActionOperateInfo
                                        // returns.
                                        columnsActions.Order = order;
                                        columnsActions.ActionTypeCode = 3;

                                        // ConvertActionOperateInfo returns true on every path, so
                                        // its problems surface only as warnings and as delete
                                        // flags on the individual operation rows.
                                        if (!ConvertActionOperateInfo(mupProjectData, dr, columnsActions, actionOrder))
                                        {
                                            returnValue = false;
                                        }

                                        // 表更新
                                        helper.SetActionData(tableAac);
                                    }
                                }
                                #endregion
                                #region DB
                                else
                                {
                                    //DBアクションを追加する
                                    helper.AddNewData(
                                            jobAsciiId,
                                            2,
                                            1,
                                            out prdActionId);

                                    // Every ACTIONS type other than OPERATION lands here,
                                    // including types that the DB converters do not recognise. The
                                    // type value itself is forwarded as the communication kind.
                                    if ( 0 != prdActionId )
                                    {
                                        // InsertしたActionデータ取得
                                        DataTable tableAac = new DataTable();
                                        helper.GetActionData(jobAsciiId, (ushort)2, prdActionId, out tableAac);
                                        //Actionデータ
                                        ActionsColumnsData columnsActions = ActionsColumnsData.GetLists(tableAac)[0];
                                        // Order and type are set on the wrapper first. The DB
                                        // sub-conversions below may also set its DeleteFlg, and
                                        // the action table is written back only after all of them
                                        // run, so those flags reach the stored action.
                                        columnsActions.Order = order;
                                        columnsActions.ActionTypeCode = 1;

                                        //DBコミュニケーション情報データ登録
                                        helper1.AddNewData(
                                            jobAsciiId,
                                            2,
                                            1,
                                            prdActionId
                                        );

                                        // DBコミュニケーションデータテーブル取得
                                        DataTable tableDbMst = new DataTable();
                                        // The DB-communication record created just above is
                                        // fetched back by the same job, routine type and action
                                        // key. Its wrapper is the shared state that all four DB
                                        // sub-conversions edit.
                                        helper1.GetDbComunicationData(jobAsciiId, (ushort)2,
                                            prdActionId, out tableDbMst);

                                        // DBコミュニケーションデータ
                                        DbCommunicationsColumnsData dbColumns =
                                            DbCommunicationsColumnsData.GetLists(tableDbMst, new DataLinkHelper(m_Manager))[0];

                                        // The DB-notice rows for this action are fetched once.
                                        // ConvertActionDBNoticeInfo later picks one of them by the
                                        // notice code it is given.
                                        DataTable dtDbnotice = new DataTable();
                                        helper1.GetDbNoticeData(
                                            jobAsciiId,
                                            (ushort)2,
                                            prdActionId,
                                            out dtDbnotice);

                                        //DBコミュニケーション情報の取得
                                        if (!ConvertActionDBComunicateInfo(dbColumns, actionId, mupProjectData, columnsActions, dtDbnotice, actionOrder))
                                        {
                                            // A false result here comes from the exception
                                            // conversion of a multi-select overflow notice; the
                                            // other converters it calls return true on every path.
                                            returnValue = false;
                                        }
                                        // 表更新
                                        helper1.SetDbComunicationData(tableDbMst);
                                        // The communication table is saved right after the
                                        // communication step. It is saved again after the
                                        // allocation and where-condition steps, because each of
                                        // them can fill dcColumns.TableId from the replacement
                                        // data.
                                        helper1.SetDbNoticeData(dtDbnotice);

                                        //代入情報の定義
                                        if (!ConvertActionDBAllocateInfo(dbColumns, actionId, mupProjectData, dr, columnsActions, changefieldDt, actionOrder))
                                        {
                                            returnValue = false;
                                        }
                                        // 表更新
                                        helper1.SetDbComunicationData(tableDbMst);

                                        //抽出条件情報の定義
                                        if (!ConvertActionDBWhereInfo(dbColumns, mupProjectData, dr, columnsActions, changefieldDt, actionOrder, actionId))
                                        {
                                            returnValue = false;
                                        }
                                        // 表更新
                                        helper1.SetDbComunicationData(tableDbMst);

                                        //並び順定義
                                        if (!ConvertActionDBOrderByInfo(dbColumns, mupProjectData, dr, columnsActions, changefieldDt))
                                        {
                                            returnValue = false;
                                        }
                                        // アクションデータ設定
                                        helper.SetActionData(tableAac);
                                    }
                                }
                                #endregion
                            }
                        }
                    }
                }
                // Advances for every row, including skipped ones, so it always matches the row's
                // position in the ACTIONS table.
                actionOrder++;
            }
            // False means at least one sub-conversion reported failure. Every other problem is
            // left in the warning collection.
            return returnValue;
        }
        #endregion

        #region 前後処理アクション情報変更
        /// <summary>
        /// 前後処理アクション情報変更
        /// </summary>
        /// <param name="ecColumns">外部連携データテーブル</param>
        /// <param name="row">データロウ</param>
        /// <returns>正常／E時異常</returns>
        private bool ConvertActionExternalComInfo(ExternalCommunicationsColumnsData ecColumns, DataRow row)
        {
            // Copies the remote-execution settings of one REMOTEEXEC row onto the
            // external-communication wrapper. A setting whose column is missing or cannot be
            // parsed keeps the value the wrapper already had. The method returns true on every
            // path, including the early exits.
            bool returnValue = true;
            ushort valUShort = 0;

            // The row is processed when at least one of the server and command columns is valid.
            // The record is left untouched only when both are invalid.
            if (!(IsValidColumn(row, ConstNameMup.ColumnServer)
                || IsValidColumn(row, ConstNameMup.ColumnCommand)))
            {
                return returnValue;
            }

            //彼方サーバID
            if (!ushort.TryParse(row[ConstNameMup.ColumnServer].ToString(), out valUShort))
            {
                // A server value that is not a ushort stops here, so the command and every later
                // setting are not copied either.
                return returnValue;
            }
            // Remote server IDs are shifted from 0-based to 1-based: source server 2 becomes
            // ServerId 3.
            ecColumns.ServerId = ++valUShort;
            //送信コマンド
            ecColumns.SendCommand = row[ConstNameMup.ColumnCommand].ToString();

            //処理終了待ち
            if (IsValidColumn(row, ConstNameMup.ColumnWait))
            {
                if (ushort.TryParse(row[ConstNameMup.ColumnWait].ToString(), out valUShort))
                {
                    ecColumns.ProgramRetuenFlg = valUShort;
                }
            }

            //終了コード判定
            if (IsValidColumn(row, ConstNameMup.ColumnReturn))
            {
                if (ushort.TryParse(row[ConstNameMup.ColumnReturn].ToString(), out valUShort))
                {
                    ecColumns.JudgementFlg = valUShort;
                }
            }
         
            //終了コード判定値
            if (IsValidColumn(row, ConstNameMup.ColumnValue))
            {
                // The expected exit code is stored as a constant with class code 101.
                // CheckValidRange validates the text and yields its data type code. If it rejects
                // the value, JudgementFlg is cleared, even when the Return column set it just
                // above.
                ecColumns.BaselineClassCode = 101; 
                ecColumns.BaselineConst = row[ConstNameMup.ColumnValue].ToString();
                ushort usBaselineDataTypeCode;
                if (CheckValidRange(ecColumns.BaselineConst, out usBaselineDataTypeCode))
                {
                    ecColumns.BaselineDataTypeCode = usBaselineDataTypeCode;
                }
                else
                {
                    ecColumns.JudgementFlg = 0;
                }
            }

            //通信実行エラー時動作フラグ
            if (IsValidColumn(row, ConstNameMup.ColumnErrexec))
            {
                // An Errexec value of 1 maps to UnmatchBehavoirCode 2 and any other parsed value
                // maps to 1. A value that cannot be parsed leaves the code unchanged.
                if (ushort.TryParse(row[ConstNameMup.ColumnErrexec].ToString(), out valUShort))
                {
                    if (1 == valUShort)
                    {
                        ecColumns.UnmatchBehavoirCode = 2;
                    }
                    else
                    {
                        ecColumns.UnmatchBehavoirCode = 1;
                    }
                }
            }

            //値不一致通知フラグ
            if (IsValidColumn(row, ConstNameMup.ColumnWrite))
            {
                // The Write value is copied as the unmatch-notice flag.
                // ConvertActionExternalNoticeInfo reads the same column and can clear this flag
                // again.
                if (ushort.TryParse(row[ConstNameMup.ColumnWrite].ToString(), out valUShort))
                {
                    ecColumns.UnmatchNoticeFlg = valUShort;
                }
            }
            // 実行順序
            ecColumns.Order = 1;

            return returnValue;
        }

        /// <summary>
        /// 前後処理アクション情報変更
        /// </summary>
        /// <param name="enColumns">外部通知データテーブル</param>
        /// <param name="ecColumns">外部連携データテーブル</param>
        /// <param name="row">データロウ</param>
        /// <returns>正常／E時異常</returns>
        private bool ConvertActionExternalNoticeInfo(ExternalNoticeDataColumnsData enColumns, 
            ExternalCommunicationsColumnsData ecColumns, DataRow row)
        {
            // Fills the external-notice wrapper with the constant to write to a device address.
            // The constant is typed from its destination component. A text destination takes it as
            // text. A bit destination maps "ON" to "1" and anything else to "0". Other
            // destinations have it checked by CheckValidRange. If that check or CheckValidity
            // fails, a warning naming the job and the pre or post routine is added and the unmatch
            // notice is turned off on the communication wrapper. The method still returns true.
            bool returnValue = true;
            ushort valUShort = 0;

            // Nothing is written when the notice record has no notice code or no notice ID. The
            // same applies when the Write column holds "0", the value that leaves UnmatchNoticeFlg
            // at 0.
            if (!(0 != enColumns.ExternalNoticeCode
                && 0 != enColumns.NoticeId)
            || ("0" == row[ConstNameMup.ColumnWrite].ToString()))
            {
                return returnValue;
            }

            //転送先タグID
            //転送先データID
            bool tempCheck = false;
            // Destination tag and element are both shifted from 0-based to 1-based. The constant
            // and its class code 101 are set only once the tag parses, so a bad tag leaves
            // SrcConst as the record held it.
            if (IsValidColumn(row, ConstNameMup.ColumnWtag))
            {
                if (ushort.TryParse(row[ConstNameMup.ColumnWtag].ToString(), out valUShort))
                {
                    enColumns.DstDataTagId = ++valUShort;

                    //転送元定数
                    enColumns.SrcClassCode = 101;
                    enColumns.SrcConst = row[ConstNameMup.ColumnWvalue].ToString();

                    if (IsValidColumn(row, ConstNameMup.ColumnWelement))
                    {
                        if (ushort.TryParse(row[ConstNameMup.ColumnWelement].ToString(), out valUShort))
                        {
                            enColumns.DstDataId = ++valUShort;

                            //値のデータ型チェック処理を行うためにタグ情報取得
                            DeviceTagsHelper columnHelper = new DeviceTagsHelper(m_Manager);
                            DataTable tempTable = new DataTable();
                            // The component at the 1-based tag and element decides how the
                            // constant is typed. The [0] index expects that component to exist.
                            columnHelper.GetCompornetData(enColumns.DstDataTagId, enColumns.DstDataId, out tempTable);
                            CompornentsColumnsData tempCompornet = CompornentsColumnsData.GetLists(tempTable)[0];
                            //書出し先データが文字列型
                            if (303 == tempCompornet.DataTypeCode)
                            {
                                // A text destination (303) takes the constant as text (301), which
                                // also skips the range check below.
                                enColumns.SrcDataTypeCode = 301;
                            }
                            //書出し先データがBit型
                            else if (101 == tempCompornet.DataTypeCode)
                            {
                                //Write値の変換処理（Bit値の変換処理） 
                                enColumns.SrcDataTypeCode = 103;
                                //変換処理
                                if ("ON" == enColumns.SrcConst)
                                {
                                    // Only the exact text "ON" becomes "1"; "on", "1" and every
                                    // other value become "0" in the else branch.
                                    enColumns.SrcConst = "1";
                                }
                                else
                                {
                                    enColumns.SrcConst = "0";
                                }
                            }
                        }
                    }
                }
            }
            //文字列以外の場合はValidチェック可能
            if (301 != enColumns.SrcDataTypeCode)
            {
                // 値の範囲チェック
                string srcConstVal = enColumns.SrcConst;
                ushort UsSrcDataTypeCode;
                // For non-text sources, CheckValidRange both validates the constant and supplies
                // its data type code. For a bit destination, this replaces the 103 set above. A
                // rejection is recorded in tempCheck rather than returned, so the generic validity
                // check below still runs.
                if (!CheckValidRange(srcConstVal, out UsSrcDataTypeCode))
                {
                    tempCheck = true;
                }
                else
                {
                    enColumns.SrcDataTypeCode = UsSrcDataTypeCode;
                }
            }

            //転送先データクラスコード
            enColumns.DstClassCode = 1;
            
            bool checkErr = false;
            // CheckValidity runs on the fully filled wrapper, after DstClassCode is set. Its
            // result is kept separate so that a range failure can take priority in the message.
            if(!enColumns.CheckValidity())
                checkErr = true;

           
            // Either failure is reported once. A range failure uses ERR_CODE_30000039 and includes
            // the rejected constant; otherwise ERR_CODE_30000043 is used.
            if (tempCheck || checkErr)
            {
                JobsHelper jobHelper = new JobsHelper(m_Manager);
                // ジョブ表設定データ取得
                DataTable jobTable = new DataTable();
                // The job name for the message is looked up by the notice's own job ID.
                jobHelper.GetJobData(enColumns.JobId, out jobTable);
                // ジョブ表データ取得
                JobsColumnsData jobsData = JobsColumnsData.GetLists(jobTable, new DataLinkHelper(m_Manager))[0];

                String strStx = null;
                //前処理
                if (1 == enColumns.RoutineTypeCode)
                {
                    // Routine type code 1 uses the pre-routine label. Every other code, including
                    // 3, uses the post-routine label.
                    strStx = global::MUPtoMU2.Properties.Resources.Pre_String;
                }
                //後処理
                else
                {
                    strStx = global::MUPtoMU2.Properties.Resources.Post_String;
                }

                // Besides the warning, only UnmatchNoticeFlg on the communication wrapper is
                // reset. The notice wrapper keeps its filled values, and the caller saves both
                // tables afterwards.
                if (tempCheck)
                {
                    m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(
                            ConstErrorCode.ERR_CODE_30000039, new string[] { jobsData.JobName, strStx, enColumns.SrcConst }));
                }
                else
                {
                    m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(
                            ConstErrorCode.ERR_CODE_30000043, new string[] { jobsData.JobName, strStx}));
                }
                //値不一致通知フラグ
                ecColumns.UnmatchNoticeFlg = 0;
            }
            return returnValue;
        }
        #endregion

        #region DBコミュニケーション情報変更
        /// <summary>
        /// DBコミュニケーション情報変更
        /// </summary>
        /// <param name="dcColumns">DBコミュニケーションデータテーブル</param>
        /// <param name="tcode">アクション種別コード</param>
        /// <param name="mupProjectData">MESIFエクスポートデータ</param>
        /// <param name="actionsData">アクションデータ</param>
        /// <param name="dtDbnotice">DB通知データテーブル</param>
        /// <param name="qactionid">アクションＩＤ</param>
        /// <returns>正常／E時異常</returns>
        private bool ConvertActionDBComunicateInfo(DbCommunicationsColumnsData dcColumns, ushort tcode, DataSet mupProjectData,
            ActionsColumnsData actionsData, DataTable dtDbnotice, ushort qactionid)
        {
            // Sets the communication kind of a DB action from its ACTIONS type and runs the option
            // converters that kind needs: a table lookup for delete, multi-select options,
            // stored-procedure options, and exception settings for select, update, delete and
            // multi-select. Insert and procedure actions get no exception conversion. An
            // unrecognised type leaves CommunicationTypeCode as fetched and runs nothing. The
            // result is false only when one of the called converters returns false.
            bool returnValue = true;
            //1.定義
            ushort jobVal = (ushort)(actionsData.JobId - 1);                 // 変換元ジョブID

            #region t型定義
            // The action's order within its job. It is passed to the exception conversion as the
            // action order shown in notice messages.
            ushort actionOrder = actionsData.Order;                          // アクション順序
            #endregion

            //2.データ取得
            #region t型データ取得
            // 5. ジョブデータ
            DataTable jobTable = new DataTable();
            JobsHelper jobHelper = new JobsHelper(m_Manager);
            // The job record is loaded by target job ID and attached to the communication wrapper.
            // The same job table is saved back if the multi-select trigger-buffering check clears
            // its flag.
            jobHelper.GetJobData(actionsData.JobId, out jobTable);

            JobsColumnsData jobsData = JobsColumnsData.GetLists(jobTable, new DataLinkHelper(m_Manager))[0];

            dcColumns.JobsData = jobsData;
            #endregion

            //3.通信形態の設定
            if (ConstNameMup.SELECT == tcode)
            {
                // 通信形態
                dcColumns.CommunicationTypeCode = 1;
            }
            else if (ConstNameMup.UPDATE == tcode)
            {
                //通信形態
                dcColumns.CommunicationTypeCode = 3;
            }
            else if (ConstNameMup.INSERT == tcode)
            {
                //通信形態
                dcColumns.CommunicationTypeCode = 2;
            }
            else if (ConstNameMup.DELETE == tcode)
            {
                //通信形態
                dcColumns.CommunicationTypeCode = 4;

                string strTableName;
                // テーブル
                AccessTablesHelper accessHelper = new AccessTablesHelper(m_Manager);
                DataTable accessTable = new DataTable();
                // All access-table definitions are loaded so that the delete target can be matched
                // by its database table name.
                accessHelper.GetAccessTableData(out accessTable);

                List<AccessTablesColumnsData> AccessTablesClmD =
                    AccessTablesColumnsData.GetLists(accessTable, new DataLinkHelper(m_Manager));
                // The ACTIONS row is found by comparing its ActionsId column, as text, with
                // qactionid. The [0] index expects that row to exist.
                DataRow[] rowsTableData = mupProjectData.Tables[ConstNameMup.TableACTIONS].
                    Select(ConstNameMup.ColumnActionsId + " = '" + qactionid + "'");
                strTableName = rowsTableData[0][ConstNameMup.ColumnTable].ToString();

                // The match uses a case-sensitive Equals on the table name, and the loop does not
                // stop at a match. If several definitions share a name, the TableId of the last
                // one is used.
                foreach (AccessTablesColumnsData AccessTablesCls in AccessTablesClmD)
                {
                    if (AccessTablesCls.DbTableName.Equals(strTableName))
                    {
                        dcColumns.TableId = AccessTablesCls.TableId;
                    }
                }

                // When TableId is still 0 after the scan, the action is marked for deletion and
                // the table name is reported. ConvertActionDBWhereInfo later resets TableId to 0
                // for delete actions and looks it up again from the replacement data.
                if (0 == dcColumns.TableId)
                {
                    m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(
                                          ConstErrorCode.ERR_CODE_30000014, new string[] {
                        jobsData.JobName, actionsData.Order.ToString(),
                        strTableName
                     }));
                    actionsData.DeleteFlg = 1;
                }
            }
            else if (ConstNameMup.MultiSELECT == tcode)
            {
                dcColumns.CommunicationTypeCode = 5;

                DbCommunicationsHelper helper = new DbCommunicationsHelper(m_Manager);
                // Multi-select needs trigger buffering. If the job cannot support it, the flag is
                // cleared and saved and a warning is added, but conversion continues.
                if (!helper.CheckTriggerBuffering(actionsData.JobId))
                {
                    jobsData.TriggerBufferingFlg = 0;
                    jobHelper.SetJobData(jobTable);
                    m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(
                        ConstErrorCode.ERR_CODE_30000008, new string[] { jobsData.JobName }));
                }

                // 4. 複数検索オプション
                if (!ConvertMultiSelectOptionInfo(dcColumns, mupProjectData, qactionid))
                {
                    returnValue = false;
                }
            }
            else if (ConstNameMup.PROSEDURE == tcode)
            {
                //通信形態
                dcColumns.CommunicationTypeCode = 6;
                // 7. ストアドプロシージャオプション
                if (!ConvertProsedureOptionInfo(dcColumns, mupProjectData, qactionid, jobVal, actionsData))
                {
                    returnValue = false;
                }
            }
            // Exception settings apply to select, update, delete and multi-select actions. Insert
            // and procedure actions skip them.
            if ( ConstNameMup.SELECT == tcode
                || ConstNameMup.UPDATE == tcode
                || ConstNameMup.DELETE == tcode
                || ConstNameMup.MultiSELECT == tcode
                )
            {
                //8. 例外
                if (!ConvertExceptionInfo(dcColumns, mupProjectData, qactionid, tcode, dtDbnotice, actionOrder))
                {
                    returnValue = false;
                }
            }
            return returnValue;
        }
        #endregion

        #region DBコミュニケーション代入情報変更
        /// <summary>
        /// DBコミュニケーション代入情報変更
        /// </summary>
        /// <param name="dcColumns">DBコミュニケーションデータテーブル</param>
        /// <param name="tcode">アクション種別コード</param>
        /// <param name="mupProjectData">MESIFエクスポートデータ</param>
        /// <param name="row">データロウ</param>
        /// <param name="actionsData">アクションデータ</param>
        /// <param name="changefieldDt">置換データ</param>
        /// <param name="qactionid">アクションＩＤ</param>
        /// <returns>正常／E時異常</returns>
        private bool ConvertActionDBAllocateInfo(DbCommunicationsColumnsData dcColumns, ushort tcode, DataSet mupProjectData,
            DataRow row, ActionsColumnsData actionsData, DataTable changefieldDt, ushort qactionid)
        {
            // Builds the allocation rows of a DB action from its FIELDS rows. Each field row is
            // paired with the replacement-data row at the same 0-based position (ROW_NO). That row
            // supplies the target field ID and, while it is still unknown, the table ID. The
            // assignment source is then set from the field's Ctype: device address, server or unit
            // time, date-time string, numeric or string constant, or variable. For stored
            // procedures, most problems mark the whole action deleted and stop the loop. For other
            // kinds, only the failing allocation is dropped and the loop continues.
            bool returnValue = true;
            //代入処理アクション情報全行の定義
            ushort valUShort = 0;
            ushort tempOrder = 0;      // 項目順序
            ushort allocateId = 0;     // 代入ＩＤ
            ushort tagId = 0;          // 代入Tag
            ushort elementId = 0;      // 代入Element
            // Target job IDs are one above source job IDs, so subtracting one gives the source job
            // ID that keys the variable-conversion lookup.
            ushort jobIdVal = (ushort)(actionsData.JobId - 1);   // 変換元ジョブID
            // 0-based position of the current field row among this action's fields. It selects the
            // replacement-data row and the variable-conversion row, and plus one it is the field
            // number shown in messages.
            ushort changeflag = 0;     // 処理アクションに対しての情報行数

            #region DBデータの初期化
            DbCommunicationsHelper helper = new DbCommunicationsHelper(m_Manager);
            // The key for the existing allocation rows is built from the raw JOBS and ActionsId
            // values of the ACTIONS row, without the +1 shift applied to target job IDs.
            ushort jobVal = Convert.ToUInt16(row[ConstNameMup.ColumnJobsId].ToString());
            ushort actionVal = Convert.ToUInt16(row[ConstNameMup.ColumnActionsId].ToString());
            DataTable tempDb = new DataTable();
            helper.GetDbAllocationDataByKey(
                jobVal,
                (ushort)2,
                actionVal,
                out tempDb);
            #endregion

            // Holds the row's ActionsId value as text. It filters both the FIELDS rows and the
            // replacement-data rows.
            string jobIdStr = row[ConstNameMup.ColumnActionsId].ToString();
            // Holds the keys of allocations already accepted for select and multi-select actions,
            // mapped to their AllocateId. A second allocation to the same destination can then be
            // rejected, and the message can name the first one.
            Dictionary<string, ushort> keysMap = new Dictionary<string, ushort>();
            //FIELDSテーブルの存在チェック
            if (!mupProjectData.Tables.Contains(ConstNameMup.TableFIELDS))
            {
                // Without a FIELDS table the method returns before the zero-allocation check at
                // the end, so no warning is raised and the action is not flagged.
                return true;
            }
            DataRow[] rowsFieldData = mupProjectData.Tables[ConstNameMup.TableFIELDS].Select(
                ConstNameMup.ColumnActionsId + " = '" + jobIdStr + "'");

            // Counts the field rows that converted without a problem; in the stored-procedure
            // branch, every field that passes through that branch is also counted. If it stays 0,
            // the action is reported and deleted at the end, except for delete actions.
            ushort allocateCount = 0;  // 代入情報件数
            JobsHelper jobHelper = new JobsHelper(m_Manager);
            DataTable jobTable = new DataTable();
            jobHelper.GetJobData(actionsData.JobId, out jobTable); //エラー生成用対象ジョブデータが必要
            JobsColumnsData jobsData = JobsColumnsData.GetLists(jobTable, new DataLinkHelper(m_Manager))[0];
            //全行数分処理を行なう
            foreach (DataRow drF in rowsFieldData)
            {
                // Each field gets a new row from the fetched allocation table. The row is added
                // only when the conversion reaches an add, so a row abandoned by a break is never
                // stored.
                DataRow newRow = tempDb.NewRow();
                AllocationsColumnsData allocationsData =
                    new AllocationsColumnsData(newRow, new DataLinkHelper(m_Manager));

                // The allocation is keyed by the action's target job, routine type and action ID.
                // Every source field starts at 0 or empty, so a source that no branch sets stays
                // at these values.
                allocationsData.JobId = (ushort)(actionsData.JobId);
                allocationsData.RoutineTypeCode = actionsData.RoutineTypeCode;
                allocationsData.ActionId = actionsData.ActionId;
                allocationsData.DeleteFlg = 0;
                allocationsData.AllocateClassCode = 0;
                allocationsData.AllocateDataTagId = 0;
                allocationsData.AllocateDataId = 0;
                allocationsData.AllocateDataTypeCode = 0;
                allocationsData.AllocateConst = "";
                // Set when the source value itself was rejected. For non-procedure actions the row
                // is still stored with an empty source but is not counted. For stored procedures
                // it ends the conversion with ERR_CODE_30000032.
                bool destProblemFlg = false;

                // ストアドプロシージャ以外の場合
                if (ConstNameMup.PROSEDURE != tcode)
                {
                    // 代入ＩＤ の値そのままをＳＱＬ＿軽便代入ＩＤ（IVALUE＿ＩＤ）の値とする
                    allocationsData.AllocateId = ++allocateId;
                    // アクション項目順序
                    allocationsData.Order = ++tempOrder;
                    // 代入ＩＤが0でない場合
                    if (0 != allocationsData.AllocateId)
                    {
                        //処理アクションＩＤ、フィールドＩＤで置換データから読む行を取得する
                        DataRow[] rowsChange =
                         changefieldDt.Select("ACTION_Id = '" + jobIdStr + "' AND " +
                         "tablename = '" + ConstNameMup.TableFIELDS + "' AND ROW_NO = " + changeflag);

                        // The replacement-data row for this field is found by ACTIONS id, the
                        // FIELDS table name and a ROW_NO equal to the field's position. For
                        // example, the third field of action 7 uses ACTION_Id '7' and ROW_NO 2.
                        // When several rows match, only the first is used.
                        if (0 < rowsChange.Length)
                        {
                            DataRow changeRow = rowsChange[0];

                            //「フィールド情報のフィールドＩＤ」＝「置換データのFLD＿ＩＤ」
                            if (IsValidColumn(changeRow, "FLD_ID") &&
                                ushort.TryParse(changeRow["FLD_ID"].ToString(), out valUShort))
                            {
                                allocationsData.FieldId = valUShort;

                                //「SQLタイポし情報のテーブルＩＤ」が未設定
                                if (0 == dcColumns.TableId)
                                {
                                    //「置換データのTBL＿ＩＤ」を設定
                                    if (ushort.TryParse(changeRow["TBL_ID"].ToString(), out valUShort))
                                    {
                                        // The first replacement row that carries a TBL_ID fixes
                                        // the table for the action. Later rows do not change it
                                        // once it is non-zero.
                                        dcColumns.TableId = valUShort;
                                    }
                                }
                            }
                        }
                        //「SQLタイポし情報のテーブルＩＤ」が未設定
                        if (0 == dcColumns.TableId)
                        {
                            //「ジョブの名称」、「SQL順序」、「元テーブル名」
                            m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(
                                ConstErrorCode.ERR_CODE_30000014, new string[] {
                                jobsData.JobName, actionsData.Order.ToString(),
                                row[ConstNameMup.ColumnTable].ToString()
                             }));
                            // Without a table no allocation can be resolved, so the action is
                            // flagged for deletion and the loop stops. The break skips the table
                            // save and the counters for this iteration. Rows from earlier fields
                            // were already saved by the save at the end of each iteration.
                            actionsData.DeleteFlg = 1;
                            break;
                        }


                        //「代入元区分」が「機器情報」
                        if (IsValidColumn(drF, ConstNameMup.ColumnCtype) &&
                            ushort.TryParse(drF[ConstNameMup.ColumnCtype].ToString(), out valUShort))
                        {
                            // A device source takes Tag and Element shifted to 1-based IDs. Its
                            // data type comes from the component at that address when one exists;
                            // otherwise it stays 0.
                            if (ConstNameMup.DeviseTag == valUShort)
                            {
                                //代入情報.代入区分＝「機器アドレス」
                                allocationsData.AllocateClassCode = 1;

                                //Tag:代入Tag
                                //Element:代入Element
                                //の値を設定する
                                if (IsValidColumn(drF, ConstNameMup.ColumnTag) &&
                                    ushort.TryParse(drF[ConstNameMup.ColumnTag].ToString(), out tagId))
                                {
                                    allocationsData.AllocateDataTagId = ++tagId;
                                    if (IsValidColumn(drF, ConstNameMup.ColumnElm) &&
                                        ushort.TryParse(drF[ConstNameMup.ColumnElm].ToString(), out elementId))
                                    {
                                        allocationsData.AllocateDataId = ++elementId;

                                        //代入元データ型
                                        DeviceTagsHelper columnHelper = new DeviceTagsHelper(m_Manager);
                                        DataTable tempTable = new DataTable();
                                        columnHelper.GetCompornetData(allocationsData.AllocateDataTagId,
                                            allocationsData.AllocateDataId, out tempTable);
                                        //警告を実行しない為にデータチェックを行なう
                                        if (0 < tempTable.Rows.Count)
                                        {
                                            CompornentsColumnsData tempCompornet = CompornentsColumnsData.GetLists(tempTable)[0];
                                            allocationsData.AllocateDataTypeCode = tempCompornet.DataTypeCode;
                                        }

                                        //選択オプションデータが「全データ取得」の時
                                        if (ConstNameMup.SELECT == tcode)
                                        {
                                            // For plain select actions, a device source also
                                            // requires trigger buffering on the job. When
                                            // CheckTriggerBufferring fails, the job's flag is
                                            // cleared, the job table is saved and a warning is
                                            // added, but the allocation is kept.
                                            allocationsData.DbCommunicationsData = dcColumns;

                                            //トリガ・ジョブ設定（SQLタイポし情報.触発型バッファリング利用有無＝「利用」への設定）
                                            if (!allocationsData.CheckTriggerBufferring())
                                            {
                                                jobsData.TriggerBufferingFlg = 0;
                                                jobHelper.SetJobData(jobTable);

                                                m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(
                                                    ConstErrorCode.ERR_CODE_30000008, new string[] { jobsData.JobName }));
                                            }
                                        }
                                    }
                                }
                            }
                            //代入元区分が「代入情報.その他」になる場合
                            else if (ConstNameMup.Date == valUShort)
                            {
                                // The literal "server" selects class 205 and "unit" selects class
                                // 203, both with data type 401. Any other value leaves the source
                                // at class 0 with type 0.
                                if (IsValidColumn(drF, ConstNameMup.ColumnCval))
                                {
                                    //値が「server」
                                    if ("server" == (string)drF[ConstNameMup.ColumnCval])
                                    {
                                        //サーバー日時を代入する
                                        allocationsData.AllocateClassCode = 205;
                                        allocationsData.AllocateDataTypeCode = 401;
                                    }
                                    //値が「unit」
                                    else if ("unit" == (string)drF[ConstNameMup.ColumnCval])
                                    {
                                        //MESインタフェースユニット日時を代入する
                                        allocationsData.AllocateClassCode = 203;
                                        allocationsData.AllocateDataTypeCode = 401;
                                    }
                                }
                            }
                            //代入情報.日時文字列
                            else if (ConstNameMup.DateString == valUShort)
                            {
                                // Date-time strings keep the raw value as constant text, with
                                // class 206 and data type 301.
                                allocationsData.AllocateClassCode = 206;
                                allocationsData.AllocateDataTypeCode = 301;
                                //値を代入する
                                allocationsData.AllocateConst = drF[ConstNameMup.ColumnCval].ToString();
                            }
                            //数値定数
                            else if (ConstNameMup.NumericValue == valUShort)
                            {
                                allocationsData.AllocateClassCode = 101;
                                if (IsValidColumn(drF, ConstNameMup.ColumnCval))
                                {
                                    allocationsData.AllocateConst = drF[ConstNameMup.ColumnCval].ToString();
                                    //値の範囲チェック
                                    string tempConstVal = allocationsData.AllocateConst;
                                    ushort tempDataTypeCode;
                                    // CheckValidRange validates the numeric text and yields its
                                    // data type code. On rejection, the message shows the 1-based
                                    // field number (changeflag + 1), the source is cleared, and
                                    // destProblemFlg marks the field as not converted.
                                    if (!CheckValidRange(tempConstVal, out tempDataTypeCode))
                                    {
                                        string[] parms = { jobsData.JobName, actionsData.Order.ToString(), (changeflag + 1).ToString(), allocationsData.AllocateConst };
                                        m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(
                                                                           ConstErrorCode.ERR_CODE_30000036, parms));
                                        //代入定義からは除外する
                                        allocationsData.AllocateClassCode = 0;
                                        allocationsData.AllocateDataTagId = 0;
                                        allocationsData.AllocateDataId = 0;
                                        allocationsData.AllocateConst = string.Empty;
                                        allocationsData.AllocateDataTypeCode = 0;
                                        destProblemFlg = true;
                                    }
                                    else
                                    {
                                        allocationsData.AllocateDataTypeCode = tempDataTypeCode;
                                    }
                                }
                            }
                            //文字列定数
                            else if (ConstNameMup.String == valUShort)
                            {
                                // String constants share class code 101 with numeric ones and are
                                // typed as text (301) without a range check. If the value column
                                // is missing, class 101 is kept with an empty constant and data
                                // type 0.
                                allocationsData.AllocateClassCode = 101;
                                //「代入情報.代入値」に変値の「値」を代入
                                if (IsValidColumn(drF, ConstNameMup.ColumnCval))
                                {
                                    allocationsData.AllocateConst = drF[ConstNameMup.ColumnCval].ToString();
                                    //「代入情報.代入元データ型」＝「文字」
                                    allocationsData.AllocateDataTypeCode = 301;
                                }
                            }
                            //変数
                            else if (ConstNameMup.Variable == valUShort)
                            {
                                // The variable mapping is looked up by source job, source action
                                // ID, field position and the allocation data-class code. A local
                                // variable maps to class 4 and a global one to class 2, each with
                                // its new variable ID. Without a mapping, the source keeps its
                                // zeroed defaults.
                                DataRow drv =
                                 VariablesConversionAccessor.Instance().SelectVariableConversionRow(jobIdVal, qactionid, changeflag,VariablesJudgeUtility.DATA_CLASS_CODE_ALLOCATION);

                                if (null != drv)
                                {
                                    if (VariablesJudgeUtility.VARIABLE_TYPE_LOCAL ==
                                        Convert.ToUInt16(drv[VariablesConversionAccessor.ColumnPostVariableTypeCode].ToString()))
                                    {
                                        allocationsData.AllocateClassCode = 4;
                                        allocationsData.AllocateDataId = Convert.ToUInt16(drv[VariablesConversionAccessor.ColumnPostVariableId].ToString());
                                    }
                                    else if (VariablesJudgeUtility.VARIABLE_TYPE_GLOBAL ==
                                        Convert.ToUInt16(drv[VariablesConversionAccessor.ColumnPostVariableTypeCode].ToString()))
                                    {
                                        allocationsData.AllocateClassCode = 2;
                                        allocationsData.AllocateDataId = Convert.ToUInt16(drv[VariablesConversionAccessor.ColumnPostVariableId].ToString());

                                        // Only global variables put the job through the
                                        // trigger-buffering check here; local ones do not.
                                        allocationsData.DbCommunicationsData = dcColumns;
                                        //トリガ・ジョブ設定（SQLタイポし情報.触発型バッファリング利用有無＝「利用」への設定）
                                        if (!allocationsData.CheckTriggerBufferring())
                                        {
                                            jobsData.TriggerBufferingFlg = 0;
                                            jobHelper.SetJobData(jobTable);

                                            m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(
                                                ConstErrorCode.ERR_CODE_30000008, new string[] { jobsData.JobName }));
                                        }
                                    }
                                }
                            }
                        }

                        #region 代入の有効値チェック
                        // アクションＩＤ（IVALUE＿ACTIONS＿ＩＤ）
                        ActionsHelper actionHelper = new ActionsHelper(m_Manager);
                        DataTable actionTable = new DataTable();
                        // The stored action record is reloaded and attached to the communication
                        // wrapper together with the job before the checks below run.
                        actionHelper.GetActionData(allocationsData.JobId, allocationsData.RoutineTypeCode, allocationsData.ActionId, out actionTable);
                        ActionsColumnsData actData = ActionsColumnsData.GetLists(actionTable)[0];


                        allocationsData.DbCommunicationsData = dcColumns;
                        allocationsData.DbCommunicationsData.ActionsData = actData;
                        allocationsData.DbCommunicationsData.JobsData = jobsData;

                        // 「ジョブID＋区分＋アクションID＋代入区分＋代入Element＋代入TagのKey」
                        string keysVal = allocationsData.JobId + "_" +
                            allocationsData.RoutineTypeCode + "_" + allocationsData.ActionId + "_" +
                            allocationsData.AllocateClassCode+"_"+ allocationsData.AllocateDataId+"_"+ allocationsData.AllocateDataTagId;

                        //代入データがない場合
                        //または各値の代入先が決定していない場合
                        if (!allocationsData.IsAllocateData() || !allocationsData.CheckAllocateOperation())
                        {
                            // The checks run in a fixed order and only the first failure is
                            // reported. Missing data or an unresolved destination gives
                            // ERR_CODE_30000027 with the field name. A value out of range gives
                            // ERR_CODE_30000041. Only valid select and multi-select allocations
                            // reach the duplicate check. A failure clears the source and sets
                            // destProblemFlg, but the row is still added below.
                            m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(
                            ConstErrorCode.ERR_CODE_30000027, new string[] {
                                             jobsData.JobName, actionsData.Order.ToString(),
                                             drF[ConstNameMup.ColumnField].ToString()
                            }));
                            //代入定義からは除外する
                            allocationsData.AllocateClassCode = 0;
                            allocationsData.AllocateDataTagId = 0;
                            allocationsData.AllocateDataId = 0;
                            allocationsData.AllocateConst = string.Empty;
                            allocationsData.AllocateDataTypeCode = 0;
                            destProblemFlg = true;
                        }
                        //代入値範囲チェック
                        else if (!allocationsData.CheckValidity())
                        {
                            m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(
                            ConstErrorCode.ERR_CODE_30000041, new string[] {
                                             jobsData.JobName, actionsData.Order.ToString(),
                                             allocationsData.Order.ToString()
                            }));
                            //代入定義からは除外する
                            allocationsData.AllocateClassCode = 0;
                            allocationsData.AllocateDataTagId = 0;
                            allocationsData.AllocateDataId = 0;
                            allocationsData.AllocateConst = string.Empty;
                            allocationsData.AllocateDataTypeCode = 0;
                            destProblemFlg = true;
                        }
                        //検索の場合は重複チェックを行う
                        else if (ConstNameMup.SELECT == tcode || ConstNameMup.MultiSELECT == tcode)
                        {
                            // The key joins job, routine type, action, class code, data ID and tag
                            // ID in that order. For example, job 3, routine 2 and action 5 reading
                            // tag 4, element 8 of a device gives "3_2_5_1_8_4". A second field
                            // with the same key is reported with ERR_CODE_30000031, which names
                            // the earlier AllocateId, and has its source cleared. Duplicates do
                            // not set destProblemFlg, so they are still counted.
                            if (keysMap.ContainsKey(keysVal))
                            {
                                m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(
                                        ConstErrorCode.ERR_CODE_30000031, new string[] {
                                             jobsData.JobName, actionsData.Order.ToString(),
                                              allocationsData.Order.ToString(),keysMap[keysVal].ToString()
                                        }));
                                //代入定義からは除外する
                                allocationsData.AllocateClassCode = 0;
                                allocationsData.AllocateDataTagId = 0;
                                allocationsData.AllocateDataId = 0;
                                allocationsData.AllocateConst = string.Empty;
                                allocationsData.AllocateDataTypeCode = 0;
                            }
                            else
                            {
                                keysMap.Add(keysVal, allocationsData.AllocateId);
                            }
                        }
                        #endregion

                        // Reached for every field of a non-procedure action whose AllocateId is
                        // non-zero, including fields whose source was cleared. A cleared row keeps
                        // its field ID and order.
                        tempDb.Rows.Add(newRow);
                    }
                }
                //ストアドプロシージャの場合
                else if (ConstNameMup.PROSEDURE == tcode)
                {
                    // 返回値以外のフィールド
                    if (IsValidColumn(drF, ConstNameMup.ColumnField) &&
                        drF[ConstNameMup.ColumnField].ToString() != "RETURN")
                    {
                        // 処理アクション項目上の代入情報の順序
                        allocationsData.AllocateId = ++allocateId;
                        // アクション項目順序
                        allocationsData.Order = ++tempOrder;
                        // 代入順序が0でない場合
                        if (0 != allocationsData.AllocateId)
                        {
                            // For stored procedures, each parameter field other than RETURN
                            // becomes an allocation. The RETURN field is not allocated here; it
                            // reaches the single-field table lookup further down.
                            DataRow rowField = null;
                            //処理アクションＩＤ、フィールドＩＤで置換データから読む行を取得する
                            DataRow[] dataRows =
                                changefieldDt.Select("ACTION_Id = '" + jobIdStr + "' AND " +
                                "tablename = '" + ConstNameMup.TableFIELDS + "' AND ROW_NO = " + changeflag);
                            // filterで検索ですので、複数条件に該当できます。
                            if (0 < dataRows.Length)
                            {
                                rowField = dataRows[0];

                                //「フィールド情報.フィールドＩＤ」＝「置換データＩＤ.FLD＿ＩＤ」
                                if (IsValidColumn(rowField, "FLD_ID") &&
                                    ushort.TryParse(rowField["FLD_ID"].ToString(), out valUShort))
                                {
                                    allocationsData.FieldId = valUShort;
                                    //「SQLタイポし情報.テーブルＩＤ」が未設定の場合
                                    if (0 == dcColumns.TableId)
                                    {
                                        //「置換データＩＤ.TBL＿ＩＤ」を設定
                                        if (ushort.TryParse(rowField["TBL_ID"].ToString(), out valUShort))
                                        {
                                            dcColumns.TableId = valUShort;
                                        }
                                    }

                                    DataLinkHelper dataHelper = new DataLinkHelper(m_Manager);
                                    // The direction code of the target field comes from the
                                    // resolved table and field ID. Fields with direction 1 or 3
                                    // put the job through the trigger-buffering check.
                                    ushort change_DIRECTION_CODE = 
                                        dataHelper.GetFieldDirectionCode(dcColumns.TableId, allocationsData.FieldId);
                                    if (0 < change_DIRECTION_CODE.ToString().Length)
                                    {
                                        //「フィールドの方向区分コード」＝１または３

                                        if (1 == change_DIRECTION_CODE || 3 == change_DIRECTION_CODE)
                                        {
                                            allocationsData.DbCommunicationsData = dcColumns;
                                            //トリガ・ジョブ設定（SQLタイポし情報.触発型バッファリング利用有無＝「利用」への設定）
                                            if (!allocationsData.CheckTriggerBufferring())
                                            {
                                                jobsData.TriggerBufferingFlg = 0;
                                                jobHelper.SetJobData(jobTable);

                                                m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(
                                                 ConstErrorCode.ERR_CODE_30000008, new string[] { jobsData.JobName }));
                                            }
                                        }
                                    }
                                }
                            }


                            // In this path a missing table is reported with ERR_CODE_30000015
                            // before the source is read, and the action is flagged and the loop
                            // stops.
                            if (0 == dcColumns.TableId)
                            {
                                //テーブルが未設定です。
                                m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(
                                                    ConstErrorCode.ERR_CODE_30000015, new string[] {
                                jobsData.JobName, actionsData.Order.ToString(),
                                row[ConstNameMup.ColumnTable].ToString()
                             }));
                                actionsData.DeleteFlg = 1;
                                break;
                            }


                            //「代入元区分」＝「機器情報」
                            if (IsValidColumn(drF, ConstNameMup.ColumnCtype) &&
                                ushort.TryParse(drF[ConstNameMup.ColumnCtype].ToString(), out valUShort))
                            {
                                //機器情報
                                if (ConstNameMup.DeviseTag == valUShort)
                                {
                                    //代入情報.代入区分＝「機器アドレス」
                                    allocationsData.AllocateClassCode = 1;
                                    //Tag:代入Tag
                                    //Element:代入Element
                                    //の値を設定する
                                    if (IsValidColumn(drF, ConstNameMup.ColumnTag) &&
                                        ushort.TryParse(drF[ConstNameMup.ColumnTag].ToString(), out tagId))
                                    {
                                        allocationsData.AllocateDataTagId = ++tagId;
                                    }
                                    // Tag and element are parsed independently here. A missing
                                    // element leaves AllocateDataId at 0 while the tag is still
                                    // set, and the component lookup runs with whatever IDs were
                                    // set.
                                    if (IsValidColumn(drF, ConstNameMup.ColumnElm) &&
                                        ushort.TryParse(drF[ConstNameMup.ColumnElm].ToString(), out elementId))
                                    {
                                        allocationsData.AllocateDataId = ++elementId;
                                    }

                                    //代入元データ型
                                    DeviceTagsHelper columnHelper = new DeviceTagsHelper(m_Manager);
                                    DataTable tempTable = new DataTable();
                                    columnHelper.GetCompornetData(allocationsData.AllocateDataTagId,
                                        allocationsData.AllocateDataId, out tempTable);
                                    //警告を実行しない為にデータチェックを行なう
                                    if (0 < tempTable.Rows.Count)
                                    {
                                        CompornentsColumnsData tempCompornet = CompornentsColumnsData.GetLists(tempTable)[0];
                                        allocationsData.AllocateDataTypeCode = tempCompornet.DataTypeCode;
                                    }
                                }
                                //代入情報.その他
                                else if (ConstNameMup.Date == valUShort)
                                {
                                    // Any value other than "server" or "unit" keeps class 0, but
                                    // the data type is set to 401 in every case.
                                    if ("server" == drF[ConstNameMup.ColumnCval].ToString())
                                    {
                                        //サーバー日時を代入する
                                        allocationsData.AllocateClassCode = 205;
                                    }
                                    else if ("unit" == drF[ConstNameMup.ColumnCval].ToString())
                                    {
                                        //MESインタフェースユニット日時を代入する
                                        allocationsData.AllocateClassCode = 203;
                                    }
                                    //代入元データ型
                                    allocationsData.AllocateDataTypeCode = 401;
                                }
                                //日時文字列
                                else if (ConstNameMup.DateString == valUShort)
                                {
                                    allocationsData.AllocateClassCode = 206;
                                    allocationsData.AllocateDataTypeCode = 301;

                                    allocationsData.AllocateConst = drF[ConstNameMup.ColumnCval].ToString();
                                }
                                //数値定数
                                else if (ConstNameMup.NumericValue == valUShort)
                                {
                                    allocationsData.AllocateClassCode = 101;
                                    if (IsValidColumn(drF, ConstNameMup.ColumnCval))
                                    {
                                        allocationsData.AllocateConst = drF[ConstNameMup.ColumnCval].ToString();
                                        //値の範囲チェック
                                        string tempConstVal = allocationsData.AllocateConst;
                                        ushort tempDataTypeCode;
                                        // A rejected numeric constant is reported with its 1-based
                                        // field number. Unlike the non-procedure path, the source
                                        // is not cleared. Instead, destProblemFlg ends the action
                                        // at the zero-data check below, unless an earlier check
                                        // stops it first.
                                        if (!CheckValidRange(tempConstVal, out tempDataTypeCode))
                                        {
                                            string[] parms = { jobsData.JobName, actionsData.Order.ToString(), (changeflag + 1).ToString(), allocationsData.AllocateConst };
                                            m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(
                                                                               ConstErrorCode.ERR_CODE_30000036, parms));
                                            //代入定義からは除外する
                                            destProblemFlg = true;
                                        }
                                        else
                                        {
                                            allocationsData.AllocateDataTypeCode = tempDataTypeCode;
                                        }
                                    }
                                }
                                //文字列
                                else if (ConstNameMup.String == valUShort)
                                {
                                    allocationsData.AllocateClassCode = 101;
                                    if (IsValidColumn(drF, ConstNameMup.ColumnCval))
                                    {
                                        allocationsData.AllocateConst = drF[ConstNameMup.ColumnCval].ToString();
                                    }
                                    // Text type 301 is set even when the value column is missing.
                                    allocationsData.AllocateDataTypeCode = 301;
                                }
                                //変数
                                else if (ConstNameMup.Variable == valUShort)
                                {
                                    // Parameter variables use the PARAM data-class code. The
                                    // variable ID and data type both come from the mapping. A type
                                    // code that is neither local nor global leaves the class at 0
                                    // but still copies the ID and the type.
                                    DataRow drv =
                                     VariablesConversionAccessor.Instance().SelectVariableConversionRow(jobIdVal, qactionid, changeflag,VariablesJudgeUtility.DATA_CLASS_CODE_PARAM);

                                    if (null != drv)
                                    {
                                        if (VariablesJudgeUtility.VARIABLE_TYPE_LOCAL ==
                                            Convert.ToUInt16(drv[VariablesConversionAccessor.ColumnPostVariableTypeCode].ToString()))
                                        {
                                            allocationsData.AllocateClassCode = 4;
                                        }
                                        if (VariablesJudgeUtility.VARIABLE_TYPE_GLOBAL ==
                                            Convert.ToUInt16(drv[VariablesConversionAccessor.ColumnPostVariableTypeCode].ToString()))
                                        {
                                            allocationsData.AllocateClassCode = 2;
                                        }

                                        allocationsData.AllocateDataId =
                                            Convert.ToUInt16(drv[VariablesConversionAccessor.ColumnPostVariableId].ToString());
                                        allocationsData.AllocateDataTypeCode =
                                            Convert.ToUInt16(drv[VariablesConversionAccessor.ColumnPostDataTypeCode].ToString());
                                    }
                                    else
                                    {
                                        // A parameter without a variable mapping is marked as a
                                        // problem. That ends the action with ERR_CODE_30000032
                                        // below, unless an earlier check stops it first.
                                        destProblemFlg = true;
                                    }
                                }
                            }


                            // アクションＩＤ（IVALUE＿ACTIONS＿ＩＤ）
                            ActionsHelper actionHelper = new ActionsHelper(m_Manager);
                            DataTable actionTable = new DataTable();
                            // The action and job are attached to the wrapper before the checks, as
                            // in the non-procedure path.
                            actionHelper.GetActionData(allocationsData.JobId, allocationsData.RoutineTypeCode, allocationsData.ActionId, out actionTable);
                            ActionsColumnsData actData = ActionsColumnsData.GetLists(actionTable)[0];


                            allocationsData.DbCommunicationsData = dcColumns;
                            allocationsData.DbCommunicationsData.ActionsData = actData;
                            allocationsData.DbCommunicationsData.JobsData = jobsData;


                            //代入テーブルの項目は、
                            //前後処理の時は、Select文で使用する結果テーブル
                            DataTable tableDest = null;
                            AccessTablesHelper accessHelper = new AccessTablesHelper(m_Manager);
                            accessHelper.GetAccessTableData(dcColumns.TableId, out tableDest);


                            // The source table name from the ACTIONS row is used only in the
                            // messages below.
                            string destTable = row[ConstNameMup.ColumnTable].ToString();

                            //各値の代入先が決定していない場合
                            if (!allocationsData.CheckAllocateOperation())
                            {
                                // In the procedure path, every failed check flags the whole action
                                // for deletion and stops the loop, so later parameters are never
                                // converted. The checks run in this order: destination
                                // (ERR_CODE_30000016), value range (ERR_CODE_30000045), then
                                // missing data or an earlier problem (ERR_CODE_30000032).
                                m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(
                                    ConstErrorCode.ERR_CODE_30000016, new string[] {
                                                jobsData.JobName, actionsData.Order.ToString(),
                                                destTable, allocationsData.FieldId.ToString()
                                 }));
                                actionsData.DeleteFlg = 1;
                                break;
                            }
                            //代入値範囲チェック
                            if (!allocationsData.CheckValidity())
                            {
                                m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(
                                ConstErrorCode.ERR_CODE_30000045, new string[] {
                                             jobsData.JobName, actionsData.Order.ToString(),
                                             destTable, allocationsData.FieldId.ToString()  }));
                                actionsData.DeleteFlg = 1;
                                break;
                            }
                            //代入データがない場合、または変換に問題があった場合
                            if (!allocationsData.IsAllocateData() || destProblemFlg)
                            {
                                //処理対象アクションに代入定義０件
                                m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(
                                ConstErrorCode.ERR_CODE_30000032, new string[] {
                                             jobsData.JobName, actionsData.Order.ToString()
                                 }));
                                actionsData.DeleteFlg = 1;
                                break;
                            }

                            // Only a parameter that passed all three checks is stored.
                            tempDb.Rows.Add(newRow);
                            if (0 == dcColumns.TableId)
                            {
                                //テーブルが未設定です。
                                m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(
                                                    ConstErrorCode.ERR_CODE_30000015, new string[] {
                                jobsData.JobName, actionsData.Order.ToString(),
                                row[ConstNameMup.ColumnTable].ToString()
                             }));
                                actionsData.DeleteFlg = 1;
                                break;
                            }

                        }
                    }
                    else if (ConstNameMup.PROSEDURE == tcode &&
                        1 == mupProjectData.Tables[ConstNameMup.TableFIELDS].Select(
                        ConstNameMup.ColumnActionsId + " = '" + jobIdStr + "'").Length)
                    {
                        // Reached for a procedure field that is RETURN or has no Field value, and
                        // only when it is the action's only FIELDS row. The table is then found by
                        // name among the access tables that have no field definitions, and the
                        // first such match is used.
                        AccessTablesHelper helper1 = new AccessTablesHelper(m_Manager);
                        DataTable tabless = new DataTable();
                        helper1.GetAccessTableData(out tabless);
                        List<AccessTablesColumnsData> cdClmDs =
                            AccessTablesColumnsData.GetLists(tabless, new DataLinkHelper(m_Manager));
                        foreach (AccessTablesColumnsData cdCls in cdClmDs)
                        {
                            if (cdCls.DbTableName.Equals(row[ConstNameMup.ColumnTable].ToString()))
                            {
                                DataTable table = new DataTable();
                                helper1.GetFieldData(cdCls.TableId, out table);
                                if (0 == table.Rows.Count)
                                {
                                    dcColumns.TableId = cdCls.TableId;
                                    break;
                                }
                            }
                        }
                        // If no field-less table with that name was found and TableId is still 0,
                        // the action is flagged and the loop stops.
                        if (0 == dcColumns.TableId)
                        {
                            //テーブルが未設定です
                            m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(
                                                ConstErrorCode.ERR_CODE_30000015, new string[] {
                                jobsData.JobName, actionsData.Order.ToString(),
                                row[ConstNameMup.ColumnTable].ToString()
                             }));
                            actionsData.DeleteFlg = 1;
                            break;
                        }
                    }
                    // Every procedure field that reaches this point is counted, the RETURN field
                    // included. A procedure action is therefore not reported as having zero
                    // allocations just because its only field is the return value.
                    allocateCount++;
                }
                // The position advances for every field that did not break out, so ROW_NO and the
                // variable lookup stay aligned with the order of the FIELDS rows.
                changeflag++;
                // The allocation table is written after every field, so rows added before a later
                // break are already stored.
                helper.SetDbAllocationData(tempDb);
                //変換に問題がなかった場合
                if (!destProblemFlg)
                {
                    // A field whose source was rejected is not counted. For stored procedures,
                    // this adds to the count already taken above.
                    allocateCount++;
                }
            }
            //代入情報が0件 
            if (0 == allocateCount && ConstNameMup.DELETE != tcode)
            {
                // Zero converted fields flags the action for deletion with ERR_CODE_30000022,
                // except for delete actions, which need no allocations. A break on the first field
                // also leaves the count at 0, so that case gets this warning in addition to the
                // one that caused the break.
                m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(
                ConstErrorCode.ERR_CODE_30000022, new string[] {
                                jobsData.JobName, actionsData.Order.ToString()
                 }));
                actionsData.DeleteFlg = 1;
            }

            return returnValue;
        }
        #endregion

        #region 抽出条件変更処理
        /// <summary>
        /// 抽出条件変更処理
        /// </summary>
        /// <param name="dcColumns">DBコミュニケーションデータテーブル</param>
        /// <param name="mupProjectData">MESIFエクスポートデータ</param>
        /// <param name="row">処理アクションの行</param>
        /// <param name="actionsData">アクションデータ</param>
        /// <param name="changefieldDt">置換データ</param>
        /// <param name="qactionid">アクションＩＤ</param>
        /// <param name="tcode">アクション種別コード</param>
        /// <returns>正常／E時異常</returns>
        private bool ConvertActionDBWhereInfo(DbCommunicationsColumnsData dcColumns, DataSet mupProjectData,
            DataRow row, ActionsColumnsData actionsData, DataTable changefieldDt, ushort qactionid, ushort tcode)
        {
            // Builds the where-condition rows of a DB action from its ACONDITIONS rows. Each row
            // is paired with the replacement-data row at the same 0-based position, which gives
            // the compared field and, while it is unknown, the table. Each condition gets a join
            // type, a comparison operator and a comparison source chosen by its Ctype. A condition
            // that cannot be resolved is cleared or flagged deleted, and delete actions drop
            // flagged conditions. A missing table flags the whole action and stops the loop. The
            // method returns true on every path.
            bool returnValue = true;
            // Source job ID (target minus one), used as the key for the variable-conversion
            // lookup.
            ushort jobVal = (ushort)(actionsData.JobId - 1);   // 変換元ジョブID
            #region t型定義

            ushort valUShort = 0;
            ushort whereId = 0;        // 抽出条件ＩＤ
            ushort tempOrder = 0;      // 処理順序
            ushort compDataTagVal = 0; // 比較データ用タグＩＤ取得用
            ushort compDataIdVal = 0;  // 比較データ用Element取得用
            // 0-based position of the condition row. It picks the replacement-data row and the
            // variable mapping, and plus one it is the condition number in range messages.
            ushort changeFlagCount = 0; // count取得用

            ushort routineTypeCode = actionsData.RoutineTypeCode;            // 前後処理区分コード
            #endregion

            #region DBデータの初期化
            DbCommunicationsHelper helper = new DbCommunicationsHelper(m_Manager);
            string jobIdStr2 = row[ConstNameMup.ColumnActionsId].ToString();
            DataTable tempDb = new DataTable();
            // Existing where-condition rows are fetched by the action's target job, routine type 2
            // and action ID. New rows are created from this table.
            helper.GetDbWhereConditionDataByKey(actionsData.JobId, (ushort)2, actionsData.ActionId,out tempDb);
            #endregion
            //抽出条件テーブルの存在チェック
            if (mupProjectData.Tables.Contains(ConstNameMup.TableACONDITIONS))
            {
                // Conditions are selected by comparing ActionsId, as text, with the row's
                // ActionsId value. Without an ACONDITIONS table nothing is fetched, added or
                // saved.
                DataRow[] rowsACData = mupProjectData.Tables[ConstNameMup.TableACONDITIONS].Select(
                    ConstNameMup.ColumnActionsId + " = '" + jobIdStr2 + "'");

                //抽出条件テーブルデータ取得
                foreach (DataRow drA in rowsACData)
                {
                    DataRow addRow = tempDb.NewRow();
                    WhereConditionsColumnsData wClmD =
                        new WhereConditionsColumnsData(
                        addRow, new DataLinkHelper(m_Manager));

                    // The communication wrapper is shared. A TableId found for one condition is
                    // therefore visible to the next condition and to the order-by step.
                    wClmD.DbCommunicationsData = dcColumns;
                    wClmD.JobId = actionsData.JobId;
                    wClmD.RoutineTypeCode = routineTypeCode;
                    wClmD.ActionId = actionsData.ActionId;
                    // 抽出条件ＩＤ（IVALUE＿PWHERES＿ＩＤ）
                    wClmD.WhereId = ++whereId;
                    // 削除フラグ
                    wClmD.DeleteFlg = 0;

                    wClmD.CompairingDataTagId = 0;
                    wClmD.CompairingDataId = 0;
                    wClmD.CompairingConst = "";
                    wClmD.CompairingDataTypeCode = 0;
                    wClmD.CompairingClassCode = 0;
                    JobsHelper jobHelper = new JobsHelper(m_Manager);
                    DataTable jobTable = new DataTable();
                    // The job is reloaded for every condition, only to provide the job name for
                    // messages.
                    jobHelper.GetJobData(wClmD.JobId, out jobTable);
                    //ジョブデータ
                    JobsColumnsData jobsData =
                        JobsColumnsData.GetLists(jobTable, new DataLinkHelper(m_Manager))[0];

                    //AccessTable定義
                    if (tcode == ConstNameMup.DELETE)
                    {
                        // For delete actions, TableId is cleared on every condition. This discards
                        // the table that ConvertActionDBComunicateInfo matched by name, so each
                        // condition's replacement row must supply TBL_ID again.
                        dcColumns.TableId = 0;
                    }

                    if (0 != wClmD.WhereId)
                    {
                        #region 結合区分コードの取得
                        // The first condition has no join (0). Later conditions use 2 for the
                        // lowercase text "or" and 1 for anything else, so "OR", an empty value or
                        // a missing column all join with 1.
                        if (1 == wClmD.WhereId)
                        {
                            wClmD.JoinTypeCode = 0;
                        }
                        else if (IsValidColumn(drA, ConstNameMup.ColumnComb) && drA[ConstNameMup.ColumnComb].ToString() ==
                            "or")
                        {
                            wClmD.JoinTypeCode = 2;
                        }
                        else
                        {
                            wClmD.JoinTypeCode = 1;
                        }
                        #endregion

                        #region CompairingField
                        // Uses the same ROW_NO pairing as the allocations, but with the
                        // ACONDITIONS table name. For example, the second condition of action 7
                        // reads ACTION_Id '7' with ROW_NO 1.
                        DataRow[] rowsChange =
                         changefieldDt.Select("ACTION_Id = '" + jobIdStr2 + "' AND " +
                         "tablename = '" + ConstNameMup.TableACONDITIONS + "' AND ROW_NO = " + changeFlagCount);

                        if (rowsChange.Length > 0)
                        {
                            DataRow changeRow = rowsChange[0];

                            //「フィールド情報.フィールドＩＤ」＝「置換データの FLD＿ＩＤ」
                            if (IsValidColumn(changeRow, "FLD_ID") &&
                            ushort.TryParse(changeRow["FLD_ID"].ToString(), out valUShort))
                            {
                                wClmD.FieldId = valUShort;
                                //SQLタイポし情報.テーブルＩＤが未設定
                                if (0 == dcColumns.TableId)
                                {
                                    //「置換データのTBL＿ＩＤ」を設定
                                    if (IsValidColumn(changeRow, "TBL_ID") &&
                                        ushort.TryParse(changeRow["TBL_ID"].ToString(), out valUShort))
                                    {
                                        dcColumns.TableId = valUShort;
                                    }
                                }
                            }
                        }

                        //テーブルＩＤが未設定の場合
                        if (0 == dcColumns.TableId)
                        {
                            //削除の場合はテーブル未設定を警告する
                            if (4 == dcColumns.CommunicationTypeCode)
                            {
                                m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(
                                    ConstErrorCode.ERR_CODE_30000014, new string[] {
                            jobsData.JobName, actionsData.Order.ToString(),
                            row[ConstNameMup.ColumnTable].ToString()
                         }));
                            }
                            // Without a table, the action is flagged for deletion and the
                            // remaining conditions are skipped; only delete actions (communication
                            // type 4) get a warning. Rows already added are still saved after the
                            // loop.
                            actionsData.DeleteFlg = 1;
                            break;
                        }
                        #endregion

                        #region 演算子
                        //「抽出条件テーブル.演算子」値設定
                        if (IsValidColumn(drA, ConstNameMup.ColumnOparator) &&
                            ushort.TryParse(drA[ConstNameMup.ColumnOparator].ToString(), out valUShort))
                        {
                            // Source operator values map to comparison type codes: Equal 1,
                            // NotEqual 2, GreaterThan 3, LessThan 4, NotGreaterThan 5, NotLessThan
                            // 6. Any other value leaves the code unchanged.
                            if (ConstNameMup.Equal == valUShort)
                            {
                                wClmD.CompairingTypeCode = 1;
                            }
                            else if (ConstNameMup.NotEqual == valUShort)
                            {
                                wClmD.CompairingTypeCode = 2;
                            }
                            else if (ConstNameMup.LessThan == valUShort)
                            {
                                wClmD.CompairingTypeCode = 4;
                            }
                            else if (ConstNameMup.GreaterThan == valUShort)
                            {
                                wClmD.CompairingTypeCode = 3;
                            }
                            else if (ConstNameMup.NotLessThan == valUShort)
                            {
                                wClmD.CompairingTypeCode = 6;
                            }
                            else if (ConstNameMup.NotGreaterThan == valUShort)
                            {
                                wClmD.CompairingTypeCode = 5;
                            }
                        }
                        #endregion

                        #region 値情報チェック
                        //比較データ区分の取得
                        if (IsValidColumn(drA, ConstNameMup.ColumnCtype) &&
                            ushort.TryParse(drA[ConstNameMup.ColumnCtype].ToString(), out valUShort))
                        {
                            // A device source takes Tag and Element shifted to 1-based IDs, each
                            // parsed independently. The component lookup runs even if neither
                            // parsed, and the data type is taken only when a component is found.
                            if (ConstNameMup.DeviseTag == valUShort)
                            {
                                //比較データ区分＝「機器アドレス」
                                wClmD.CompairingClassCode = 1;

                                //DataTag:比較データ用タグＩＤ
                                //DataId:比較データ用Element
                                //の値を設定する
                                if (IsValidColumn(drA, ConstNameMup.ColumnTag) &&
                                    ushort.TryParse(drA[ConstNameMup.ColumnTag].ToString(), out compDataTagVal))
                                {
                                    wClmD.CompairingDataTagId = ++compDataTagVal;
                                }

                                if (IsValidColumn(drA, ConstNameMup.ColumnElm) &&
                                    ushort.TryParse(drA[ConstNameMup.ColumnElm].ToString(), out compDataIdVal))
                                {
                                    wClmD.CompairingDataId = ++compDataIdVal;
                                }
                                DeviceTagsHelper columnHelper = new DeviceTagsHelper(m_Manager);
                                DataTable tempTable = new DataTable();
                                columnHelper.GetCompornetData(wClmD.CompairingDataTagId, wClmD.CompairingDataId, out tempTable);
                                //警告を実行しない為にデータチェックを行なう
                                if (0 < tempTable.Rows.Count)
                                {
                                    CompornentsColumnsData tempCompornet = CompornentsColumnsData.GetLists(tempTable)[0];
                                    wClmD.CompairingDataTypeCode = tempCompornet.DataTypeCode;
                                }
                            }

                            //比較データ区分が「日時」になる場合
                            else if (ConstNameMup.Date == valUShort)
                            {
                                //値が「server」
                                if (IsValidColumn(drA, ConstNameMup.ColumnCval))
                                {
                                    if ("server" == drA[ConstNameMup.ColumnCval].ToString())
                                    {
                                        //サーバー日時を代入する
                                        wClmD.CompairingClassCode = 205;
                                    }
                                    //値が「unit」
                                    else if ("unit" == drA[ConstNameMup.ColumnCval].ToString())
                                    {
                                        //MESインタフェースユニット日時を代入する
                                        wClmD.CompairingClassCode = 203;
                                    }
                                }
                                // Data type 401 is set for every date source, even when the value
                                // is neither "server" nor "unit" and the class stays 0.
                                wClmD.CompairingDataTypeCode = 401;
                            }
                            //日時文字列
                            else if (ConstNameMup.DateString == valUShort)
                            {
                                wClmD.CompairingClassCode = 206;
                                wClmD.CompairingDataTypeCode = 301;
                                //値を代入する
                                wClmD.CompairingConst = drA[ConstNameMup.ColumnCval].ToString();
                            }
                            //数値情報定数
                            else if (ConstNameMup.NumericValue == valUShort)
                            {
                                wClmD.CompairingClassCode = 101;
                                if (IsValidColumn(drA, ConstNameMup.ColumnCval))
                                {
                                    wClmD.CompairingConst = drA[ConstNameMup.ColumnCval].ToString();
                                    //値の範囲チェック
                                    string tempConstVal = wClmD.CompairingConst;
                                    ushort tempDataTypeCode;
                                    // A rejected numeric constant flags this condition as deleted.
                                    // Delete actions drop such a condition below; other actions
                                    // store it with DeleteFlg 1.
                                    if (!CheckValidRange(tempConstVal, out tempDataTypeCode))
                                    {
                                        string[] parms = { jobsData.JobName, actionsData.Order.ToString(), (changeFlagCount + 1).ToString(), wClmD.CompairingConst };
                                        m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(
                                                                           ConstErrorCode.ERR_CODE_30000036, parms));
                                        wClmD.DeleteFlg = 1;
                                    }
                                    else
                                    {
                                        wClmD.CompairingDataTypeCode = tempDataTypeCode;
                                    }
                                }
                            }
                            //文字列情報定数
                            else if (ConstNameMup.String == valUShort)
                            {
                                //この場合はデータは文字列なのでノーチェック
                                wClmD.CompairingClassCode = 101;

                                if (IsValidColumn(drA, ConstNameMup.ColumnCval))
                                {
                                    wClmD.CompairingConst = drA[ConstNameMup.ColumnCval].ToString();
                                }
                                //文字列
                                wClmD.CompairingDataTypeCode = 301;
                            }
                            //変数
                            else if (ConstNameMup.Variable == valUShort)
                            {
                                // Condition variables use the CONDITION data-class code with the
                                // condition position. A missing mapping flags the condition as
                                // deleted and reports ERR_CODE_30000028. A mapping whose type is
                                // neither local nor global still copies the variable ID but leaves
                                // the class at 0.
                                DataRow drv =
                                 VariablesConversionAccessor.Instance().SelectVariableConversionRow(jobVal, qactionid, changeFlagCount, VariablesJudgeUtility.DATA_CLASS_CODE_CONDITION);

                                if (null != drv)
                                {
                                    if (VariablesJudgeUtility.VARIABLE_TYPE_LOCAL ==
                                        Convert.ToUInt16(drv[VariablesConversionAccessor.ColumnPostVariableTypeCode].ToString()))
                                    {
                                        wClmD.CompairingClassCode = 4;
                                    }
                                    if (VariablesJudgeUtility.VARIABLE_TYPE_GLOBAL ==
                                        Convert.ToUInt16(drv[VariablesConversionAccessor.ColumnPostVariableTypeCode].ToString()))
                                    {
                                        wClmD.CompairingClassCode = 2;
                                    }
                                    wClmD.CompairingDataId =
                                        Convert.ToUInt16(drv[VariablesConversionAccessor.ColumnPostVariableId].ToString());
                                }
                                else
                                {
                                    wClmD.DeleteFlg = 1;
                                    m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(
                                        ConstErrorCode.ERR_CODE_30000028, new string[] {
                            jobsData.JobName, actionsData.Order.ToString(),
                            wClmD.WhereId.ToString()
                         }));
                                }
                            }
                        }

                        //値情報チェック
                        if (!wClmD.CheckCompareOperation())
                        {
                            //抽出条件の形式が無効です
                            m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(
                            ConstErrorCode.ERR_CODE_30000028, new string[] {
                            jobsData.JobName, actionsData.Order.ToString(),
                            wClmD.WhereId.ToString()
                             }));
                            // An invalid comparison is reported with the condition's WhereId, and
                            // every field of the condition is cleared. DeleteFlg is left as it
                            // was, so a non-delete action still stores an emptied condition row.
                            wClmD.JoinTypeCode = 0;
                            wClmD.FieldId = 0;
                            wClmD.CompairingTypeCode = 0;
                            wClmD.CompairingClassCode = 0;

                            wClmD.CompairingDataTagId = 0;
                            wClmD.CompairingDataId = 0;
                            wClmD.CompairingConst = "";
                            wClmD.CompairingDataTypeCode = 0;
                        }
                        #endregion
                    }
                    //処理順序
                    wClmD.Order = ++tempOrder;
                    // The position advances for every condition row, resolved or not, so ROW_NO
                    // stays aligned with the order of the ACONDITIONS rows.
                    changeFlagCount++;
                    //削除の場合
                    if (4 == dcColumns.CommunicationTypeCode
                        && 1 == wClmD.DeleteFlg)
                    {
                        //Queryからも削除
                        wClmD.JoinTypeCode = 0;
                        wClmD.FieldId = 0;  //拒否されたものを除外情報'0を設定する
                        wClmD.CompairingTypeCode = 0;
                        wClmD.CompairingClassCode = 0;
                        wClmD.CompairingDataTagId = 0;
                        wClmD.CompairingDataId = 0;
                        wClmD.CompairingConst = "";
                        wClmD.CompairingDataTypeCode = 0;
                    }
                    else
                    {
                        // Delete actions drop conditions flagged as deleted, after zeroing their
                        // fields. Every other condition, flagged or not, is added to the table.
                        tempDb.Rows.Add(addRow);
                    }
                }
                // All added conditions are written in one call after the loop, including when a
                // missing table ended the loop early.
                helper.SetDbWhereConditionData(tempDb);
            }
            return returnValue;
        }
        #endregion

        #region 並び順変更処理
        /// <summary>
        /// 並び順変更処理
        /// </summary>
        /// <param name="dcColumns">DBコミュニケーションデータテーブル</param>
        /// <param name="mupProjectData">MESIFエクスポートデータ</param>
        /// <param name="row">処理アクションの行</param>
        /// <param name="actionsData">アクションデータ</param>
        /// <param name="changefieldDt">置換データ</param>
        /// <returns>正常／E時異常</returns>
        private bool ConvertActionDBOrderByInfo(DbCommunicationsColumnsData dcColumns, DataSet mupProjectData,
            DataRow row, ActionsColumnsData actionsData, DataTable changefieldDt)
        {
            // Builds the order-by rows of a DB action from its ORDERBY rows. Each row is paired
            // with the replacement-data row at the same position, which gives the sort field and,
            // while it is unknown, the table. The sort direction is 1 for "asc" and 2 for "desc".
            // The method returns true on every path.
            bool returnValue = true;
            #region t型定義
            ushort valUShort = 0;
            ushort orderById = 0;      // 並び順ＩＤ
            ushort tempOrder = 0;      // 処理順序
            // Advances only inside the non-zero OrderById block, after the table check has passed.
            ushort changeFlagCount = 0; // count取得用
            // アクションＩＤ
            string actionIdstr = row[ConstNameMup.ColumnActionsId].ToString();
            ushort routineTypeCode = actionsData.RoutineTypeCode;            // 前後処理区分コード
            #endregion

            #region DBデータの初期化
            DbCommunicationsHelper helper = new DbCommunicationsHelper(m_Manager);
            DataTable tempDb = new DataTable();
            // Existing order-by rows are fetched by target job, routine type 2 and action ID. New
            // rows are appended to this table.
            helper.GetDbOrderByConditionDataByKey(actionsData.JobId, (ushort)2, actionsData.ActionId, out tempDb);
            #endregion

            //並び順テーブルの存在チェック
            if (mupProjectData.Tables.Contains(ConstNameMup.TableORDERBY))
            {
                // Rows are matched by comparing ActionsId as text. Without an ORDERBY table
                // nothing is fetched, added or saved.
                DataRow[] rowDataA = mupProjectData.Tables[ConstNameMup.TableORDERBY].Select(
                    ConstNameMup.ColumnActionsId + " = '" + actionIdstr + "'");
                //並び順テーブルデータ取得
                foreach (DataRow drA in rowDataA)
                {
                    DataRow addRow = tempDb.NewRow();
                    OrderByConditionsColumnsData oClmD =
                        new OrderByConditionsColumnsData(addRow, new DataLinkHelper(m_Manager));

                    oClmD.JobId = actionsData.JobId;
                    oClmD.RoutineTypeCode = routineTypeCode;
                    oClmD.ActionId = actionsData.ActionId;

                    // オーダＩＤ（IVALUE＿PORDERBYS＿ＩＤ）
                    oClmD.OrderById = ++orderById;

                    #region OrderB
                    if (0 != oClmD.OrderById)
                    {
                        //処理アクションＩＤ、フィールドＩＤで置換データから読む行を取得する
                        DataRow[] rowsChange =
                         changefieldDt.Select("ACTION_Id = '" + actionIdstr + "' AND " +
                         "tablename = '" + ConstNameMup.TableORDERBY + "' AND ROW_NO = " + changeFlagCount);

                        // Uses the same ROW_NO pairing as the other DB steps, with the ORDERBY
                        // table name. The sort direction is read only when the replacement row
                        // supplies a valid FLD_ID, and a value other than "asc" or "desc" sets no
                        // direction.
                        if (rowsChange.Length > 0)
                        {
                            DataRow changeRow = rowsChange[0];

                            //「フィールド情報.フィールドＩＤ」＝「置換データの FLD＿ＩＤ」
                            if (IsValidColumn(changeRow, "FLD_ID") &&
                            ushort.TryParse(changeRow["FLD_ID"].ToString(), out valUShort))
                            {
                                oClmD.FieldId = valUShort;
                                //SQLタイポし情報.テーブルＩＤが未設定
                                if (0 == dcColumns.TableId)
                                {
                                    //「置換データ」の「TBL＿ＩＤ」を設定
                                    if (IsValidColumn(changeRow, "TBL_ID") &&
                                        ushort.TryParse(changeRow["TBL_ID"].ToString(), out valUShort))
                                    {
                                        dcColumns.TableId = valUShort;
                                    }
                                }

                                //並び順
                                if (IsValidColumn(drA, ConstNameMup.ColumnOrder))
                                {
                                    //「昇順」
                                    if ("asc" == drA[ConstNameMup.ColumnOrder].ToString())
                                    {
                                        oClmD.OrderTypeCode = 1;
                                    }
                                    //「降順」
                                    else if ("desc" == drA[ConstNameMup.ColumnOrder].ToString())
                                    {
                                        oClmD.OrderTypeCode = 2;
                                    }
                                }
                            }

                        }

                        //テーブルＩＤが未設定の場合
                        if (0 == dcColumns.TableId)
                        {
                            //警告せずに処理を打ち切る
                            actionsData.DeleteFlg = 1;
                            // The flagged action is still written back by the caller, and order-by
                            // rows added before the break are saved after the loop.
                            break;
                        }

                        oClmD.Order = ++tempOrder;
                        oClmD.DeleteFlg = 0;
                        changeFlagCount++;
                    }
                    tempDb.Rows.Add(addRow);
                    #endregion

                }
                helper.SetDbOrderByConditionData(tempDb);
            }
            return returnValue;
        }
        #endregion

        #region DBコミュニケーション通知情報変更
        /// <summary>
        /// DBコミュニケーション通知情報変更
        /// </summary>
        /// <param name="dbncode">DB通知コード</param>
        /// <param name="excerow">例外テーブル行</param>
        /// <param name="dtDbnotice">DB通知データテーブル</param>
        /// <param name="ractionorder">アクション順序</param>
        /// <param name="dcColumns">DBコミュニケーションデータテーブル</param>
        /// <returns>正常／E時異常</returns>
        private bool ConvertActionDBNoticeInfo(ushort dbncode, DataRow excerow, DataTable dtDbnotice,
            ushort ractionorder, DbCommunicationsColumnsData dcColumns)
        {
            // Fills one DB-notice row with the constant to write to a device address when an
            // exception occurs. The notice code picks the row by position: code 1 uses the first
            // row of the fetched notice table, 2 the second and 3 the third. ConvertExceptionInfo
            // passes 1 for overflow, 2 for no-target and 3 for multiple matches. A row without
            // notice code or notice ID is left alone and counts as success.
            bool returnValue = true;
            ushort valUShort = 0;
            int dt_row = dbncode-1;

            // The dbncode - 1 index expects the notice table to hold at least dbncode rows.
            DbNoticeDataColumnsData dbnColumns = DbNoticeDataColumnsData.GetLists(dtDbnotice, new DataLinkHelper(m_Manager))[dt_row];
            if (0 != dbnColumns.DbNoticeCode && 0 != dbnColumns.NoticeId)
            {
                //「転送元定数」
                dbnColumns.SrcClassCode = 101;
                // The constant to write comes from the exception row's Val column and is tagged
                // with class code 101.
                dbnColumns.SrcConst = excerow[ConstNameMup.ColumnVal].ToString();

                //「転送先データクラスコード」
                dbnColumns.DstClassCode = 1;
                //ジョブ名称
                JobsHelper jobHelper = new JobsHelper(m_Manager);
                // ジョブ表設定データ取得
                DataTable jobTable = new DataTable();
                // The job is looked up by the notice row's own job ID, only for the name shown in
                // messages.
                jobHelper.GetJobData(dbnColumns.JobId, out jobTable);
                // ジョブ表データ取得
                JobsColumnsData jobsData = JobsColumnsData.GetLists(jobTable, new DataLinkHelper(m_Manager))[0];

                ushort mainAcode = ushort.Parse(excerow[ConstNameMup.ColumnActionsId].ToString()); mainAcode++;

                //転送先タグID
                if (IsValidColumn(excerow, ConstNameMup.ColumnTag) &&
                    ushort.TryParse(excerow[ConstNameMup.ColumnTag].ToString(), out valUShort))
                {
                    // Tag and element are shifted from 0-based to 1-based. The type conversion
                    // below runs only when both parse.
                    dbnColumns.DstDataTagId = ++valUShort;

                    //転送先データID
                    if (IsValidColumn(excerow, ConstNameMup.ColumnElm) &&
                        ushort.TryParse(excerow[ConstNameMup.ColumnElm].ToString(), out valUShort))
                    {
                        dbnColumns.DstDataId = ++valUShort;

                        //値のデータ型チェック処理を行うためにタグ情報取得
                        DeviceTagsHelper columnHelper = new DeviceTagsHelper(m_Manager);
                        DataTable tempTable = new DataTable();
                        columnHelper.GetCompornetData(dbnColumns.DstDataTagId, dbnColumns.DstDataId, out tempTable);
                        // As for the external notice, a text (303) destination makes the source
                        // text (301). A bit (101) destination makes it 103, with "ON" becoming "1"
                        // and anything else "0".
                        CompornentsColumnsData tempCompornet = CompornentsColumnsData.GetLists(tempTable)[0];
                        //書出し先データが文字列型
                        if (303 == tempCompornet.DataTypeCode)
                        {
                            dbnColumns.SrcDataTypeCode = 301;
                        }
                        //書出し先データがBit型
                        else if (101 == tempCompornet.DataTypeCode)
                        {
                            //Write値の変換処理（Bit値の変換処理） 
                            dbnColumns.SrcDataTypeCode = 103;
                            if ("ON" == dbnColumns.SrcConst)
                            {
                                dbnColumns.SrcConst = "1";
                            }
                            else
                            {
                                dbnColumns.SrcConst = "0";
                            }
                        }
                    }
                }
                //文字列以外の場合はValidチェック可能
                if (301 != dbnColumns.SrcDataTypeCode)
                {
                    // 値の範囲チェック
                    string srcConstVal = dbnColumns.SrcConst;
                    ushort UsSrcDataTypeCode;
                    // Non-text constants must pass CheckValidRange, which also supplies the data
                    // type code. A rejection returns false at once with ERR_CODE_30000038, before
                    // the validity check runs.
                    if (!CheckValidRange(srcConstVal, out UsSrcDataTypeCode))
                    {
                        m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(
                                               ConstErrorCode.ERR_CODE_30000038, new string[] {
                             jobsData.JobName,
                             ractionorder.ToString(),
                             dbnColumns.SrcConst
                         }));
                        return false;
                    }
                    else
                    {
                        dbnColumns.SrcDataTypeCode = UsSrcDataTypeCode;
                    }
                }
                // The communication wrapper is linked before CheckValidity runs. A failure returns
                // false with ERR_CODE_30000042, and the row keeps the values filled above.
                dbnColumns.DbCommunicationsData = dcColumns;
                if (!dbnColumns.CheckValidity())
                {
                    m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(
                                            ConstErrorCode.ERR_CODE_30000042, new string[] {
                             jobsData.JobName,
                             ractionorder.ToString() }));

                    return false;
                }
            }
            return returnValue;
        }
        #endregion

        #region 処理アクション処理情報変更
        /// <summary>
        /// 処理アクション処理情報変更
        /// </summary>
        /// <param name="mupProjectData">ＭＥＳＵ処理アクション情報</param>
        /// <param name="row">処理アクションの行</param>
        /// <param name="actionsData">アクションデータテーブル</param>
        /// <param name="qactionid">アクションＩＤ</param>
        /// <returns>正常／E時異常</returns>
        private bool ConvertActionOperateInfo(DataSet mupProjectData, DataRow row, ActionsColumnsData actionsData,
            ushort qactionid)
        {
            // Converts the OPERATIONS rows of one operation action into calculation rows. Each row
            // gets a target (Sub), a first source (Src1) and an optional second source (Src2),
            // each taken from a device address, a constant or a variable. The operation type code
            // is then derived from the data types of the three and from the Operator column. A row
            // whose operands or types do not fit is kept but flagged deleted with a warning. The
            // method returns true on every path.
            bool returnValue = true;       // メソッド実行結果

            // Maps the source class codes of Src1 and Src2 to target class codes through
            // ConvertCodeToCode. A failed mapping leaves the class code at 0.
            CodeConversion converter = new CodeConversion();

            #region t型定義
            ushort valUShort = 0;               // Ushort型値取得用

            // 1-based number of the current operation row, shown in range messages.
            ushort codedk = 0;           // 演算行番号
            // 0-based number of the current operation row. Plus one it becomes OperationId and
            // Order; unchanged, it is the position passed to the variable-conversion lookups.
            ushort order = 0;            // 処理順序
            // Data types of the target, first source and second source, reset for every row. A
            // value of 0 means the operand has no known type, which the operator logic treats as a
            // missing second source.
            ushort subsrcdatatypecode = 0;                 // 演算対象データ型
            ushort s1srcdatatypecode = 0;                 // src1 データ型
            ushort s2srcdatatypecode = 0;                 // src2 データ型
            ushort valUShort2 = 0;
            ushort tagId = 0;            // タグＩＤ
            ushort elementId = 0;        // エレメント
            string valstr = "";
            #endregion

            // 演算ヘルパー生成
            OperationsHelper helper = new OperationsHelper(m_Manager);

            // 機器情報データヘルパー生成
            DeviceTagsHelper helper1 = new DeviceTagsHelper(m_Manager);

            //処理アクションのデータの存在チェック
            if (mupProjectData.Tables.Contains(ConstNameMup.TableOPERATIONS))
            {
                // Without an ActionsId column in OPERATIONS, nothing is converted and nothing is
                // saved.
                if (mupProjectData.Tables[ConstNameMup.TableOPERATIONS].Columns.Contains(ConstNameMup.ColumnActionsId))
                {
                    //演算向けデータ取得
                    ushort jobVal = Convert.ToUInt16(row[ConstNameMup.ColumnJobsId].ToString());
                    // jobVal above is the raw source job ID from the ACTIONS row. Adding 1 gives
                    // the target job ID, which is used as the key here and on every row.
                    ushort actionVal = actionsData.ActionId;

                    DataTable tableOpe = new DataTable();
                    // 演算データ取得（初期化）
                    helper.GetOperationData((ushort)(jobVal + 1), (ushort)2, actionVal, out tableOpe);

                    //演算の行数分ループ
                    foreach (DataRow drOpe in mupProjectData.Tables[ConstNameMup.TableOPERATIONS].Select(
                        ConstNameMup.ColumnActionsId + " = '" + row[ConstNameMup.ColumnActionsId].ToString() + "'"))
                    {
                        codedk++;
                        DataTable tableOpe1 = new DataTable();
                        // Every operation row is created from the fetched table, so all of them
                        // are saved together with it.
                        DataRow row1 = tableOpe.NewRow();
                        OperationsColumnsData ope1ClmD = new OperationsColumnsData(row1, new DataLinkHelper(m_Manager));
                        #region set jobsdata
                        DataTable jobTable = new DataTable();
                        JobsHelper jobHelper = new JobsHelper(m_Manager);
                        // The job is reloaded for each row. Its table is saved back if the
                        // trigger-buffering check below clears the flag.
                        jobHelper.GetJobData(actionsData.JobId, out jobTable);
                        // ジョブ表データ取得
                        JobsColumnsData jData = JobsColumnsData.GetLists(
                        jobTable, new DataLinkHelper(m_Manager))[0];
                        #endregion
                        ope1ClmD.JobsData = jData;

                        ope1ClmD.JobId = (ushort)(jobVal + 1);
                        // 前後処理区分コード
                        ope1ClmD.RoutineTypeCode = 2;
                        // アクションＩＤ
                        ope1ClmD.ActionId = actionVal;
                        // 計算式ＩＤ
                        ope1ClmD.OperationId = (ushort)(order + 1);

                        // 演算対象データクラスコード
                        ope1ClmD.SubClassCode = 0;
                        // 演算対象機器タグＩＤ
                        ope1ClmD.SubDataTagId = 0;
                        // 演算対象エレメント
                        ope1ClmD.SubDataId = 0;

                        subsrcdatatypecode = 0;
                        #region SubC
                        // The target is read only when the type, tag and element columns are all
                        // present. Otherwise it stays at class 0 with type 0.
                        if (IsValidColumn(drOpe, ConstNameMup.ColumnOCType) &&
                            IsValidColumn(drOpe, ConstNameMup.ColumnOTag) &&
                            IsValidColumn(drOpe, ConstNameMup.ColumnOElm))
                        {
                            // A device target looks up the component at the 1-based tag and
                            // element and takes the tag ID, component ID and data type from it;
                            // the [0] index expects that component to exist. Every other type, not
                            // only Variable, is looked up as a variable with the assign data-class
                            // code.
                            if (ConstNameMup.DeviseTag == ushort.Parse(drOpe[ConstNameMup.ColumnOCType].ToString()))
                            {
                                ope1ClmD.SubClassCode = 1;

                                tagId = Convert.ToUInt16(drOpe[ConstNameMup.ColumnOTag].ToString());
                                ++tagId;

                                elementId = Convert.ToUInt16(drOpe[ConstNameMup.ColumnOElm].ToString());
                                ++elementId;
                                helper1.GetCompornetData(tagId, elementId, out tableOpe1);
                                CompornentsColumnsData compClmD = CompornentsColumnsData.GetLists(tableOpe1)[0];
                                ope1ClmD.SubDataTagId = compClmD.TagId;
                                ope1ClmD.SubDataId = compClmD.ComponentId;
                                subsrcdatatypecode = compClmD.DataTypeCode;
                            }
                            else
                            {
                                DataRow drv = VariablesConversionAccessor.Instance().SelectVariableConversionRow(jobVal, qactionid, order,VariablesJudgeUtility.DATA_CLASS_CODE_ASSIGN_TAG);
                                // No mapping leaves the target at class 0 and type 0.
                                if (null != drv)
                                {
                                    valUShort = Convert.ToUInt16(drv[VariablesConversionAccessor.ColumnPostVariableTypeCode].ToString());
                                    if (VariablesJudgeUtility.VARIABLE_TYPE_LOCAL == valUShort)
                                    {
                                        ope1ClmD.SubClassCode = 4;
                                    }
                                    else if (VariablesJudgeUtility.VARIABLE_TYPE_GLOBAL == valUShort)
                                    {
                                        ope1ClmD.SubClassCode = 2;
                                    }

                                    ope1ClmD.SubDataId = Convert.ToUInt16(drv[VariablesConversionAccessor.ColumnPostVariableId].ToString());
                                    subsrcdatatypecode = Convert.ToUInt16(drv[VariablesConversionAccessor.ColumnPostDataTypeCode].ToString());
                                }
                            }
                        }
                        #endregion

                        // 演算元1データクラスコード
                        ope1ClmD.Src1ClassCode = 0;
                        // 転送元データタグＩＤ
                        ope1ClmD.Src1DataTagId = 0;
                        // 転送元データＩＤ
                        ope1ClmD.Src1DataId = 0;
                        // 転送元データ型
                        ope1ClmD.Src1DataTypeCode = 0;
                        // 転送情報
                        ope1ClmD.Src1Const = string.Empty;

                        s1srcdatatypecode = 0;
                        // Set when a row cannot form a valid calculation. It suppresses the
                        // operator logic and later marks the row deleted.
                        bool check = false;


                        #region I1C
                        if (IsValidColumn(drOpe, ConstNameMup.ColumnI1CType))
                        {
                            // The raw type is parsed with int.Parse, so a non-numeric value throws
                            // a FormatException out of this method rather than skipping the row.
                            int tempI1CType = int.Parse(drOpe[ConstNameMup.ColumnI1CType].ToString());
                            ushort ResultI1CType;
                            if (converter.ConvertCodeToCode(CodeConversion.ConversionType.SRC1_CLASS_CODE, tempI1CType, out ResultI1CType))
                            {
                                ope1ClmD.Src1ClassCode = ResultI1CType;
                            }

                            // Class 1 is read from a device, and classes 101 and 206 carry a
                            // constant value. Any other class, including 0 after a failed mapping,
                            // is looked up as a variable.
                            if (1 == ope1ClmD.Src1ClassCode)
                            {
                                if (IsValidColumn(drOpe, ConstNameMup.ColumnI1Tag) && IsValidColumn(drOpe, ConstNameMup.ColumnI1Elm))
                                {
                                    tagId = Convert.ToUInt16(drOpe[ConstNameMup.ColumnI1Tag].ToString());
                                    ++tagId;

                                    elementId = Convert.ToUInt16(drOpe[ConstNameMup.ColumnI1Elm].ToString());
                                    ++elementId;

                                    helper1.GetCompornetData(tagId, elementId, out tableOpe1);

                                    CompornentsColumnsData compClmD1 = CompornentsColumnsData.GetLists(tableOpe1)[0];
                                    ope1ClmD.Src1DataTagId = compClmD1.TagId;
                                    ope1ClmD.Src1DataId = compClmD1.ComponentId;
                                    s1srcdatatypecode = compClmD1.DataTypeCode;
                                }
                            }
                            else if (101 == ope1ClmD.Src1ClassCode ||
                                206 == ope1ClmD.Src1ClassCode)
                            {

                                if (IsValidColumn(drOpe, ConstNameMup.ColumnI1CVal))
                                {
                                    valstr = drOpe[ConstNameMup.ColumnI1CVal].ToString();
                                    // A leading or trailing dot is completed with a zero: ".5"
                                    // becomes "0.5" and "5." becomes "5.0". Only one of the two is
                                    // applied, so "." becomes "0.".
                                    if (valstr.StartsWith("."))
                                    {
                                        valstr = "0" + valstr;
                                    }
                                    else if (valstr.EndsWith("."))
                                    {
                                        valstr = valstr + "0";
                                    }
                                    ope1ClmD.Src1Const = valstr;

                                    // Only a source whose raw type is NumericValue is
                                    // range-checked and typed by CheckValidRange. Every other
                                    // constant is typed as text (301). The raw column is compared
                                    // here, not the converted class code.
                                    if (ConstNameMup.NumericValue == Convert.ToUInt16(drOpe[ConstNameMup.ColumnI1CType]))
                                    {
                                        //値の範囲チェック
                                        string tempConstVal = ope1ClmD.Src1Const;
                                        ushort tempDataTypeCode;
                                        if (!CheckValidRange(tempConstVal, out tempDataTypeCode))
                                        {
                                            string[] parms = { jData.JobName, actionsData.Order.ToString(), codedk.ToString(), ope1ClmD.Src1Const };
                                            m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(
                                                                               ConstErrorCode.ERR_CODE_30000036,parms));
                                            check = true;
                                        }
                                        else
                                        {
                                            ope1ClmD.Src1DataTypeCode = tempDataTypeCode;
                                        }
                                    }
                                    else
                                    {
                                        ope1ClmD.Src1DataTypeCode = 301;
                                    }

                                    s1srcdatatypecode = ope1ClmD.Src1DataTypeCode;

                                }
                            }
                            else
                            {
                                // Variable sources use the left-operand data-class code. Without a
                                // mapping, Src1 keeps its mapped class and type 0.
                                DataRow drv = VariablesConversionAccessor.Instance().SelectVariableConversionRow(jobVal, qactionid, order,VariablesJudgeUtility.DATA_CLASS_CODE_OPERATION_L_TAG);
                                if (null != drv)
                                {
                                    valUShort = Convert.ToUInt16(drv[VariablesConversionAccessor.ColumnPostVariableTypeCode].ToString());
                                    if (VariablesJudgeUtility.VARIABLE_TYPE_LOCAL == valUShort)
                                    {
                                        ope1ClmD.Src1ClassCode = 4;
                                    }
                                    else if (VariablesJudgeUtility.VARIABLE_TYPE_GLOBAL == valUShort)
                                    {
                                        ope1ClmD.Src1ClassCode = 2;
                                    }
                                    ope1ClmD.Src1DataId = Convert.ToUInt16(drv[VariablesConversionAccessor.ColumnPostVariableId].ToString());
                                    s1srcdatatypecode = Convert.ToUInt16(drv[VariablesConversionAccessor.ColumnPostDataTypeCode].ToString());
                                }
                            }
                        }
                        #endregion
                        // 演算元2データクラスコード
                        ope1ClmD.Src2ClassCode = 0;
                        // 転送元データタグＩＤ
                        ope1ClmD.Src2DataTagId = 0;
                        // 転送元データＩＤ
                        ope1ClmD.Src2DataId = 0;
                        // 転送元データ型
                        ope1ClmD.Src2DataTypeCode = 0;
                        // 転送情報
                        ope1ClmD.Src2Const = "";

                        s2srcdatatypecode = 0;
                        #region I2
                        // The second source is read only when its type column is present and the
                        // Operator value is not 0. ushort.Parse expects the Operator column to be
                        // numeric at this point.
                        if (IsValidColumn(drOpe, ConstNameMup.ColumnI2CType) &&
                            ushort.Parse(drOpe[ConstNameMup.ColumnOperator].ToString()) != 0)
                        {
                            if (converter.ConvertCodeToCode(CodeConversion.ConversionType.SRC2_CLASS_CODE, int.Parse(drOpe[ConstNameMup.ColumnI2CType].ToString()), out  valUShort2))
                            {
                                ope1ClmD.Src2ClassCode = valUShort2;
                            }

                            if (1 == ope1ClmD.Src2ClassCode)
                            {

                                if (IsValidColumn(drOpe, ConstNameMup.ColumnI2Tag) && IsValidColumn(drOpe, ConstNameMup.ColumnI2Elm))
                                {
                                    tagId = Convert.ToUInt16(drOpe[ConstNameMup.ColumnI2Tag].ToString());
                                    tagId++;

                                    elementId = Convert.ToUInt16(drOpe[ConstNameMup.ColumnI2Elm].ToString());
                                    elementId++;
                                    helper1.GetCompornetData(tagId, elementId, out tableOpe1);

                                    CompornentsColumnsData compClmD2 = CompornentsColumnsData.GetLists(tableOpe1)[0];
                                    ope1ClmD.Src2DataTagId = compClmD2.TagId;
                                    ope1ClmD.Src2DataId = compClmD2.ComponentId;
                                    s2srcdatatypecode = compClmD2.DataTypeCode;
                                }
                            }
                            else if (101 == ope1ClmD.Src2ClassCode ||
                                206 == ope1ClmD.Src2ClassCode)
                            {
                                if (IsValidColumn(drOpe, ConstNameMup.ColumnI2CVal))
                                {
                                    valstr = drOpe[ConstNameMup.ColumnI2CVal].ToString();
                                    if (valstr.StartsWith("."))
                                    {
                                        valstr = "0" + valstr;
                                    }
                                    else if (valstr.EndsWith("."))
                                    {
                                        valstr = valstr + "0";
                                    }

                                    ope1ClmD.Src2Const = valstr;

                                    if (ConstNameMup.NumericValue == Convert.ToUInt16(drOpe[ConstNameMup.ColumnI2CType]))
                                    {
                                        //値の範囲チェック
                                        string tempConstVal = ope1ClmD.Src2Const;
                                        ushort tempDataTypeCode;
                                        if (!CheckValidRange(tempConstVal, out tempDataTypeCode))
                                        {
                                            string[] parms = { jData.JobName, actionsData.Order.ToString(), codedk.ToString(), ope1ClmD.Src2Const };
                                            m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(
                                                                               ConstErrorCode.ERR_CODE_30000036, parms));
                                            check = true;
                                        }
                                        else
                                        {
                                            ope1ClmD.Src2DataTypeCode = tempDataTypeCode;
                                        }
                                    }
                                    else
                                    {
                                        ope1ClmD.Src2DataTypeCode = 301;
                                    }

                                    s2srcdatatypecode = ope1ClmD.Src2DataTypeCode;
                                }
                            }
                            else
                            {
                                // Right-operand variables. A mapping whose type is neither local
                                // nor global leaves Src2 empty. Without a mapping the row is
                                // marked as failed, because a second operand is required once
                                // Operator is non-zero.
                                DataRow drv = VariablesConversionAccessor.Instance().SelectVariableConversionRow(jobVal, qactionid, order,VariablesJudgeUtility.DATA_CLASS_CODE_OPERATION_R_TAG);
                                if (null != drv)
                                {
                                    valUShort = Convert.ToUInt16(drv[VariablesConversionAccessor.ColumnPostVariableTypeCode].ToString());
                                    if (VariablesJudgeUtility.VARIABLE_TYPE_LOCAL == valUShort)
                                    {
                                        ope1ClmD.Src2ClassCode = 4;
                                        ope1ClmD.Src2DataId = Convert.ToUInt16(drv[VariablesConversionAccessor.ColumnPostVariableId].ToString());
                                        s2srcdatatypecode = Convert.ToUInt16(drv[VariablesConversionAccessor.ColumnPostDataTypeCode].ToString());
                                    }
                                    else if (VariablesJudgeUtility.VARIABLE_TYPE_GLOBAL == valUShort)
                                    {
                                        ope1ClmD.Src2ClassCode = 2;
                                        ope1ClmD.Src2DataId = Convert.ToUInt16(drv[VariablesConversionAccessor.ColumnPostVariableId].ToString());
                                        s2srcdatatypecode = Convert.ToUInt16(drv[VariablesConversionAccessor.ColumnPostDataTypeCode].ToString());
                                    }
                                }
                                else if (drOpe[ConstNameMup.ColumnOperator] != null && "0" != drOpe[ConstNameMup.ColumnOperator].ToString())
                                {
                                    check = true;
                                }
                            }
                        }
                        #endregion


                        #region Operator
                        // The operation type is derived from the data types only if the operands
                        // were read without failure and the Operator column is present. Types 301
                        // and 303 are treated as text, and 201 and 202 form a separate group. An
                        // operand of type 0 counts as absent.
                        if (!check && IsValidColumn(drOpe, ConstNameMup.ColumnOperator))
                        {
                            valstr = drOpe[ConstNameMup.ColumnOperator].ToString();
                            // 演算種別コードの設定
                            if (301 == subsrcdatatypecode || 303 == subsrcdatatypecode)
                            {
                                if (301 == s1srcdatatypecode || 303 == s1srcdatatypecode)
                                {
                                    if (0 == s2srcdatatypecode)
                                    {
                                        ope1ClmD.OperationTypeCode = 501;
                                    }
                                    else if ((301 == s2srcdatatypecode || 303 == s2srcdatatypecode) && "1" == valstr)
                                    {
                                        ope1ClmD.OperationTypeCode = 101;
                                        ope1ClmD.Src1DataTypeCode = s1srcdatatypecode;
                                        ope1ClmD.Src2DataTypeCode = s2srcdatatypecode;
                                    }
                                    else
                                    {
                                        check = true;
                                    }
                                }
                                else if (201 == s1srcdatatypecode || 202 == s1srcdatatypecode)
                                {
                                    if ("0".Equals(valstr))
                                    {
                                        ope1ClmD.OperationTypeCode = 404;
                                        ope1ClmD.Src2ClassCode = 302;
                                        ope1ClmD.Src2DataId = 1;
                                    }
                                    else
                                    {
                                        check = true;
                                    }
                                }
                                else if (0 == s2srcdatatypecode)
                                {
                                    ope1ClmD.OperationTypeCode = 403;
                                }
                                else
                                {
                                    check = true;
                                }
                            }
                            else if (201 == subsrcdatatypecode || 202 == subsrcdatatypecode)
                            {
                                // Target of type 201/202: Operator "0" gives 402 for a text first
                                // source and 501 otherwise. Any text operand under another
                                // operator fails, as does Operator "5" with a 201/202 operand.
                                // Otherwise the Operator value itself becomes the operation type;
                                // for example, "2" gives 2.
                                if ("0".Equals(valstr))
                                {
                                    if (301 == s1srcdatatypecode || 303 == s1srcdatatypecode)
                                    {
                                        ope1ClmD.OperationTypeCode = 402;
                                    }
                                    else
                                    {
                                        ope1ClmD.OperationTypeCode = 501;
                                    }
                                }
                                else if (301 == s1srcdatatypecode || 303 == s1srcdatatypecode ||
                                    301 == s2srcdatatypecode || 303 == s2srcdatatypecode)
                                {
                                    check = true;
                                }
                                else if ("5".Equals(valstr) &&
                                    (201 == s1srcdatatypecode || 202 == s1srcdatatypecode ||
                                    201 == s2srcdatatypecode || 202 == s2srcdatatypecode))
                                {
                                    check = true;
                                }
                                else
                                {
                                    ope1ClmD.OperationTypeCode = Convert.ToUInt16(valstr);
                                }
                            }
                            else if (301 == s1srcdatatypecode || 303 == s1srcdatatypecode)
                            {
                                // Any other target with a text first source allows only a single
                                // operand, which gives 401.
                                if (0 == s2srcdatatypecode)
                                {
                                    ope1ClmD.OperationTypeCode = 401;
                                }
                                else
                                {
                                    check = true;
                                }
                            }
                            else if (301 == s2srcdatatypecode || 303 == s2srcdatatypecode)
                            {
                                // For other targets: a text second source fails, no second source
                                // gives 501, and Operator "5" with a 201/202 operand fails.
                                // Otherwise the Operator value is used; for example, Operator "3"
                                // with two sources of another type gives OperationTypeCode 3.
                                check = true;
                            }
                            else if (0 == s2srcdatatypecode)
                            {
                                ope1ClmD.OperationTypeCode = 501;
                            }
                            else if ("5" == valstr &&
                                (201 == s1srcdatatypecode || 202 == s1srcdatatypecode ||
                                201 == s2srcdatatypecode || 202 == s2srcdatatypecode))
                            {
                                check = true;
                            }
                            else
                            {
                                ope1ClmD.OperationTypeCode = Convert.ToUInt16(valstr);
                            }
                        }
                        #endregion

                        // 計算式
                        ope1ClmD.Order = ope1ClmD.OperationId;
                        ope1ClmD.DeleteFlg = 0;
                        // The row is added and the whole table is saved on every iteration. The
                        // save after the loop is what stores a DeleteFlg set after this point on a
                        // failed row.
                        tableOpe.Rows.Add(row1);

                        helper.SetOperationData(tableOpe);

                        //トリガバッファリングのチェック
                        OperationsHelper triggerHelper = new OperationsHelper(m_Manager);
                        // A new OperationsHelper checks trigger buffering for the target job on
                        // every row. A failure clears the job's flag, saves the job table and adds
                        // a warning, which can repeat for each row.
                        if (!triggerHelper.CheckTriggerBuffering(jData.JobId))
                        {
                            jData.TriggerBufferingFlg = 0;
                            jobHelper.SetJobData(jobTable);

                            m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(
                                ConstErrorCode.ERR_CODE_30000008, new string[] { jData.JobName }));
                        }

                        ope1ClmD.JobsData = jData;

                        // 読み取りアクション設定ヘルパー生成
                        ActionsHelper helper1s = new ActionsHelper(m_Manager);

                        // アクションデータ取得
                        DataTable table = new DataTable();
                        // The stored action record is loaded and attached, together with the job,
                        // before CheckValidity is called.
                        helper1s.GetActionData(ope1ClmD.JobId, ope1ClmD.RoutineTypeCode, ope1ClmD.ActionId, out table);

                        ActionsColumnsData acColumns = ActionsColumnsData.GetLists(table)[0];
                        ope1ClmD.ActionsData = acColumns;

                        ErrorInfo prderrorinfo;
                        // A failed row is kept but flagged as deleted. Its error table decides the
                        // message: an entry with code 9490 gives ERR_CODE_30000041, otherwise
                        // ERR_CODE_30000018. The message names the job from the source JOBS table,
                        // the action order and the OperationId.
                        if (check || !ope1ClmD.CheckValidity())
                        {
                            prderrorinfo = ope1ClmD.GetErrorInfo();
                            prderrorinfo.SetManager(m_Manager);

                            bool ispssfuntion = false;
                            foreach (DataRow drerror in prderrorinfo.GetErrorTable().Rows)
                            {
                                if (9490m == drerror.Field<decimal>("ERROR_CODE"))
                                {
                                    ispssfuntion = true;
                                    break;
                                }
                            }

                            // The job name for the message is taken from the source JOBS table by
                            // raw job ID. The [0] index expects that row to exist.
                            DataRow jobsers = mupProjectData.Tables[ConstNameMup.TableJOBS].Select("JOBS_Id = '" + jobVal.ToString() + "'")[0];
                            string[] execparm = { jobsers[ConstNameMup.ColumnName].ToString(), actionsData.Order.ToString(), ope1ClmD.OperationId.ToString() };
                            if (!ispssfuntion)
                            {
                                m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(
                                ConstErrorCode.ERR_CODE_30000018, execparm));
                            }
                            else
                            {
                                m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(
                                ConstErrorCode.ERR_CODE_30000041, execparm));
                            }
                            //演算行を削除
                            ope1ClmD.DeleteFlg = 1;
                        }
                        order++;
                    }
                    // The final save stores the delete flags set on failed rows after their
                    // per-row save.
                    helper.SetOperationData(tableOpe);
                }
            }
            return returnValue;
        }
        #endregion

        #region マルチオプション
        /// <summary>
        /// マルチセレクトオプション格納処理
        /// </summary>
        /// <param name="dcColumns">DBコミュニケーションデータテーブル</param>
        /// <param name="mupProjectData">MESIFエクスポートデータ</param>
        /// <param name="qactionid">パラメータで入る、アクションＩＤ</param>
        /// <returns>正常／E時異常</returns>
        private bool ConvertMultiSelectOptionInfo(DbCommunicationsColumnsData dcColumns, DataSet mupProjectData, ushort qactionid)
        {
            // メソッド実行結果
            bool returnValue = true;   

            // マルチセレクトオプションテーブル
            ushort valUShort = 0;               // Ushort型取得用

            // ジョブデータ取得
            JobsHelper helper2 = new JobsHelper(m_Manager);
            // Copies the multi-select options of one action onto the communication wrapper. These
            // are whether to notify the number of selected rows and where to send it, whether to
            // clear records, and the maximum record count as a constant or a device address. Every
            // MLTSLCTOPT row whose ActionsId equals qactionid is applied in table order, so a
            // later matching row overwrites the settings of an earlier one. The method returns
            // true on every path.
            DataTable table2 = new DataTable();
            helper2.GetJobData(dcColumns.JobId, out table2);
            // ジョブ表データ取得
            JobsColumnsData jData2 = JobsColumnsData.GetLists(
            table2, new DataLinkHelper(m_Manager))[0];

            //マルチオプションの存在チェック
            if (mupProjectData.Tables.Contains(ConstNameMup.TableMLTSLCTOPT))
            {
                //マルチオプションの行数分ループ
                foreach (DataRow drMul in mupProjectData.Tables[ConstNameMup.TableMLTSLCTOPT].Rows)
                {
                    // Rows are matched numerically against the source action ID, whereas the other
                    // lookups in this file compare the ID as text.
                    if (IsValidColumn(drMul, ConstNameMup.ColumnActionsId) &&
                        qactionid == Convert.ToUInt16(drMul[ConstNameMup.ColumnActionsId].ToString()))
                    {
                        //「通知個数取得」チェック有無
                        if (IsValidColumn(drMul, ConstNameMup.ColumnMultSelectNotice))
                        {
                            //「通知個数取得」チェック＝「TRUE」
                            if ("yes" == drMul[ConstNameMup.ColumnMultSelectNotice].ToString())
                            {
                                //選択数通知フラグ
                                dcColumns.TargetNumFlg = 1;
                                //選択数通知 送信元データクラス
                                dcColumns.SelectNumClassCode = 1;

                                //通知先タグID
                                if (IsValidColumn(drMul, ConstNameMup.ColumnNtctag) &&
                                    ushort.TryParse(drMul[ConstNameMup.ColumnNtctag].ToString(), out valUShort))
                                {
                                    // The notice destination tag and element are shifted to
                                    // 1-based IDs. The element is read only when the tag parses.
                                    dcColumns.SelectNumDataTagId = ++valUShort;

                                    //通知先データID
                                    if (IsValidColumn(drMul, ConstNameMup.ColumnNtcelm) &&
                                        ushort.TryParse(drMul[ConstNameMup.ColumnNtcelm].ToString(), out valUShort))
                                    {
                                        dcColumns.SelectNumDataId = ++valUShort;
                                    }
                                }
                            }
                            else
                            {
                                // For each of these options, any value other than the lowercase
                                // text "yes" turns the option off, and a missing column leaves it
                                // unchanged.
                                dcColumns.TargetNumFlg = 0;
                            }
                        }

                        //「0印字有無」チェック有無
                        if (IsValidColumn(drMul, ConstNameMup.ColumnFill0))
                        {
                            //「0印字有無」チェック＝「TRUE」
                            if ("yes" == drMul[ConstNameMup.ColumnFill0].ToString())
                            {
                                dcColumns.MaxRecordClearFlg = 1;
                            }
                            //「0印字有無」チェック＝「FALSE」
                            else
                            {
                                dcColumns.MaxRecordClearFlg = 0;
                            }
                        }

                        //「最大ラインのレコード取得」チェック有無
                        if (IsValidColumn(drMul, ConstNameMup.ColumnMaxNum))
                        {
                            //「最大ラインのレコード取得」チェック＝「TRUE」
                            if ("yes" == drMul[ConstNameMup.ColumnMaxNum].ToString())
                            {
                                dcColumns.MaxRecordFlg = 1;

                                //「最大ラインのレコード取得」の「最大ラインタイプ」
                                if (IsValidColumn(drMul, ConstNameMup.ColumnMaxType))
                                {
                                    if ("numeric" == drMul[ConstNameMup.ColumnMaxType].ToString())
                                    {
                                        // A numeric maximum is stored as constant text with class
                                        // 101 and data type 105, without a range check.
                                        dcColumns.MaxRecordClassCode = 101;
                                        //最大ライン数
                                        if (IsValidColumn(drMul, ConstNameMup.ColumnMaxVar))
                                        {
                                            dcColumns.MaxRecordConst = drMul[ConstNameMup.ColumnMaxVar].ToString();

                                            dcColumns.MaxRecordDataTypeCode = 105;
                                        }
                                    }
                                    else if ("tag" == drMul[ConstNameMup.ColumnMaxType].ToString())
                                    {
                                        // A tag maximum treats MaxTag and MaxVar as 0-based tag
                                        // and element and stores them 1-based. MaxVar therefore
                                        // holds the constant for "numeric" but the element for
                                        // "tag".
                                        dcColumns.MaxRecordClassCode = 1;

                                        if (IsValidColumn(drMul, ConstNameMup.ColumnMaxTag) &&
                                            ushort.TryParse(drMul[ConstNameMup.ColumnMaxTag].ToString(), out valUShort))
                                        {
                                            dcColumns.MaxRecordDataTagId = ++valUShort;

                                            if (IsValidColumn(drMul, ConstNameMup.ColumnMaxVar) &&
                                                ushort.TryParse(drMul[ConstNameMup.ColumnMaxVar].ToString(), out valUShort))
                                            {
                                                dcColumns.MaxRecordDataId = ++valUShort;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                dcColumns.MaxRecordFlg = 0;
                            }
                        }
                    }
                }
            }
            return returnValue;
        }
        #endregion

        #region プロシージャオプション
        /// <summary>
        /// プロシージャオプション格納処理
        /// </summary>
        /// <param name="dcColumns">DBコミュニケーションデータテーブル</param>
        /// <param name="mupProjectData">MESIFエクスポートデータ</param>
        /// <param name="qactionid">パラメータで入る、アクションＩＤ</param>
        /// <param name="qjobid">変換元ジョブＩＤ</param>
        /// <param name="actionsData">アクションデータテーブル</param>
        /// <returns>正常／E時異常</returns>
        private bool ConvertProsedureOptionInfo(DbCommunicationsColumnsData dcColumns, DataSet mupProjectData, ushort qactionid,
            ushort qjobid, ActionsColumnsData actionsData)
        {
            // Sets where a stored procedure's return value goes: a device address or a variable.
            // It also attaches the access table, its server, the job and the action to the
            // communication wrapper before the return-value check CheckStoredValClassCode runs.
            // Problems are reported as warnings and clear StoredValNoticeFlg. The method returns
            // true on every path.
            bool returnValue = true;       // メソッド実行結果

            // フィールドテーブル
            ushort valUShort = 0;               // Ushort型取得用
            // Passed as the position to the return-variable lookup, which reads it while it is
            // still 0.
            ushort seqval = 0;                  // シーケンスチェック用

            // ジョブデータ取得
            JobsHelper helper2 = new JobsHelper(m_Manager);
            DataTable table2 = new DataTable();
            // The job is loaded by the wrapper's job ID and saved back if a trigger-buffering
            // check clears its flag.
            helper2.GetJobData(dcColumns.JobId, out table2);
            // ジョブ表データ取得
            JobsColumnsData jData2 = JobsColumnsData.GetLists(
            table2, new DataLinkHelper(m_Manager))[0];
            //フィールドテーブルの存在チェック
            if (mupProjectData.Tables.Contains(ConstNameMup.TableFIELDS))
            {
                //ストアドプロシージャオプションのDataRow取得
                DataRow drField = mupProjectData.Tables[ConstNameMup.TableFIELDS].Select(
                    ConstNameMup.ColumnActionsId + "= '" + qactionid + "'")[0];

                // Only the first FIELDS row of the action is read, and the [0] index expects one
                // to exist. Its ActionsId is then compared numerically with qactionid.
                if (IsValidColumn(drField, ConstNameMup.ColumnActionsId) &&
                    ushort.TryParse(drField[ConstNameMup.ColumnActionsId].ToString(), out valUShort) &&
                    valUShort == qactionid)
                {
                    //処理アクション
                    DataRow drAc = mupProjectData.Tables[ConstNameMup.TableACTIONS].Select(
                        ConstNameMup.ColumnActionsId + "= '" + qactionid + "'")[0];

                    //サーバＩＤは1から始まるためひとつ足す
                    int tempTable = Convert.ToUInt16(drAc["db"]);
                    tempTable++;


                    // テーブル表データ取得
                    AccessTablesHelper acHelper = new AccessTablesHelper(m_Manager);
                    DataTable tableAC = new DataTable();
                    // The access table is fetched by the TableId already on the wrapper, and the
                    // server by the ACTIONS row's db value plus one. Both [0] indexes expect a
                    // record to exist.
                    acHelper.GetAccessTableData(dcColumns.TableId, out tableAC);

                    AccessTablesColumnsData accessdata = AccessTablesColumnsData.GetLists(
                        tableAC, new DataLinkHelper(m_Manager))[0];

                    //サーバ情報データ
                    ServersHelper serverHelper = new ServersHelper(m_Manager);
                    DataTable table = new DataTable();
                    serverHelper.GetServerData((ushort)tempTable, out table);

                    ServersColumnsData serverData = ServersColumnsData.GetLists(
                    table, new DataLinkHelper(m_Manager))[0];

                    accessdata.ServersData = serverData;
                    dcColumns.AccessTableData = accessdata;
                    // アクションＩＤ（IVALUE＿ACTIONS＿ＩＤ）
                    ActionsHelper actionHelper2 = new ActionsHelper(m_Manager);
                    DataTable actionTable2 = new DataTable();
                    actionHelper2.GetActionData(dcColumns.JobId, dcColumns.RoutineTypeCode, dcColumns.ActionId, out actionTable2);
                    ActionsColumnsData actData2 = ActionsColumnsData.GetLists(actionTable2)[0];

                    dcColumns.JobsData = jData2;
                    dcColumns.ActionsData = actData2;

                    #region 返回値格納先のエラーチェック

                    // A missing StoredCtype column leaves the return-value settings untouched.
                    if (IsValidColumn(drField, ConstNameMup.ColumnStoredCtype))
                    {
                        //返回値格納先区分＝「機器情報」

                        if ((ushort.TryParse(drField[ConstNameMup.ColumnStoredCtype].ToString(), out valUShort)
                            && valUShort == ConstNameMup.DeviseTag))
                        {
                            // A device destination turns the return-value notice on, with class 1
                            // and the tag and element shifted to 1-based IDs. The buffering check
                            // and the return-value check run only when both IDs parse.
                            dcColumns.StoredValNoticeFlg = 1;

                            // 返回値格納先データクラスコード

                            dcColumns.StoredValClassCode = 1;

                            if (IsValidColumn(drField, ConstNameMup.ColumnTag) &&
                                ushort.TryParse(drField[ConstNameMup.ColumnTag].ToString(), out valUShort))
                            {
                                dcColumns.StoredValDataTagId = ++valUShort;

                                // 返回値格納先データＩＤ
                                if (IsValidColumn(drField, ConstNameMup.ColumnElm) &&
                                    ushort.TryParse(drField[ConstNameMup.ColumnElm].ToString(), out valUShort))
                                {
                                    dcColumns.StoredValDataId = ++valUShort;
                                    DbCommunicationsHelper dbCommuHelper = new DbCommunicationsHelper(m_Manager);

                                    //トリガ・ジョブ設定（SQLタイポし情報.触発型バッファリング利用有無＝「利用」への設定）
                                    if (!dbCommuHelper.CheckTriggerBuffering(actionsData.JobId))
                                    {
                                        jData2.TriggerBufferingFlg = 0;
                                        helper2.SetJobData(table2);

                                        m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(
                                            ConstErrorCode.ERR_CODE_30000008, new string[] { jData2.JobName }));
                                    }

                                    //返回値エラーチェック
                                    if (!dcColumns.CheckStoredValClassCode())
                                    {
                                        // A failed return-value check chooses its message from the
                                        // wrapper's error table: an entry with code 9490 gives
                                        // ERR_CODE_30000046, otherwise ERR_CODE_30000017. In both
                                        // cases the notice is turned off.
                                        ErrorInfo prderrorinfo = dcColumns.GetErrorInfo();
                                        prderrorinfo.SetManager(m_Manager);
                                        bool prdfuntion = false;
                                        foreach (DataRow drerror in prderrorinfo.GetErrorTable().Rows)
                                        {
                                            if (9490m == drerror.Field<decimal>("ERROR_CODE"))
                                            {
                                                prdfuntion = true;
                                                break;
                                            }
                                        }
                                        if (!prdfuntion)
                                        {
                                            string[] parms = { jData2.JobName, actionsData.Order.ToString(), drAc[ConstNameMup.ColumnTable].ToString() };
                                            m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(
                                               ConstErrorCode.ERR_CODE_30000017, parms));

                                        }
                                        else
                                        {
                                            string[] parms = { jData2.JobName, actionsData.Order.ToString(), drAc[ConstNameMup.ColumnTable].ToString() };
                                            m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(
                                               ConstErrorCode.ERR_CODE_30000046, parms));
                                        }
                                        dcColumns.StoredValNoticeFlg = 0;
                                    }
                                }
                            }
                        }

                        else if (ConstNameMup.Variable ==
                            Convert.ToUInt16(drField[ConstNameMup.ColumnStoredCtype].ToString()))
                        {
                            // A variable destination turns the notice on and looks up the mapping
                            // with the RETURN data-class code at position 0. A failed check or a
                            // missing mapping reports ERR_CODE_30000017 and turns the notice off
                            // again.
                            dcColumns.StoredValNoticeFlg = 1;

                            DataRow drv =
                                 VariablesConversionAccessor.Instance().SelectVariableConversionRow(qjobid, qactionid, seqval,VariablesJudgeUtility.DATA_CLASS_CODE_RETURN);

                            if (null != drv)
                            {
                                if (VariablesJudgeUtility.VARIABLE_TYPE_LOCAL ==
                                    Convert.ToUInt16(drv[VariablesConversionAccessor.ColumnPostVariableTypeCode].ToString()))
                                {
                                    dcColumns.StoredValClassCode = 4;

                                    dcColumns.StoredValDataId = Convert.ToUInt16(drv[VariablesConversionAccessor.ColumnPostVariableId].ToString());

                                    if (!dcColumns.CheckStoredValClassCode())
                                    {
                                        m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(
                                           ConstErrorCode.ERR_CODE_30000017, new string[] {
                                    jData2.JobName,
                                    actionsData.Order.ToString(),
                                    drAc[ConstNameMup.ColumnTable].ToString()
                                }));

                                        dcColumns.StoredValNoticeFlg = 0;
                                    }
                                }
                                // Local and global types are tested independently. Only global
                                // return variables go through the trigger-buffering check, and it
                                // runs after the return-value check.
                                if (VariablesJudgeUtility.VARIABLE_TYPE_GLOBAL ==
                                    Convert.ToUInt16(drv[VariablesConversionAccessor.ColumnPostVariableTypeCode].ToString()))
                                {
                                    dcColumns.StoredValClassCode = 2;

                                    dcColumns.StoredValDataId = Convert.ToUInt16(drv[VariablesConversionAccessor.ColumnPostVariableId].ToString());

                                    if (!dcColumns.CheckStoredValClassCode())
                                    {
                                        m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(
                                           ConstErrorCode.ERR_CODE_30000017, new string[] {
                                    jData2.JobName,
                                    actionsData.Order.ToString(),
                                    drAc[ConstNameMup.ColumnTable].ToString()
                                }));

                                        dcColumns.StoredValNoticeFlg = 0;
                                    }

                                    DbCommunicationsHelper dbCommuHelper = new DbCommunicationsHelper(m_Manager);
                                    //トリガ・ジョブ設定（SQLタイポし情報.触発型バッファリング利用有無＝「利用」への設定）
                                    if (!dbCommuHelper.CheckTriggerBuffering(actionsData.JobId))
                                    {
                                        jData2.TriggerBufferingFlg = 0;
                                        helper2.SetJobData(table2);

                                        m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(
                                            ConstErrorCode.ERR_CODE_30000008, new string[] { jData2.JobName }));
                                    }

                                }
                            }
                            else
                            {
                                m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(
                                            ConstErrorCode.ERR_CODE_30000017, new string[] {
                jData2.JobName,actionsData.Order.ToString(),
                drAc[ConstNameMup.ColumnTable].ToString() }));

                                dcColumns.StoredValNoticeFlg = 0;
                            }
                        }
                    }
                    #endregion
                }
                seqval++;
            }
            return returnValue;
        }
        #endregion

        #region 例外変換情報変更
        /// <summary>
        /// 例外変換情報変更
        /// </summary>
        /// <param name="dcColumns">DBコミュニケーションデータテーブル</param>
        /// <param name="mupProjectData">MESIFエクスポートデータ</param>
        /// <param name="qactionid">アクションＩＤ</param>
        /// <param name="tcode">アクション種別コード</param>
        /// <param name="dtDbnotice">DB通知データテーブル</param>
        /// <param name="ractionorder">アクション順序</param>
        /// <returns>正常／E時異常</returns>
        private bool ConvertExceptionInfo(DbCommunicationsColumnsData dcColumns, DataSet mupProjectData,
            ushort qactionid, ushort tcode, DataTable dtDbnotice, ushort ractionorder)
        {
            // Copies the exception settings of one DB action from the EXCEPTIONS rows whose
            // ActionsId equals qactionid. Type 0 rows set the no-target behaviour. Type 1 rows set
            // the multiple-match behaviour, or the overflow behaviour for multi-select actions.
            // Each may turn on a notice, which ConvertActionDBNoticeInfo fills. Only a failed
            // overflow notice makes the result false; a failed no-target or multiple-match notice
            // just turns its flag back off.
            bool returnValue = true;       // メソッド実行結果
            ushort valUShort = 0;               // Ushort型取得用

            #region 例外情報データ取得
            if (mupProjectData.Tables.Contains(ConstNameMup.TableEXCEPTIONS))
            {
                foreach (DataRow excerow in mupProjectData.Tables[ConstNameMup.TableEXCEPTIONS].Rows)
                {
                    #region 例外情報
                    //該当アクションかどうか
                    if (IsValidColumn(excerow, ConstNameMup.ColumnActionsId) &&
                        qactionid == ushort.Parse(excerow[ConstNameMup.ColumnActionsId].ToString()))
                    {
                        //対象データなしの場合
                        if (ushort.TryParse(excerow[ConstNameMup.ColumnExceptionsType].ToString(), out valUShort) && 0 == valUShort)
                        {
                            #region 通知
                            if (IsValidColumn(excerow, ConstNameMup.ColumnExceptionsNotice) &&
                                ushort.TryParse(excerow[ConstNameMup.ColumnExceptionsNotice].ToString(), out valUShort) && 1 == valUShort)
                            {
                                // The no-target notice uses notice code 2, the second row of the
                                // notice table. If filling it fails, the flag is cleared again.
                                dcColumns.NoTargetNoticeFlg = 1;

                                ushort dbnoticecode = 2;
                                if (!ConvertActionDBNoticeInfo(dbnoticecode, excerow, dtDbnotice, ractionorder, dcColumns))
                                {
                                    dcColumns.NoTargetNoticeFlg = 0;
                                }
                            }
                            #endregion
                            #region End
                            if (IsValidColumn(excerow, ConstNameMup.ColumnQuit) &&
                                ushort.TryParse(excerow[ConstNameMup.ColumnQuit].ToString(), out valUShort))
                            {
                                if (1 == valUShort)
                                {
                                    // A Quit value of 1 sets behaviour code 3 and any other parsed
                                    // value sets 1. A value that cannot be parsed keeps the
                                    // existing code. The same rule holds for the multiple-match
                                    // and overflow cases below.
                                    dcColumns.NoTargetBehaviorCode = 3;
                                }
                                else
                                {
                                    dcColumns.NoTargetBehaviorCode = 1;
                                }
                            }
                            #endregion
                        }
                        //複数件該当の場合
                        else if (ushort.TryParse(excerow[ConstNameMup.ColumnExceptionsType].ToString(), out valUShort) &&
                            1 == valUShort)
                        {
                            //マルチセレクト以外の場合
                            if (ConstNameMup.MultiSELECT != tcode)
                            {
                                #region 通知
                                if (IsValidColumn(excerow, ConstNameMup.ColumnExceptionsNotice) &&
                                    ushort.TryParse(excerow[ConstNameMup.ColumnExceptionsNotice].ToString(), out valUShort)
                                    && 1 == valUShort)
                                {
                                    // Multiple-match notices use notice code 3, the third notice
                                    // row. A failure clears MultiNoticeFlg again.
                                    dcColumns.MultiNoticeFlg = 1;

                                    ushort dbnoticecode = 3;
                                    if (!ConvertActionDBNoticeInfo(dbnoticecode, excerow, dtDbnotice, ractionorder, dcColumns))
                                    {
                                        dcColumns.MultiNoticeFlg = 0;
                                    }
                                }
                                #endregion
                                #region End
                                if (IsValidColumn(excerow, ConstNameMup.ColumnQuit) &&
                                    ushort.TryParse(excerow[ConstNameMup.ColumnQuit].ToString(), out valUShort))
                                {
                                    if (1 == valUShort)
                                    {
                                        dcColumns.MultiBehaviorCode = 3;
                                    }
                                    else
                                    {
                                        dcColumns.MultiBehaviorCode = 1;
                                    }
                                }
                                #endregion
                                #region Stop
                                if (IsValidColumn(excerow, ConstNameMup.ColumnForce) &&
                                    ushort.TryParse(excerow[ConstNameMup.ColumnForce].ToString(), out valUShort))
                                {
                                    // The Force value is copied as it is, without mapping.
                                    dcColumns.MultiSelectFlg = valUShort;
                                }
                                #endregion
                            }

                            //マルチセレクトの場合
                            if (ConstNameMup.MultiSELECT == tcode)
                            {
                                #region 通知
                                if (IsValidColumn(excerow, ConstNameMup.ColumnExceptionsNotice) &&
                                        ushort.TryParse(excerow[ConstNameMup.ColumnExceptionsNotice].ToString(), out valUShort) && 1 == valUShort)
                                {
                                    // Overflow notices use notice code 1, the first notice row.
                                    // Unlike the other two notices, a failure keeps
                                    // OverflowNoticeFlg at 1 and makes the method return false
                                    // instead.
                                    dcColumns.OverflowNoticeFlg = 1;

                                    ushort dbnoticecode = 1;
                                    if (!ConvertActionDBNoticeInfo(dbnoticecode, excerow, dtDbnotice, ractionorder, dcColumns))
                                    {
                                        returnValue = false;
                                    }
                                }
                                #endregion
                                #region End
                                if (IsValidColumn(excerow, ConstNameMup.ColumnQuit) &&
                                    ushort.TryParse(excerow[ConstNameMup.ColumnQuit].ToString(), out valUShort))
                                {
                                    if (1 == valUShort)
                                    {
                                        dcColumns.OverflowBehaviorCode = 3;
                                    }
                                    else
                                    {
                                        dcColumns.OverflowBehaviorCode = 1;
                                    }
                                }
                                #endregion
                                #region Stop
                                if (IsValidColumn(excerow, ConstNameMup.ColumnForce) &&
                                    ushort.TryParse(excerow[ConstNameMup.ColumnForce].ToString(), out valUShort))
                                {
                                    dcColumns.OverflowSelectFlg = valUShort;
                                }
                                #endregion
                            }
                        }
                    }
                    #endregion
                }
            }
            #endregion
            return returnValue;
        }
        #endregion
    }
}
