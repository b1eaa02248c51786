#region 使用
using System.Collections.Generic;
using System.Windows.Forms;
#region インポート
using GalleRex.MESInterfaceUnit.CommonLayer.Common;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Common;
#endregion
#endregion

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    /// <summary>MESIF-ユニットのアクセッサです</summary>
    internal partial class MESIFUnitAccessor
    {
        #region private

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <returns>処理結果</returns>
        private Dictionary<IfID, DelegateResponseProcess> InitializeProgressProcess()
        {
            // 初期化
            Dictionary<IfID, DelegateResponseProcess> deligateProcess = new Dictionary<IfID, DelegateResponseProcess>
            {
                { IfID.UNIT_ACCESS_START,new DelegateResponseProcess(ProgressProcess) },
                { IfID.UNIT_ACCESS_FINISH, new DelegateResponseProcess(ProgressProcess) },
                { IfID.UNIT_CONTROL_STOP, new DelegateResponseProcess(ProgressProcessUnitControl) },
                { IfID.UNIT_CONTROL_START, new DelegateResponseProcess(ProgressProcessUnitControl) },
                { IfID.UNIT_CONTROL_UPDATE, new DelegateResponseProcess(ProgressProcessUnitUpdate) },
                { IfID.GET_UNIT_DIAGNOSIS, new DelegateResponseProcess(ProgressProcess) },
                { IfID.GET_UPDATE_STATUS, new DelegateResponseProcess(ProgressProcess) },
                { IfID.GET_SERVER_DIAGNOSIS, new DelegateResponseProcess(ProgressProcess) },
                { IfID.GET_DEVICE_DIAGNOSIS, new DelegateResponseProcess(ProgressProcess) },
                { IfID.GET_DBBUF_DIAGNOSIS, new DelegateResponseProcess(ProgressProcess) },
                { IfID.GET_SDCARD_DIAGNOSIS, new DelegateResponseProcess(ProgressProcess) },
                { IfID.CLEAR_UNIT_ERROR, new DelegateResponseProcess(ProgressProcess) },
                { IfID.CLEAR_ERROR_LOG, new DelegateResponseProcess(ProgressProcess) },
                { IfID.CLEAR_EVENT_LOG, new DelegateResponseProcess(ProgressProcess) },
                { IfID.GET_TEST_SETTING, new DelegateResponseProcess(ProgressProcess) },
                { IfID.CHANGE_TEST_SETTING, new DelegateResponseProcess(ProgressProcess) },
                { IfID.DBBUF_OPERATION_RESEND, new DelegateResponseProcess(ProgressProcess) },
                { IfID.DBBUF_OPERATION_STOP, new DelegateResponseProcess(ProgressProcessDBBufOperation) },
                { IfID.DBBUF_OPERATION_CLEAR, new DelegateResponseProcess(ProgressProcessDBBufClear) },
                { IfID.SDCARD_OPERATION, new DelegateResponseProcess(ProgressProcessSDCardFormat) },
                { IfID.GET_SERVER_PERFORMANCE, new DelegateResponseProcess(ProgressProcess) },
                { IfID.GET_DEVICE_PERFORMANCE, new DelegateResponseProcess(ProgressProcess) },
                { IfID.GET_TRIG_PERFORMANCE, new DelegateResponseProcess(ProgressProcess) },
                { IfID.CLEAR_PEAK_DBBUF, new DelegateResponseProcess(ProgressProcess) },
                { IfID.CLEAR_PEAK_SERVER, new DelegateResponseProcess(ProgressProcess) },
                { IfID.CLEAR_PEAK_DEVICE, new DelegateResponseProcess(ProgressProcess) },
                { IfID.CLEAR_PEAK_TRGBUF, new DelegateResponseProcess(ProgressProcess) },
                { IfID.READ_ERROR_LOG_READY, new DelegateResponseProcess(ProgressProcessGetHistory) },
                { IfID.READ_ERROR_LOG_DO, new DelegateResponseProcess(ProgressProcessGetHistory) },
                { IfID.READ_ERROR_LOG_FINISH, new DelegateResponseProcess(ProgressProcessGetHistory) },
                { IfID.READ_EVENT_LOG_READY, new DelegateResponseProcess(ProgressProcessGetHistory) },
                { IfID.READ_EVENT_LOG_DO, new DelegateResponseProcess(ProgressProcessGetHistory) },
                { IfID.READ_EVENT_LOG_FINISH, new DelegateResponseProcess(ProgressProcessGetHistory) },
                { IfID.READ_TOOL_PROJ_READY, new DelegateResponseProcess(ProgressProcess) },
                { IfID.READ_TOOL_PROJ_DO, new DelegateResponseProcess(ProgressProcess) },
                { IfID.READ_TOOL_PROJ_FINISH, new DelegateResponseProcess(ProgressProcess) },
                { IfID.WRITE_ALL_PROJ_READY, new DelegateResponseProcess(ProgressProcess) },
                { IfID.WRITE_ALL_PROJ_DO, new DelegateResponseProcess(ProgressProcess) },
                { IfID.WRITE_ALL_PROJ_FINISH, new DelegateResponseProcess(ProgressProcess) },
                { IfID.VERIFY_PROJECT_DO, new DelegateResponseProcess(ProgressProcess) },
                { IfID.VERIFY_FOR_CONNECT, new DelegateResponseProcess(ProgressProcessVerifyConnect) },
                { IfID.WRITE_ONESHOT_PROJ_READY, new DelegateResponseProcess(ProgressProcess) },
                { IfID.WRITE_ONESHOT_PROJ_DO, new DelegateResponseProcess(ProgressProcess) },
                { IfID.WRITE_ONESHOT_PROJ_FINISH, new DelegateResponseProcess(ProgressProcess) },
                { IfID.ONESHOT_EXEC, new DelegateResponseProcess(ProgressProcessOneshotExec) },
                { IfID.READ_ONESHOT_LOG_READY, new DelegateResponseProcess(ProgressProcess) },
                { IfID.READ_ONESHOT_LOG_DO, new DelegateResponseProcess(ProgressProcess) },
                { IfID.READ_ONESHOT_LOG_FINISH, new DelegateResponseProcess(ProgressProcess) },
                { IfID.READ_DISPINFO_READY, new DelegateResponseProcess(ProgressProcess) },
                { IfID.READ_DISPINFO_DO, new DelegateResponseProcess(ProgressProcess) },
                { IfID.READ_DISPINFO_FINISH, new DelegateResponseProcess(ProgressProcess) },
                { IfID.GET_PROGRESS_INFO, new DelegateResponseProcess(ProgressProcess) },
                { IfID.CANCEL_REQUEST, new DelegateResponseProcess(ProgressProcess) },

                { IfID.COMMUTEST_DEVICE, new DelegateResponseProcess(ProgressProcessCommuTest) },
                { IfID.COMMUTEST_SERVER, new DelegateResponseProcess(ProgressProcessCommuTest) },
                { IfID.GET_DB_TABLE_INFO, new DelegateResponseProcess(ProgressProcessGetDBTableInfo)},
                { IfID.GET_DB_FIELD_INFO, new DelegateResponseProcess(ProgressProcessGetDBFieldInfo)},
                { IfID.GET_DB_PROCEDURE_INFO, new DelegateResponseProcess(ProgressProcessGetDBProcedureInfo)},
                { IfID.GET_DB_PROCPARAM_INFO, new DelegateResponseProcess(ProgressProcessGetDBProcParamInfo)},
                { IfID.FWUPDATE_INFO, new DelegateResponseProcess(ProgressProcessFwUpdateInfo) },
                { IfID.FWUPDATE_PROHIBITION, new DelegateResponseProcess(ProgressProcessFwUpdateProhibition) },
                { IfID.FWUPDATE_RELEASE, new DelegateResponseProcess(ProgressProcessFwUpdateRelease) },

                //fail履歴情報取得関連IfID
                { IfID.READ_FAIL_LOG_READY, new DelegateResponseProcess(ProgressProcessGetHistory) },//fail履歴取得準備
                { IfID.READ_FAIL_LOG_DO, new DelegateResponseProcess(ProgressProcessGetHistory) },//fail履歴取得
                { IfID.READ_FAIL_LOG_FINISH, new DelegateResponseProcess(ProgressProcessGetHistory) },//fail履歴取得終了

                //fail履歴全クリア
                { IfID.CLEAR_FAIL_LOG, new DelegateResponseProcess(ProgressProcess) },//fail履歴全クリア

                //ドライバインストール関連IfID
                { IfID.RALLEVIK_INSTALL_READY, new DelegateResponseProcess(ProgressProcessInstallOptionDriver)},//ドライバインストール準備
                { IfID.RALLEVIK_INSTALL_DO, new DelegateResponseProcess(ProgressProcessInstallOptionDriver)},//ドライバインストール実行
                { IfID.RALLEVIK_INSTALL_FINISH, new DelegateResponseProcess(ProgressProcessInstallOptionDriver) },//ドライバインストール終了

                //ドライバアンインストール
                { IfID.RALLEVIK_UNINSTALL, new DelegateResponseProcess(ProgressProcessUninstallOptionDriver) },//ドライバアンインストール

                //仮ライセンス登録関連IfID
                { IfID.RALLEVIK_TEMPREGIST, new DelegateResponseProcess(ProgressProcessTmpLicence) },//仮ライセンス登録

                //ライセンス登録関連IfID
                { IfID.RALLEVIK_REGISTLICENSE_READY, new DelegateResponseProcess(ProgressProcessRegisterLicenceFile)},//ライセンス登録準備
                { IfID.RALLEVIK_REGISTLICENSE_DO, new DelegateResponseProcess(ProgressProcessRegisterLicenceFile)},//ライセンス登録実行
                { IfID.RALLEVIK_REGISTLICENSE_FINISH, new DelegateResponseProcess(ProgressProcessRegisterLicenceFile) },//ライセンス登録終了

                //ライセンス削除
                { IfID.RALLEVIK_DELETELICENSE, new DelegateResponseProcess(ProgressProcessDeleteLicenceFile) },//ライセンス削除

                //オプションドライバTCPテスト関連IfID
                { IfID.RALLEVIK_COMMUTEST_DEVICE, new DelegateResponseProcess(ProgressProcessCommTestRallevik)},//オプションドライバTCPテスト

                //ユニット時刻取得(応答の後に進捗を取得する)
                { IfID.RALLEVIK_GETTIME, new DelegateResponseProcess(ProgressProcess) }

            };

            // 返します
            return deligateProcess;
        }

        #endregion
    }
}
