/*
 * Static entry points for a post-routine form that move one job's project data between the shared
 * ProjectDataManager and DataSets. GetData builds a DataSet of named tables from several helpers.
 * SetData and Commit write the JOBS_INFO, JOBS_ROUTINE and ACT tables back through the job and
 * action helpers, and Commit or Cancel then ends the manager's transaction and resets its job
 * counter. Each method fetches the manager from BusinessManager.Instance() anew, so all of them
 * act on the same shared state, while the check methods at the end forward straight to
 * CommonCheckIF.
 */
using System;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    public static class PostRoutineFormIF
    {
        /// <summary>
        /// Replaces whatever DataSet the caller passed with a new one holding ten tables. Each
        /// table is created by TableDefinition.CreateDataTable, filled by
        /// BLInterfaceHelper.CommonConvert from the current source table, and added as a copy, so
        /// the reused dv can be recreated for the next table without disturbing the ones already
        /// stored.
        /// </summary>
        public static bool GetData(ushort jobID, ref DataSet ds)
        {
            ds = new DataSet();

            //取得インスタンス生成
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

            //取得するデータの判別
            JobsHelper jobsHelper = new JobsHelper(projectDataManager);                                     //仕事情報ビジネスクラスのヘルパーインスタンス生成
            ActionsHelper actionsHelper = new ActionsHelper(projectDataManager);                            //アクションビジネスクラスのヘルパーインスタンス生成
            OperationsHelper operationsHelper = new OperationsHelper(projectDataManager);                   //オペレーションビジネスクラスのヘルパーインスタンス生成
            ExternalCommunicationsHelper externalCommunicationsHelper = new ExternalCommunicationsHelper(projectDataManager); //外部通信ビジネスクラスのヘルパーインスタンス生成
            ServersHelper serversHelper = new ServersHelper(projectDataManager);
            AccessTablesHelper accessTablesHelper = new AccessTablesHelper(projectDataManager);             //Accessテーブルビジネスクラスのヘルパーインスタンス生成

            // Only the Get calls reassign dt, so each table is converted from whichever source was
            // fetched most recently. For example, JOBS_ROUTINE and JOBS_FAILED_POST are filled
            // from the job data, and EXTERNAL_RESULT and EXTERNAL_BASELINE are filled from the
            // external communication data.
            DataTable dt, dv = new DataTable();


            //【仕事情報】
            jobsHelper.GetJobData(jobID, out dt);

            //データ格納テーブル作成
            TableDefinition.CreateDataTable((UInt16)2, "JOBS_INFO", out dv);
            //データテーブル変換
            BLInterfaceHelper.CommonConvert(dt, ref dv);
            //格納
            ds.Tables.Add(dv.Copy());


            //【仕事情報】
            //データ格納テーブル作成
            TableDefinition.CreateDataTable((UInt16)2, "JOBS_ROUTINE", out dv);
            //データテーブル変換
            BLInterfaceHelper.CommonConvert(dt, ref dv);
            //格納
            ds.Tables.Add(dv.Copy());


            //【仕事情報】
            //データ格納テーブル作成
            TableDefinition.CreateDataTable((UInt16)2, "JOBS_FAILED_POST", out dv);
            //データテーブル変換
            BLInterfaceHelper.CommonConvert(dt, ref dv);
            //格納
            ds.Tables.Add(dv.Copy());


            //【アクション】
            actionsHelper.GetActionData(jobID, (ushort)3, out dt);

            //データ格納テーブル作成
            TableDefinition.CreateDataTable((UInt16)2, "ACT", out dv);
            //データテーブル変換
            BLInterfaceHelper.CommonConvert(dt, ref dv);
            //格納
            ds.Tables.Add(dv.Copy());


            //【オペレーション】
            operationsHelper.GetOperationData(jobID, (ushort)3, out dt);

            //データ格納テーブル作成
            TableDefinition.CreateDataTable((UInt16)2, "OP", out dv);
            //データテーブル変換
            BLInterfaceHelper.CommonConvert(dt, ref dv);
            //格納
            ds.Tables.Add(dv.Copy());


            //【外部機器・ファイル情報】
            externalCommunicationsHelper.GetExternalCommunicationData(jobID, (ushort)3, out dt);

            //データ格納テーブル作成
            TableDefinition.CreateDataTable((UInt16)2, "EXT_COM", out dv);
            //データテーブル変換
            BLInterfaceHelper.CommonConvert(dt, ref dv);
            //格納
            ds.Tables.Add(dv.Copy());


            //【外部出力結果情報】
            TableDefinition.CreateDataTable((UInt16)2, "EXTERNAL_RESULT", out dv);
            //データテーブル変換
            BLInterfaceHelper.CommonConvert(dt, ref dv);
            //格納
            ds.Tables.Add(dv.Copy());


            //【外部機器・ファイル情報 外れ値情報】
            TableDefinition.CreateDataTable((UInt16)2, "EXTERNAL_BASELINE", out dv);
            //データテーブル変換
            BLInterfaceHelper.CommonConvert(dt, ref dv);
            //格納
            ds.Tables.Add(dv.Copy());


            //【サーバリスト】
            serversHelper.GetServerData(out dt);

            //データ格納テーブル作成
            TableDefinition.CreateDataTable((UInt16)2, "SERVER_NAME_LIST", out dv);
            //データテーブル変換
            BLInterfaceHelper.CommonConvert(dt, ref dv);
            //格納
            ds.Tables.Add(dv.Copy());


            //【Accessテーブルリスト】
            accessTablesHelper.GetAccessTableData(out dt);

            //データ格納テーブル作成
            TableDefinition.CreateDataTable((UInt16)2, "TABLE_NAME_LIST", out dv);
            //データテーブル変換
            BLInterfaceHelper.CommonConvert(dt, ref dv);
            //格納
            ds.Tables.Add(dv.Copy());

            // Always returns true; the data reaches the caller only through ds.
            return true;
        }

        /// <summary>
        /// Writes the JOBS_INFO, JOBS_ROUTINE and ACT tables back in that order without ending the
        /// transaction. The other tables that GetData produced are not written back.
        /// </summary>
        public static bool SetData(ushort jobID, DataSet ds)
        {
            //取得インスタンス生成
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

            //取得するデータの判別
            JobsHelper jobsHelper = new JobsHelper(projectDataManager);                                     //仕事情報ビジネスクラスのヘルパーインスタンス生成
            ActionsHelper actionsHelper = new ActionsHelper(projectDataManager);                            //アクションビジネスクラスのヘルパーインスタンス生成

            DataTable dt = new DataTable();


            //【仕事情報】
            dt = ds.Tables["JOBS_INFO"];
            // Tables are looked up by name, so ds must contain tables named exactly as GetData
            // created them.
            jobsHelper.SetJobData(dt);


            //【仕事情報】
            dt = ds.Tables["JOBS_ROUTINE"];
            jobsHelper.SetJobData(dt);


            //【アクション】
            dt = ds.Tables["ACT"];
            actionsHelper.SetActionData(dt);

            return true;
        }

        /// <summary>
        /// Repeats the SetData writes, then commits, stamps the last-updated date and resets the
        /// job counter, so the edited DataSet is written even if SetData was never called.
        /// </summary>
        public static bool Commit(ushort jobID, DataSet ds)
        {
            //取得インスタンス生成
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

            //取得するデータの判別
            JobsHelper jobsHelper = new JobsHelper(projectDataManager);                                     //仕事情報ビジネスクラスのヘルパーインスタンス生成
            ActionsHelper actionsHelper = new ActionsHelper(projectDataManager);                            //アクションビジネスクラスのヘルパーインスタンス生成
            ProjectDataHelper projectDataHelper = new ProjectDataHelper(projectDataManager);    //プロジェクトデータビジネスクラスのヘルパーインスタンス生成

            DataTable dt = new DataTable();


            //【仕事情報】
            dt = ds.Tables["JOBS_INFO"];
            jobsHelper.SetJobData(dt);


            //【仕事情報】
            dt = ds.Tables["JOBS_ROUTINE"];
            jobsHelper.SetJobData(dt);


            //【アクション】
            dt = ds.Tables["ACT"];
            actionsHelper.SetActionData(dt);


            bool isComPleted;

            //【Commit（2回Commitする）】
            projectDataManager.CommitProjectDataTransaction(out isComPleted);
            // isComPleted is overwritten by this call, so only the second commit's result decides
            // whether the last-updated date is set.
            projectDataManager.CommitProjectDataTransaction(out isComPleted);
            //Commit後に最終更新日時を設定
            if (isComPleted)
            {
                // Skipped when the second commit reports that it did not complete.
                projectDataHelper.SetLastUpdatedDate();
            }
            // Runs whether or not the commit completed. It is the same reset that Cancel performs
            // after its rollbacks.
            projectDataManager.DataCounter.initializeJobsInfo();

            return true;
        }

        /// <summary>
        /// Discards pending changes by rolling back the shared manager's transaction and then
        /// resetting the job counter. It needs no jobID or DataSet because it acts only on the
        /// shared manager.
        /// </summary>
        public static bool Cancel()
        {
            //取得インスタンス生成
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;


            //RollBack（2回RollBackする）
            projectDataManager.RollbackProjectDataTransaction();
            // The number of rollbacks matches the two commits in Commit.
            projectDataManager.RollbackProjectDataTransaction();

            //データカウンタ初期化
            projectDataManager.DataCounter.initializeJobsInfo();

            // Always returns true, whatever the rollbacks did.
            return true;
        }

        public static bool IsUpdatedTransactionData()
        {
            // This and the check methods below add no logic of their own and return
            // CommonCheckIF's result unchanged.
            return CommonCheckIF.IsUpdatedTransactionData();
        }

        public static bool IsDeletePreActionNum(ushort jobID, ushort jobActionNum)
        {
            return CommonCheckIF.IsDeletePreActionNum(jobID, jobActionNum);
        }

        public static bool CheckJobNameDuplicate(out DataSet ds)
        {
            return CommonCheckIF.CheckJobNameDuplicate(out ds);
        }

        public static bool CheckValidTriggerBuffering(ushort jobID, ref DataSet ds)
        {
            // ds is declared ref here but passed on as out, so any DataSet the caller supplies is
            // replaced by the one CommonCheckIF assigns.
            return CommonCheckIF.CheckValidTriggerBuffering(jobID, out ds);
        }

        public static bool CheckTriggerAccessTypeCode(ushort jobID, ref DataSet ds)
        {
            // As above, the ref parameter is passed on as out, so the caller's DataSet is
            // replaced.
            return CommonCheckIF.CheckTriggerAccessTypeCode(jobID, out ds);
        }

        public static bool CheckJobStatusInfo(ushort jobID, out DataSet ds)
        {
            return CommonCheckIF.CheckJobStatusInfo(jobID, out ds);
        }
    }
}
