/*
 * Manages the connection-device (server) category of the project data through the ServersAccessor
 * taken from ProjectDataManager. Most operations load rows with GetServersValidData and wrap them
 * as ServersColumnsData. They then hand the wrappers to inherited routines for reference, ID,
 * duplicate and validity work, and write the result back through ReplaceAllDataFromColumnsData or
 * SetData. Check methods reset m_errorInfo first, so its contents afterwards describe only the
 * latest check.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;
using DataType = GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// 接続機器の作成、データ整合性チェックを行うクラス
    /// </summary>
    internal class ServersHelper : CategoryHelper
    {
        #region データメンバー
        /// <summary>
        /// 接続機器データアクセサ
        /// </summary>
        private ServersAccessor m_serversAccessor;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 新しいクラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="projectDataManager">プロジェクトデータ管理</param>
        public ServersHelper(ProjectDataManager projectDataManager)
            : base(projectDataManager)
        {
            // Captured once here; every read and write in this class goes through this accessor.
            m_serversAccessor = projectDataManager.ServersAccessor;
        }
        #endregion

        /// <summary>
        /// ニーモニックデータの初期化を行う。
        /// </summary>
        /// <param name="ds">ニーモニックDataSet</param>
        public override void InitializeData(DataSet ds)
        {
            // Replaces all server data from ds through the accessor.
            m_serversAccessor.ReplaceAllData(ds, true);
        }

        /// <summary>
        /// DataTableを取得
        /// </summary>
        /// <param name="dt">格納対象Datatable</param>
        /// <returns>成否</returns>
        public bool GetServerData(out DataTable dt)
        {
            // Key 0 is passed and true is returned unconditionally, so the result never signals a
            // failed lookup.
            dt = m_serversAccessor.GetDataByKey(0);
            return true;
        }

        /// <summary>
        /// DataTableを取得
        /// </summary>
        /// <param name="serverID">サーバ識別ID</param>
        /// <param name="dt">格納対象Datatable</param>
        /// <returns>成否</returns>
        public bool GetServerData(ushort serverID, out DataTable dt)
        {
            // Fetches by the given server ID; the result is again unconditionally true.
            dt = m_serversAccessor.GetDataByKey(serverID);

            return true;
        }

        /// <summary>
        /// DataTableをセット
        /// </summary>
        /// <param name="dt">格納対象Datatable</param>
        /// <returns>成否</returns>
        public bool SetServerData(DataTable dt)
        {
            // Stores the table through the accessor and returns true unconditionally.
            m_serversAccessor.SetData(dt);

            return true;
        }

        /// <summary>
        /// 新しいデータを追加する
        /// </summary>
        /// <param name="serverID">サーバ識別ID</param>
        /// <returns>成否</returns>
        public bool AddNewData(out ushort serverID)
        {
            //新しいmasterIDの取得
            serverID = m_serversAccessor.GetNewID(new ushort[] { }, 1)[0];

            // The ID is allocated first so the new row is initialized with it before being stored;
            // with count 1 the first element of the array from GetNewID is taken.
            AddNewServerData(serverID);
            return true;
        }

        /// <summary>
        /// サーバー識別IDを指定された数だけ作成し、返します。
        /// </summary>
        /// <param name="count">取得する数</param>
        /// <returns>作成されたサーバー識別ID</returns>
        public ushort[] GetNewServerID(int count)
        {
            // An empty array is passed as the accessor's first argument, as in AddNewData; count
            // sets how many IDs come back.
            return m_serversAccessor.GetNewID(new ushort[] { }, count);
        }

        /// <summary>
        /// 関連するフィールドの情報を取得する
        /// </summary>
        /// <param name="serverID">サーバ識別ID</param>
        /// <param name="referenceIDInfos">取得した情報格納用</param>
        /// <returns>成否</returns>
        public bool GetReferenceID(ushort serverID,out List<ReferenceIDInfo> referenceIDInfos)
        {
            // Reference IDs are gathered from the wrapped rows returned for this serverID.
            List<ColumnsData> targetDatas = GetServersValidData(serverID).ToList<ColumnsData>();
            referenceIDInfos = GetReferenceIDOfColumnsData(targetDatas);
            return true;
        }


        /// <summary>
        /// 指定されたカテゴリのID件数チェックに使用する情報を取得
        /// （同一テーブル内に複数行存在する場合は一行を入力データとする）
        /// </summary>
        /// <param name="dataCountCalcInfo">ID件数算出情報格納クラス</param>
        /// <returns>成否</returns>
        public override bool GetDataCountCalcInfo(DataCountCalcInfo dataCountCalcInfo)
        {
            List<ColumnsData> checkTargetDatas = new List<ColumnsData>();

            //全データを対象にする
            checkTargetDatas.AddRange(GetServersValidData(0));

            // The base routine fills dataCountCalcInfo in place; this method adds nothing of its
            // own.
            GetDataCountCalcInfoOfColumnsData(checkTargetDatas, dataCountCalcInfo);
            return true;
        }

        /// <summary>
        /// ID変更情報をID順にしたときに変更の必要があるID情報を取得する
        /// </summary>
        /// <param name="changedIDInfos">ID変更情報を格納するリスト</param>
        /// <returns>成否</returns>
        public override bool GetChangeIDInfoOrderToID(out List<ChangedIDInfo> changedIDInfos)
        {
            changedIDInfos = new List<ChangedIDInfo>();
            // The list always holds exactly one entry, the server ID renumbering from
            // GetChangedIDInfoOrderToServerID.
            changedIDInfos.Add(GetChangedIDInfoOrderToServerID());
            return true;
        }


        /// <summary>
        /// 関連情報を初期化する。
        /// </summary>
        /// <param name="infos">情報リスト</param>
        /// <history>
        /// Date:2016/06/28 Reason：接続チャンネル用に追加。（ID直参照でないカラムの初期化のため。）
        /// </history>
        public override void InitializeReferenceData(List<ReferenceIDInfo> infos)
        {
            if (0 == infos.Count)
            {
                // With nothing to reset, the table is neither read nor rewritten.
                return;
            }

            DataTable dt = m_serversAccessor.GetDataByKey(0);
            // Rows of dt are wrapped with m_dataLinkHelper so the base routine can work on them.
            List<ColumnsData> serversDatas = ServersColumnsData.GetLists(dt, m_dataLinkHelper).ToList<ColumnsData>();

            InitializeReferenceData(serversDatas, infos);

            // The write-back comes after InitializeReferenceData so the stored table reflects its
            // changes.
            m_serversAccessor.SetData(dt);
        }

        /// <summary>
        /// 変更対象のIDを変更する
        /// </summary>
        /// <param name="changedIDInfos">変更するID情報</param>
        /// <returns>成否</returns>
        public override bool ChangeID(List<ChangedIDInfo> changedIDInfos)
        {
            List<ColumnsData> pChecTargetDatas = GetServersValidData(0).ToList<ColumnsData>();
            ChangeIDOfColumnsData(changedIDInfos, pChecTargetDatas);
            // IDs are changed on the wrappers first, and then the whole server table is replaced
            // from them, so these two steps must stay in this order.
            ReplaceAllDataFromColumnsData(m_serversAccessor, pChecTargetDatas);

            return true;
        }

        /// <summary>
        /// データを最適化する（非推奨）
        /// </summary>
        /// <returns>成否</returns>
        public override bool OptimaizeData()
        {
            List<ColumnsData> pCheckTargetDatas = GetServersValidData(0).ToList<ColumnsData>();
            OptimizeOfColumnsData(pCheckTargetDatas);
            // Same pattern: the wrappers are optimized first, then the whole table is replaced
            // from them.
            ReplaceAllDataFromColumnsData(m_serversAccessor, pCheckTargetDatas);
            return true;
        }

        /// <summary>
        /// プロジェクトデータバージョン情報を取得する
        /// </summary>
        /// <returns>プロジェクトデータバージョン情報</returns>
        /// <history>
        /// Date:2016/05/16 Reason：新規作成。
        /// </history>
        public override DataVersion GetDataVersion()
        {
            List<DataVersion> dataVersions = new List<DataVersion>();

            IEnumerable<DataVersion> svrDataVersion = GetServersValidData(0).Select(svr => svr.GetDataVersion());
            dataVersions.AddRange(svrDataVersion);

            // Each server contributes its own version, and Integrate merges them into one.
            return DataVersion.Integrate(dataVersions.ToList());
        }

        #region 存在チェック
        /// <summary>
        /// 指定したデータがどこにも使用されていないことをチェックする
        /// </summary>
        /// <param name="referenceIDInfos">チェックする情報格納リスト</param>
        /// <returns>成否</returns>
        public override bool CheckNotExistData(List<ReferenceIDInfo> referenceIDInfos)
        {
            // Reset first so the result and m_errorInfo reflect only this call.
            m_errorInfo.Initialize();
            return CheckNotExistDataOfColumnsData(referenceIDInfos, GetServersValidData(0).ToList<ColumnsData>());
        }

        /// <summary>
        /// 指定した書込部品がどこにも使用されていないことをチェックする
        /// </summary>
        /// <param name="deviceTagID">入出力機器毎に付与されるタグ情報ID</param>
        /// <returns>成否</returns>
        public override bool CheckNotExistUseWriteComponent(ushort deviceTagID)
        {
            m_errorInfo.Initialize();
            return CheckNotExistUseWriteComponent(deviceTagID, GetServersValidData(0).ToList<ColumnsData>());
        }
        #endregion

        #region 重複チェック
        /// <summary>
        /// 与えられたデータ行の書き込み部品が重複していないことをチェックする
        /// </summary>
        /// <param name="targetDatas">チェックするデータ行とそのカテゴリの情報リスト</param>
        /// <returns>成否</returns>
        public override bool CheckDuplicateWriteComponent(List<ColumnsData> targetDatas)
        {
            m_errorInfo.Initialize();
            return CheckDuplicateWriteComponent(targetDatas, GetServersValidData(0).ToList<ColumnsData>());
        }

        /// <summary>
        /// 1台増えることによる整合性チェック
        /// </summary>
        /// <returns>成否</returns>
        public bool CheckAddingData()
        {
            m_errorInfo.Initialize();
            int count = 0;
            // count stays 0 if GetDataNum does not assign it.
            m_serversAccessor.GetDataNum(ref count);

            bool result = true;

            // At most 16 servers are allowed. With 15 stored rows, adding passes; with 16 it fails
            // and records 8993 with no data object and an empty column name.
            if (16 <= count)
            {
                result = false;
                m_errorInfo.Add(8993, null, string.Empty);
            }

            return result;
        }
        #endregion

        #region データ整合性チェック
        /// <summary>
        /// 有効データのデータ整合性をチェックする。
        /// <para>有効データ:削除フラグが立っていないデータ</para>
        /// </summary>
        /// <param name="targetInfos">チェックしたい対象を仕込んだリスト</param>
        /// <returns>チェック結果</returns>
        public override bool CheckValidity(List<ReferenceIDInfo> targetInfos)
        {
            m_errorInfo.Initialize();

            List<ColumnsData> tcs = new List<ColumnsData>();

            tcs.AddRange(GetServersValidData(0).ToList<ColumnsData>());

            return CheckValidity(targetInfos, tcs);
        }

        /// <summary>
        /// 接続機器の既存データのデータ整合性チェック。
        /// <para>既存データに対して設定可能な値かをチェック</para>
        /// </summary>
        /// <returns>成否</returns>
        public override bool CheckData()
        {
            bool ret = true;

            m_errorInfo.Initialize();

            // &= runs every check even after a failure, so per-server and duplicate-name errors
            // are collected together.
            ret &= CheckServer(serverData => serverData.CheckValidity());

            List<ServersColumnsData> svrVData = GetServersValidData(0);
            ret &= CheckDuplicateNameData(svrVData.ToList<ColumnsData>());

            return ret;
        }

        /// <summary>
        /// 接続機器の既存データの名称重複チェック。
        /// </summary>
        /// <returns>成否</returns>
        public bool CheckDuplicateName()
        {
            m_errorInfo.Initialize();

            List<ColumnsData> svrVData = GetServersValidData(0).ToList<ColumnsData>();
            return CheckDuplicateNameData(svrVData);
        }


        /// <summary>
        /// 指定したデバイスIDのアラーム通知先指定チェック。
        /// </summary>
        /// <param name="serverID">サーバID</param>
        /// <returns>成否</returns>
        /// <history>
        /// Date:2016/05/30 Reason：ステータスコード追加に伴う変更。
        /// </history>
        public bool CheckErrorNotice(ushort serverID)
        {
            m_errorInfo.Initialize();
            // Only the server matching serverID goes through CheckStateClassCode, unlike the
            // default 0 that CheckData passes.
            return CheckServer(serverData => serverData.CheckStateClassCode(), serverID);
        }
        #endregion

        #region 以下プライベートメソッド   
        /// <summary>
        /// テーブルに接続機器を追加する。
        /// </summary>
        /// <param name="serverID">サーバ識別ID</param>
        private void AddNewServerData(ushort serverID)
        {
            //新規に作られたデータ
            DataTable dt;
            // GetTableStructure supplies an empty table with the server schema. The new row is
            // filled through the wrapper before it is added, and this one-row table is then passed
            // to SetData.
            m_serversAccessor.GetTableStructure(out dt);
            
            DataRow dr = dt.NewRow();
            ServersColumnsData svrData = new ServersColumnsData(dr, m_dataLinkHelper);
            svrData.InitializeData(serverID);

            dt.Rows.Add(dr);
            m_serversAccessor.SetData(dt);
        }

        /// <summary>
        /// serverIDの変更する必要があるIDの情報を取得する。
        /// </summary>
        /// <returns>serverIDの変更する必要があるIDの情報</returns>
        private ServersChangedIDInfo GetChangedIDInfoOrderToServerID()
        {
            // Servers sorted by Order are renumbered 1, 2, 3 and so on. For servers with IDs 3 and
            // 1 in that order, the recorded pairs are 3 to 1 and 1 to 2.
            var items = from svr in GetServersValidData(0) orderby svr.Order ascending select svr;

            ushort pTargetId = 1;
            ServersChangedIDInfo changedIDInfo = new ServersChangedIDInfo();

            foreach (var item in items)
            {
                // Only servers whose ID differs from their position are recorded.
                if (item.ServerId != pTargetId)
                {
                    changedIDInfo.Add(item.ServerId, pTargetId);
                }
                // The position advances for every server, whether recorded or not.
                pTargetId++;
            }

            return changedIDInfo;
        }

        /// <summary>
        /// サーバの個別チェックを行う
        /// </summary>
        /// <param name="method">サーバ毎に個別チェックを行うメソッド</param>
        /// <param name="serverID">サーバ識別ID</param>
        /// <returns>チェック結果</returns>
        private bool CheckServer(CheckServerMethod method, ushort serverID = 0)
        {
            List<ServersColumnsData> svrDatas = GetServersValidData(serverID);
            bool ret = true;
            foreach (ServersColumnsData serverData in svrDatas)
            {
                // A failing server does not stop the loop; its own error info is merged into
                // m_errorInfo and the remaining servers are still checked.
                if (!method(serverData))
                {
                    ret = false;
                    ErrorInfo errInfo = serverData.GetErrorInfo();
                    m_errorInfo.Add(errInfo);
                }
            }

            return ret;
        }
        #endregion

        /// <summary>
        /// データバージョンをアップデートする
        /// </summary>
        /// <param name="major">メジャーバージョン</param>
        /// <param name="minor">マイナーバージョン</param>
        /// <returns>成否</returns>
        /// <history>
        /// Date:2016/06/09 Reason：新規作成。
        /// </history>
        public override bool UpGradeProjectDataVersion(string major, string minor)
        {
            List<ServersColumnsData> svrVData = GetServersValidData(0);

            // The upgrade runs only when DataVersion.CompareTo returns a negative value for the
            // given major and minor version.
            if (0 > DataVersion.CompareTo(DataVersion.FunctionNo.PMF, major, minor))
            {
                foreach (ServersColumnsData svrData in svrVData)
                {
                    svrData.UpGradeProjectDataVersion(major, minor);
                }
            }

            // The table is replaced from the wrappers whether or not any upgrade ran.
            ReplaceAllDataFromColumnsData(m_serversAccessor, svrVData.ToList<ColumnsData>());

            return true;
        }

        /// <summary>
        /// データバージョンをダウングレードする
        /// </summary>
        /// <param name="ds">プロジェクトデータのDataSet</param>
        /// <param name="version">プロジェクトデータバージョン</param>
        /// <returns>成否</returns>
        /// <history>
        /// Date:2017/01/17 Reason：海外版 Ver1.35対応。
        /// </history>
        public override bool DownGradeProjectDataVersion(DataSet ds, DataVersion version)
        {
            bool result = true;

            // The two columns are removed only when CompareTo is negative for the target version.
            // Columns.Remove throws ArgumentException if a column is absent; otherwise the method
            // returns true.
            if (0 > DataVersion.CompareTo(DataVersion.FunctionNo.PMF, version.GetMajorVersion(), version.GetMinorVersion()))
            {
                ds.Tables[m_serversAccessor.TableName].Columns.Remove("ACS_TYP_CD");
                ds.Tables[m_serversAccessor.TableName].Columns.Remove("DB_TMOUT");
            }

            return result;
        }
    }
}
