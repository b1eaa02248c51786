/*
 * Static accessors that convert an InfoPjdTriggerValueChanged, passed as InfoBase, into the values
 * of one value-change trigger for the import. The condition ID is derived from the trigger number
 * by CheckCommon. The job ID is parsed from text, with 0 as the fallback. The three parts of the
 * monitored target are returned as stored.
 */
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// トリガー値変化プロジェクトデータCSVインポートクラス
    /// </summary>
    internal static class CSVImPjdTriggerValueChanged
    {
        #region public関数
        #region CommonLayer.DataAccessLayer.CSVHandlerMES.ImportProjectData.TriggerValueChanged に移行
        /// <summary>
        /// 条件IDを返す
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>条件ID</returns>
        internal static object GetConditionId(InfoBase infoBase)
        {
            // The as cast gives null for any other InfoBase type, and the property read then
            // throws NullReferenceException; each method here relies on receiving the right type.
            InfoPjdTriggerValueChanged info = infoBase as InfoPjdTriggerValueChanged;
            return CheckCommon.GetConditionId(info.TriggerNo);
        }

        /// <summary>
        /// 作業IDを返す
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>作業ID</returns>
        internal static object GetJobId(InfoBase infoBase)
        {
            InfoPjdTriggerValueChanged info = infoBase as InfoPjdTriggerValueChanged;
            object rtn = 0;
            ushort uout;
            // Text that is not a valid ushort, such as "" or "-1", leaves a boxed int 0, while "7"
            // gives a boxed ushort 7.
            if (ushort.TryParse(info.JobId, out uout))
            {
                rtn = uout;
            }
            return rtn;
        }

        /// <summary>
        /// 監視対象クラスコードを返す
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>監視対象クラスコード</returns>
        internal static object GetTargetClassCode(InfoBase infoBase)
        {
            InfoPjdTriggerValueChanged info = infoBase as InfoPjdTriggerValueChanged;
            // Class code, data tag ID and data ID of MonitoringTarget are returned unchanged by
            // this method and the next two.
            object rtn = info.MonitoringTarget.ClassCode;
            return rtn;
        }

        /// <summary>
        /// 監視対象データタグIDを返す
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>監視対象データタグID</returns>
        internal static object GetTargetDataTagId(InfoBase infoBase)
        {
            InfoPjdTriggerValueChanged info = infoBase as InfoPjdTriggerValueChanged;
            object rtn = info.MonitoringTarget.DataTagId;
            return rtn;
        }

        /// <summary>
        /// 監視対象データIDを返す
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>監視対象データID</returns>
        internal static object GetTargetDataId(InfoBase infoBase)
        {
            InfoPjdTriggerValueChanged info = infoBase as InfoPjdTriggerValueChanged;
            object rtn = info.MonitoringTarget.DataId;
            return rtn;
        }
        #endregion
        #endregion
    }
}
