/*
 * Connects the unit-diagnosis screen to the UnitDiagnosis object taken from the BusinessManager
 * singleton. Most methods make a single call, such as GetUnitInformation, ClearHistory,
 * OperationUnit, OperateDBBuffer or ClearDBBuffer, with a numeric selector, and receive the reply
 * in an out DataSet. ErrorInfo then inspects that DataSet. When it holds error information the
 * result becomes false, except in GetUnitStateData, GetSDOperation and SetUnitControlErrorClear,
 * which use IsContinueUnitDiagnosis instead. A project mismatch also sets IsNeedGetProject to true
 * on the shared object, and nothing in this class sets it back. CheckConnection, GetUnitProgress
 * and AbortUnitAccess reduce any error to false without the mismatch check. Cancel and
 * CreateDiagnoseFile inspect nothing.
 */
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Process;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    /// <summary>
    /// ユニットデータ診断機能（データ診断）画面連携処理。
    /// </summary>
    public static class UnitDiagnosisFormIF
    {
        /// <summary>
        /// ユニットの状態情報を取得。
        /// </summary>
        /// <param name="connectionID">接続先ユニットID</param>
        /// <param name="ds">取得した結果。</param>
        /// <returns>成功JOB継続しても良い場合はTrue</returns>
        public static bool GetUnitStateData(ushort connectionID, out DataSet ds)
        {
            // This empty DataSet is replaced by the out argument of GetUnitInformation and only
            // exists to give ds a value first.
            ds = new DataSet();
            UnitDiagnosis unitDiag = BusinessManager.Instance().UnitDiagnosis;
            // Selector 1 reads the unit state. The other getters in this class use 2, 3, 4, 5, 6,
            // 9, 10 and 11, one value per method, so a change to any value changes which
            // information the screen shows.
            bool result = unitDiag.GetUnitInformation(connectionID, 1, out ds);
            if (ErrorInfo.IsContainErrorInfo(ds))
            {
                // Here an error does not force false. IsContinueUnitDiagnosis decides, so the
                // caller can get true together with a DataSet that carries error rows.
                result = ErrorInfo.IsContinueUnitDiagnosis(ds);
                if (ErrorInfo.IsMismatchProject(ds))
                {
                    // The mismatch flag is only ever raised in this class. Once set by any method
                    // here, it stays true for all later calls on the same UnitDiagnosis instance.
                    unitDiag.IsNeedGetProject = true;
                }
            }
            return result;
        }

        /// <summary>
        /// JOB診断機能の 実行ログを取得。
        /// </summary>
        /// <param name="connectionID">接続先ユニットID</param>
        /// <param name="ds">取得した結果。</param>
        /// <returns>成功した場合はTrue</returns>
        public static bool GetJobDiagnosisLog(ushort connectionID, out DataSet ds)
        {
            ds = new DataSet();
            UnitDiagnosis unitDiag = BusinessManager.Instance().UnitDiagnosis;
            // Selector 6 fetches the job execution log. Selector 11 in GetJobDiagnosisFailLog
            // fetches the failure log through the same path.
            bool result = unitDiag.GetUnitInformation(connectionID, 6, out ds);
            if (ErrorInfo.IsContainErrorInfo(ds))
            {
                // Any error information makes the result false, even if GetUnitInformation itself
                // returned true.
                result = false;
                if (ErrorInfo.IsMismatchProject(ds))
                {
                    unitDiag.IsNeedGetProject = true;
                }
            }
            return result;
        }

        /// <summary>
        /// JOB診断機能の 失敗データログを取得。
        /// </summary>
        /// <param name="connectionID">接続先ユニットID</param>
        /// <param name="ds">取得した結果。</param>
        /// <returns>成功した場合はTrue</returns>
        public static bool GetJobDiagnosisFailLog(ushort connectionID, out DataSet ds)
        {
            ds = new DataSet();
            UnitDiagnosis unitDiag = BusinessManager.Instance().UnitDiagnosis;
            bool result = unitDiag.GetUnitInformation(connectionID, 11, out ds);
            if (ErrorInfo.IsContainErrorInfo(ds))
            {
                result = false;
                if (ErrorInfo.IsMismatchProject(ds))
                {
                    unitDiag.IsNeedGetProject = true;
                }
            }
            return result;
        }

        /// <summary>
        /// デバイス診断機能の 出力を取得。
        /// </summary>
        /// <param name="connectionID">接続先ユニットID</param>
        /// <param name="ds">取得した結果。</param>
        /// <returns>成功した場合はTrue</returns>
        public static bool GetDeviceDiagnosisData(ushort connectionID, out DataSet ds)
        {
            ds = new DataSet();
            UnitDiagnosis unitDiag = BusinessManager.Instance().UnitDiagnosis;
            // Selector 9 is used for device diagnosis output; the handling is otherwise the same
            // as the other log getters.
            bool result = unitDiag.GetUnitInformation(connectionID, 9, out ds);
            if (ErrorInfo.IsContainErrorInfo(ds))
            {
                result = false;
                if (ErrorInfo.IsMismatchProject(ds))
                {
                    unitDiag.IsNeedGetProject = true;
                }
            }
            return result;
        }

        /// <summary>
        /// サーバ診断機能の 出力を取得。
        /// </summary>
        /// <param name="connectionID">接続先ユニットID</param>
        /// <param name="ds">取得した結果。</param>
        /// <returns>成功した場合はTrue</returns>
        public static bool GetServerDiagnosisData(ushort connectionID, out DataSet ds)
        {
            ds = new DataSet();
            UnitDiagnosis unitDiag = BusinessManager.Instance().UnitDiagnosis;
            // Selector 2 returns server diagnosis output, and GetDBbufferOperation below uses 3.
            bool result = unitDiag.GetUnitInformation(connectionID, 2, out ds);
            if (ErrorInfo.IsContainErrorInfo(ds))
            {
                result = false;
                if (ErrorInfo.IsMismatchProject(ds))
                {
                    unitDiag.IsNeedGetProject = true;
                }
            }
            return result;
        }

        /// <summary>
        /// DBバッファ診断機能の 状態を取得。
        /// </summary>
        /// <param name="connectionID">接続先ユニットID</param>
        /// <param name="ds">取得した結果。</param>
        /// <returns>成功した場合はTrue</returns>
        public static bool GetDBbufferOperation(ushort connectionID, out DataSet ds)
        {
            ds = new DataSet();
            UnitDiagnosis unitDiag = BusinessManager.Instance().UnitDiagnosis;
            bool result = unitDiag.GetUnitInformation(connectionID, 3, out ds);
            if (ErrorInfo.IsContainErrorInfo(ds))
            {
                result = false;
                if (ErrorInfo.IsMismatchProject(ds))
                {
                    unitDiag.IsNeedGetProject = true;
                }
            }
            return result;
        }

        /// <summary>
        /// SD同期操作性診断情報を取得。
        /// </summary>
        /// <param name="connectionID">接続先ユニットID</param>
        /// <param name="ds">取得した結果。</param>
        /// <returns>成功JOB継続しても良い場合はTrue</returns>
        public static bool GetSDOperation(ushort connectionID, out DataSet ds)
        {
            ds = new DataSet();
            UnitDiagnosis unitDiag = BusinessManager.Instance().UnitDiagnosis;
            // Selector 4 is for SD synchronization diagnosis. Like GetUnitStateData, this method
            // lets IsContinueUnitDiagnosis choose the result when errors are present.
            bool result = unitDiag.GetUnitInformation(connectionID, 4, out ds);
            if (ErrorInfo.IsContainErrorInfo(ds))
            {
                result = ErrorInfo.IsContinueUnitDiagnosis(ds);

                if (ErrorInfo.IsMismatchProject(ds))
                {
                    unitDiag.IsNeedGetProject = true;
                }
            }
            return result;
        }

        /// <summary>
        /// ユニットの状態ログデータをクリア。
        /// </summary>
        /// <param name="connectionID">接続先ユニットID</param>
        /// <param name="ds">取得した結果。</param>
        /// <returns>成功した場合はTrue</returns>
        public static bool DeleteUnitStateLogData(ushort connectionID, out DataSet ds)
        {
            ds = new DataSet();
            // The initial false is overwritten at once by ClearHistory's return value. It only
            // matters if the call throws before assigning.
            bool result = false;
            UnitDiagnosis unitDiag = BusinessManager.Instance().UnitDiagnosis;
            // ClearHistory target 1 clears the unit state log. DeleteJobDiagnosisLogData and
            // DeleteJobDiagnosisFailLogData pass 2 and 3 for the other two logs.
            result = unitDiag.ClearHistory(connectionID, 1, out ds);
            if (ErrorInfo.IsContainErrorInfo(ds))
            {
                result = false;
                if (ErrorInfo.IsMismatchProject(ds))
                {
                    unitDiag.IsNeedGetProject = true;
                }
            }
            return result;
        }

        /// <summary>
        /// ユニットが供給するサービスを「停止」。
        /// </summary>
        /// <param name="connectionID">接続先ユニットID</param>
        /// <param name="ds">取得した結果。</param>
        /// <returns>成功した場合はTrue</returns>
        public static bool SetUnitControlStop(ushort connectionID, out DataSet ds)
        {
            ds = new DataSet();
            UnitDiagnosis unitDiag = BusinessManager.Instance().UnitDiagnosis;
            // OperationUnit code 3 stops the unit's service. The other control methods pass 4 for
            // restart, 5 for update and 8 for error clear.
            bool result = unitDiag.OperationUnit(connectionID, 3, out ds);
            if (ErrorInfo.IsContainErrorInfo(ds))
            {
                result = false;
                if (ErrorInfo.IsMismatchProject(ds))
                {
                    unitDiag.IsNeedGetProject = true;
                }
            }
            return result;
        }

        /// <summary>
        /// ユニットが供給するサービスを「実行」。
        /// </summary>
        /// <param name="connectionID">接続先ユニットID</param>
        /// <param name="ds">取得した結果。</param>
        /// <returns>成功した場合はTrue</returns>
        public static bool SetUnitControlReStart(ushort connectionID, out DataSet ds)
        {
            ds = new DataSet();
            UnitDiagnosis unitDiag = BusinessManager.Instance().UnitDiagnosis;
            bool result = unitDiag.OperationUnit(connectionID, 4, out ds);
            if (ErrorInfo.IsContainErrorInfo(ds))
            {
                result = false;
                if (ErrorInfo.IsMismatchProject(ds))
                {
                    unitDiag.IsNeedGetProject = true;
                }
            }
            return result;
        }

        /// <summary>
        /// ユニットの設定を更新。
        /// </summary>
        /// <param name="connectionID">接続先ユニットID</param>
        /// <param name="isForced">無条件に更新かどうか</param>
        /// <param name="ds">取得した結果。</param>
        /// <returns>成功した場合はTrue</returns>
        public static bool SetUnitControlUpdate(ushort connectionID, bool isForced, out DataSet ds)
        {
            ds = new DataSet();
            UnitDiagnosis unitDiag = BusinessManager.Instance().UnitDiagnosis;
            // Only the update code takes the extra isForced argument. It is handed to
            // OperationUnit unchanged, and this layer does not interpret it.
            bool result = unitDiag.OperationUnit(connectionID, 5, out ds, isForced);
            if (ErrorInfo.IsContainErrorInfo(ds))
            {
                result = false;
                if (ErrorInfo.IsMismatchProject(ds))
                {
                    unitDiag.IsNeedGetProject = true;
                }
            }
            return result;
        }

        /// <summary>
        /// ユニットの診断機能のエラークリア。
        /// </summary>
        /// <param name="connectionID">接続先ユニットID</param>
        /// <param name="ds">取得した結果。</param>
        /// <returns>成功した場合はTrue</returns>
        public static bool SetUnitControlErrorClear(ushort connectionID, out DataSet ds)
        {
            ds = new DataSet();
            UnitDiagnosis unitDiag = BusinessManager.Instance().UnitDiagnosis;
            bool result = unitDiag.OperationUnit(connectionID, 8, out ds);
            if (ErrorInfo.IsContainErrorInfo(ds))
            {
                // Error clear uses IsContinueUnitDiagnosis rather than forcing false, like the two
                // state getters.
                result = ErrorInfo.IsContinueUnitDiagnosis(ds);

                if (ErrorInfo.IsMismatchProject(ds))
                {
                    unitDiag.IsNeedGetProject = true;
                }
            }
            return result;
        }

        /// <summary>
        /// JOB診断機能の実行ログデータをクリア。
        /// </summary>
        /// <param name="connectionID">接続先ユニットID</param>
        /// <param name="ds">取得した結果。</param>
        /// <returns>成功した場合はTrue</returns>
        public static bool DeleteJobDiagnosisLogData(ushort connectionID, out DataSet ds)
        {
            ds = new DataSet();
            bool result = false;
            UnitDiagnosis unitDiag = BusinessManager.Instance().UnitDiagnosis;
            result = unitDiag.ClearHistory(connectionID, 2, out ds);
            if (ErrorInfo.IsContainErrorInfo(ds))
            {
                result = false;
                if (ErrorInfo.IsMismatchProject(ds))
                {
                    unitDiag.IsNeedGetProject = true;
                }
            }
            return result;
        }

        /// <summary>
        /// JOB診断機能の 失敗データログデータをクリア。
        /// </summary>
        /// <param name="connectionID">接続先ユニットID</param>
        /// <param name="ds">取得した結果。</param>
        /// <returns>成功した場合はTrue</returns>
        public static bool DeleteJobDiagnosisFailLogData(ushort connectionID, out DataSet ds)
        {
            ds = new DataSet();
            bool result = false;
            UnitDiagnosis unitDiag = BusinessManager.Instance().UnitDiagnosis;
            result = unitDiag.ClearHistory(connectionID, 3, out ds);
            if (ErrorInfo.IsContainErrorInfo(ds))
            {
                result = false;
                if (ErrorInfo.IsMismatchProject(ds))
                {
                    unitDiag.IsNeedGetProject = true;
                }
            }
            return result;
        }

        /// <summary>
        /// DBバッファ診断機能の 「実行再開」が指示。
        /// </summary>
        /// <param name="connectionID">接続先ユニットID</param>
        /// <param name="dbbufferID">受信したDBバッファID</param>
        /// <param name="ds">取得した結果。</param>
        /// <returns>成功した場合はTrue</returns>
        public static bool SetDBbufferOperationReStart(ushort connectionID, ushort dbbufferID, out DataSet ds)
        {
            ds = new DataSet();
            bool result = false;
            UnitDiagnosis unitDiag = BusinessManager.Instance().UnitDiagnosis;
            // OperateDBBuffer receives the DB buffer ID together with operation 1. The clear and
            // stop methods below pass 3 and 2.
            result = unitDiag.OperateDBBuffer(connectionID, dbbufferID, 1, out ds);
            if (ErrorInfo.IsContainErrorInfo(ds))
            {
                result = false;
                if (ErrorInfo.IsMismatchProject(ds))
                {
                    unitDiag.IsNeedGetProject = true;
                }
            }
            return result;
        }

        /// <summary>
        /// DBバッファ診断機能の 「クリア」が指示。
        /// </summary>
        /// <param name="connectionID">接続先ユニットID</param>
        /// <param name="dbbufferID">受信したDBバッファID</param>
        /// <param name="ds">取得した結果。</param>
        /// <returns>成功した場合はTrue</returns>
        public static bool SetDBbufferOperationClear(ushort connectionID, ushort dbbufferID, out DataSet ds)
        {
            ds = new DataSet();
            bool result = false;
            UnitDiagnosis unitDiag = BusinessManager.Instance().UnitDiagnosis;
            result = unitDiag.OperateDBBuffer(connectionID, dbbufferID, 3, out ds);
            if (ErrorInfo.IsContainErrorInfo(ds))
            {
                result = false;
                if (ErrorInfo.IsMismatchProject(ds))
                {
                    unitDiag.IsNeedGetProject = true;
                }
            }
            return result;
        }

        /// <summary>
        /// DBバッファ診断機能の 「実行停止」が指示。
        /// </summary>
        /// <param name="connectionID">接続先ユニットID</param>
        /// <param name="dbbufferID">受信したDBバッファID</param>
        /// <param name="ds">取得した結果。</param>
        /// <returns>成功した場合はTrue</returns>
        public static bool SetDBbufferOperationReStop(ushort connectionID, ushort dbbufferID, out DataSet ds)
        {
            ds = new DataSet();
            bool result = false;
            UnitDiagnosis unitDiag = BusinessManager.Instance().UnitDiagnosis;
            // This method passes operation 2, while SetDBbufferOperationClear passes 3.
            result = unitDiag.OperateDBBuffer(connectionID, dbbufferID, 2, out ds);
            if (ErrorInfo.IsContainErrorInfo(ds))
            {
                result = false;
                if (ErrorInfo.IsMismatchProject(ds))
                {
                    unitDiag.IsNeedGetProject = true;
                }
            }
            return result;
        }

        /// <summary>
        /// DB領域のピーク情報の削除機能を行う。
        /// </summary>
        /// <param name="connectionID">接続先ユニットID</param>
        /// <param name="dbbufferID">受信したDBバッファID</param>
        /// <param name="target">ピーク削除対象</param>
        /// <param name="ds">取得した結果。</param>
        /// <returns>成功した場合はTrue</returns>
        public static bool ClearDBBufferPeakData(ushort connectionID, ushort dbbufferID, ushort target, out DataSet ds)
        {
            ds = new DataSet();
            bool result = false;
            UnitDiagnosis unitDiag = BusinessManager.Instance().UnitDiagnosis;
            // Both dbbufferID and target go to ClearDBBuffer as received. This method checks
            // neither of them.
            result = unitDiag.ClearDBBuffer(connectionID, dbbufferID, target, out ds);
            if (ErrorInfo.IsContainErrorInfo(ds))
            {
                result = false;
                if (ErrorInfo.IsMismatchProject(ds))
                {
                    unitDiag.IsNeedGetProject = true;
                }
            }
            return result;
        }

        /// <summary>
        /// SD同期操作性診断 フォーマット実行を要求する。
        /// </summary>
        /// <param name="connectionID">接続先ユニットID</param>
        /// <param name="ds">取得した結果。</param>
        /// <returns>成功した場合はTrue</returns>
        public static bool SetSDFormatExecution(ushort connectionID, out DataSet ds)
        {
            ds = new DataSet();
            bool result = false;
            UnitDiagnosis unitDiag = BusinessManager.Instance().UnitDiagnosis;
            // The SD format request takes no selector. Error handling matches the other command
            // methods: any error gives false.
            result = unitDiag.SetSDFormatExecution(connectionID, out ds);
            if (ErrorInfo.IsContainErrorInfo(ds))
            {
                result = false;
                if (ErrorInfo.IsMismatchProject(ds))
                {
                    unitDiag.IsNeedGetProject = true;
                }
            }
            return result;
        }

        /// <summary>
        /// サーバ診断機能 エラーログを取得。
        /// </summary>
        /// <param name="connectionID">接続先ユニットID</param>
        /// <param name="ds">取得した結果。</param>
        /// <returns>成功JOB継続しても良い場合はTrue</returns>
        public static bool GetUnitStateErrLog(ushort connectionID, out DataSet ds)
        {
            ds = new DataSet();
            UnitDiagnosis unitDiag = BusinessManager.Instance().UnitDiagnosis;
            // Any error yields false here. Unlike GetUnitStateData, this method does not consult
            // IsContinueUnitDiagnosis.
            bool result = unitDiag.GetUnitInformation(connectionID, 5, out ds);
            if (ErrorInfo.IsContainErrorInfo(ds))
            {
                result = false;

                if (ErrorInfo.IsMismatchProject(ds))
                {
                    unitDiag.IsNeedGetProject = true;
                }
            }
            return result;
        }

        /// <summary>
        /// JOBデバッグ機能の 実行状態を取得。
        /// </summary>
        /// <param name="connectionID">接続先ユニットID</param>
        /// <param name="ds">取得した結果。</param>
        /// <returns>成功した場合はTrue</returns>
        public static bool GetJobDiagnosisDebug(ushort connectionID, out DataSet ds)
        {
            ds = new DataSet();
            UnitDiagnosis unitDiag = BusinessManager.Instance().UnitDiagnosis;
            // Selector 10 reads the job debug execution state, which SetJobDiagnosisDebug below
            // changes.
            bool result = unitDiag.GetUnitInformation(connectionID, 10, out ds);
            if (ErrorInfo.IsContainErrorInfo(ds))
            {
                result = false;
                if (ErrorInfo.IsMismatchProject(ds))
                {
                    unitDiag.IsNeedGetProject = true;
                }
            }
            return result;
        }

        /// <summary>
        /// JOBデバッグ機能の 実行変更。
        /// </summary>
        /// <param name="connectionID">接続先ユニットID</param>
        /// <param name="ds">変更するDataSet</param>
        /// <param name="dsErr">取得した結果。</param>
        /// <returns>成功した場合はTrue</returns>
        public static bool SetJobDiagnosisDebug(ushort connectionID, DataSet ds, out DataSet dsErr)
        {
            // No DataSet is created here. The incoming ds is handed directly to ChangeTestSetting,
            // and dsErr is assigned by that call's out parameter.
            UnitDiagnosis unitDiag = BusinessManager.Instance().UnitDiagnosis;
            // The error check below reads the returned dsErr, not the input DataSet ds.
            bool result = unitDiag.ChangeTestSetting(connectionID, ds, out dsErr);
            if (ErrorInfo.IsContainErrorInfo(dsErr))
            {
                result = false;
                if (ErrorInfo.IsMismatchProject(dsErr))
                {
                    unitDiag.IsNeedGetProject = true;
                }
            }
            return result;
        }

        /// <summary>
        /// ユニットとの接続を確認。
        /// </summary>
        /// <param name="connectionID">接続先ユニットID</param>
        /// <param name="ds">取得した結果。</param>
        /// <returns>成功した場合はTrue</returns>
        public static bool CheckConnection(ushort connectionID, out DataSet ds)
        {
            // The connection check goes through CommonCheckIF rather than UnitDiagnosis. Errors
            // only turn the result false, and IsNeedGetProject is not touched.
            bool result = CommonCheckIF.CheckConnection(connectionID, out ds);
            if (ErrorInfo.IsContainErrorInfo(ds))
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// ユニットへのアクセスの進捗状況を取得する。
        /// </summary>
        /// <param name="ds">取得した結果。</param>
        /// <returns>成功した場合はTrue</returns>
        public static bool GetUnitProgress(out DataSet ds)
        {
            UnitDiagnosis unitDiag = BusinessManager.Instance().UnitDiagnosis;
            // Progress is read without a connection ID. Error information in the DataSet turns the
            // result false, with no mismatch handling.
            bool result = unitDiag.GetProgress(out ds);
            if (ErrorInfo.IsContainErrorInfo(ds))
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// ユニットへのアクセスを中断する。
        /// </summary>
        /// <param name="ds">取得した結果。</param>
        /// <returns>成功した場合はTrue</returns>
        public static bool AbortUnitAccess(out DataSet ds)
        {
            UnitDiagnosis unitDiag = BusinessManager.Instance().UnitDiagnosis;
            // Aborting follows the same pattern as GetUnitProgress: UnitDiagnosis.AbortDataAccess
            // runs, and any error information turns the result false.
            bool result = unitDiag.AbortDataAccess(out ds);
            if (ErrorInfo.IsContainErrorInfo(ds))
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// キャンセルイベント
        /// キャンセルイベント処理を呼ばれたら、接続を切断する
        /// </summary>
        /// <returns>必ず成功を返す</returns>
        public static bool Cancel()
        {
            UnitDiagnosis unitDiag = BusinessManager.Instance().UnitDiagnosis;
            // Disconnect is called without inspecting anything, and true is returned in every case
            // that does not throw.
            unitDiag.Disconnect();
            return true;
        }

        /// <summary>
        /// すべて表示する情報を出力
        /// </summary>
        /// <param name="filepath">出力パス</param>
        /// <param name="ds">取得した結果。</param>
        public static bool CreateDiagnoseFile(string filepath, ref DataSet ds)
        {
            UnitDiagnosis unitDiag = BusinessManager.Instance().UnitDiagnosis;
            // No ErrorInfo check runs here; the boolean from UnitDiagnosis.CreateDiagnoseFile is
            // passed through. Because ds is by ref, the caller must supply an instance and sees
            // whatever the call leaves in it.
            bool result = unitDiag.CreateDiagnoseFile(filepath, ref ds);
            return result;
        }
    }
}
