/*
 * Provides the on-site measurement screen with static entry points for reading, writing and
 * collating unit files, updating unit devices, running a one-shot, reporting progress, aborting
 * and testing communication. Each method fetches a shared worker from the BusinessManager
 * singleton, such as UnitDiagnosis or ProjectCollator, or forwards to another IF class, so the
 * class itself holds no state. Most methods then check the returned DataSet with
 * ErrorInfo.IsContainErrorInfo and turn any error rows into a false result, so callers read
 * failure from the return value and the error details from the DataSet. OneShot is the longest
 * path. It runs between AMOnlineIF.OneshotPrepare and OneshotFinish, checks job-level limits and
 * then per-device-tag limits with DataCounter, and runs the one-shot only if every check passes.
 * CollateUnitFile runs between BeginProjectCollate and EndProjectCollate.
 */
using System.Data;
using System.Collections.Generic;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Process;
using GalleRex.MESInterfaceUnit.AddinLayer;
using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
        /// <summary>
        /// 現場測定画面からのインタフェースを提供する
        /// </summary>
        public static class OnlineMenuIF
        {
            #region 計測機能
                /// <summary>
                /// ユニットよりFileを読み出す
                /// </summary>
                /// <param name="connectionID">接続方法ID</param>
                /// <param name="ds">結果DataSet</param>
                /// <returns>true:成功，false:失敗</returns>
                public static bool ReadUnitFile(ushort connectionID, out DataSet ds)
                {
                    // This empty DataSet is replaced through the out argument of OperationUnit
                    // below, so the caller receives whatever that call fills in.
                    ds = new DataSet();

                    // データアクセス実行
                    UnitDiagnosis unitDiag = BusinessManager.Instance().UnitDiagnosis;
                    // Read and write share OperationUnit and differ only in the JobCategory value;
                    // the trailing false is passed unchanged.
                    bool ret = unitDiag.OperationUnit(connectionID, UnitDiagnosis.JobCategory.Read, out ds, false);

                    // エラーが存在した場合はMessageBox処理を行わずFalseで返す
                    if (ErrorInfo.IsContainErrorInfo(ds))
                    {
                        // A true result from OperationUnit is still turned into failure when the
                        // DataSet carries error rows.
                        ret = false;
                    }
                    return ret;
                }

                /// <summary>
                /// 項目編集画面の項目情報をユニットのFileに書き込む
                /// </summary>
                /// <param name="connectionID">接続方法ID</param>
                /// <param name="ds">結果DataSet</param>
                /// <returns>true:成功，false:失敗</returns>
                public static bool WriteUnitFile(ushort connectionID, out DataSet ds)
                {
                    ds = new DataSet();

                    // データアクセス実行
                    UnitDiagnosis unitDiag = BusinessManager.Instance().UnitDiagnosis;
                    bool ret = unitDiag.OperationUnit(connectionID, UnitDiagnosis.JobCategory.Write, out ds, false);

                    // エラーが存在した場合はMessageBox処理を行わずFalseで返す
                    if (ErrorInfo.IsContainErrorInfo(ds))
                    {
                        // Unlike read, a write that reports errors does not simply fail: the
                        // result becomes whatever IsNeedUnitUpdate says about the same DataSet, so
                        // error sets it flags as needing a unit update still return true and the
                        // caller must inspect ds.
                        ret = ErrorInfo.IsNeedUnitUpdate(ds);
                    }
                    return ret;
                }
        #endregion

        #region 照合機能
                /// <summary>
                /// ユニットよりFileを読み出した結果とプロジェクト情報を照合し整合性を確認する
                /// </summary>
                /// <param name="connectionID">接続ID</param>
                /// <param name="ds">結果格納用DataSet</param>
                /// <param name="isMatchCRC32">照合結果</param>
                /// <param name="isMatchPrjTime">照合結果</param>
                /// <returns>true:成功，false:失敗</returns>
                /// <remarks>結果はDataSetで返却する</remarks>
                public static bool CollateUnitFile(ushort connectionID, out DataSet ds, out bool isMatchCRC32, out bool isMatchPrjTime)
                {
                    // BeginProjectCollate must come before Collate and is paired with
                    // EndProjectCollate below; both go through the same BusinessManager instance.
                    BusinessManager.Instance().BeginProjectCollate();
                    // CRC-32、プロジェクト更新日時の照合
                    ProjectCollator co = BusinessManager.Instance().ProjectCollator;
                    // isMatchCRC32 and isMatchPrjTime are set only by Collate and are returned as
                    // is, even when ret is later forced to false.
                    bool ret = co.Collate(connectionID, out ds, out isMatchCRC32, out isMatchPrjTime);

                    // エラーが存在した場合はMessageBox処理を行わずFalseで返す
                    if(ErrorInfo.IsContainErrorInfo(ds))
                    {
                        ret = false;
                    }

                    // Reached on both the success and the error path, because the error check only
                    // changes ret.
                    BusinessManager.Instance().EndProjectCollate();
                    return ret;
                }
        #endregion

        #region 項目機能
                /// <summary>
                /// ユニットのデバイス更新を行う
                /// </summary>
                /// <param name="connectionID">接続ID</param>
                /// <param name="isForced">強制更新するかどうか</param>
                /// <param name="ds">結果DataSet</param>
                /// <returns>true:成功，false:失敗</returns>
                public static bool UnitControlUpdate(ushort connectionID, bool isForced ,out DataSet ds)
                {
                    // Forwards to the same routine the unit diagnosis form uses, passing isForced
                    // through unchanged; this method only adds the DataSet error check.
                    bool ret = UnitDiagnosisFormIF.SetUnitControlUpdate(connectionID, isForced, out ds);

                    // エラーが存在した場合はMessageBox処理を行わずFalseで返す
                    if(ErrorInfo.IsContainErrorInfo(ds))
                    {
                        ret = false;
                    }
                    return ret;
                }

        #endregion

        #region ワンショット

                /// <summary>
                /// ワンショット実行
                /// </summary>
                /// <param name="jobID">対象の診断ジョブ</param>
                /// <param name="ds">結果DataSet</param>
                /// <returns>true:計測成功，false:計測失敗</returns>
                public static bool OneShot(ushort jobID, out DataSet ds)
                {
                    // Prepare runs before any limit check, and OneshotFinish below is reached on
                    // every path that does not throw, including failed checks.
                    AMOnlineIF.OneshotPrepare();

                    // When a limit check fails, this DataSet is what is returned, holding only the
                    // collected error table; on the run path ExecOneShot replaces it.
                    ds = new DataSet();
                    
                    //コンポーネント数の制限チェック
                    List<ReferenceIDInfo> referenceInfo;
                    ProjectDataHelper projectData = new ProjectDataHelper(BusinessManager.Instance().ProjectDataManager);

                    // Collects the reference IDs used by the job; they feed only the
                    // per-device-tag checks, not the job-level ones.
                    projectData.GetReferenceIDOfJob(jobID, out referenceInfo);

                    // Each entry of the distinct list is checked once below by its DeviceTagID.
                    List<DeviceTagsReferenceIDInfo> DistinctList = DeviceTagsReferenceIDInfo.GetDistinctList(referenceInfo);

                    bool IsNormalFinished = true;
                    // Errors from every failing check are added here, so the caller sees all
                    // exceeded limits at once and not only the first.
                    ErrorInfo retErrorInfo = new ErrorInfo(BusinessManager.Instance().ProjectDataManager);
                    DataCounter dataCounter = new DataCounter(BusinessManager.Instance().ProjectDataManager);

                    // All seven job-level categories are evaluated in a single CheckDataCount call
                    // for the job set just below.
                    List<DataCounter.CalcCategory> category = 
                        new List<DataCounter.CalcCategory>(){
                            DataCounter.CalcCategory.JobsComponentNum,
                            DataCounter.CalcCategory.JobsComponentScore,
                            DataCounter.CalcCategory.JobsDbFieldNum,
                            DataCounter.CalcCategory.JobsDateDbFieldNum,
                            DataCounter.CalcCategory.JobsGlobalVariableSize ,
                            DataCounter.CalcCategory.JobsStringLength,
                            DataCounter.CalcCategory.JobsHighSpeedComponentScore
                        };
                    // JobID stays set during the array-tag loop, where only DeviceTagID and the
                    // categories change, so those checks run with both values in place.
                    dataCounter.JobID = jobID;
                    dataCounter.CalcCategorys = category;
                    
                    //Job単位のチェック
                    if (!dataCounter.CheckDataCount())
                    {
                        IsNormalFinished = false;
                        retErrorInfo.Add(dataCounter.ErrorInfo);
                    }

                    // Array-tag checks run only when the job-level checks all passed; if the job
                    // check fails, the error table holds only job-level errors.
                    if (IsNormalFinished)
                    {
                      //配列Tag単位のチェック
                        category = new List<DataCounter.CalcCategory>(){                 
                            DataCounter.CalcCategory.ArrayTagsComponentScore
                        };

                        // The loop does not stop at the first failing tag, so with three tags of
                        // which two exceed the limit, two errors are added.
                        foreach (DeviceTagsReferenceIDInfo info in DistinctList)
                        {
                            // The same DataCounter is reused, so DeviceTagID and CalcCategorys are
                            // reassigned on every pass before checking.
                            dataCounter.DeviceTagID = info.DeviceTagID;
                            dataCounter.CalcCategorys = category;
                            if (!dataCounter.CheckDataCount())
                            {
                                IsNormalFinished = false;
                                retErrorInfo.Add(dataCounter.ErrorInfo);
                            }
                        }
                    }

                    if (IsNormalFinished)
                    {
                        // データアクセス実行
                        UnitDiagnosis unitDiag = BusinessManager.Instance().UnitDiagnosis;
                        // The ExecOneShot result is kept unless the returned DataSet contains
                        // error rows.
                        IsNormalFinished = unitDiag.ExecOneShot(jobID, out ds);

                        // エラーが存在した場合はMessageBox処理を行わずFalseで返す
                        if (ErrorInfo.IsContainErrorInfo(ds))
                        {
                            IsNormalFinished = false;
                        }
                    }
                    else
                    {
                        // The accumulated errors become a table in the otherwise empty DataSet.
                        ds.Tables.Add(retErrorInfo.GetErrorTable());
                    }

                    AMOnlineIF.OneshotFinish();
                    
                    // True only when both limit stages passed and the one-shot ran without errors
                    // in ds.
                    return IsNormalFinished;
                }
        #endregion

        #region その他
                /// <summary>
                /// 進捗情報取得
                /// </summary>
                /// <param name="ds">結果DataSet(OneShot呼出し中のみ結果を返す)</param>
                /// <returns>true:取得成功, false:取得失敗</returns>
                public static bool GetUnitProgress(out DataSet ds)
                {
                    // Per the method summary, results come only while a OneShot call is running,
                    // so this is meant to be polled during one.
                    UnitDiagnosis unitDiag = BusinessManager.Instance().UnitDiagnosis;
                    bool ret = unitDiag.GetProgress(out ds);

                    // エラーが存在した場合はMessageBox処理を行わずFalseで返す
                    if(ErrorInfo.IsContainErrorInfo(ds))
                    {
                        ret = false;
                    }
                    return ret;
                }

                /// <summary>
                /// ユニットとの通信を中断する
                /// </summary>
                /// <param name="ds">結果DataSet</param>
                /// <returns>true:中断成功，false:中断失敗</returns>
                public static bool AbortUnitAccess(out DataSet ds)
                {
                    UnitDiagnosis unitDiag = BusinessManager.Instance().UnitDiagnosis;
                    // The abort goes through the same UnitDiagnosis instance that runs read, write
                    // and one-shot jobs.
                    bool ret = unitDiag.AbortDataAccess(out ds);

                    // エラーが存在した場合はMessageBox処理を行わずFalseで返す
                    if(ErrorInfo.IsContainErrorInfo(ds))
                    {
                        ret = false;
                    }
                    return ret;
                }

                /// <summary>
                /// トランザクション中かどうかを取得する（AbortUnitAccessやGetUnitProgressは強制中断ボタンで使用されるので除く）
                /// </summary>
                public static bool IsStartedTransaction()
                {
                    // Forwards unchanged to CommonCheckIF; this method adds no DataSet check.
                    return CommonCheckIF.IsStartedTransaction();
                }

                /// <summary>
                /// ユニット側に指定した接続IDが登録されているか調べる
                /// (読込み・書込み・ワンショット実行前に調べているので、再びチェックするときなどに使用する)
                /// </summary>
                /// <param name="connectionID">ユニット側に問い合わせる接続ID</param>
                /// <param name="ds">返してくるエラー用のDataSet</param>
                /// <returns>true:登録実施成功, false:登録実施失敗</returns>
                public static bool CheckConnection(ushort connectionID, out DataSet ds)
                {
                    // The same connection check is already done before read, write and one-shot,
                    // so this is for checking again later.
                    bool ret = CommonCheckIF.CheckConnection(connectionID, out ds);

                    // エラーが存在した場合はMessageBox処理を行わずFalseで返す
                    if(ErrorInfo.IsContainErrorInfo(ds))
                    {
                        ret = false;
                    }
                    return ret;
                }

            #region MESインターフェースユニットと各通信タイプの疎通のため
                /// <summary>
                /// 各種通信テストの種別
                /// </summary>
                public enum TestCommuType
                {
                    /// <summary>
                    /// These values reach the unit as the ushort type argument in TestConnection,
                    /// so Device sends 1 and Server sends 2.
                    /// </summary>
                    Device = 1,  // デバイス通信
                    Server = 2,   // サーバ通信
                    /// <summary>画面側の名前（Device と同じ）</summary>
                    device = Device,
                    /// <summary>画面側の名前（Server と同じ）</summary>
                    server = Server,
                }

                /// <summary>
                /// 通信テスト
                /// </summary>
                /// <param name="type">種別</param>
                /// <param name="id">選択されている接続ID</param>
                /// <param name="ds">結果(成功の場合のみ返す)</param>
                /// <returns>true:通信成功，false:通信失敗</returns>
                public static bool TestConnection(OnlineMenuIF.TestCommuType type, ushort id, out DataSet ds)
                {
                    UnitDiagnosis unitDiag = BusinessManager.Instance().UnitDiagnosis;

                    // The result of OperationCommuTest is returned as is; unlike the other
                    // methods, no IsContainErrorInfo check is applied to ds here.
                    return unitDiag.OperationCommuTest(
                                UnitDiagnosis.JobCategory.TestCommu, (ushort)type, id, out ds);
                }

                /// <summary>
                /// OPDサーバ通信テスト
                /// </summary>
                /// <param name="id">選択されている接続ID</param>
                /// <param name="ds">結果(成功の場合のみ返す)</param>
                /// <returns>true:通信成功，false:通信失敗</returns>
                public static bool TestConnectionRallevik(ushort id, out DataSet ds)
                {
                    UnitDiagnosis unitDiag = BusinessManager.Instance().UnitDiagnosis;

                    // The RALLEVIK test uses the same TestCommu category but passes no type value. Its
                    // result is returned without an error check on ds.
                    return unitDiag.OperationCommuTestRallevik(
                                UnitDiagnosis.JobCategory.TestCommu, id, out ds);
                }

            #endregion
        #endregion
    }
}
