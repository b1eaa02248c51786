/*
 * Converts one CSV trigger-handshake row into the boxed values stored in project data, with one
 * static getter per field. Each getter casts the shared base row to the trigger-handshake row type
 * with as. The condition ID is delegated to CheckCommon using the trigger number, and the job ID
 * is parsed from text. The remaining getters pass through the class code, data tag ID and data ID
 * of four signal definitions: the start request, the end response, and a second start request and
 * end response. No getter keeps state, so they can be called in any order.
 */
namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>CSV→ProjectData向け変換処理クラス</summary>
    internal static class CSVImPjdTriggerHandshake
    {
        /// <summary>
        /// 条件識別ID変換
        /// </summary>
        /// <param name="infoBase">取得先データ</param>
        /// <returns>条件識別ID</returns>
        internal static object GetConditionId(InfoBase infoBase)
        {
            InfoPjdTriggerHandshake info = infoBase as InfoPjdTriggerHandshake;
            // The trigger number text is handed to CheckCommon unchanged, and that call decides
            // how it becomes an ID.
            return CheckCommon.GetConditionId(info.TriggerNo);
        }

        /// <summary>
        /// ジョブID変換
        /// </summary>
        /// <param name="infoBase">取得先データ</param>
        /// <returns>ジョブID</returns>
        internal static object GetJobId(InfoBase infoBase)
        {
            InfoPjdTriggerHandshake info = infoBase as InfoPjdTriggerHandshake;
            // Empty, unparsable or out-of-range job ID text gives a boxed int 0, while a
            // successful parse gives a boxed ushort.
            object ret = 0;
            ushort jobid;
            // This is a decimal parse limited to 0 to 65535, so "70000" fails and keeps zero.
            if (ushort.TryParse(info.JobId, out jobid))
            {
                ret = jobid;
            }
            return ret;
        }

        /// <summary>
        /// 開始要求信号定義情報_クラスコード変換
        /// </summary>
        /// <param name="infoBase">取得先データ</param>
        /// <returns>開始要求信号定義情報_クラスコード</returns>
        internal static object GetStartRequiestClassCode(InfoBase infoBase)
        {
            InfoPjdTriggerHandshake info = infoBase as InfoPjdTriggerHandshake;
            // The start request values are taken as they already sit on the row object; no lookup
            // or default applies, and the property type decides the boxed type.
            object ret = info.RequestSrc.ClassCode;
            return ret;
        }

        /// <summary>
        /// 開始要求信号定義情報_データタグID変換
        /// </summary>
        /// <param name="infoBase">取得先データ</param>
        /// <returns>開始要求信号定義情報_データタグID</returns>
        internal static object GetStartRequiestDataTagId(InfoBase infoBase)
        {
            InfoPjdTriggerHandshake info = infoBase as InfoPjdTriggerHandshake;
            // The data tag ID comes from the same start request definition as the class code, with
            // no conversion.
            object ret = info.RequestSrc.DataTagId;
            return ret;
        }

        /// <summary>
        /// 開始要求信号定義情報_データID変換
        /// </summary>
        /// <param name="infoBase">取得先データ</param>
        /// <returns>開始要求信号定義情報_データID</returns>
        internal static object GetStartRequiestDataId(InfoBase infoBase)
        {
            InfoPjdTriggerHandshake info = infoBase as InfoPjdTriggerHandshake;
            // The data ID is likewise read straight from the start request definition.
            object ret = info.RequestSrc.DataId;
            return ret;
        }

        /// <summary>
        /// 終了応答信号定義情報_クラスコード変換
        /// </summary>
        /// <param name="infoBase">取得先データ</param>
        /// <returns>終了応答信号定義情報_クラスコード</returns>
        internal static object GetEndResponseClassCode(InfoBase infoBase)
        {
            InfoPjdTriggerHandshake info = infoBase as InfoPjdTriggerHandshake;
            // End response values come from the NoticeDst definition and follow the start request
            // getters field for field.
            object ret = info.NoticeDst.ClassCode;
            return ret;
        }

        /// <summary>
        /// 終了応答信号定義情報_データタグID変換
        /// </summary>
        /// <param name="infoBase">取得先データ</param>
        /// <returns>終了応答信号定義情報_データタグID</returns>
        internal static object GetEndResponseDataTagId(InfoBase infoBase)
        {
            InfoPjdTriggerHandshake info = infoBase as InfoPjdTriggerHandshake;
            object ret = info.NoticeDst.DataTagId;
            return ret;
        }

        /// <summary>
        /// 終了応答信号定義情報_データID変換
        /// </summary>
        /// <param name="infoBase">取得先データ</param>
        /// <returns>終了応答信号定義情報_データID</returns>
        internal static object GetEndResponseDataId(InfoBase infoBase)
        {
            InfoPjdTriggerHandshake info = infoBase as InfoPjdTriggerHandshake;
            object ret = info.NoticeDst.DataId;
            return ret;
        }

        /// <summary>
        /// 第二開始要求信号定義情報_クラスコード変換
        /// </summary>
        /// <param name="infoBase">取得先データ</param>
        /// <returns>第二開始要求信号定義情報_クラスコード</returns>
        internal static object GetStartRequiest2ClassCode(InfoBase infoBase)
        {
            InfoPjdTriggerHandshake info = infoBase as InfoPjdTriggerHandshake;
            // The second start request reads RequestSrc2, a definition separate from RequestSrc
            // that has the same three fields.
            object ret = info.RequestSrc2.ClassCode;
            return ret;
        }

        /// <summary>
        /// 第二開始要求信号定義情報_データタグID変換
        /// </summary>
        /// <param name="infoBase">取得先データ</param>
        /// <returns>第二開始要求信号定義情報_データタグID</returns>
        internal static object GetStartRequiest2DataTagId(InfoBase infoBase)
        {
            InfoPjdTriggerHandshake info = infoBase as InfoPjdTriggerHandshake;
            object ret = info.RequestSrc2.DataTagId;
            return ret;
        }

        /// <summary>
        /// 第二開始要求信号定義情報_データID変換
        /// </summary>
        /// <param name="infoBase">取得先データ</param>
        /// <returns>第二開始要求信号定義情報_データID</returns>
        internal static object GetStartRequiest2DataId(InfoBase infoBase)
        {
            InfoPjdTriggerHandshake info = infoBase as InfoPjdTriggerHandshake;
            object ret = info.RequestSrc2.DataId;
            return ret;
        }

        /// <summary>
        /// 第二終了応答信号定義情報_クラスコード変換
        /// </summary>
        /// <param name="infoBase">取得先データ</param>
        /// <returns>第二終了応答信号定義情報_クラスコード</returns>
        internal static object GetEndResponse2ClassCode(InfoBase infoBase)
        {
            InfoPjdTriggerHandshake info = infoBase as InfoPjdTriggerHandshake;
            // The second end response reads NoticeDst2 in the same way as NoticeDst.
            object ret = info.NoticeDst2.ClassCode;
            return ret;
        }

        /// <summary>
        /// 第二終了応答信号定義情報_データタグID変換
        /// </summary>
        /// <param name="infoBase">取得先データ</param>
        /// <returns>第二終了応答信号定義情報_データタグID</returns>
        internal static object GetEndResponse2DataTagId(InfoBase infoBase)
        {
            InfoPjdTriggerHandshake info = infoBase as InfoPjdTriggerHandshake;
            object ret = info.NoticeDst2.DataTagId;
            return ret;
        }

        /// <summary>
        /// 第二終了応答信号定義情報_データID変換
        /// </summary>
        /// <param name="infoBase">取得先データ</param>
        /// <returns>第二終了応答信号定義情報_データID</returns>
        internal static object GetEndResponse2DataId(InfoBase infoBase)
        {
            InfoPjdTriggerHandshake info = infoBase as InfoPjdTriggerHandshake;
            object ret = info.NoticeDst2.DataId;
            return ret;
        }

    }
}
