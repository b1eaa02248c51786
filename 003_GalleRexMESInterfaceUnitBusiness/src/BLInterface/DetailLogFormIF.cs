/*
 * Gives the detail-log screen its data by forwarding each request to the UnitDiagnosis object held
 * by the BusinessManager singleton. Each method takes no action of its own: the DataSet that comes
 * back and the boolean result are whatever the diagnosis call produced. The three calls cover
 * reading a job's detail log, reading how far the unit's data read has got, and stopping that data
 * access.
 */
using System;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Process;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    /// <summary>
    /// -インターフェース クラス：　外部IF(ビジネスロジック層とのインターフェースI/F)
    /// -責務 : 詳細ログ情報の通信中画面で必要な情報の提供
    /// </summary>
    public static class DetailLogFormIF
    {
        /// <summary>
        /// JobDetailLog表示画面
        /// </summary>
        /// <param name="ds">詳細ログ情報</param>
        /// <returns>処理結果</returns>
        public static bool GetJobDetailLogData(UInt16 connectionID, int detailLogID, UInt16 historyID,out DataSet ds)
        {
            UnitDiagnosis diagnosis = BusinessManager.Instance().UnitDiagnosis;
            // The detail log is picked by connection, detail-log and history IDs, and the trailing
            // 0 is passed through as given. The boolean from GetDetailLog is returned unchanged.
            bool ret = diagnosis.GetDetailLog(connectionID, detailLogID, historyID, out ds, 0);

            return ret;
        }

        /// <summary>
        /// 制御対象ユニットのデータ読み込み進捗情報の取得
        /// </summary>
        ///	<param name="ds">データ読み込み進捗情報</param>
        ///	<returns>処理結果</returns>
        public static bool GetUnitProgress(out DataSet ds)
        {
            UnitDiagnosis diagnosis = BusinessManager.Instance().UnitDiagnosis;
            // Returns the progress result directly, so ds is filled only by GetProgress.
            return diagnosis.GetProgress(out ds);
        }

        /// <summary>
        /// 制御対象ユニットのデータアクセス中止処理
        /// </summary>
        ///	<param name="ds">処理結果メッセージ</param>
        ///	<returns>処理結果</returns>
        public static bool AbortUnitAccess(out DataSet ds)
        {
            UnitDiagnosis diagnosis = BusinessManager.Instance().UnitDiagnosis;
            // The abort request and its result message both come from UnitDiagnosis, and its
            // boolean is returned unchanged.
            return diagnosis.AbortDataAccess(out ds);
        }
    }
}
