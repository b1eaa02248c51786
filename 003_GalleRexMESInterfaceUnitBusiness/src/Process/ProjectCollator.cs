/*
 * Decides whether the project in the tool and the project stored on a connected unit are the same,
 * by comparing a CRC32 value and a last-update time from each side. Collate first computes the
 * project-side pair, then reads the unit-side pair, and sets the two match flags only when both
 * reads succeed. The project side loads the current data into a separate ProjectDataManager, runs
 * the add-in optimizers over it and takes the CRC32 of the result, while its update time comes
 * from the project info of the manager passed to the constructor. The unit side connects when
 * needed, reads the verification values and disconnects again if it opened the connection itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using GalleRex.MESInterfaceUnit.DataAccessLayer.DataAccessIF;
using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.Process
{
    /// <summary>
    /// プロジェクト照合クラス
    /// </summary>
    internal class ProjectCollator
    {
        /// <summary>
        /// プロジェクトデータ管理クラス
        /// </summary>
        private ProjectDataManager m_projectDataManager;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="projectDataManager">プロジェクトデータ管理クラス</param>
        public ProjectCollator(ProjectDataManager projectDataManager)
        {
            // This manager is the source for the project data, the project info and the connection
            // table. The optimizing below works on a second manager instead.
            m_projectDataManager = projectDataManager;
        }

        /// <summary>
        /// プロジェクトの照合 
        /// </summary>
        /// <param name="connectId">ユニット接続ID</param>
        /// <param name="dsErr">エラー情報</param>
        /// <param name="isMatchCRC32">CRC32値の一致結果</param>
        /// <param name="isMatchPrjTime">プロジェクト最終更新日時の一致結果</param>
        /// <returns>true:照合成功、false:照合失敗</returns>
        public bool Collate(UInt16 connectId, out DataSet dsErr, out bool isMatchCRC32, out bool isMatchPrjTime)
        {
            // A true return means both value pairs were obtained and compared, not that they
            // matched; the outcome is in isMatchCRC32 and isMatchPrjTime.
            bool procResult = false;
            UInt32 prjCRC32 = 0;
            UInt32 unitCRC32 = 0;
            isMatchCRC32 = false;
            isMatchPrjTime = false;

            // プロジェクトのCRC32値、プロジェクト最終更新日時を取得
            DateTime prjDateTime;
            // When this step fails the unit is never queried, both flags stay false, and dsErr
            // carries the project-side error set.
            bool getPrjResult = GetProjectDataSumValue(out prjCRC32, out prjDateTime, out dsErr);
            if (true == getPrjResult)
            {
                // ユニットファイルのCRC32値、プロジェクト最終更新日時を取得
                DateTime unitDateTime;
                bool getUnitResult = GetUnitFileSumValue(connectId, out unitCRC32, out unitDateTime, out dsErr);
                if (true == getUnitResult)
                {
                    // 照合結果を設定
                    isMatchCRC32 = (prjCRC32 == unitCRC32);
                    // DateTime.Equals compares ticks only, so the parsed project time and the time
                    // rebuilt from the unit's binary value match when they hold the same tick
                    // count, whatever their Kind.
                    isMatchPrjTime = prjDateTime.Equals(unitDateTime);
                    procResult = true;
                }
            }

            return procResult;
        }

        /// <summary>
        /// プロジェクトのCRC32値、プロジェクト最終更新日時を取得
        /// </summary>
        /// <param name="sumValue">プロジェクト情報チェックサム値</param>
        /// <param name="updateDate">プロジェクト最終更新日時</param>
        /// <param name="dsErr">エラー情報</param>
        /// <returns>true:処理正常、false:処理異常</returns>
        private bool GetProjectDataSumValue(out UInt32 sumValue, out DateTime updateDate, out DataSet dsErr)
        {
            bool procResult = false;

            // プロジェクトデータの取得
            ProjectDataHelper projectDataHelper = new ProjectDataHelper(m_projectDataManager);
            DataSet sourceDataSet = null;
            projectDataHelper.GetData(out sourceDataSet);

            // 自動採番プロジェクト管理クラスの生成
            ProjectDataManager projectDataManager = new ProjectDataManager();
            projectDataManager.Initialize();
            ProjectDataHelper projectOptimizeHelper = new ProjectDataHelper(projectDataManager);
            projectOptimizeHelper.InitializeData(sourceDataSet);

            // アドインの最適化機能を使用する前の準備
            AMOnlineIF.OneshotPrepare();
            // 添付情報の最適化準備
            AMAccessoryIF.InitializeOptimize(true);
            // データアドレスの最適化準備
            AMDataAddressIF.InitializeOptimize(true);

            // プロジェクトを最適化し、プロジェクト情報にCRC32値とプロジェクト最終更新日時を設定
            projectOptimizeHelper.OptimizeData();
            // The returned version is used twice: its major part decides whether the ID change
            // runs, and the whole value drives the downgrade further down.
            DataVersion dataVersion = projectOptimizeHelper.SetDataVersion();

            // 古いバージョンの場合の書き込み対象のグループ名のダウングレード処理 
            int dataVersionNum = 0;
            // If the major version text does not parse, TryParse leaves 0, so such data is also
            // treated as older than 100 and goes through the ID change.
            Int32.TryParse(dataVersion.GetMajorVersion(), out dataVersionNum);
            if (100 > dataVersionNum)
            {
                // システム変数の削除（※バージョンアップ対応でグループ名の変更でID変更が必要なため、以前のIDのデータを削除）
                SystemVariablesHelper helper = new SystemVariablesHelper(projectDataManager);
                helper.InitializeData(16);
                
                // 仮の接続ID変更情報を作成
                SystemVariablesChangedIDInfo info = new SystemVariablesChangedIDInfo();
                info.Add(148, 100);
                info.Add(149, 101);

                // ID変更情報のリストを作成
                List<ChangedIDInfo> changeIDinfo = new List<ChangedIDInfo>();
                // The list holds one change info; ChangeID hands it to each data kind, which picks
                // out the change info of its own type.
                changeIDinfo.Add(info);

                // グループ名の変更でID変更が必要なデータ種別に対して、ＩＤの変更を反映
                projectOptimizeHelper.ChangeID(changeIDinfo);
            }

            // Acver5.xxはAcver4の項番を使っているため、ダウングレードの処理を追加
            projectOptimizeHelper.GetData(out sourceDataSet);
            // The data set is read again after the ID change, so the downgrade and the CRC32 below
            // both see the changed data.
            projectOptimizeHelper.DownGradeProjectDataVersion(sourceDataSet, dataVersion);

            // This ERROR_INFO set is what the caller gets when an optimizer fails. When GetCRC32
            // runs, it replaces dsErr with its own set.
            dsErr = new DataSet();
            DataTable dtErr;
            TableDefinition.CreateDataTable(3, "ERROR_INFO", out dtErr);
            dsErr.Tables.Add(dtErr);

            // データアドレスを最適化
            bool resultOptimize = AMDataAddressIF.OptimizeData();
            // Accessory optimizing runs only after data address optimizing has succeeded, and
            // procResult turns true only when both succeed.
            if (true == resultOptimize)
            {
                // 添付情報を最適化
                bool resultOptimizeAccessory = AMAccessoryIF.OptimizeData();
                if (true == resultOptimizeAccessory)
                {
                    procResult = true;
                }
            }

            if (true == procResult)
            {
                // CRC32値を取得
                UInt16 cRC32Result = ProjectDataAccessIf.GetCRC32(sourceDataSet, out sumValue, out dsErr);
                if (cRC32Result == (UInt16)ProjectDataAccessIf.RetType.RET_OK)
                {
                    // プロジェクト最終更新日時を取得
                    ProjectInfoHelper projectInfoHelper = new ProjectInfoHelper(m_projectDataManager);
                    DataTable projectInfoDataTable = null;
                    projectInfoHelper.GetProjectInfoData(out projectInfoDataTable);
                    // The project info table must have a row with a string in LST_UPDT_DT of
                    // exactly 16 digits: four for the year, then two each for month, day, hour,
                    // minute, second and hundredths. Any other text makes ParseExact throw.
                    String lastUpdated = (String)projectInfoDataTable.Rows[0]["LST_UPDT_DT"];
                    updateDate = DateTime.ParseExact(lastUpdated, "yyyyMMddHHmmssff", null);

                    // 処理正常
                    procResult = true;
                }
                else
                {
                    // CRCが規定外の場合、重要なエラーを返すため、戻り値だけ正常と判断しておく
                    procResult = true;
                    sumValue = 0;
                    updateDate = new DateTime(0);
                }
            }
            else
            {
                // 計算の失敗でもエラーを返すが、データは０にしておく
                sumValue = 0;
                updateDate = new DateTime(0);
            }

            // アドインの最適化機能を使用した後の処理
            AMOnlineIF.OneshotFinish();

            // The method has no early return between OneshotPrepare and OneshotFinish, so the
            // finish call above runs on both the success and failure branches.
            return procResult;
        }

        /// <summary>
        /// ユニットファイルのCRC32値、プロジェクト最終更新日時を取得
        /// </summary>
		/// <param name="connectId">ユニット接続ID</param>
        /// <param name="sumValue">ユニットファイルのCRC32値</param>
        /// <param name="updateDate">プロジェクト最終更新日時</param>
        /// <param name="dsErr">エラー情報</param>
        /// <returns>true:処理正常、false:処理異常</returns>
        private bool GetUnitFileSumValue(UInt16 connectId, out UInt32 sumValue, out DateTime updateDate, out DataSet dsErr)
        {
            bool procResult = false;
            sumValue = 0;

            // 接続先情報テーブルを取得
            ConnectionsHelper connectionsHelper = new ConnectionsHelper(m_projectDataManager);
            DataTable connectionInfoDataTable = null;
            connectionsHelper.GetConnectionData(connectId, out connectionInfoDataTable);

            // ユニット診断機能取得
            UnitDiagnosis unitDiagnosis = BusinessManager.Instance().UnitDiagnosis;

            // ConnectId is read before CheckUnitConnect. A value of -1 means no unit was connected
            // beforehand, so any connection the check makes is one this method opened and closes
            // below.
            bool unitDisconnect = (-1 == unitDiagnosis.ConnectId);

            ushort retType = (ushort)MESIFUnitAccessIf.RetType.RET_NG;
            long prjDatetime = 0;

            // ユニットに接続されていることを確認する。
            procResult = unitDiagnosis.CheckUnitConnect(connectId, out dsErr);
            if (true == procResult)
            {
                // 照合ユニットファイル取得
                retType = MESIFUnitAccessIf.GetVerification(ref sumValue, ref prjDatetime, out dsErr);
            }

            // 取得のために接続していた場合、切断しておく
            if (true == unitDisconnect)
            {
                // DisconnectUnit also writes dsErr, so in this case the caller receives the
                // disconnect's error set rather than the one from GetVerification.
                unitDiagnosis.DisconnectUnit(out dsErr);
            }
            
            // The unit reports its update time as the 64-bit value that DateTime.ToBinary
            // produces, and FromBinary turns it back. On any other result both outputs are zeroed.
            if ((ushort)MESIFUnitAccessIf.RetType.RET_OK == retType)
            {
                // プロジェクト最終更新日時を取得
                updateDate = DateTime.FromBinary(prjDatetime);

                // 処理正常
                procResult = true;
            }
            else
            {
                sumValue = 0;
                updateDate = new DateTime(0);
            }

            return procResult;
        }

        
    }
}
