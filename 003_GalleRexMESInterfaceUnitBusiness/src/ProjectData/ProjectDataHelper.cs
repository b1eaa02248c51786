/*
 * Coordinates whole-project operations on the data held by one ProjectDataManager by sending each
 * request to a fixed set of per-category helpers or table accessors. Each call builds fresh helper
 * objects from the shared manager through GetHelper, GetHelperForChangeID or GetIJobsHellper, or
 * takes the manager's accessors through GetAccessor, then runs the same operation on each in list
 * order. Checks combine the per-helper booleans into one result and copy each failing helper's
 * ErrorInfo into this object's m_errorInfo, which callers read through the ErrorInfo property
 * afterwards. Several operations bracket their work with ProjectDataCashe.OnCache and OffCache,
 * and the reference-ID checks share private routines that build grouped error entries keyed by
 * each checked ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalleRex.MESInterfaceUnit.DataAccessLayer.ProjectDataAccessor;
using GalleRex.MESInterfaceUnit.AddinInterface.DataAccess.ProjectData;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Common.ProjectDataAccess;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;
using System.Globalization;
using GalleRex.MESInterfaceUnit.DataAccessInterface.ChangeID.Category;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// Keeps no project data of its own, only the manager and the accumulated error information;
    /// every helper is constructed inside the call that uses it, so anything a helper stores on its
    /// own instance is dropped when that call ends.
    /// </summary>
    internal class ProjectDataHelper
    {
        /// <summary>
        /// Shared source passed to every helper constructor and read for the accessors, the cache
        /// switch and the data counter; it is assigned once, in the constructor.
        /// </summary>
        private ProjectDataManager m_projectDataManager;

        /// <summary>エラー情報</summary>
        public ErrorInfo ErrorInfo
        {
            // Returns the same instance on every call; the check methods clear it with Initialize
            // instead of assigning a new object, so a reference kept by a caller also shows the
            // results of later calls.
            get
            {
                return m_errorInfo;
            }
        }

        /// <summary>エラー情報</summary>
        protected ErrorInfo m_errorInfo = new ErrorInfo();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="projectDataManager">プロジェクトデータマネージャ</param>
        public ProjectDataHelper(ProjectDataManager projectDataManager)
        {
            m_projectDataManager = projectDataManager;
            // The field initializer has already run by this point, so this assignment replaces its
            // instance with one built from the manager.
            m_errorInfo = new ErrorInfo(projectDataManager);
        }

        /// <summary>
        /// データの初期化
        /// </summary>
        /// <returns>常にtrue</returns>
        public bool InitializeData()
        {
            // Resets every category in GetHelper order; the helpers' own results are not examined,
            // so the method has no failure path and returns true.
            List<CategoryHelper> helpers = GetHelper();

            foreach (CategoryHelper helper in helpers)
            {
                helper.InitializeData();
            }

            // The job counter is reset only after every category helper has finished its
            // initialization.
            m_projectDataManager.DataCounter.initializeJobsInfo();
            return true;
        }

        /// <summary>
        /// 指定dataSetからデータを初期化する
        /// </summary>
        /// <param name="ds">データセット</param>
        /// <returns>常にtrue</returns>
        public bool InitializeData(System.Data.DataSet ds)
        {
            // Same sequence as the parameterless overload, except that every helper is given the
            // same DataSet ds to load from.
            List<CategoryHelper> helpers = GetHelper();

            foreach (CategoryHelper helper in helpers)
            {
                helper.InitializeData(ds);
            }

            m_projectDataManager.DataCounter.initializeJobsInfo();
            return true;
        }

        /// <summary>
        /// 指定DataSetのデータで全データを置換える
        /// </summary>
        /// <param name="ds">置換え用DataSet</param>
        /// <returns>常にtrue</returns>
        public bool ReplaceData(System.Data.DataSet ds)
        {
            // Works at table level through the accessors in GetAccessor, which also cover tables
            // such as fields, notice data and users that have no entry of their own in GetHelper;
            // each accessor receives the same ds with false as its second argument, and true is
            // returned unconditionally.
            List<ProjectDataAccessor> accessors = GetAccessor();

            foreach (ProjectDataAccessor accessor in accessors)
            {
                accessor.ReplaceAllData(ds, false);
            }

            return true;
        }

        /// <summary>
        /// データ内のIDを変更する
        /// </summary>
        /// <param name="changedIDInfos">変更IDリスト</param>
        /// <returns>常にtrue</returns>
        public bool ChangeID(List<ChangedIDInfo> changedIDInfos)
        {
            // Uses the GetHelperForChangeID ordering, and every helper receives the complete list,
            // so each category sees every renumbering and not only those of its own IDs.
            List<CategoryHelper> helpers = GetHelperForChangeID();
            foreach (CategoryHelper helper in helpers)
            {
                helper.ChangeID(changedIDInfos);
            }

            return true;
        }

        /// <summary>
        /// データからデータバージョン情報を作成する
        /// </summary>
        /// <returns>データバージョン情報</returns>
        public DataVersion GetDataVersion()
        {
            // Collects one DataVersion per helper in GetHelper order and merges them with
            // DataVersion.Integrate; ToList hands Integrate a separate copy of the list rather
            // than the one built here.
            List<CategoryHelper> helpers = GetHelper();

            List<DataVersion> versions = new List<DataVersion>();
            foreach (CategoryHelper helper in helpers)
            {
                versions.Add(helper.GetDataVersion());
            }

            return DataVersion.Integrate(versions.ToList());
        }

        /// <summary>データに含まれるデータバージョンを更新する。</summary>
        /// <returns>データバージョン情報</returns>
        public DataVersion SetDataVersion()
        {
            // データ版数の設定
            m_projectDataManager.ProjectDataCashe.OnCache();
            // The version is computed while the cache is on and written into the project
            // information through a ProjectInfoHelper before the cache is switched off again.
            ProjectInfoHelper projectInfoHelper = new ProjectInfoHelper(m_projectDataManager);
            DataVersion retVal = GetDataVersion();
            projectInfoHelper.SetDataVersion(retVal);
            m_projectDataManager.ProjectDataCashe.OffCache();

            return retVal;
        }

        /// <summary>データに含まれるデータバージョンを更新する。</summary>
        /// <returns>データバージョン情報</returns>
        public DataVersion SetDataVersionFor1Shot()
        {
            // データ版数の設定
            m_projectDataManager.ProjectDataCashe.OnCache();
            // バージョン取得
            List<CategoryHelper> helpers = GetHelper();
            // Gives the same result as SetDataVersion but gathers the per-helper versions inline
            // instead of through GetDataVersion; the nested blocks below only limit the scope of
            // their locals.
            List<DataVersion> versions = new List<DataVersion>();
            foreach (CategoryHelper helper in helpers)
            {
                versions.Add(helper.GetDataVersion());
            }

            // バージョン設定
            {
                ProjectInfoHelper projectInfoHelper = new ProjectInfoHelper(m_projectDataManager);
                {
                    DataVersion retVal = DataVersion.Integrate(versions.ToList());
                    projectInfoHelper.SetDataVersion(retVal);
                    // OffCache has to run before the return statement, since nothing after it
                    // executes.
                    m_projectDataManager.ProjectDataCashe.OffCache();

                    return retVal;
                }
            }
        }

        /// <summary>
        /// データが版数情報と大小区分に対して適切かをチェックし不適切の場合は訂正する
        /// </summary>
        /// <returns>正常時...true、エラー発生時...false</returns>
        public bool CheckCompatibilityAndCorrectData()
        {
            // Every helper is checked even after one fails, so corrections are attempted in all
            // categories; m_errorInfo is not cleared first, so new entries join whatever earlier
            // calls left there.
            bool retVal = true;

            List<CategoryHelper> helpers = GetHelper();

            foreach (CategoryHelper helper in helpers)
            {
                if (!helper.CheckCompatibilityAndCorrectData())
                {
                    retVal = false;
                    m_errorInfo.Add(helper.ErrorInfo);
                }
            }

            return retVal;
        }

        /// <summary>
        /// プロジェクトデータのバージョンアップを行う
        /// </summary>
        /// <param name="major">大区分版数</param>
        /// <param name="minor">小区分版数</param>
        /// <returns>正常終了...true、エラー発生...false</returns>
        public bool UpGradeProjectDataVersion(string major, string minor)
        {
            // Stops at the first helper that reports failure, so categories later in GetHelper
            // order stay at the old version; for example, if ServersHelper fails, DevicesHelper
            // and DeviceTagsHelper have already been upgraded and AccessTablesHelper onward are
            // skipped. Nothing is copied into m_errorInfo here.
            bool retVal = true;

            List<CategoryHelper> helpers = GetHelper();

            foreach (CategoryHelper helper in helpers)
            {
                if (!helper.UpGradeProjectDataVersion(major, minor))
                {
                    retVal = false;
                    break;
                }
            }

            return retVal;
        }

        /// <summary>
        /// プロジェクトデータのバージョンダウンを行う
        /// </summary>
        /// <param name="ds">ダウングレード後のデータセット</param>
        /// <param name="version">ダウングレード後のバージョン情報</param>
        /// <returns>正常終了...true、エラー発生...false</returns>
        public bool DownGradeProjectDataVersion(System.Data.DataSet ds, DataVersion version)
        {
            // Same early stop as the upgrade: each helper receives the target ds and version, and
            // the loop ends at the first failure without recording error information.
            bool retVal = true;

            List<CategoryHelper> helpers = GetHelper();

            foreach (CategoryHelper helper in helpers)
            {
                if (!helper.DownGradeProjectDataVersion(ds, version))
                {
                    retVal = false;
                    break;
                }
            }

            return retVal;
        }

        /// <summary>
        /// データのチェック
        /// </summary>
        /// <returns>正常時...true、エラー発生時...false</returns>
        public bool CheckData()
        {
            // Clears earlier errors, then runs every category's check with the cache on; unlike
            // the upgrade methods it continues after a failure, so the resulting error information
            // covers all categories.
            m_errorInfo.Initialize();

            List<CategoryHelper> helpers = GetHelper();

            m_projectDataManager.ProjectDataCashe.OnCache();
            bool retVal = true;

            foreach (CategoryHelper helper in helpers)
            {
                if (!helper.CheckData())
                {
                    retVal = false;
                    m_errorInfo.Add(helper.ErrorInfo);
                }
            }

            m_projectDataManager.ProjectDataCashe.OffCache();

            return retVal;
        }

        /// <summary>
        /// 運転可能チェック
        /// </summary>
        /// <param name="jobID">ジョブ(運転シーケンス)ID</param>
        /// <returns>正常時...true、エラー発生時...false</returns>
        public bool CheckData(ushort jobID)
        {
            // Only the job-related helpers from GetIJobsHellper take part, and the cache is not
            // switched on; every failing helper's errors are appended after the reset.
            m_errorInfo.Initialize();

            List<IJobsHelper> helpers = GetIJobsHellper();

            bool retVal = true;

            foreach (IJobsHelper helper in helpers)
            {
                if (!helper.CheckData(jobID))
                {
                    retVal = false;
                    m_errorInfo.Add(helper.ErrorInfo);
                }
            }

            return retVal;
        }

        /// <summary>
        /// 参照関係テーブルの初期化と保持管理している関連の参照IDを更新する。
        /// </summary>
        /// <param name="infos">削除対象とするIDリスト</param>
        public void InitializeReferenceData(List<ReferenceIDInfo> infos)
        {
            //ヘルパー一覧を作成
            List<CategoryHelper> helpers = GetHelper();
            //削除対象を保持している場合は削除対象にする。
            foreach (CategoryHelper helper in helpers)
            {
                // Each helper receives the whole list; the method returns nothing, so no result or
                // error information is collected.
                helper.InitializeReferenceData(infos);
            }
        }

        /// <summary>
        /// 機器TagIDの使用状態チェック
        /// </summary>
        /// <param name="deviceTagIDs">使用状態チェック対象の機器ID</param>
        /// <returns>正常時...true、エラー発生時...false</returns>
        public bool CheckValidityOfUsedDevice(ushort[] deviceTagIDs)
        {
            // Each element of deviceTagIDs becomes one DevicesReferenceIDInfo, so duplicate IDs
            // give duplicate entries and an empty array gives an empty list; the shared routine
            // then runs the usage check and builds grouped errors.
            m_errorInfo.Initialize();

            List<ReferenceIDInfo> infos = new List<ReferenceIDInfo>();
            foreach (ushort deviceTagID in deviceTagIDs)
            {
                infos.Add(new DevicesReferenceIDInfo(deviceTagID));
            }

            return CheckValidityOfUsedRefernceID(infos);
        }

        /// <summary>
        /// 機器登録名IDの使用状態チェック
        /// </summary>
        /// <param name="deviceTagIDs">使用状態チェック対象の機器登録名ID</param>
        /// <returns>正常時...true、エラー発生時...false</returns>
        public bool CheckValidityOfUsedDeviceTag(ushort[] deviceTagIDs)
        {
            // Same pattern as the device check, but each ID is wrapped as a
            // DeviceTagsReferenceIDInfo.
            m_errorInfo.Initialize();

            List<ReferenceIDInfo> infos = new List<ReferenceIDInfo>();
            foreach (ushort deviceTagID in deviceTagIDs)
            {
                infos.Add(new DeviceTagsReferenceIDInfo(deviceTagID));
            }

            return CheckValidityOfUsedRefernceID(infos);
        }

        /// <summary>
        /// 登録名IDのデバイスメモリIDの使用状態チェック
        /// </summary>
        /// <param name="deviceTagID">機器登録名のID</param>
        /// <param name="componetIDs">使用状態チェック対象のデバイスメモリID</param>
        /// <returns>正常時...true、エラー発生時...false</returns>
        public bool CheckValidityOfUsedComponent(ushort deviceTagID, ushort[] componetIDs)
        {
            // Every entry pairs the single deviceTagID with one component ID; for example,
            // deviceTagID 3 with componetIDs {1, 2} yields entries (3, 1) and (3, 2).
            m_errorInfo.Initialize();

            List<ReferenceIDInfo> infos = new List<ReferenceIDInfo>();
            foreach (ushort componentID in componetIDs)
            {
                infos.Add(new CompornentsReferenceIDInfo(deviceTagID, componentID));
            }

            return CheckValidityOfUsedRefernceID(infos);
        }

        /// <summary>
        /// グローバル変数IDの使用状態チェック
        /// </summary>
        /// <param name="globalVariableIDs">使用状態チェック対象のグローバル変数ID</param>
        /// <returns>正常時...true、エラー発生時...false</returns>
        public bool CheckValidityOfUsedGlobalVariable(ushort[] globalVariableIDs)
        {
            // One GlobalVariablesReferenceIDInfo per array element, then the shared usage check.
            m_errorInfo.Initialize();

            List<ReferenceIDInfo> infos = new List<ReferenceIDInfo>();
            foreach (ushort globalVariableID in globalVariableIDs)
            {
                infos.Add(new GlobalVariablesReferenceIDInfo(globalVariableID));
            }

            return CheckValidityOfUsedRefernceID(infos);
        }

        /// <summary>
        /// ローカル変数IDの使用状態チェック
        /// </summary>
        /// <param name="localVariableIDs">使用状態チェック対象のローカル変数ID</param>
        /// <returns>正常時...true、エラー発生時...false</returns>
        public bool CheckValidityOfUsedlocalVariable(ushort[] localVariableIDs)
        {
            // One LocalVariablesReferenceIDInfo per array element, then the shared usage check.
            m_errorInfo.Initialize();

            List<ReferenceIDInfo> infos = new List<ReferenceIDInfo>();
            foreach (ushort localVariableID in localVariableIDs)
            {
                infos.Add(new LocalVariablesReferenceIDInfo(localVariableID));
            }

            return CheckValidityOfUsedRefernceID(infos);
        }

        /// <summary>
        /// テーブルフィールドIDの使用状態チェック
        /// </summary>
        /// <param name="tableID">テーブルID</param>
        /// <param name="fieldIDs">使用状態チェック対象のテーブルフィールドID</param>
        /// <returns>正常時...true、エラー発生時...false</returns>
        public bool CheckValidityOfUsedField(ushort tableID, ushort[] fieldIDs)
        {
            // Each entry pairs the one tableID with a field ID, in the same way that components
            // are paired with their device tag.
            m_errorInfo.Initialize();

            List<ReferenceIDInfo> infos = new List<ReferenceIDInfo>();
            foreach (ushort fieldID in fieldIDs)
            {
                infos.Add(new FieldsReferenceIDInfo(tableID, fieldID));
            }

            return CheckValidityOfUsedRefernceID(infos);
        }

        /// <summary>
        /// アクセステーブルIDの使用状態チェック
        /// </summary>
        /// <param name="tableIDs">使用状態チェック対象のトDBアクセス定義ID</param>
        /// <returns>正常時...true、エラー発生時...false</returns>
        public bool CheckValidityOfUsedAccessTable(ushort[] tableIDs)
        {
            // One AccessTablesReferenceIDInfo per table ID, then the shared usage check.
            m_errorInfo.Initialize();

            List<ReferenceIDInfo> infos = new List<ReferenceIDInfo>();
            foreach (ushort tableID in tableIDs)
            {
                infos.Add(new AccessTablesReferenceIDInfo(tableID));
            }

            return CheckValidityOfUsedRefernceID(infos);
        }

        /// <summary>
        /// サーバIDの使用状態チェック
        /// </summary>
        /// <param name="serverIDs">使用状態チェック対象のサーバID</param>
        /// <returns>正常時...true、エラー発生時...false</returns>
        public bool CheckValidityOfUsedServer(ushort[] serverIDs)
        {
            // One ServersReferenceIDInfo per server ID, then the shared usage check.
            m_errorInfo.Initialize();

            List<ReferenceIDInfo> infos = new List<ReferenceIDInfo>();
            foreach (ushort serverID in serverIDs)
            {
                infos.Add(new ServersReferenceIDInfo(serverID));
            }

            return CheckValidityOfUsedRefernceID(infos);
        }

        /// <summary>
        /// アクセステーブルの関連性チェック
        /// </summary>
        /// <param name="tableIDs">関連性チェック対象のアクセステーブルID</param>
        /// <returns>正常時...true、エラー発生時...false</returns>
        public bool CheckAccessTableRelevance(ushort[] tableIDs)
        {
            // Builds the same list as CheckValidityOfUsedAccessTable but passes it to the
            // relevance routine, which calls CheckRelevance instead of CheckValidity on each
            // helper.
            m_errorInfo.Initialize();

            List<ReferenceIDInfo> infos = new List<ReferenceIDInfo>();
            foreach (ushort tableID in tableIDs)
            {
                infos.Add(new AccessTablesReferenceIDInfo(tableID));
            }

            return CheckRelevanceOfUsedRefernceID(infos);
        }

        /// <summary>
        /// サーバIDの関連性チェック
        /// </summary>
        /// <param name="serverIDs">使用状態チェック対象のサーバID</param>
        /// <returns>正常時...true、エラー発生時...false</returns>
        public bool CheckServerRelevance(ushort[] serverIDs)
        {
            // Server counterpart of CheckAccessTableRelevance: the same server list as the usage
            // check, but run through CheckRelevance.
            m_errorInfo.Initialize();

            List<ReferenceIDInfo> infos = new List<ReferenceIDInfo>();
            foreach (ushort serverID in serverIDs)
            {
                infos.Add(new ServersReferenceIDInfo(serverID));
            }

            return CheckRelevanceOfUsedRefernceID(infos);
        }

        /// <summary>
        /// 機器の存在チェック
        /// </summary>
        /// <param name="deviceID">使用状態チェック対象の機器ID</param>
        /// <returns>正常時...true、エラー発生時...false</returns>
        public bool CheckNotExistDeviceData(ushort[] deviceID)
        {
            // Wraps the device IDs and asks every helper, through CheckNotExistData, whether any
            // data still holds them; a failure is reported as grouped error entries.
            m_errorInfo.Initialize();

            List<ReferenceIDInfo> infos = new List<ReferenceIDInfo>();
            foreach (ushort id in deviceID)
            {
                infos.Add(new DevicesReferenceIDInfo(id));
            }

            return CheckNotExistData(infos);
        }

        /// <summary>
        /// 機器登録名の存在チェック
        /// </summary>
        /// <param name="deviceTagID">使用状態チェック対象の機器登録名ID</param>
        /// <returns>正常時...true、エラー発生時...false</returns>
        public bool CheckNotExistDeviceTagData(ushort[] deviceTagID)
        {
            // Existence check for device tag IDs, following the same path as
            // CheckNotExistDeviceData.
            m_errorInfo.Initialize();

            List<ReferenceIDInfo> infos = new List<ReferenceIDInfo>();
            foreach (ushort id in deviceTagID)
            {
                infos.Add(new DeviceTagsReferenceIDInfo(id));
            }

            return CheckNotExistData(infos);
        }

        /// <summary>
        /// 機器メモリIDの存在チェック
        /// </summary>
        /// <param name="deviceTagID">使用状態チェック対象の機器ID</param>
        /// <param name="compornentID">使用状態チェック対象の機器メモリID</param>
        /// <returns>正常時...true、エラー発生時...false</returns>
        public bool CheckNotExistCompornentData(ushort deviceTagID, ushort[] compornentID)
        {
            // Existence check in which each entry pairs deviceTagID with one component ID.
            m_errorInfo.Initialize();

            List<ReferenceIDInfo> infos = new List<ReferenceIDInfo>();
            foreach (ushort id in compornentID)
            {
                infos.Add(new CompornentsReferenceIDInfo(deviceTagID, id));
            }

            return CheckNotExistData(infos);
        }

        /// <summary>
        /// サーバIDの存在チェック
        /// </summary>
        /// <param name="serverID">使用状態チェック対象のサーバID</param>
        /// <returns>正常時...true、エラー発生時...false</returns>
        public bool CheckNotExistServerData(ushort[] serverID)
        {
            // Existence check for server IDs through CheckNotExistData.
            m_errorInfo.Initialize();

            List<ReferenceIDInfo> infos = new List<ReferenceIDInfo>();
            foreach (ushort id in serverID)
            {
                infos.Add(new ServersReferenceIDInfo(id));
            }

            return CheckNotExistData(infos);
        }

        /// <summary>
        /// アクセステーブルIDの存在チェック
        /// </summary>
        /// <param name="tableID">使用状態チェック対象のテーブルID</param>
        /// <returns>正常時...true、エラー発生時...false</returns>
        public bool CheckNotExistAccessTableData(ushort[] tableID)
        {
            // Existence check for access table IDs through CheckNotExistData.
            m_errorInfo.Initialize();

            List<ReferenceIDInfo> infos = new List<ReferenceIDInfo>();
            foreach (ushort id in tableID)
            {
                infos.Add(new AccessTablesReferenceIDInfo(id));
            }

            return CheckNotExistData(infos);
        }

        /// <summary>
        /// テーブルフィールドIDの存在チェック
        /// </summary>
        /// <param name="tableID">テーブルID</param>
        /// <param name="fieldID">使用状態チェック対象のテーブルフィールドID</param>
        /// <returns>正常時...true、エラー発生時...false</returns>
        public bool CheckNotExistFieldData(ushort tableID, ushort[] fieldID)
        {
            // Existence check in which each entry pairs tableID with one field ID.
            m_errorInfo.Initialize();

            List<ReferenceIDInfo> infos = new List<ReferenceIDInfo>();
            foreach (ushort id in fieldID)
            {
                infos.Add(new FieldsReferenceIDInfo(tableID, id));
            }

            return CheckNotExistData(infos);
        }

        /// <summary>
        /// ローカル変数IDの存在チェック
        /// </summary>
        /// <param name="localVariableID">使用状態チェック対象のローカル変数ID</param>
        /// <returns>正常時...true、エラー発生時...false</returns>
        public bool CheckNotExistLocalVariableData(ushort[] localVariableID)
        {
            // Existence check for local variable IDs through CheckNotExistData.
            m_errorInfo.Initialize();

            List<ReferenceIDInfo> infos = new List<ReferenceIDInfo>();
            foreach (ushort id in localVariableID)
            {
                infos.Add(new LocalVariablesReferenceIDInfo(id));
            }

            return CheckNotExistData(infos);
        }

        /// <summary>
        /// グローバル変数IDの存在チェック
        /// </summary>
        /// <param name="globalVariableID">使用状態チェック対象のグローバル変数ID</param>
        /// <returns>正常時...true、エラー発生時...false</returns>
        public bool CheckNotExistGlobalVariableData(ushort[] globalVariableID)
        {
            // Existence check for global variable IDs through CheckNotExistData.
            m_errorInfo.Initialize();

            List<ReferenceIDInfo> infos = new List<ReferenceIDInfo>();
            foreach (ushort id in globalVariableID)
            {
                infos.Add(new GlobalVariablesReferenceIDInfo(id));
            }

            return CheckNotExistData(infos);
        }

        /// <summary>
        /// 書き込みデバイスメモリの検索
        /// </summary>
        /// <param name="deviceTagID">使用状態チェック対象の機器ID</param>
        /// <returns>正常時...true、エラー発生時...false</returns>
        public bool CheckNotExistUseWriteComponent(ushort deviceTagID)
        {
            // Asks every category helper about deviceTagID directly and gathers the errors of
            // those that fail; no reference list or grouped error is involved.
            m_errorInfo.Initialize();

            List<CategoryHelper> helpers = GetHelper();

            bool retVal = true;

            foreach (CategoryHelper helper in helpers)
            {
                if (!helper.CheckNotExistUseWriteComponent(deviceTagID))
                {
                    retVal = false;
                    m_errorInfo.Add(helper.ErrorInfo);
                }
            }

            return retVal;
        }

        /// <summary>
        /// ジョブが参照している情報のIDを返す。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="referenceIDInfos">ジョブが参照している情報のIDリスト</param>
        /// <returns>常にtrue</returns>
        public bool GetReferenceIDOfJob(ushort jobID, out List<ReferenceIDInfo> referenceIDInfos)
        {
            // Delegates to the private overload, which merges the references reported by each job
            // helper; the out list is always assigned and the result is always true.
            referenceIDInfos = GetReferenceIDOfJob(jobID);

            return true;
        }

        /// <summary>
        /// ローカル変数が使用されているジョブ名を返す
        /// </summary>
        /// <param name="useJobNames">ローカル変数IDごとの使用しているジョブ名</param>
        /// <returns>常にtrue</returns>
        public bool GetJobNamesUsedLocalVariable(out Dictionary<ushort, List<string>> useJobNames)
        { 
            // 初期化
            useJobNames = new Dictionary<ushort, List<string>>(); 

            List<IJobsHelper> helpers = GetIJobsHellper();

            // The outer loop runs over the jobs returned by JobsHelper.GetValidJobName, keyed by
            // job ID with the job name as value.
            Dictionary<ushort, string> jobNames = new JobsHelper(m_projectDataManager).GetValidJobName();
            List<ReferenceIDInfo> referenceIDInfos;

            //  ジョブ単位で処理
            foreach (KeyValuePair<ushort, string> jobName in jobNames)
            {
                // Started fresh for each job, so references from one job never count toward
                // another.
                List<ReferenceIDInfo> localVariableInfos = new List<ReferenceIDInfo>();
                foreach (IJobsHelper helper in helpers)
                {
                    helper.GetReferenceID(jobName.Key, out referenceIDInfos);
                    // Each job helper reports its references for this job, and only what
                    // LocalVariablesReferenceIDInfo.GetList returns from them is kept.
                    localVariableInfos.AddRange(LocalVariablesReferenceIDInfo.GetList(referenceIDInfos));
                }

                foreach (LocalVariablesReferenceIDInfo localVarible in LocalVariablesReferenceIDInfo.GetDistinctList(localVariableInfos))
                {
                    // The first job that uses a variable creates its list, and later jobs append
                    // to it; for example, if jobs "A" and "B" both use variable 5, the entry for 5
                    // ends up holding both names.
                    if (!useJobNames.ContainsKey(localVarible.LocalVariableID))
                    {
                        useJobNames.Add(localVarible.LocalVariableID, new List<string>());
                    }

                    // A job name is added once for every entry that GetDistinctList yields with
                    // this variable ID.
                    useJobNames[localVarible.LocalVariableID].Add(jobName.Value); 
                }
            }

            return true;
        }        
        /// <summary>
        /// トリガーバッファリングの検索
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>正常時...true、エラー発生時...false</returns>
        public bool CheckTriggerBufferingOnJob(ushort jobID)
        {
            // Runs the trigger-buffering check of each job helper for jobID after clearing earlier
            // errors, and appends the errors of every helper that fails.
            m_errorInfo.Initialize();

            List<IJobsHelper> helpers = GetIJobsHellper();

            bool retVal = true;

            foreach (IJobsHelper helper in helpers)
            {
                if (!helper.CheckTriggerBuffering(jobID))
                {
                    retVal = false;
                    m_errorInfo.Add(helper.ErrorInfo);
                }
            }

            return retVal;
        }

        /// <summary>
        /// 高速アクセス時の指定チェック
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>正常時...true、エラー発生時...false</returns>
        public bool CheckHighSpeedAccessOnJob(ushort jobID)
        {
            m_errorInfo.Initialize();

            // ToList copies the freshly built list, so iterating the copy behaves exactly like
            // iterating the original.
            List<IJobsHelper> helpers = GetIJobsHellper().ToList();

            bool retVal = true;

            foreach (IJobsHelper helper in helpers)
            {
                if (!helper.CheckHighSpeedAccess(jobID))
                {
                    retVal = false;
                    m_errorInfo.Add(helper.ErrorInfo);
                }
            }

            return retVal;
        }

        /// <summary>
        /// 最新更新日付のセット
        /// </summary>
        /// <returns>常にtrue</returns>
        public bool SetLastUpdatedDate()
        {
            ProjectInfoHelper helper = new ProjectInfoHelper(m_projectDataManager);
            System.Data.DataTable table;
            helper.GetProjectInfoData(out table);

            // Only row 0 of the project information table is updated, so that table must contain
            // at least one row; the DataRowCollection indexer throws otherwise.
            ProjectInfoColumnsData projectInfoColumnsData = new ProjectInfoColumnsData(table.Rows[0]);

            DateTime dt = DateTime.Now;
            // The Gregorian calendar is set explicitly so the year written in the timestamp does
            // not depend on another calendar.
            DateTimeFormatInfo dt_fmt = new DateTimeFormatInfo();
            dt_fmt.Calendar = new GregorianCalendar();
            // Local time formatted as 16 digits: four-digit year, month, day, 24-hour hour,
            // minutes, seconds and hundredths of a second.
            projectInfoColumnsData.LastUpdateDate = dt.ToString("yyyyMMddHHmmssff", dt_fmt);

            // The value is set through the ProjectInfoColumnsData over row 0, and then the whole
            // table is passed back to SetProjectInfoData.
            helper.SetProjectInfoData(table);

            return true;
        }
        /// <summary>
        /// 配置順の最適化
        /// </summary>
        /// <returns>常にtrue</returns>
        public bool OptimizeData()
        {
            // IDレイアウト再配置に必要なクラスを取得
            List<CategoryHelper> helpers = GetHelperForChangeID();

            #region 内部処理のレイアウトを最適化
            // First phase: each helper lays out its own internal data, in GetHelperForChangeID
            // order.
            foreach (CategoryHelper helper in helpers)
            {
                helper.OptimaizeData();
            }
            #endregion

            #region IDレイアウトを再配置
            // IDの再配置情報を全部取得
            List<ChangedIDInfo> changedIDInfos;

            {
                // Second phase: the combined list is built completely before any ChangeID call, so
                // every helper applies all renumberings and not only those collected before its
                // turn.
                List<ChangedIDInfo> infos = new List<ChangedIDInfo>();

                foreach (CategoryHelper helper in helpers)
                {
                    // 再配置情報の取得
                    helper.GetChangeIDInfoOrderToID(out changedIDInfos);
                    // changedIDInfos is overwritten by each helper's out parameter, so its
                    // contents are copied into infos right away.
                    infos.AddRange(changedIDInfos);
                }

                // IDの再配置を行う
                foreach (CategoryHelper helper in helpers)
                {
                    // Every helper receives the full combined list, in the same order that was
                    // used for collection.
                    helper.ChangeID(infos);
                }
            }
            #endregion

            #region 再度内部IDの配置を最適化
            // Third phase: internal layout is optimized once more after the ID renumbering.
            foreach (CategoryHelper helper in helpers)
            {
                helper.OptimaizeData();
            }
            #endregion

            return true;
        }

        /// <summary>
        /// 配置順の最適化(CSV出力用：セキュリティ未考慮)
        /// </summary>
        /// <returns>正常時...true、エラー発生時...false</returns>
        public bool OptimizeDataCSV()
        {
            // Uses GetHelper rather than the ChangeID ordering and stops at the first helper that
            // fails; no error information is recorded.
            bool retVal = true;

            List<CategoryHelper> helpers = GetHelper();
            foreach (CategoryHelper helper in helpers)
            {
                // 内部ID再配置
                if (!helper.OptimizeDataCSV())
                {
                    retVal = false;
                    break;
                }
            }

            return retVal;
        }

        /// <summary>
        /// 現在データセットのコピー
        /// </summary>
        /// <param name="ds">コピー後データセット</param>
        /// <returns>常にtrue</returns>
        public bool GetData(out System.Data.DataSet ds)
        {
            List<ProjectDataAccessor> accessors = GetAccessor();
            // A new DataSet is built on every call and filled with one table per accessor in
            // GetAccessor order; DataTableCollection.Add rejects a table that already belongs to
            // another DataSet or that repeats a name already in the set.
            ds = new System.Data.DataSet();

            foreach (ProjectDataAccessor accessor in accessors)
            {
                ds.Tables.Add(accessor.GetAllData());
            }

            return true;
        }

        /// <summary>
        /// アクセスタイプテーブル(ジョブ手順テーブル)のデータの初期値挿入
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>常にtrue</returns>
        public bool InitializeAccessTypeData(ushort jobID)
        {
            // Each job helper inserts its initial access-type rows for jobID; retVal is never
            // changed, so true is returned and m_errorInfo stays empty after the reset.
            m_errorInfo.Initialize();

            List<IJobsHelper> helpers = GetIJobsHellper();

            bool retVal = true;

            foreach (IJobsHelper helper in helpers)
            {
                helper.InitializeAccessTypeData(jobID);
            }

            return retVal;
        }

        /// <summary>
        /// ハンドシェーク書き込みデバイスメモリの重複チェック
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>正常時...true、エラー発生時...false</returns>
        public bool CheckHandshakeWriteUsedComponent(ushort jobID)
        {
            m_errorInfo.Initialize();

            bool retVal = true;

            // 概要取得
            List<CategoryHelper> helpers = GetHelper();

            // Collects the handshake data that is valid for jobID once and checks it against every
            // category helper for duplicate write components.
            TriggerConditionsHelper triggerConditionsHelper = new TriggerConditionsHelper(m_projectDataManager);

            // ハンドシェークデータドをもち、かつジョブに紐付いた値のみのリストを作成
            List<TriggerHandshakeColumnsData> handshakeColumnData = triggerConditionsHelper.GetTriggerHandshakeValidData((jobID));

            foreach (CategoryHelper helper in helpers)
            {
                // ToList<ColumnsData> builds a new list typed as the base class that holds the
                // same handshake entries, which matches the parameter of
                // CheckDuplicateWriteComponent.
                if (!helper.CheckDuplicateWriteComponent(handshakeColumnData.ToList<ColumnsData>()))
                {
                    retVal = false;
                    // Each failing helper's errors are added together with the error code 9490.
                    m_errorInfo.Add(helper.ErrorInfo, 9490);
                }
            }

            return retVal;
        }

        /// <summary>
        /// ジョブが参照している情報のIDを返す。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>ジョブが参照している情報のIDリスト</returns>
        private List<ReferenceIDInfo> GetReferenceIDOfJob(ushort jobID = 0)
        {
            // Concatenates the references from every job helper in GetIJobsHellper order without
            // removing duplicates, so an ID referenced by two helpers appears twice.
            List<IJobsHelper> helpers = GetIJobsHellper();

            List<ReferenceIDInfo> retList = new List<ReferenceIDInfo>();

            List<ReferenceIDInfo> referenceIDInfos;
            foreach (IJobsHelper helper in helpers)
            {
                helper.GetReferenceID(jobID, out referenceIDInfos);

                retList.AddRange(referenceIDInfos);
            }

            return retList;
        }

        /// <summary>
        /// 指定IDを保持いているデータが存在するかをチェックする
        /// </summary>
        /// <param name="referenceIDInfos">存在チェック対象情報</param>
        /// <returns>正常...true、エラー発生時...false</returns>
        private bool CheckNotExistData(List<ReferenceIDInfo> referenceIDInfos)
        {
            // Clears m_errorInfo again even though every public caller has already done so; every
            // helper is asked, and grouped errors are built only when at least one of them failed.
            m_errorInfo.Initialize();

            List<CategoryHelper> helpers = GetHelper();

            bool retVal = true;

            foreach (CategoryHelper helper in helpers)
            {
                if (!helper.CheckNotExistData(referenceIDInfos))
                {
                    retVal = false;
                }
            }

            if (!retVal)
            {
                // Uses the same helper instances that ran the check, because the grouping reads
                // the ErrorInfo each of them just filled.
                CreateGroupErrorInfo(referenceIDInfos, helpers, 9732);
            }

            return retVal;
        }

        /// <summary>
        /// IDの使用状態チェック
        /// </summary>
        /// <param name="referenceIDInfos">使用状態チェック対象のID情報</param>
        /// <returns>正常...true、エラー発生時...false</returns>
        private bool CheckValidityOfUsedRefernceID(List<ReferenceIDInfo> referenceIDInfos)
        {
            // Does not clear m_errorInfo itself; each public wrapper does that before building the
            // list.
            List<CategoryHelper> helpers = GetHelper();

            // Every helper's CheckValidity runs while the cache is on, and OffCache follows the
            // grouping step.
            m_projectDataManager.ProjectDataCashe.OnCache();
            bool retVal = true;

            foreach (CategoryHelper helper in helpers)
            {
                if (!helper.CheckValidity(referenceIDInfos))
                {
                    retVal = false;
                }
            }

            if (!retVal)
            {
                // Grouping comes before OffCache, so it reads the helpers' error information while
                // the cache is still on.
                CreateGroupErrorInfo(referenceIDInfos, helpers, 9733);
            }

            m_projectDataManager.ProjectDataCashe.OffCache();

            return retVal;
        }

        /// <summary>
        /// 参照関連性の使用状態チェック
        /// </summary>
        /// <param name="referenceIDInfos">使用状態チェック対象のID情報</param>
        /// <returns>正常...true、エラー発生時...false</returns>
        private bool CheckRelevanceOfUsedRefernceID(List<ReferenceIDInfo> referenceIDInfos)
        {
            // 参照関連性使用チェック対象クラス一覧
            List<CategoryHelper> helpers = GetHelper();

            // Same structure as the usage check, but calls CheckRelevance on each helper; both
            // routines pass the error code 9733 to the grouping.
            m_projectDataManager.ProjectDataCashe.OnCache();
            bool retVal = true;

            foreach (CategoryHelper helper in helpers)
            {
                if (!helper.CheckRelevance(referenceIDInfos))
                {
                    retVal = false;
                }
            }

            if (!retVal)
            {
                CreateGroupErrorInfo(referenceIDInfos, helpers, 9733);
            }

            m_projectDataManager.ProjectDataCashe.OffCache();

            return retVal;
        }

        /// <summary>
        /// ヘルパークラスの取得
        /// </summary>
        /// <returns>すべてのヘルパークラス</returns>
        private List<CategoryHelper> GetHelper()
        {
            // Lists the categories used by most operations; because every loop follows this order,
            // the early-stopping methods such as the upgrade and downgrade leave all categories
            // after the failing one untouched.
            return new List<CategoryHelper>
            {
                new DevicesHelper(m_projectDataManager),
                new DeviceTagsHelper(m_projectDataManager),
                new ServersHelper(m_projectDataManager),
                new AccessTablesHelper(m_projectDataManager),
                new JobsHelper(m_projectDataManager),
                new TriggerConditionsHelper(m_projectDataManager),
                new ActionsHelper(m_projectDataManager),
                new DbCommunicationsHelper(m_projectDataManager),
                new OperationsHelper(m_projectDataManager),
                new ExternalCommunicationsHelper(m_projectDataManager),
                new NetworkHelper(m_projectDataManager),
                new GlobalVariablesHelper(m_projectDataManager),
                new LocalVariablesHelper(m_projectDataManager),
                new SystemVariablesHelper(m_projectDataManager),
                new DbBuffersHelper(m_projectDataManager),
                new SecurityHelper(m_projectDataManager),
                new MatrixLedHelper(m_projectDataManager),
                new ProjectInfoHelper(m_projectDataManager),
                new ConnectionsHelper(m_projectDataManager)
            };
        }

        /// <summary>
        /// ヘルパークラスの取得
        /// </summary>
        /// <returns>すべてのヘルパークラス</returns>
        private List<CategoryHelper> GetHelperForChangeID()
        {
            // Contains the same categories as GetHelper in another order, starting with trigger
            // conditions, communications, operations, actions and jobs, then access tables,
            // servers, device tags and devices; ChangeID and OptimizeData follow this order.
            return new List<CategoryHelper>
            {
                new TriggerConditionsHelper(m_projectDataManager),
                new DbCommunicationsHelper(m_projectDataManager),
                new OperationsHelper(m_projectDataManager),
                new ExternalCommunicationsHelper(m_projectDataManager),
                new ActionsHelper(m_projectDataManager),
                new JobsHelper(m_projectDataManager),
                new DbBuffersHelper(m_projectDataManager),
                new AccessTablesHelper(m_projectDataManager),
                new ServersHelper(m_projectDataManager),
                new DeviceTagsHelper(m_projectDataManager),
                new DevicesHelper(m_projectDataManager),
                new GlobalVariablesHelper(m_projectDataManager),
                new LocalVariablesHelper(m_projectDataManager),
                new SystemVariablesHelper(m_projectDataManager),
                new NetworkHelper(m_projectDataManager),
                new SecurityHelper(m_projectDataManager),
                new MatrixLedHelper(m_projectDataManager),
                new ProjectInfoHelper(m_projectDataManager),
                new ConnectionsHelper(m_projectDataManager)
            };
        }

        /// <summary>
        /// ヘルパークラスの取得
        /// </summary>
        /// <returns>すべてのヘルパークラス</returns>
        private List<IJobsHelper> GetIJobsHellper()
        {
            // Covers only the helpers used for job-level operations, starting with JobsHelper; the
            // per-job checks, reference collection and access-type initialization loop over this
            // list.
            return new List<IJobsHelper>
            {
                new JobsHelper(m_projectDataManager),
                new TriggerConditionsHelper(m_projectDataManager),
                new ActionsHelper(m_projectDataManager),
                new DbCommunicationsHelper(m_projectDataManager),
                new OperationsHelper(m_projectDataManager),
                new ExternalCommunicationsHelper(m_projectDataManager)
            };
        }

        /// <summary>
        ///  グループ化したエラー情報にエラー情報を追加する。
        /// </summary>
        /// <param name="referenceIDInfos">参照しているIDリスト</param>
        /// <param name="helpers">保持しているのIDを返さなければならないヘルパー</param>
        /// <param name="errorCode">エラーポイントに記載されているエラーコード</param>
        private void CreateGroupErrorInfo(List<ReferenceIDInfo> referenceIDInfos, List<CategoryHelper> helpers, int errorCode)
        {
            // For each checked ID, the first helper in the list that holds at least one error for
            // it contributes a group header built with errorCode, and the flag ensures that header
            // is added only once per ID.
            bool flag;

            foreach (ReferenceIDInfo referenceIDInfo in referenceIDInfos)
            {
                flag = false;
                foreach (CategoryHelper helper in helpers)
                {
                    if (!flag && 0 < helper.ErrorInfo.Count(referenceIDInfo))
                    {
                        flag = true;
                        m_errorInfo.Add(helper.CreateGroupErrorInfo(referenceIDInfo, errorCode));
                    }
                    // Runs for every helper, including those before the one that supplied the
                    // header; for example, if only the second helper has errors for an ID, the
                    // first adds whatever its Get returns, then the header and the second helper's
                    // entries follow, each tagged with that ID.
                    m_errorInfo.Add(helper.ErrorInfo.Get(referenceIDInfo), referenceIDInfo);
                }
            }
        }
        /// <summary>
        ///  データテーブルの一覧を取得する。
        /// </summary>
        /// <returns>すべてのプロジェクトデータアクセスクラス</returns>
        private List<ProjectDataAccessor> GetAccessor()
        {
            // Returns the manager's own accessor objects rather than new ones, covering both main
            // tables and sub-tables such as notice, condition, channel and user data; ReplaceData
            // and GetData process the tables in this order.
            return new List<ProjectDataAccessor>
            {
                m_projectDataManager.DevicesAccessor,
                m_projectDataManager.DeviceTagsAccessor,
                m_projectDataManager.CompornentsAccessor,
                m_projectDataManager.ServersAccessor,
                m_projectDataManager.AccessTablesAccessor,
                m_projectDataManager.FieldsAccessor,
                m_projectDataManager.JobsAccessor,
                m_projectDataManager.JobsNoticeDataAccessor,
                m_projectDataManager.TriggerConditionsAccessor,
                m_projectDataManager.TriggerMonitorAccessor,
                m_projectDataManager.TriggerValueChangeAccessor,
                m_projectDataManager.TriggerAppointAccessor,
                m_projectDataManager.TriggerCycleAccessor,
                m_projectDataManager.TriggerUnitAccessor,
                m_projectDataManager.TriggerHandshakeAccessor,
                m_projectDataManager.ActionsAccessor,
                m_projectDataManager.DbCommunicationsAccessor,
                m_projectDataManager.DbNoticeDataAccessor,
                m_projectDataManager.AllocationsAccessor,
                m_projectDataManager.WhereConditionsAccessor,
                m_projectDataManager.OrderByConditionsAccessor,
                m_projectDataManager.OperationsAccessor,
                m_projectDataManager.ExternalCommunicationsAccessor,
                m_projectDataManager.ExternalNoticeDataAccessor,
                m_projectDataManager.NetworkAccessor,
                m_projectDataManager.NetworkChannelsAccessor,
                m_projectDataManager.GlobalVariablesAccessor,
                m_projectDataManager.LocalVariablesAccessor,
                m_projectDataManager.SystemVariableAccessor,
                m_projectDataManager.DbBuffersAccessor,
                m_projectDataManager.DbBuffersNoticeAccessor,
                m_projectDataManager.DbBuffersRequiestAccessor,
                m_projectDataManager.SecurityAccessor,
                m_projectDataManager.UsersAccessor,
                m_projectDataManager.MatrixLedAccessor,
                m_projectDataManager.ProjectInfoAccessor,
                m_projectDataManager.ConnectionsAccessor
            };
        }
    }
}
