/*
 * Runs project-wide operations by sending each request to a fixed set of per-category helpers or
 * data accessors, all built on the one ProjectDataManager passed to the constructor, and then
 * combining their results. Most methods build a fresh helper list, call the same method on every
 * helper in list order, and return false when any helper fails, copying that helper's errors into
 * m_errorInfo for callers to read through ErrorInfo. The reference-ID checks wrap the caller's IDs
 * in typed ReferenceIDInfo objects and pass them to a shared private check that turns the
 * manager's cache on around the loop and groups errors per ID. GetData and ReplaceData work table
 * by table through the manager's accessors instead of helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;

using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// プロジェクトデータヘルパークラス
    /// </summary>
    internal class ProjectDataHelper
    {
        #region メンバ変数

        /// <summary>
        /// Shared source for every helper and accessor this class creates. Each GetHelper-style
        /// call builds new helper objects around this same manager, so any state the helpers share
        /// has to live in the manager, not in the helpers.
        /// </summary>
        private ProjectDataManager m_projectDataManager = null;

        /// <summary>
        /// Collects errors from helpers across one operation. Most check methods clear it with
        /// Initialize before running, so it normally holds only the errors of the last check. The
        /// methods that do not clear it, such as CheckCompatibilityAndCorrectData, add to whatever
        /// is already there.
        /// </summary>
        protected ErrorInfo m_errorInfo = new ErrorInfo();

        #endregion

        #region プロパティ

        /// <summary>
        /// エラー情報プロパティ
        /// </summary>
        public ErrorInfo ErrorInfo
        {
            get
            {
                return m_errorInfo;
            }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ProjectDataHelper(ProjectDataManager projectDataManager)
        {
            // Keeps the manager first, because every later call builds its helpers and accessors
            // from it.
            this.m_projectDataManager = projectDataManager;
            // Replaces the instance created by the field initializer with one built from the
            // manager, so the default instance is never used once construction finishes.
            m_errorInfo = new ErrorInfo(projectDataManager);
        }

        #endregion

        #region パブリックメソッド

        #region データの初期化

        /// <summary>
        /// データの初期化
        /// </summary>
        public bool InitializeData()
        {
            // Every helper in GetHelper order initializes its own category before the job counter
            // is rebuilt below.
            List<CategoryHelper> helpers = GetHelper();

            foreach (CategoryHelper helper in helpers)
            {
                helper.InitializeData();
            }

            // Runs only after all categories have been initialized, so the jobs information is
            // rebuilt from the reset data. The method has no failure path and always returns true.
            this.m_projectDataManager.DataCounter.initializeJobsInfo();
   
            return true;
        }
        /// <summary>
        /// データの初期化
        /// </summary>
        public bool InitializeData(DataSet ds)
        {
            // Same sequence as the parameterless overload, except each helper is handed the same
            // DataSet to initialize from. Job counting is again rebuilt only after every helper
            // has finished.
            List<CategoryHelper> helpers = GetHelper();

            foreach (CategoryHelper helper in helpers)
            {
                helper.InitializeData(ds);
            }

            this.m_projectDataManager.DataCounter.initializeJobsInfo();

            return true;
        }
        #endregion

        #region データの置き換え
        /// <summary>
        /// データの置き換え
        /// </summary>
        public bool ReplaceData(DataSet ds)
        {
            // Every accessor from GetAccessor gets ReplaceAllData with the same DataSet and a
            // false flag. Nothing is checked, so the method returns true even if an accessor finds
            // no matching table.
            List<ProjectDataAccessor> accessors = GetAccessor();

            foreach (ProjectDataAccessor acessor in accessors)
            {
                acessor.ReplaceAllData(ds, false);
            }

            return true;
        }

        #endregion

        #region 参照IDの付け替え

        /// <summary>
        /// 参照IDの付け替え
        /// </summary>
        public bool ChangeID(List<ChangedIDInfo> changedIDInfos)
        {
            // Uses the downstream-to-upstream order from GetHelperForChangeID rather than
            // GetHelper, so tables that hold references are renumbered before the tables they
            // point to. Each helper receives the full list of changes.
            List<CategoryHelper> helpers = GetHelperForChangeID();

            foreach (CategoryHelper helper in helpers)
            {
                helper.ChangeID(changedIDInfos);
            }

            return true;
        }

        #endregion

        #region プロジェクトデータバージョン

        /// <summary>
        /// プロジェクトデータバージョンを取得する
        /// </summary>
        public DataVersion GetDataVersion()
        {
            // Collects one DataVersion per helper in GetHelper order and hands the whole list to
            // DataVersion.Integrate, which produces the single project version. An empty list is
            // not possible here, because GetHelper always returns a fixed, non-empty set.
            List<CategoryHelper> helpers = GetHelper();

            List<DataVersion> versions = new List<DataVersion>();
            foreach (CategoryHelper helper in helpers)
            {
                versions.Add(helper.GetDataVersion());
            }

            // バージョンの集計
            return DataVersion.Integrate(versions.ToList());
        }

        /// <summary>
        /// プロジェクトデータバージョンを設定する
        /// </summary>
        public DataVersion SetDataVersion()
        {
            // Created before the version is computed, but it is used only to store the result. The
            // version comes from GetDataVersion, which builds its own helper list.
            ProjectInfoHelper projectInfoHelper = new ProjectInfoHelper(this.m_projectDataManager);
            // The stored value and the returned value are the same object, so callers can compare
            // it with what ProjectInfoHelper now holds.
            DataVersion projectDataVersion = GetDataVersion();
            projectInfoHelper.SetDataVersion(projectDataVersion);
            return projectDataVersion;

        }

        /// <summary>
        /// プロジェクトデータバージョンを設定する(1shot用)
        /// </summary>
        /// <see cref="DataVersion"/>
        /// <returns>プロジェクトデータバージョン</returns>
        public DataVersion SetDataVersionFor1Shot()
        {
            // Computes the same integrated version as GetDataVersion, written inline, and then
            // stores it through a new ProjectInfoHelper exactly as SetDataVersion does. The result
            // as shown is identical to SetDataVersion.
            List<CategoryHelper> helpers = GetHelper();

            List<DataVersion> versions = new List<DataVersion>();
            foreach (CategoryHelper helper in helpers)
            {
                versions.Add(helper.GetDataVersion());
            }

            // バージョンの集計
            DataVersion projectDataVersion = DataVersion.Integrate(versions.ToList());
            ProjectInfoHelper projectInfoHelper = new ProjectInfoHelper(this.m_projectDataManager);
            projectInfoHelper.SetDataVersion(projectDataVersion);
            return projectDataVersion;

        }
        #endregion

        #region データチェック

        /// <summary>
        /// データチェック   
        /// </summary>
        public bool CheckCompatibilityAndCorrectData()
        {
            // Unlike CheckData, this does not clear m_errorInfo first, so failures from earlier
            // calls stay and the new ones are appended. Every helper runs even after one fails.
            bool ret = true;
            List<CategoryHelper> helpers = GetHelper();
            foreach (CategoryHelper helper in helpers)
            {
                if (!helper.CheckCompatibilityAndCorrectData())
                {
                    ret = false;
                    // Only helpers that returned false contribute their errors. A helper that
                    // passes adds nothing, even if its ErrorInfo holds entries.
                    this.m_errorInfo.Add(helper.ErrorInfo);
                }
            }

            return ret;
        }

        /// <summary>
        /// プロジェクトデータバージョンをアップグレードする
        /// </summary>
        public bool UpGradeProjectDataVersion(string major, string minor)
        {
            // Stops at the first helper that refuses the upgrade, so helpers later in GetHelper
            // order are not upgraded at all. No error information is recorded on failure, only the
            // false result.
            bool ret = true;
            List<CategoryHelper> helpers = GetHelper();
            foreach (CategoryHelper helper in helpers)
            {
                if (!helper.UpGradeProjectDataVersion(major, minor))
                {
                    ret = false;
                    // Breaking here leaves earlier helpers already upgraded and later ones
                    // untouched. A caller that gets false sees partly upgraded data.
                    break;
                }
            }
            return ret;
        }


        /// <summary>
        /// プロジェクトデータバージョンをダウングレードする
        /// </summary>
        /// <param name="version">ダウングレードするバージョン</param>
        public bool DownGradeProjectDataVersion(DataSet ds, DataVersion version)
        {
            // Mirrors UpGradeProjectDataVersion: each helper downgrades against the given DataSet
            // and target version in GetHelper order, stopping at the first failure without
            // recording errors.
            bool ret = true;
            List<CategoryHelper> helpers = GetHelper();
            foreach (CategoryHelper helper in helpers)
            {
                if (!helper.DownGradeProjectDataVersion(ds, version))
                {
                    ret = false;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// データチェック
        /// </summary>
        /// <remarks>
        /// ・データの補正は行わない
        /// </remarks>
        public bool CheckData()
        {
            // Cleared first so the result lists only this run's problems. This overload checks
            // without correcting data, in contrast to CheckCompatibilityAndCorrectData.
            this.m_errorInfo.Initialize();

            List<CategoryHelper> helpers = GetHelper();

            // キャッシュON
            this.m_projectDataManager.ProjectDataCashe.OnCache();

            // Every helper is checked even after a failure, so one call reports the errors of all
            // categories together. The cache stays on for the whole loop and is switched off once
            // it ends.
            bool ret = true;
            foreach (CategoryHelper helper in helpers)
            {
                if (!helper.CheckData())
                {
                    ret = false;
                    // Each failing helper's errors are appended in GetHelper order. For example,
                    // if the devices and jobs helpers both fail, device errors come before job
                    // errors.
                    this.m_errorInfo.Add(helper.ErrorInfo);
                }
            }

            // キャッシュOFF
            this.m_projectDataManager.ProjectDataCashe.OffCache();

            return ret;
        }

        /// <summary>
        /// ジョブ毎のデータチェック
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        public bool CheckData(ushort jobID)
        {
            // Only the job-related helpers from GetIJobsHellper take part, each checking just the
            // given job. No cache switching is done here, unlike the whole-project CheckData.
            this.m_errorInfo.Initialize();

            List<IJobsHelper> helpers = GetIJobsHellper();
            bool ret = true;
            foreach (IJobsHelper helper in helpers)
            {
                if (!helper.CheckData(jobID))
                {
                    ret = false;
                    this.m_errorInfo.Add(helper.ErrorInfo);
                }
            }

            return ret;
        }
        #endregion

        #region 参照ID

        /// <summary>
        /// 「外部参照IDから検索した参照元ID」の初期化
        /// </summary>
        /// <see cref="ReferenceIDInfo"/>
        public void InitializeReferenceData(List<ReferenceIDInfo> infos)
        {
            // Passes the same list to every helper in GetHelper order. The method returns nothing
            // and checks no results.
            List<CategoryHelper> helpers = GetHelper();
            
            foreach (CategoryHelper helper in helpers)
            {
                helper.InitializeReferenceData(infos);
            }
        }

        /// <summary>
        /// デバイスの使用状況チェック
        /// </summary>
        public bool CheckValidityOfUsedDevice(ushort[] deviceTagIDs)
        {
            // The public check methods clear errors here, because CheckValidityOfUsedRefernceID
            // itself does not. The errors that remain afterwards therefore come only from this
            // check.
            this.m_errorInfo.Initialize();

            // Each ID becomes one DevicesReferenceIDInfo, so an empty array leaves an empty list
            // and the helpers are still called with it. The sibling methods below follow the same
            // pattern and differ only in which ReferenceIDInfo type they build.
            List<ReferenceIDInfo> infos = new List<ReferenceIDInfo>();
            foreach (ushort deviceTagID in deviceTagIDs)
            {
                infos.Add(new DevicesReferenceIDInfo(deviceTagID));
            }

            return CheckValidityOfUsedRefernceID(infos);
        }

        /// <summary>
        /// デバイスタグの使用状況チェック
        /// </summary>
        public bool CheckValidityOfUsedDeviceTag(ushort[] deviceTagIDs)
        {
            this.m_errorInfo.Initialize();

            List<ReferenceIDInfo> infos = new List<ReferenceIDInfo>();
            foreach (ushort deviceTagID in deviceTagIDs)
            {
                infos.Add(new DeviceTagsReferenceIDInfo(deviceTagID));
            }

            return CheckValidityOfUsedRefernceID(infos);
        }

        /// <summary>
        /// コンポーネントの使用状況チェック
        /// </summary>
        public bool CheckValidityOfUsedComponent(ushort deviceTagID, ushort[] componetIDs)
        {
            this.m_errorInfo.Initialize();

            List<ReferenceIDInfo> infos = new List<ReferenceIDInfo>();
            foreach (ushort componetID in componetIDs)
            {
                // The one device tag ID is paired with each component ID. For example, tag 3 with
                // components 10 and 11 yields two entries, (3,10) and (3,11).
                infos.Add(new CompornentsReferenceIDInfo(deviceTagID, componetID));
            }

            return CheckValidityOfUsedRefernceID(infos);
        }

        /// <summary>
        /// 外部変数の使用状況チェック
        /// </summary>
        public bool CheckValidityOfUsedGlobalVariable(ushort[] globalVariableIDs)
        {
            this.m_errorInfo.Initialize();

            List<ReferenceIDInfo> infos = new List<ReferenceIDInfo>();
            foreach (ushort id in globalVariableIDs)
            {
                infos.Add(new GlobalVariablesReferenceIDInfo(id));
            }

            return CheckValidityOfUsedRefernceID(infos);
        }

        /// <summary>
        /// ローカル変数の使用状況チェック
        /// </summary>
        public bool CheckValidityOfUsedlocalVariable(ushort[] localVariableIDs)
        {
            this.m_errorInfo.Initialize();

            List<ReferenceIDInfo> infos = new List<ReferenceIDInfo>();
            foreach (ushort id in localVariableIDs)
            {
                infos.Add(new LocalVariablesReferenceIDInfo(id));
            }

            return CheckValidityOfUsedRefernceID(infos);
        }

        /// <summary>
        /// フィールドの使用状況チェック
        /// </summary>
        public bool CheckValidityOfUsedField(ushort tableID, ushort[] fieldIDs)
        {
            this.m_errorInfo.Initialize();

            List<ReferenceIDInfo> infos = new List<ReferenceIDInfo>();
            foreach (ushort fieldID in fieldIDs)
            {
                // Every field entry carries the shared table ID, so all fields checked in one call
                // must belong to that one table.
                infos.Add(new FieldsReferenceIDInfo(tableID, fieldID));
            }

            return CheckValidityOfUsedRefernceID(infos);
        }

        /// <summary>
        /// アクセステーブルの使用状況チェック
        /// </summary>
        public bool CheckValidityOfUsedAccessTable(ushort[] tableIDs)
        {
            this.m_errorInfo.Initialize();

            List<ReferenceIDInfo> infos = new List<ReferenceIDInfo>();
            foreach (ushort id in tableIDs)
            {
                infos.Add(new AccessTablesReferenceIDInfo(id));
            }

            return CheckValidityOfUsedRefernceID(infos);
        }

        /// <summary>
        /// サーバーの使用状況チェック
        /// </summary>
        public bool CheckValidityOfUsedServer(ushort[] serverIDs)
        {
            this.m_errorInfo.Initialize();

            List<ReferenceIDInfo> infos = new List<ReferenceIDInfo>();
            foreach (ushort serverID in serverIDs)
            {
                infos.Add(new ServersReferenceIDInfo(serverID));
            }

            return CheckValidityOfUsedRefernceID(infos);
        }

        /// <summary>
        /// 存在しないアクセステーブルの使用チェック
        /// </summary>
        public bool CheckAccessTableRelevance(ushort[] tableIDs)
        {
            this.m_errorInfo.Initialize();

            List<ReferenceIDInfo> infos = new List<ReferenceIDInfo>();
            foreach (ushort id in tableIDs)
            {
                infos.Add(new AccessTablesReferenceIDInfo(id));
            }

            // Builds the same AccessTablesReferenceIDInfo entries as
            // CheckValidityOfUsedAccessTable but routes them to the relevance check. Both paths
            // group their errors with the same code, 9733.
            return CheckRelevanceOfUsedRefernceID(infos);
        }

        /// <summary>
        /// 存在しないサーバの使用チェック
        /// </summary>
        public bool CheckServerRelevance(ushort[] serverIDs)
        {
            this.m_errorInfo.Initialize();

            List<ReferenceIDInfo> infos = new List<ReferenceIDInfo>();
            foreach (ushort serverID in serverIDs)
            {
                infos.Add(new ServersReferenceIDInfo(serverID));
            }

            return CheckRelevanceOfUsedRefernceID(infos);
        }
        /// <summary>
        /// デバイスが存在するかチェック
        /// </summary>
        public bool CheckNotExistDeviceData(ushort[] deviceID)
        {
            this.m_errorInfo.Initialize();

            List<ReferenceIDInfo> infos = new List<ReferenceIDInfo>();
            foreach (ushort tagID in deviceID)
            {
                infos.Add(new DevicesReferenceIDInfo(tagID));
            }

            // Existence checks go through CheckNotExistData, which groups errors under code 9732
            // rather than the 9733 used by the usage checks.
            return CheckNotExistData(infos);
        }

        /// <summary>
        /// デバイスが存在するかチェック
        /// </summary>
        public bool CheckNotExistDeviceTagData(ushort[] deviceTagID)
        {
            this.m_errorInfo.Initialize();

            List<ReferenceIDInfo> infos = new List<ReferenceIDInfo>();
            foreach (ushort tagID in deviceTagID)
            {
                infos.Add(new DeviceTagsReferenceIDInfo(tagID));
            }

            return CheckNotExistData(infos);
        }

        /// <summary>
        /// コンポーネントが存在するかチェック
        /// </summary>
        public bool CheckNotExistCompornentData(ushort deviceTagID, ushort[] compornentID)
        {
            this.m_errorInfo.Initialize();

            List<ReferenceIDInfo> infos = new List<ReferenceIDInfo>();
            foreach (ushort compornent in compornentID)
            {
                // Builds the same (device tag, component) pairs as CheckValidityOfUsedComponent,
                // but checks whether they exist instead of where they are used.
                infos.Add(new CompornentsReferenceIDInfo(deviceTagID, compornent));
            }

            return CheckNotExistData(infos);
        }

        /// <summary>
        /// サーバーが存在するかチェック
        /// </summary>
        public bool CheckNotExistServerData(ushort[] serverID)
        {
            this.m_errorInfo.Initialize();

            List<ReferenceIDInfo> infos = new List<ReferenceIDInfo>();
            foreach (ushort id in serverID)
            {
                infos.Add(new ServersReferenceIDInfo(id));
            }

            return CheckNotExistData(infos);
        }

        /// <summary>
        /// アクセステーブルが存在するかチェック
        /// </summary>
        public bool CheckNotExistAccessTableData(ushort[] tableID)
        {
            this.m_errorInfo.Initialize();

            List<ReferenceIDInfo> infos = new List<ReferenceIDInfo>();
            foreach (ushort id in tableID)
            {
                infos.Add(new AccessTablesReferenceIDInfo(id));
            }

            return CheckNotExistData(infos);
        }

        /// <summary>
        /// フィールドが存在するかチェック
        /// </summary>
        public bool CheckNotExistFieldData(ushort tableID, ushort[] fieldID)
        {
            this.m_errorInfo.Initialize();

            List<ReferenceIDInfo> infos = new List<ReferenceIDInfo>();
            foreach (ushort field in fieldID)
            {
                infos.Add(new FieldsReferenceIDInfo(tableID, field));
            }

            return CheckNotExistData(infos);
        }

        /// <summary>
        /// ローカル変数が存在するかチェック
        /// </summary>
        public bool CheckNotExistLocalVariableData(ushort[] localVariableID)
        {
            this.m_errorInfo.Initialize();

            List<ReferenceIDInfo> infos = new List<ReferenceIDInfo>();
            foreach (ushort id in localVariableID)
            {
                infos.Add(new LocalVariablesReferenceIDInfo(id));
            }

            return CheckNotExistData(infos);
        }

        /// <summary>
        /// 外部変数が存在するかチェック
        /// </summary>
        public bool CheckNotExistGlobalVariableData(ushort[] globalVariableID)
        {
            this.m_errorInfo.Initialize();

            List<ReferenceIDInfo> infos = new List<ReferenceIDInfo>();
            foreach (ushort id in globalVariableID)
            {
                infos.Add(new GlobalVariablesReferenceIDInfo(id));
            }

            return CheckNotExistData(infos);
        }

        /// <summary>
        /// 指定デバイスタグで書き込みが行われるコンポーネントが無い場合はエラーを返す
        /// </summary>
        public bool CheckNotExistUseWriteComponent(ushort deviceTagID)
        {
            this.m_errorInfo.Initialize();

            List<CategoryHelper> helpers = GetHelper();

            bool ret = true;
            foreach (CategoryHelper helper in helpers)
            {
                if (!helper.CheckNotExistUseWriteComponent(deviceTagID))
                {
                    ret = false;
                    // Helper errors are added directly here, without the per-reference grouping
                    // the other reference checks apply.
                    this.m_errorInfo.Add(helper.ErrorInfo);
                }
            }

            return ret;
        }
        #endregion

        #region ジョブ

        /// <summary>
        /// ジョブが使用している参照IDの取得
        /// </summary>
        public bool GetReferenceIDOfJob(ushort jobID, out List<ReferenceIDInfo> referenceIDInfos)
        {
            // Always returns true. The list comes from the private overload, which merges the
            // reference IDs reported by each job helper for this job.
            referenceIDInfos = GetReferenceIDOfJob(jobID);
            return true;
        }

        /// <summary>
        /// ローカル変数を使用するジョブを取得する
        /// </summary>
        public bool GetJobNamesUsedLocalVariable(out Dictionary<ushort, List<string>> useJobNames)
        {
            // Starts empty and is filled per job. The result maps each local variable ID to the
            // names of the jobs that use it, and a variable used by no valid job has no key.
            useJobNames = new Dictionary<ushort, List<string>>();
            
            List<IJobsHelper> helpers = GetIJobsHellper();

            // 全てのジョブ名のリスト
            Dictionary<ushort, string> validJobID_JobName = new JobsHelper(this.m_projectDataManager).GetValidJobName();

            foreach (KeyValuePair<ushort, string> job in validJobID_JobName)
            {
                // ジョブで使用するローカル変数のリスト
                List<ReferenceIDInfo> localVariables = new List<ReferenceIDInfo>();

                foreach (IJobsHelper helper in helpers)
                {
                    List<ReferenceIDInfo> infos;
                    // Each job-related helper reports the references it holds for this job. Only
                    // the local-variable entries are kept by
                    // LocalVariablesReferenceIDInfo.GetList.
                    helper.GetReferenceID(job.Key, out infos);

                    localVariables.AddRange(LocalVariablesReferenceIDInfo.GetList(infos));
                }

                // ジョブが使用するローカル変数を使用しているジョブの登録
                foreach (LocalVariablesReferenceIDInfo localVariable in LocalVariablesReferenceIDInfo.GetDistinctList(localVariables))
                {
                    // The key is added the first time any job uses the variable. For example, if
                    // job A uses variables 5 and 7 and job B uses 5, the result is {5: [A, B], 7:
                    // [A]}.
                    if (!useJobNames.ContainsKey(localVariable.LocalVariableID))
                    {
                        useJobNames.Add(localVariable.LocalVariableID, new List<string>());
                    }

                    // Names are appended in the order GetValidJobName enumerates the jobs. The
                    // list passes through GetDistinctList before this loop, so each variable is
                    // visited once per job.
                    useJobNames[localVariable.LocalVariableID].Add(job.Value);
                }
            }

            return true;
        }

        /// <summary>
        /// 指定ジョブにおいて、トリガ条件でバッファリングを行うトリガ条件があるかをチェック
        /// </summary>
        public bool CheckTriggerBufferingOnJob(ushort jobID)
        {
            this.m_errorInfo.Initialize();

            List<IJobsHelper> helpers = GetIJobsHellper();

            bool ret = true;
            foreach (IJobsHelper helper in helpers)
            {
                // Every job helper is asked, and each failing helper's errors are appended. The
                // method returns false if at least one helper reports buffering trigger conditions
                // for the job.
                if (!helper.CheckTriggerBuffering(jobID))
                {
                    ret = false;
                    this.m_errorInfo.Add(helper.ErrorInfo);
                }
            }

            return ret;
        }

        /// <summary>
        /// 指定ジョブにおいて、高速アクセスを使用するジョブがあるかをチェック
        /// </summary>
        public bool CheckHighSpeedAccessOnJob(ushort jobID)
        {
            this.m_errorInfo.Initialize();

            // Same shape as CheckTriggerBufferingOnJob, asking each job helper about high-speed
            // access for the given job instead.
            List<IJobsHelper> helpers = GetIJobsHellper().ToList();

            bool ret = true;
            foreach (IJobsHelper helper in helpers)
            {
                if (!helper.CheckHighSpeedAccess(jobID))
                {
                    ret = false;
                    this.m_errorInfo.Add(helper.ErrorInfo);
                }
            }

            return ret;
        }
        #endregion

        #region 最終更新日時

        /// <summary>
        /// 最終更新日時を設定する。
        /// </summary>
        public bool SetLastUpdatedDate()
        {
            ProjectInfoHelper helper = new ProjectInfoHelper(this.m_projectDataManager);

            // プロジェクト情報データテーブル
            DataTable projectInfoTable;
            // GetProjectInfoData fills the table through its out parameter, and that same table
            // object is written back below.
            helper.GetProjectInfoData(out projectInfoTable);

            // Reads the first row only, so the project info table must have at least one row. With
            // an empty table, the DataRowCollection indexer throws IndexOutOfRangeException.
            ProjectInfoColumnsData projectInfoData = new ProjectInfoColumnsData(projectInfoTable.Rows[0]);

            // The timestamp has 16 characters: four-digit year, month, day, 24-hour hour, minutes,
            // seconds and hundredths of a second. A Gregorian calendar is forced so the year is
            // not rendered in another calendar when the current culture uses one.
            projectInfoData.LastUpdateDate = System.DateTime.Now.ToString("yyyyMMddHHmmssff", new System.Globalization.DateTimeFormatInfo { Calendar = new System.Globalization.GregorianCalendar() });

            // The table, not projectInfoData, is what gets handed back, so the new date must reach
            // projectInfoTable through the row that projectInfoData wraps.
            helper.SetProjectInfoData(projectInfoTable);

            return true;
        }
        #endregion

        #region データの最適化

        /// <summary>
        /// データの最適化
        /// ・未使用データの削除
        /// ・付け替えに使われるID情報の作成
        /// </summary>
        public bool OptimizeData()
        {
            // All four passes below use this one list, so they run in the downstream-to-upstream
            // order from GetHelperForChangeID.
            List<CategoryHelper> helpers = GetHelperForChangeID();

            foreach (CategoryHelper helper in helpers)
            {
                // First pass: each helper optimizes its own data before any renumbering
                // information is gathered.
                helper.OptimaizeData();
            }

            //ChangeIDInfoがなくなったので、ここで作る。
            List<ChangedIDInfo> ChangeIDInfos = new List<ChangedIDInfo>();
            // The info from every helper is gathered before any ChangeID runs, so each helper
            // later sees the whole set of renumberings, including those of tables it refers to.
            List<ChangedIDInfo> helperChangeIDInfos;
            foreach (CategoryHelper helper in helpers)
            {
                helper.GetChangeIDInfoOrderToID(out helperChangeIDInfos);
                ChangeIDInfos.AddRange(helperChangeIDInfos);
            }
            foreach (CategoryHelper helper in helpers)
            {
                // Each helper receives the combined list, not just its own entries, so references
                // across categories are rewritten together.
                helper.ChangeID(ChangeIDInfos);
            }

            foreach (CategoryHelper helper in helpers)
            {
                // A second optimization pass runs after the IDs have been changed. Nothing is
                // checked, and the method always returns true.
                helper.OptimaizeData();
            }
            return true;
        }

        /// <summary>
        /// タグIOテーブル、SDメモリカード情報のデータの最適化
        /// ・未使用データの削除
        /// </summary>
        public bool OptimizeDataCSV()
        {
            bool ret = true;
            List<CategoryHelper> helpers = GetHelper();

            foreach (CategoryHelper helper in helpers)
            {
                // Stops at the first helper that fails, so later helpers in GetHelper order are
                // not optimized. No errors are recorded, only the false result.
                if (!helper.OptimizeDataCSV())
                {
                    ret = false;
                    break;
                }
            }
            return ret;
        }

        #endregion

        #region データ取得

        /// <summary>
        /// 全てのデータ取得
        /// </summary>
        public bool GetData(out DataSet ds)
        {
            List<ProjectDataAccessor> accessors = GetAccessor();

            // A new DataSet is built on each call, with one table added per accessor in
            // GetAccessor order.
            ds = new DataSet();
            foreach (ProjectDataAccessor acessor in accessors)
            {
                // DataSet.Tables.Add throws if a table with the same name is already in the set or
                // the table already belongs to another DataSet. Each accessor's GetAllData result
                // therefore needs a distinct name and must not be owned elsewhere.
                ds.Tables.Add(acessor.GetAllData());
            }
            return true;
        }
        #endregion

        #region アクセスタイプ

        /// <summary>
        /// 指定ジョブのアクセスタイプデータの初期化
        /// </summary>
        public bool InitializeAccessTypeData(ushort jobID)
        {
            this.m_errorInfo.Initialize();

            List<IJobsHelper> helpers = GetIJobsHellper();

            // ret is never changed, so this always returns true, and m_errorInfo stays empty after
            // the Initialize above.
            bool ret = true;
            foreach (IJobsHelper helper in helpers)
            {
                // Each job-related helper resets the access type data for the given job. Its
                // return value, if any, is not examined.
                helper.InitializeAccessTypeData(jobID);
            }

            return ret;
        }
        #endregion

        #region 重複の確認

        /// <summary>
        /// 指定ジョブにおいて、ハンドシェイク受信のみで使用されている同名コンポーネントの重複を確認する
        /// </summary>
        public bool CheckHandshakeWriteUsedComponent(ushort jobID)
        {
            this.m_errorInfo.Initialize();
            bool ret = true;

            List<CategoryHelper> helpers = GetHelper();
            TriggerConditionsHelper triggerHelper = new TriggerConditionsHelper(this.m_projectDataManager);
            // The valid handshake trigger entries of the one job are read once and shared by every
            // helper check below.
            List<TriggerHandshakeColumnsData> triggerData = triggerHelper.GetTriggerHandshakeValidData(jobID);
            foreach (CategoryHelper helper in helpers)
            {
                // ToList<ColumnsData>() produces a new list typed as the base ColumnsData, which
                // is the element type the helper method accepts.
                if (!helper.CheckDuplicateWriteComponent(triggerData.ToList<ColumnsData>()))
                {
                    ret = false;
                    // Each failing helper's errors are added together with code 9490. All helpers
                    // run even after one fails.
                    this.m_errorInfo.Add(helper.ErrorInfo, 9490);
                }
            }

            return ret;
        }
        #endregion
        
        #endregion

        #region プライベートメソッド

        /// <summary>
        /// ジョブが使用している参照ID情報の取得
        /// </summary>
        private List<ReferenceIDInfo> GetReferenceIDOfJob(ushort jobID = 0)
        {
            // The merged list keeps helper order, so the jobs helper's references come first and
            // the external communications helper's come last. Nothing is removed when two helpers
            // report the same reference.
            List<IJobsHelper> helpers = GetIJobsHellper();
            List<ReferenceIDInfo> infos = new List<ReferenceIDInfo>();

            foreach (IJobsHelper helper in helpers)
            {
                List<ReferenceIDInfo> helperReferenceIDInfos;
                // Each helper fills its own list through the out parameter, and the list is
                // appended whole.
                helper.GetReferenceID(jobID, out helperReferenceIDInfos);
                infos.AddRange(helperReferenceIDInfos);
            }

            return infos;
        }


        /// <summary>
        /// 存在しない参照ID情報の使用状況チェック
        /// </summary>
        private bool CheckNotExistData(List<ReferenceIDInfo> referenceIDInfos)
        {
            // Cleared again even though every public caller already cleared it. Only grouped
            // errors built below end up in m_errorInfo.
            this.m_errorInfo.Initialize();

            List<CategoryHelper> helpers = GetHelper();

            bool ret = true;
            foreach (CategoryHelper helper in helpers)
            {
                // Every helper runs, and helper errors are not copied here, only noted through
                // ret. They are gathered later by CreateGroupErrorInfo, which reads each helper's
                // ErrorInfo.
                if (!helper.CheckNotExistData(referenceIDInfos))
                {
                    ret = false;
                }
            }

            // Grouping runs only on failure and uses the same helper instances, whose ErrorInfo
            // still holds what CheckNotExistData just recorded.
            if (!ret)
            {
                CreateGroupErrorInfo(referenceIDInfos, helpers, 9732);
            }

            return ret;
        }
        #endregion

        #region 参照ID情報の使用状況チェック
        /// <summary>
        /// 参照ID情報の使用状況チェック
        /// </summary>
        private bool CheckValidityOfUsedRefernceID(List<ReferenceIDInfo> referenceIDInfos)
        {
            // ヘルパー
            List<CategoryHelper> helpers = GetHelper();

            // キャッシュON
            this.m_projectDataManager.ProjectDataCashe.OnCache();

            // This method does not clear m_errorInfo, which relies on the public callers to have
            // done so. Every helper checks the full list even after one fails.
            bool ret = true;
            foreach (CategoryHelper helper in helpers)
            {
                // Helper errors stay inside each helper at this point and are merged into
                // m_errorInfo only through CreateGroupErrorInfo below.
                if (!helper.CheckValidity(referenceIDInfos))
                {
                    ret = false;
                }
            }

            if (!ret)
            {
                // Grouping happens while the cache is still on, before OffCache is called.
                CreateGroupErrorInfo(referenceIDInfos, helpers, 9733);
            }
            
            // キャッシュOFF
            this.m_projectDataManager.ProjectDataCashe.OffCache();

            return ret;
        }
        #endregion

        #region 外部参照IDの使用状況チェック
        /// <summary>
        /// 外部参照情報の使用状況チェック
        /// </summary>
        private bool CheckRelevanceOfUsedRefernceID(List<ReferenceIDInfo> referenceIDInfos)
        {
            // ヘルパー
            List<CategoryHelper> helpers = GetHelper();

            // キャッシュON
            this.m_projectDataManager.ProjectDataCashe.OnCache();

            bool ret = true;
            foreach (CategoryHelper helper in helpers)
            {
                // Same structure as CheckValidityOfUsedRefernceID, but asks each helper for
                // CheckRelevance. The grouped errors share code 9733 with the validity check.
                if (!helper.CheckRelevance(referenceIDInfos))
                {
                    ret = false;
                }
            }

            if (!ret)
            {
                // Reuses the helpers from the loop above, so their ErrorInfo still holds the
                // relevance results being grouped.
                CreateGroupErrorInfo(referenceIDInfos, helpers, 9733);
            }

            // キャッシュOFF
            this.m_projectDataManager.ProjectDataCashe.OffCache();

            return ret;
        }
        #endregion

        /// <summary>
        /// 共通部分のヘルパーの取得
        /// </summary>
        private List<CategoryHelper> GetHelper()
        {
            // Every call returns new helper instances, so helper error state never carries over
            // between operations. This order sets the order of results and errors in most public
            // methods.
            List<CategoryHelper> helpers = new List<CategoryHelper>()
            {
                 new DevicesHelper(this.m_projectDataManager)
                ,new DeviceTagsHelper(this.m_projectDataManager)
                ,new ServersHelper(this.m_projectDataManager)
                ,new AccessTablesHelper(this.m_projectDataManager)
                ,new JobsHelper(this.m_projectDataManager)
                ,new TriggerConditionsHelper(this.m_projectDataManager)
                ,new ActionsHelper(this.m_projectDataManager)
                ,new DbCommunicationsHelper(this.m_projectDataManager)
                ,new OperationsHelper(this.m_projectDataManager)
                ,new ExternalCommunicationsHelper(this.m_projectDataManager)
                ,new NetworkHelper(this.m_projectDataManager)
                ,new GlobalVariablesHelper(this.m_projectDataManager)
                ,new LocalVariablesHelper(this.m_projectDataManager)
                ,new SystemVariablesHelper(this.m_projectDataManager)
                ,new DbBuffersHelper(this.m_projectDataManager)
                ,new SecurityHelper(this.m_projectDataManager)
                ,new MatrixLedHelper(this.m_projectDataManager)
                ,new ProjectInfoHelper(this.m_projectDataManager)
                ,new ConnectionsHelper(this.m_projectDataManager)
            };

            return helpers;
        }

        /// <summary>
        /// 外部参照IDの付け替えのヘルパーの取得
        /// </summary>
        private List<CategoryHelper> GetHelperForChangeID()
        {
            // データの参照情報が下流から上流の順のヘルパーの取得
            List<CategoryHelper> helpers = new List<CategoryHelper>()
            {
                 new TriggerConditionsHelper(this.m_projectDataManager)
                ,new DbCommunicationsHelper(this.m_projectDataManager)
                ,new OperationsHelper(this.m_projectDataManager)
                ,new ExternalCommunicationsHelper(this.m_projectDataManager)
                ,new ActionsHelper(this.m_projectDataManager)
                ,new JobsHelper(this.m_projectDataManager)
                ,new DbBuffersHelper(this.m_projectDataManager)
                ,new AccessTablesHelper(this.m_projectDataManager)
                ,new ServersHelper(this.m_projectDataManager)

                ,new DeviceTagsHelper(this.m_projectDataManager)
                ,new DevicesHelper(this.m_projectDataManager)
                ,new GlobalVariablesHelper(this.m_projectDataManager)
                ,new LocalVariablesHelper(this.m_projectDataManager)
                ,new SystemVariablesHelper(this.m_projectDataManager)
                ,new NetworkHelper(this.m_projectDataManager)
                ,new SecurityHelper(this.m_projectDataManager)
                ,new MatrixLedHelper(this.m_projectDataManager)
                ,new ProjectInfoHelper(this.m_projectDataManager)
                ,new ConnectionsHelper(this.m_projectDataManager)
            };

            // Holds the same helper types as GetHelper, only in a different order, so renumbering
            // touches the same categories as the other operations.
            return helpers;
        }

        /// <summary>
        /// ジョブ関係のヘルパーの取得
        /// </summary>
        private List<IJobsHelper> GetIJobsHellper()
        {
            // Only these six helpers are used where IJobsHelper methods are needed. The same
            // classes also appear in GetHelper as CategoryHelper.
            List<IJobsHelper> helpers = new List<IJobsHelper>()
            {
                 new JobsHelper(this.m_projectDataManager)
                ,new TriggerConditionsHelper(this.m_projectDataManager)
                ,new ActionsHelper(this.m_projectDataManager)
                ,new DbCommunicationsHelper(this.m_projectDataManager)
                ,new OperationsHelper(this.m_projectDataManager)
                ,new ExternalCommunicationsHelper(this.m_projectDataManager)
            };

            return helpers;
        }

        /// <summary>
        /// グループ化したエラー情報の作成
        /// </summary>
        private void CreateGroupErrorInfo(List<ReferenceIDInfo> referenceIDInfos, List<CategoryHelper> helpers, int errorCode)
        {
            // Works per reference ID: it adds at most one group entry for that ID, followed by
            // every helper's own errors for it. For example, if helper 1 has no errors for ID X
            // and helper 2 has two, helper 1 merges nothing, then helper 2 adds the group entry
            // followed by its two errors.
            foreach (ReferenceIDInfo referenceIDInfo in referenceIDInfos)
            {
                // Resets for each reference ID so that each ID with errors gets its own group
                // entry.
                bool isCreated = false;
                foreach (CategoryHelper helper in helpers)
                {
                    // グループ化したエラー情報が作成されていない場合に作成する
                    if (!isCreated && 0 < helper.ErrorInfo.Count(referenceIDInfo))
                    {
                        // Set before the group entry is added, so later helpers with errors for
                        // the same ID add only their details, not a second group entry.
                        isCreated = true;
                        // The group entry is added before this helper's detail errors for the ID
                        // are merged in the next step.
                        this.m_errorInfo.Add(helper.CreateGroupErrorInfo(referenceIDInfo, errorCode));
                    }
                    
                    // エラー情報のマージ
                    this.m_errorInfo.Add(helper.ErrorInfo.Get(referenceIDInfo), referenceIDInfo);
                }
            }
        }

        /// <summary>
        /// アクセサの取得
        /// </summary>
        private List<ProjectDataAccessor> GetAccessor()
        {
            // アクセサリスト
            List<ProjectDataAccessor> accessors = new List<ProjectDataAccessor>()
            {
                 this.m_projectDataManager.DevicesAccessor
                ,this.m_projectDataManager.DeviceTagsAccessor
                ,this.m_projectDataManager.CompornentsAccessor
                ,this.m_projectDataManager.ServersAccessor
                ,this.m_projectDataManager.AccessTablesAccessor
                ,this.m_projectDataManager.FieldsAccessor
                ,this.m_projectDataManager.JobsAccessor
                ,this.m_projectDataManager.JobsNoticeDataAccessor
                ,this.m_projectDataManager.TriggerConditionsAccessor
                ,this.m_projectDataManager.TriggerMonitorAccessor
                ,this.m_projectDataManager.TriggerValueChangeAccessor
                ,this.m_projectDataManager.TriggerAppointAccessor
                ,this.m_projectDataManager.TriggerCycleAccessor
                ,this.m_projectDataManager.TriggerUnitAccessor
                ,this.m_projectDataManager.TriggerHandshakeAccessor
                ,this.m_projectDataManager.ActionsAccessor
                ,this.m_projectDataManager.DbCommunicationsAccessor
                ,this.m_projectDataManager.DbNoticeDataAccessor
                ,this.m_projectDataManager.AllocationsAccessor
                ,this.m_projectDataManager.WhereConditionsAccessor
                ,this.m_projectDataManager.OrderByConditionsAccessor
                ,this.m_projectDataManager.OperationsAccessor
                ,this.m_projectDataManager.ExternalCommunicationsAccessor
                ,this.m_projectDataManager.ExternalNoticeDataAccessor
                ,this.m_projectDataManager.NetworkAccessor
                ,this.m_projectDataManager.NetworkChannelsAccessor
                ,this.m_projectDataManager.GlobalVariablesAccessor
                ,this.m_projectDataManager.LocalVariablesAccessor
                ,this.m_projectDataManager.SystemVariableAccessor
                ,this.m_projectDataManager.DbBuffersAccessor
                ,this.m_projectDataManager.DbBuffersNoticeAccessor
                ,this.m_projectDataManager.DbBuffersRequiestAccessor
                ,this.m_projectDataManager.SecurityAccessor
                ,this.m_projectDataManager.UsersAccessor
                ,this.m_projectDataManager.MatrixLedAccessor
                ,this.m_projectDataManager.ProjectInfoAccessor
                ,this.m_projectDataManager.ConnectionsAccessor
            };
            // The list order fixes the table order in GetData's DataSet and the order in which
            // ReplaceData replaces tables.
            return accessors;
        }
    }
}
