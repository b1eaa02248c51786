/*
 * Gathers and saves the data behind the edit tree, working on the shared ProjectDataManager
 * through one helper per kind of item. GetData builds a DataSet with five tables (jobs, devices,
 * tags, servers, access tables), then SetConvertTable adds a debug setting code to each job row.
 * SetData writes the same five tables back inside one project-data transaction. Before it
 * finishes, it resets the data referenced by tags that have just been marked deleted. Each Copy
 * method clones one item under a freshly allocated ID, name and order, commits, and refreshes the
 * last-updated date only when the commit reports a change. The Check methods forward to
 * CommonCheckIF.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;

#pragma warning disable 1591

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    /// <summary>
    /// 編集ツリーIFクラスです。
    /// </summary>
    public static class EditTreeFormIF
    {
        /// <summary>
        /// 編集ツリー用テーブル定義のインデックス
        /// </summary>
        private const ushort EDITTREE_TABLE_DEFINITION_INDEX = 2;

        /// <summary>
        /// 起動方法:DB通信起動
        /// </summary>
        private const ushort CONDITION_TYPE_DB_COMMUNICATION = 5;

        /// <summary>
        /// ジョブ削除の警告コード
        /// </summary>
        private const int ERRORCODE_JOB_DELETED = 9777;

        /// <summary>
        /// GetData が返すテーブルの定義
        /// </summary>
        public static class DB
        {
            /// <summary>
            /// アクセス先機器一覧
            /// </summary>
            public static class DeviceTable
            {
                /// <summary>テーブル名</summary>
                public const string Name = "EDITTREE_DEVICES";

                /// <summary>
                /// 列名
                /// </summary>
                public static class Column
                {
                    /// <summary>アクセス先機器ID</summary>
                    public const string Device_ID = "DEV_ID";
                    /// <summary>アクセス先機器名</summary>
                    public const string Name = "DEV_NM";
                    /// <summary>表示順</summary>
                    public const string Order = "ODR";
                    /// <summary>削除フラグ</summary>
                    public const string Delete_Flag = "DLT_FG";
                }
            }
        }

        #region メソッド
        /// <summary>
        /// 編集ツリーIFクラス取得処理
        /// </summary>
        /// <param name="ds">データセット</param>
        /// <returns>true or false</returns>
        public static bool GetData(out DataSet ds)
        {
            // The out DataSet is created before any helper runs, so the caller gets a non-null
            // DataSet to which the five tables are added in a fixed order.
            ds = new DataSet();

            // Every helper is built on the same ProjectDataManager instance, so they all read the
            // same project data.
            ProjectDataManager pm = BusinessManager.Instance().ProjectDataManager;
            JobsHelper jobs = new JobsHelper(pm);
            DevicesHelper device = new DevicesHelper(pm);
            DeviceTagsHelper deviceTags = new DeviceTagsHelper(pm);
            ServersHelper server = new ServersHelper(pm);
            AccessTablesHelper table = new AccessTablesHelper(pm);

            // tmp and dt are reused by all five blocks below; each block replaces both through out
            // parameters, so no rows carry over between tables.
            DataTable tmp = new DataTable();
            DataTable dt = new DataTable();

            //ジョブ情報を取得
            jobs.GetJobData(out tmp);
            // The empty table built from definition index 2 fixes the columns and name the caller
            // sees; CommonConvert then carries the helper's rows in tmp into that layout.
            TableDefinition.CreateDataTable(EDITTREE_TABLE_DEFINITION_INDEX, "EDITTREE_JOBS", out dt);
            BLInterfaceHelper.CommonConvert(tmp, ref dt);
            // A copy is added rather than dt itself, so the table in ds belongs to no other
            // DataSet and is independent of the dt variable that the next block reassigns.
            ds.Tables.Add(dt.Copy());

            //デバイス情報を取得
            device.GetDeviceData(out tmp);
            TableDefinition.CreateDataTable(EDITTREE_TABLE_DEFINITION_INDEX, "EDITTREE_DEVICES", out dt);
            BLInterfaceHelper.CommonConvert(tmp, ref dt);
            ds.Tables.Add(dt.Copy());

            //DeviceTags情報を取得
            deviceTags.GetDeviceTagData(out tmp);
            TableDefinition.CreateDataTable(EDITTREE_TABLE_DEFINITION_INDEX, "EDITTREE_TAGS", out dt);
            BLInterfaceHelper.CommonConvert(tmp, ref dt);
            ds.Tables.Add(dt.Copy());

            //サーバ情報を取得
            server.GetServerData(out tmp);
            TableDefinition.CreateDataTable(EDITTREE_TABLE_DEFINITION_INDEX, "EDITTREE_SERVERS", out dt);
            BLInterfaceHelper.CommonConvert(tmp, ref dt);
            ds.Tables.Add(dt.Copy());

            //テーブル情報を取得
            table.GetAccessTableData(out tmp);
            TableDefinition.CreateDataTable(EDITTREE_TABLE_DEFINITION_INDEX, "EDITTREE_ACCESS_TABLES", out dt);
            BLInterfaceHelper.CommonConvert(tmp, ref dt);
            ds.Tables.Add(dt.Copy());

            // EDITTREE_IF独自のデータを設定する
            SetConvertTable(ref ds);
            // Always returns true. The table names added above are the same ones that SetData and
            // SetConvertTable later look up by name.
            return true;
        }

        /// <summary>
        /// エラーチェック済みのデータを反映する
        /// 本メソッド内ではエラーのチェックはしない
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool SetData(DataSet ds)
        {
            // SetData expects ds to hold the five table names produced by GetData; it does no
            // error checking of its own, as its summary says.
            ProjectDataManager pm = BusinessManager.Instance().ProjectDataManager;
            JobsHelper jobs = new JobsHelper(pm);
            DevicesHelper device = new DevicesHelper(pm);
            DeviceTagsHelper deviceTags = new DeviceTagsHelper(pm);
            ServersHelper server = new ServersHelper(pm);
            AccessTablesHelper table = new AccessTablesHelper(pm);
            ProjectDataHelper project = new ProjectDataHelper(pm);

            DataTable dt = new DataTable();

            // The transaction is opened before the first write, so every Set call below and the
            // reference reset are committed together at the end.
            pm.BeginProjectDataTransaction();

            dt = ds.Tables["EDITTREE_JOBS"];
            jobs.SetJobData(dt);

            // The DataTableCollection indexer returns null for a table name that is absent, so a
            // DataSet missing one of these names passes null to the helper.
            dt = ds.Tables["EDITTREE_DEVICES"];
            device.SetDeviceData(dt);

            // 削除指定された機器タグのデータを取得する
            DataTable org_dt;
            // The tag rows are read before SetDeviceTagData runs. This keeps the previous delete
            // flags, which the comparison below needs; reading them after the write would only
            // show the new state.
            deviceTags.GetDeviceTagData(out org_dt);

            dt = ds.Tables["EDITTREE_TAGS"];
            deviceTags.SetDeviceTagData(dt);

            var org_list = DeviceTagsColumnsData.GetLists(org_dt);
            // Both lists are matched on TagId. A tag is picked only if it is deleted in the new
            // data but was not deleted before. For example, tag 7 with DLT_FG 0 before and 1 now
            // is picked. A tag deleted in both lists is not picked, and neither is a new tag
            // absent from org_list, because the inner join drops it.
            var new_list = DeviceTagsColumnsData.GetLists(dt);

            // 削除指定された機器タグを取得する
            var delete_taglist = from dst in new_list
                                 join src in org_list on dst.TagId equals src.TagId
                                 where 1 == dst.DeleteFlg && 0 == src.DeleteFlg
                                 select dst;

            // The reference list holds one entry per newly deleted tag. If no tag was newly
            // deleted, an empty list is still passed to InitializeReferenceData.
            List<ReferenceIDInfo> list = new List<ReferenceIDInfo>();
            foreach (var tag in delete_taglist)
            {
                list.Add((ReferenceIDInfo)new DeviceTagsReferenceIDInfo(tag.TagId));
            }

            //  タグが参照するデータ(制御条件など)を削除、データを復活させる
            project.InitializeReferenceData(list);

            // Servers and access tables are written after the tag reference reset, still inside
            // the same transaction.
            dt = ds.Tables["EDITTREE_SERVERS"];
            server.SetServerData(dt);

            dt = ds.Tables["EDITTREE_ACCESS_TABLES"];
            table.SetAccessTableData(dt);

            bool update;
            // The commit reports through update whether anything changed, and the project's
            // last-updated date is stamped only in that case. The method returns true either way.
            pm.CommitProjectDataTransaction(out update);
            if (update)
            {
                project.SetLastUpdatedDate();
            }

            return true;
        }

        /// <summary>
        /// 本メソッド内ではエラーのチェックはしない
        /// </summary>
        /// <param name="copyJobID"></param>
        /// <param name="name"></param>
        /// <param name="order"></param>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool CopyJob(ushort copyJobID, string name, ushort order, out DataSet ds)
        {
            // ret is never changed, so every Copy method returns true; warnings reach the caller
            // only through ds.
            bool ret = true;
            ds = new DataSet();
            ProjectDataManager pm = BusinessManager.Instance().ProjectDataManager;

            // The transaction opens before the new job ID is allocated. The ID, the copied job row
            // and all of its child rows are therefore committed as one unit.
            pm.BeginProjectDataTransaction();

            ProjectDataHelper project = new ProjectDataHelper(pm);
            JobsHelper jobs = new JobsHelper(pm);
            TriggerConditionsHelper triggerCondition = new TriggerConditionsHelper(pm);
            ActionsHelper actions = new ActionsHelper(pm);
            DbCommunicationsHelper param = new DbCommunicationsHelper(pm);
            OperationsHelper op = new OperationsHelper(pm);
            ExternalCommunicationsHelper exe = new ExternalCommunicationsHelper(pm);

            //ジョブコピー時Delete条件に変更
            ErrorInfo e = new ErrorInfo();

            // e collects the warnings raised while copying triggers; only those warnings are
            // merged into ds at the end.
            DataTable dt = new DataTable();

            // Asks for one new ID and takes the first element of the result.
            ushort new_jobid = jobs.GetNewJobID(1)[0];

            //ジョブの親テーブル処理
            jobs.GetJobData(copyJobID, out dt);
            // The source job's first row is taken. First() throws InvalidOperationException if
            // copyJobID has no job row. The new ID, the name and the order are set on it, and dt
            // is then saved as the new job.
            JobsColumnsData job = JobsColumnsData.GetLists(dt).First();
            job.JobId = new_jobid;
            job.JobName = name;
            job.Order = order;
            jobs.SetJobData(dt);

            //通知設定の処理
            jobs.GetJobNoticeData(copyJobID, out dt);
            // Each notice row of the source job is given new_jobid before the table is saved, so
            // the copied notices belong to the new job.
            List<JobsNoticeDataColumnsData> notice_list = JobsNoticeDataColumnsData.GetLists(dt);
            foreach (JobsNoticeDataColumnsData notice in notice_list)
            {
                notice.JobId = new_jobid;
            }
            jobs.SetJobNoticeData(dt);

            //実行条件区分の処理
            triggerCondition.GetTriggerConditionData(copyJobID, out dt);

            List<TriggerConditionsColumnsData> trigger_list = TriggerConditionsColumnsData.GetLists(dt);
            foreach (TriggerConditionsColumnsData trigger in trigger_list)
            {
                // JobId is reassigned before the condition-type check. Because of this,
                // InitializeAccessTypeCode and the job re-read below act on the copy, not the
                // source job.
                trigger.JobId = new_jobid;

                //起動方法がDB通信起動の場合削除条件に変更
                if (trigger.IsValidConditionTypeCode(CONDITION_TYPE_DB_COMMUNICATION))
                {
                    trigger.DeleteFlg = 1;
                    jobs.InitializeAccessTypeCode(trigger.JobId);

                    e.Add(ERRORCODE_JOB_DELETED, null, string.Empty);

                    // A separate table is used here so that dt, which still holds the trigger
                    // rows, is not overwritten before SetTriggerConditionData saves it.
                    DataTable dt2 = new DataTable();

                    //起動条件変更時ジョブの起動条件を任意起動のみに変更を行う
                    jobs.GetJobData(new_jobid, out dt2);
                    JobsColumnsData job2 = JobsColumnsData.GetLists(dt2).First();
                    job2.TriggerCombinationCode = 1;
                    jobs.SetJobData(dt2);
                }
                
            }

            // Saves all copied trigger rows, including those just marked deleted.
            triggerCondition.SetTriggerConditionData(dt);

            //トリガモニタの処理
            triggerCondition.GetTriggerMonitorData(copyJobID, out dt);
            // Monitor, value-change, appoint, cycle, unit and handshake rows follow the same
            // pattern: read the source job's rows, set JobId to new_jobid on each one, and save
            // the same table.
            List<TriggerMonitorColumnsData> monitor_list = TriggerMonitorColumnsData.GetLists(dt);
            foreach (TriggerMonitorColumnsData moni in monitor_list)
            {
                moni.JobId = new_jobid;
            }
            triggerCondition.SetTriggerMonitorData(dt);

            //トリガ値の変化の処理
            triggerCondition.GetTriggerValueChangeData(copyJobID, out dt);
            List<TriggerValueChangeColumnsData> value_change_list = TriggerValueChangeColumnsData.GetLists(dt);
            foreach (TriggerValueChangeColumnsData value_change in value_change_list)
            {
                value_change.JobId = new_jobid;
            }
            triggerCondition.SetTriggerValueChangeData(dt);

            //トリガ指定日時の処理
            triggerCondition.GetTriggerAppointData(copyJobID, out dt);
            List<TriggerAppointColumnsData> appoint_list = TriggerAppointColumnsData.GetLists(dt);
            foreach (TriggerAppointColumnsData app in appoint_list)
            {
                app.JobId = new_jobid;
            }
            triggerCondition.SetTriggerAppointData(dt);

            //トリガ周期起動の処理
            triggerCondition.GetTriggerCycleData(copyJobID, out dt);
            List<TriggerCycleColumnsData> cycle_list = TriggerCycleColumnsData.GetLists(dt);
            foreach (TriggerCycleColumnsData cycle in cycle_list)
            {
                cycle.JobId = new_jobid;
            }
            triggerCondition.SetTriggerCycleData(dt);

            //トリガ単位演算の処理
            triggerCondition.GetTriggerUnitData(copyJobID, out dt);
            List<TriggerUnitColumnsData> unit_list = TriggerUnitColumnsData.GetLists(dt);
            foreach (TriggerUnitColumnsData unit in unit_list)
            {
                unit.JobId = new_jobid;
            }
            triggerCondition.SetTriggerUnitData(dt);

            //トリガハンドシェイクの処理
            triggerCondition.GetTriggerHandshakeData(copyJobID, out dt);
            List<TriggerHandshakeColumnsData> handshake_list = TriggerHandshakeColumnsData.GetLists(dt);
            foreach (TriggerHandshakeColumnsData handshake in handshake_list)
            {
                handshake.JobId = new_jobid;
            }
            triggerCondition.SetTriggerHandshakeData(dt);

            //行処理の処理
            actions.GetActionData(copyJobID, out dt);
            // Actions are not saved as a table. Each one is copied through CopyData, which keeps
            // the routine type and takes the source action ID on one side and the new job ID with
            // the action's order on the other.
            List<ActionsColumnsData> action_list = ActionsColumnsData.GetLists(dt);
            foreach (ActionsColumnsData action in action_list)
            {
                actions.CopyData(copyJobID, action.RoutineTypeCode, action.ActionId,   // from
                                 new_jobid, action.RoutineTypeCode, action.Order);
            }

            // ds receives the error table built from e. It carries the 9777 warnings, if any, back
            // to the caller.
            ds.Merge(e.GetErrorTable());

            bool update;
            pm.CommitProjectDataTransaction(out update);
            if (update)
            {
                project.SetLastUpdatedDate();
            }
            // After the commit, the data counter's job information is reinitialized; this happens
            // in CopyJob only, not in the other Copy methods.
            pm.DataCounter.initializeJobsInfo();
            return ret;
        }

        /// <summary>
        /// 本メソッド内ではエラーのチェックはしない
        /// </summary>
        /// <param name="copyDeviceID"></param>
        /// <param name="name"></param>
        /// <param name="order"></param>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool CopyDevice(ushort copyDeviceID, string name, ushort order, out DataSet ds)
        {
            bool ret = true;
            // For this and the remaining Copy methods, ds stays an empty DataSet; it exists only
            // to match the CopyJob signature.
            ds = new DataSet();
            ProjectDataManager pm = BusinessManager.Instance().ProjectDataManager;

            pm.BeginProjectDataTransaction();

            ProjectDataHelper project = new ProjectDataHelper(pm);
            DevicesHelper device = new DevicesHelper(pm);

            DataTable dt = new DataTable();

            // Same pattern as the job copy: allocate one ID, take the source device's first row
            // (First() throws if none), rename, reorder and save it.
            ushort new_deviceid = device.GetNewDeviceID(1)[0];

            device.GetDeviceData(copyDeviceID, out dt);
            DevicesColumnsData device_data = DevicesColumnsData.GetLists(dt).First();
            device_data.DeviceId = new_deviceid;
            device_data.DeviceName = name;
            device_data.Order = order;
            device.SetDeviceData(dt);

            bool update;
            pm.CommitProjectDataTransaction(out update);
            if (update)
            {
                project.SetLastUpdatedDate();
            }

            return ret;
        }

        /// <summary>
        /// 本メソッド内ではエラーのチェックはしない
        /// </summary>
        /// <param name="copyDeviceTagID"></param>
        /// <param name="name"></param>
        /// <param name="order"></param>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool CopyDeviceTag(ushort copyDeviceTagID, string name, ushort order, out DataSet ds)
        {
            bool ret = true;
            ds = new DataSet();
            ProjectDataManager pm = BusinessManager.Instance().ProjectDataManager;

            pm.BeginProjectDataTransaction();

            ProjectDataHelper project = new ProjectDataHelper(pm);
            DeviceTagsHelper tag = new DeviceTagsHelper(pm);

            DataTable dt = new DataTable();

            // The tag row is copied first and its components second. Each component's TagId is set
            // to new_tagid so that the copied parts attach to the new tag.
            ushort new_tagid = tag.GetNewDeviceTagID(1)[0];

            tag.GetDeviceTagData(copyDeviceTagID, out dt);
            DeviceTagsColumnsData tag_data = DeviceTagsColumnsData.GetLists(dt).First();
            tag_data.TagId = new_tagid;
            tag_data.TagName = name;
            tag_data.Order = order;
            tag.SetDeviceTagData(dt);

            // dt is reused for the component rows; the tag row was already saved, so replacing dt
            // here loses nothing.
            tag.GetCompornetData(copyDeviceTagID, out dt);
            List<CompornentsColumnsData> compornent_Data = CompornentsColumnsData.GetLists(dt);
            foreach (CompornentsColumnsData compornent_data in compornent_Data)
            {
                compornent_data.TagId = new_tagid;
            }
            tag.SetCompornentData(dt);

            bool update;
            pm.CommitProjectDataTransaction(out update);
            if (update)
            {
                project.SetLastUpdatedDate();
            }

            return ret;
        }

        /// <summary>
        /// 本メソッド内ではエラーのチェックはしない
        /// </summary>
        /// <param name="copyServerID"></param>
        /// <param name="name"></param>
        /// <param name="order"></param>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool CopyServer(ushort copyServerID, string name, ushort order, out DataSet ds)
        {
            bool ret = true;
            ds = new DataSet();
            ProjectDataManager pm = BusinessManager.Instance().ProjectDataManager;

            pm.BeginProjectDataTransaction();

            ProjectDataHelper project = new ProjectDataHelper(pm);
            ServersHelper server = new ServersHelper(pm);

            DataTable dt = new DataTable();

            // Only the server row is copied; no child rows are read or written for a server.
            ushort new_serverid = server.GetNewServerID(1)[0];

            server.GetServerData(copyServerID, out dt);
            ServersColumnsData server_data = ServersColumnsData.GetLists(dt).First();
            server_data.ServerId = new_serverid;
            server_data.ServerName = name;
            server_data.Order = order;
            server.SetServerData(dt);

            bool update;
            pm.CommitProjectDataTransaction(out update);
            if (update)
            {
                project.SetLastUpdatedDate();
            }

            return ret;
        }

        /// <summary>
        /// 本メソッド内ではエラーのチェックはしない
        /// </summary>
        /// <param name="copyTableID"></param>
        /// <param name="name"></param>
        /// <param name="order"></param>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool CopyTable(ushort copyTableID, string name, ushort order, out DataSet ds)
        {
            bool ret = true;
            ds = new DataSet();
            ProjectDataManager pm = BusinessManager.Instance().ProjectDataManager;

            pm.BeginProjectDataTransaction();

            ProjectDataHelper project = new ProjectDataHelper(pm);
            AccessTablesHelper table = new AccessTablesHelper(pm);

            DataTable dt = new DataTable();

            // The table row is saved first, then its field rows with TableId set to new_tableid,
            // both inside the same transaction.
            ushort new_tableid = table.GetNewTableID(1)[0];

            table.GetAccessTableData(copyTableID, out dt);
            AccessTablesColumnsData table_data = AccessTablesColumnsData.GetLists(dt).First();
            table_data.TableId = new_tableid;
            table_data.TableName = name;
            table_data.Order = order;
            table.SetAccessTableData(dt);

            // If the source table has no field rows, the loop does nothing and an empty field
            // table is saved.
            table.GetFieldData(copyTableID, out dt);
            List<FieldsColumnsData> field_data = FieldsColumnsData.GetLists(dt);
            foreach (FieldsColumnsData field in field_data)
            {
                field.TableId = new_tableid;
            }

            table.SetFieldData(dt);

            bool update;
            pm.CommitProjectDataTransaction(out update);
            if (update)
            {
                project.SetLastUpdatedDate();
            }

            return ret;
        }

        /// <summary>
        /// 「ジョブ追加」用チェック
        /// </summary>
        /// <param name="ds">エラー情報を格納するテーブル</param>
        /// <returns>処理結果</returns>
        public static bool CheckJobAdd(out System.Data.DataSet ds)
        {
            // This and the other Check methods below only forward to CommonCheckIF and return its
            // result and error DataSet unchanged.
            return CommonCheckIF.CheckJobAdd(out ds);
        }

        /// <summary>
        /// 「機器追加」用チェック
        /// </summary>
        /// <param name="ds">エラー情報を格納するテーブル</param>
        /// <returns>処理結果</returns>
        public static bool CheckDeviceAdd(out System.Data.DataSet ds)
        {
            return CommonCheckIF.CheckDeviceAdd(out ds);
        }

        /// <summary>
        /// 「機器削除」用チェック
        /// </summary>
        /// <param name="deviceIDArray">機器ID配列</param>
        /// <param name="ds">エラー情報を格納するテーブル</param>
        /// <returns>処理結果</returns>
        public static bool CheckDeviceDelete(ushort[] deviceIDArray, out System.Data.DataSet ds)
        {
            // The delete checks pass the ID array through as given; whether an empty or null array
            // is handled is left to CommonCheckIF.
            return CommonCheckIF.CheckDeviceDelete(deviceIDArray, out ds);
        }

        /// <summary>
        /// 「タグ追加」用チェック
        /// </summary>
        /// <param name="ds">エラー情報を格納するテーブル</param>
        /// <returns>処理結果</returns>
        public static bool CheckDeviceTagAdd(out System.Data.DataSet ds)
        {
            return CommonCheckIF.CheckDeviceTagAdd(out ds);
        }

        /// <summary>
        /// 「タグ削除」用チェック
        /// </summary>
        /// <param name="tagIDArray">タグID配列</param>
        /// <param name="ds">エラー情報を格納するテーブル</param>
        /// <returns>処理結果</returns>
        public static bool CheckDeviceTagDelete(ushort[] tagIDArray, out System.Data.DataSet ds)
        {
            return CommonCheckIF.CheckDeviceTagDelete(tagIDArray, out ds);
        }

        /// <summary>
        /// 「サーバ追加」用チェック
        /// </summary>
        /// <param name="ds">エラー情報を格納するテーブル</param>
        /// <returns>処理結果</returns>
        public static bool CheckServerAdd(out System.Data.DataSet ds)
        {
            return CommonCheckIF.CheckServerAdd(out ds);
        }

        /// <summary>
        /// 「サーバ削除」用チェック
        /// </summary>
        /// <param name="serverIDArray">サーバID配列</param>
        /// <param name="ds">エラー情報を格納するテーブル</param>
        /// <returns>処理結果</returns>
        public static bool CheckServerDelete(ushort[] serverIDArray, out System.Data.DataSet ds)
        {
            return CommonCheckIF.CheckServerDelete(serverIDArray, out ds);
        }

        /// <summary>
        /// 「テーブル追加」用チェック
        /// </summary>
        /// <param name="ds">エラー情報を格納するテーブル</param>
        /// <returns>処理結果</returns>
        public static bool CheckTableAdd(out System.Data.DataSet ds)
        {
            return CommonCheckIF.CheckTableAdd(out ds);
        }

        /// <summary>
        /// 「テーブル削除」用チェック
        /// </summary>
        /// <param name="tableIDArray">テーブルID配列</param>
        /// <param name="ds">エラー情報を格納するテーブル</param>
        /// <returns>処理結果</returns>
        public static bool CheckTableDelete(ushort[] tableIDArray, out System.Data.DataSet ds)
        {
            return CommonCheckIF.CheckTableDelete(tableIDArray, out ds);
        }

        #endregion

        #region private

        /// <summary>
        /// 編集ツリーIFクラス用のデータをセットする処理
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        private static bool SetConvertTable(ref System.Data.DataSet ds)
        {
            // Runs on the DataSet that GetData has just filled, and changes its job rows in place.
            ProjectDataManager pm = BusinessManager.Instance().ProjectDataManager;
            JobsHelper jobs = new JobsHelper(pm);

            //ジョブ情報を取得
            foreach (DataRow row in ds.Tables["EDITTREE_JOBS"].Rows)
            {
                DataTable dt = new DataTable();
                // JB_ID is unboxed straight to ushort, so the column must hold ushort values; any
                // other boxed type throws InvalidCastException. Each job is re-read on its own to
                // reach its flags.
                jobs.GetJobData((ushort)row["JB_ID"], out dt);
                // Only the first row of the result is used; a job ID with no row makes Rows[0]
                // throw.
                JobsColumnsData job = new JobsColumnsData(dt.Rows[0], null);

                // The code is 1 if any of the five flags equals 1. For example, only
                // PutDetailLogFlg = 1 gives 1, and all five flags 0 give 0. A flag with any other
                // value, such as 2, does not count.
                if((1 == job.InhibitJobActivationFlg) ||
                    (1 == job.PutEventLogFlg) ||
                    (1 == job.PutDetailLogFlg) ||
                    (1 == job.InhibitDeviceOutputFlg) ||
                    (1 == job.InhibitDbOutputFlg))
                {
                    row["DEBUG_SETTING_CODE"] = 1;
                }
                else
                {
                    row["DEBUG_SETTING_CODE"] = 0;
                }
            }
            // Always returns true; ds is never reassigned, so the ref only passes the caller's
            // DataSet in.
            return true;
        }

        #endregion
    }
}
#pragma warning restore 1591
