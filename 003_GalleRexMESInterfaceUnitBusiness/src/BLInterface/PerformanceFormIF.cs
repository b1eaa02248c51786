/*
 * Forwards the performance form's requests to the UnitDiagnosis object held by the BusinessManager
 * singleton and hands back its DataSet and success flag. Reads choose a view by passing a
 * TransactionPerformanceFormDataDiv value to GetPerformanceInfo. Clears call
 * ClearPerformanceTrigger, ClearPerformanceServer or ClearPerformanceDevice; the last two take a
 * TransactionPerformanceDataDiv value that says whether the ID argument is a job, server or
 * device. Progress and abort requests pass straight through. No state is kept here, and every
 * method returns the flag UnitDiagnosis gives rather than a fixed value.
 */
using System;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;


namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    /// <summary>
    /// UInt16 and ushort in the signatures below are the same type, so the casts of the division
    /// codes to either one are interchangeable.
    /// </summary>
    public static class PerformanceFormIF
    {
        /// <summary>
        /// パフォーマンス管理情報 機器情報（Device）の取得
        /// </summary>
        /// <param name="connectionID">クライアント接続識別子</param>
        /// <param name="ds">データセット</param>
        /// <returns>処理成否</returns>
        public static bool GetPerformanceDevice( UInt16 connectionID, out DataSet ds)
        {
            ds = new DataSet();

            // UnitDiagnosis is looked up on every call instead of being kept in a field; the
            // PerformanceDevice division, cast to ushort, tells GetPerformanceInfo to produce
            // device data.
            Process.UnitDiagnosis ud = BusinessManager.Instance().UnitDiagnosis;
            // 機器情報取得
            bool ret = ud.GetPerformanceInfo(connectionID, (ushort)TransactionPerformanceFormDataDiv.PerformanceDevice, out ds);

            // ret is the flag from GetPerformanceInfo, passed on unchanged together with the
            // DataSet it assigned.
            return ret;
        }

        /// <summary>
        /// パフォーマンス管理情報 サーバ情報（Server）の取得
        /// </summary>
        /// <param name="connectionID">クライアント接続識別子</param>
        /// <param name="ds">データセット</param>
        /// <returns>処理成否</returns>
        public static bool GetPerformanceServer(ushort connectionID, out DataSet ds)
        {
            ds = new DataSet();
            // Same call as GetPerformanceDevice except for the PerformanceServer division code,
            // which selects server data.
            Process.UnitDiagnosis ud = BusinessManager.Instance().UnitDiagnosis;
            // サーバ情報取得
            bool ret = ud.GetPerformanceInfo(connectionID, (ushort)TransactionPerformanceFormDataDiv.PerformanceServer, out ds);

            // A false from GetPerformanceInfo reaches the form as is; this layer adds no check of
            // its own.
            return ret;
        }

        /// <summary>
        /// パフォーマンス管理情報 トリガバッファリング（TriggerBuffer）の取得
        /// </summary>
        /// <param name="connectionID">クライアント接続識別子</param>
        /// <param name="ds">データセット</param>
        /// <returns>処理成否</returns>
        public static bool GetPerformanceTriggerBuffer(UInt16 connectionID, out DataSet ds)
        {
            ds = new DataSet();
                        
            // Same pattern again, with the PerformanceTriggerBuffer division code selecting
            // trigger buffering data.
            Process.UnitDiagnosis ud = BusinessManager.Instance().UnitDiagnosis;
            // トリガバッファリング情報取得
            bool ret = ud.GetPerformanceInfo(connectionID, (ushort)TransactionPerformanceFormDataDiv.PerformanceTriggerBuffer, out ds);

            return ret;

        }

        /// <summary>
        /// パフォーマンス管理情報 トリガバッファリング最大バッファリング数クリア処理
        /// </summary>
        /// <param name="connectionID">クライアント接続識別子</param>
        /// <param name="ds">データセット</param>
        /// <returns>処理成否</returns>
        public static bool SetClearMaxTriggerBuffering(UInt16 connectionID, out DataSet ds)
        {
            ds = new DataSet();
            bool ret;
            // Clearing the trigger buffering maximum needs no division code and no ID:
            // ClearPerformanceTrigger takes only the connection, and its DataSet and flag go back
            // to the caller.
            Process.UnitDiagnosis ud = BusinessManager.Instance().UnitDiagnosis;
            // トリガバッファリング情報クリア
            ret = ud.ClearPerformanceTrigger(connectionID, out ds);

            return ret;
        }

        /// <summary>
        /// パフォーマンス管理情報 サーバ情報（ServerPerformance）の最大処理時間（Max_ServerTime）の情報のクリア
        /// ギネス層【ssc_SetClearMaxServerTimeFromJobPerformancessc】
        /// </summary>
        /// <param name="connectionID">クライアント接続識別子</param>
        /// <param name="jobID">ジョブ識別子</param>
        /// <param name="ds">データセット</param>
        /// <returns>処理成否</returns>
        public static bool SetClearMaxServerTimeFromJobPerformance(UInt16 connectionID,
                                                                             UInt16 jobID,
                                                                             out DataSet ds)
        {
            ds = new DataSet();
            bool ret;
            // Clears by job: the JobPerformance division tells ClearPerformanceServer that the
            // third argument, jobID, is a job identifier.
            Process.UnitDiagnosis ud = BusinessManager.Instance().UnitDiagnosis;
            // ジョブパフォーマンス情報クリア
            ret = ud.ClearPerformanceServer(connectionID,
                                                    (ushort)TransactionPerformanceDataDiv.JobPerformance,
                                                    jobID,
                                                    out ds);

            return ret;
        }

        /// <summary>
        /// パフォーマンス管理情報 サーバ情報（Server）の最大処理時間（Max_ServerTime）の情報のクリア
        /// ギネス層【ssc_SetClearMaxServerTimeFromServerPerformance】
        /// </summary>
        /// <param name="connectionID">クライアント接続識別子</param>
        /// <param name="serverID">ジョブ識別子</param>
        /// <param name="ds">データセット</param>
        /// <returns>処理成否</returns>
        public static bool SetClearMaxServerTimeFromServerPerformance(UInt16 connectionID,
                                                                              UInt16 serverID,
                                                                              out DataSet ds)
        {
            ds = new DataSet();
            bool ret;
            // Same call as the job variant, but the ServerPerformance division with serverID makes
            // ClearPerformanceServer clear by server.
            Process.UnitDiagnosis ud = BusinessManager.Instance().UnitDiagnosis;
            // サーバパフォーマンス情報クリア
            ret = ud.ClearPerformanceServer(connectionID,
                                                    (ushort)TransactionPerformanceDataDiv.ServerPerformance,
                                                    serverID,
                                                    out ds);

            return ret;
        }

        /// <summary>
        /// パフォーマンス管理情報 機器情報（Device）のその他情報の最大処理時間（MaxOtherTime）の最大転送時間(MaxOtherTime)のクリア
        /// ギネス層【ssc_SetClearMaxDeviceTimeFromJobPerformanceOtherData】
        /// </summary>
        /// <param name="connectionID">クライアント接続識別子</param>
        /// <param name="jobID">ジョブ識別子</param>
        /// <param name="ds">データセット</param>
        public static bool SetClearMaxDeviceTimeFromJobPerformanceOtherData(UInt16 connectionID,
                                                                                  UInt16 jobID,
                                                                                  out DataSet ds)
        {
            ds = new DataSet();
            bool ret;
            // Device clearing keyed by job: JobPerformance and jobID are passed to
            // ClearPerformanceDevice.
            Process.UnitDiagnosis ud = BusinessManager.Instance().UnitDiagnosis;
            // 機器パフォーマンス情報クリア
            ret = ud.ClearPerformanceDevice(connectionID,
                                                    (UInt16)TransactionPerformanceDataDiv.JobPerformance,
                                                    jobID,
                                                    out ds);
            return ret;
        }

        /// <summary>
        /// パフォーマンス管理情報 機器情報（Device）の監視処理時間（Max_DeviceTime）の最大監視時間(MaxTriggerTime)のクリア
        /// ギネス層【ssc_SetClearMaxDeviceTimeFromJobPerformanceTriggerData】
        /// </summary>
        /// <param name="connectionID">クライアント接続識別子</param>
        /// <param name="jobID">ジョブ識別子</param>
        /// <param name="ds">データセット</param>
        public static bool SetClearMaxDeviceTimeFromJobPerformanceTriggerData(UInt16 connectionID,
                                                                                     UInt16 jobID,
                                                                                     out DataSet ds)
        {
            ds = new DataSet();
            bool ret;
            // These arguments match SetClearMaxDeviceTimeFromJobPerformanceOtherData exactly, so
            // at this layer both methods make the same ClearPerformanceDevice call with
            // JobPerformance and jobID.
            Process.UnitDiagnosis ud = BusinessManager.Instance().UnitDiagnosis;
            // 機器パフォーマンス情報クリア
            ret = ud.ClearPerformanceDevice(connectionID,
                                                    (UInt16)TransactionPerformanceDataDiv.JobPerformance,
                                                    jobID,
                                                    out ds);
            return ret;
        }

        /// <summary>
        /// パフォーマンス管理情報 機器情報（Device）のその他情報の最大処理時間（MaxOtherTime）の最大転送時間(MaxOtherTime)のクリア
        /// ギネス層【ssc_SetClearMaxDeviceTimeFromDevicePerformanceOtherData】
        /// </summary>
        /// <param name="connectionID">クライアント接続識別子</param>
        /// <param name="deviceID">機器識別子</param>
        /// <param name="ds">データセット</param>
        public static bool SetClearMaxDeviceTimeFromDevicePerformanceOtherData(UInt16 connectionID,
                                                                                     UInt16 deviceID,
                                                                                     out DataSet ds)
        {
            ds = new DataSet();
            bool ret;
            // Device clearing keyed by device: the DevicePerformance division and deviceID are
            // passed to ClearPerformanceDevice.
            Process.UnitDiagnosis ud = BusinessManager.Instance().UnitDiagnosis;
            // 機器パフォーマンス情報クリア
            ret = ud.ClearPerformanceDevice(connectionID,
                                                    (UInt16)TransactionPerformanceDataDiv.DevicePerformance,
                                                    deviceID,
                                                    out ds);

            return ret;
        }

        /// <summary>
        /// パフォーマンス管理情報 機器情報（Device）の監視処理時間（Max_DeviceTime）の最大監視時間(MaxTriggerTime)のクリア
        /// ギネス層【ssc_SetClearMaxDeviceTimeFromDevicePerformanceTriggerData】
        /// </summary>
        /// <param name="connectionID">クライアント接続識別子</param>
        /// <param name="deviceID">機器識別子</param>
        /// <param name="ds">データセット</param>
        public static bool SetClearMaxDeviceTimeFromDevicePerformanceTriggerData(UInt16 connectionID,
                                                                                      UInt16 deviceID,
                                                                                      out DataSet ds)
        {
            ds = new DataSet();
            bool ret;
            // Same arguments as SetClearMaxDeviceTimeFromDevicePerformanceOtherData, so both
            // methods produce the same ClearPerformanceDevice call with DevicePerformance and
            // deviceID.
            Process.UnitDiagnosis ud = BusinessManager.Instance().UnitDiagnosis;
            // 機器パフォーマンス情報クリア
            ret = ud.ClearPerformanceDevice(connectionID,
                                                    (UInt16)TransactionPerformanceDataDiv.DevicePerformance,
                                                    deviceID,
                                                    out ds);

            return ret;
        }
    
        /// <summary>
        /// 進捗状況取得処理
        /// </summary>
        /// <param name="ds">返却用DataTable</param>
        /// <returns>処理成否</returns>
        public static bool GetUnitProgress(out DataSet ds)
        {
            Process.UnitDiagnosis ud = BusinessManager.Instance().UnitDiagnosis;
            // Takes no connection ID; ds is assigned by GetProgress's out parameter, and its flag
            // is returned unchanged.
            return ud.GetProgress(out ds);
        }

        /// <summary>
        /// 進捗状況中止処理
        /// </summary>
        /// <param name="ds">返却用DataTable</param>
        /// <returns>処理成否</returns>
        public static bool AbortUnitAccess(out DataSet ds)
        {
            Process.UnitDiagnosis ud = BusinessManager.Instance().UnitDiagnosis;
            // Like GetUnitProgress, this takes no connection ID; the DataSet and flag are whatever
            // AbortDataAccess returns.
            return ud.AbortDataAccess(out ds);
        }
    }
}
