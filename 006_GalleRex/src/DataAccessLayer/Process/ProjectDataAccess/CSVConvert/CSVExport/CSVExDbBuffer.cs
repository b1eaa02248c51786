/*
 * Turns the settings of one InfoDbBuffer record into text values, one getter per setting, each
 * receiving the record as InfoBase and casting it back. DbBufferFlg acts as the switch: the buffer
 * number and the use flag are always produced, while every other getter returns an empty string
 * unless DbBufferFlg is exactly 1. Flags are rendered through the shared CSVExCommon.dicFlag
 * table, the recovery behaviour through the local dicOperationRecovery table, and each notice or
 * request destination through the three-argument CSVExCommon.ConvertDataFormat. None of the
 * getters writes to the record.
 */
using System.Collections.Generic;



namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
    /// <summary>
    /// DBﾊﾞｯﾌｧ情報ｵﾌﾞｼﾞｪｸﾄのﾌﾟﾛｼﾞｪｸﾄﾍﾙﾊﾟｰｸﾗｽ
    /// </summary>
    static class CSVExDbBuffer
    {
        /// <summary>
        /// DBバッファ名
        /// </summary>
        /// <param name="infoBase">DBバッファ情報</param>
        /// <returns>DBバッファ名</returns>
        internal static string GetDbBufferName(InfoBase infoBase)
        {
            // Any InfoBase that is not an InfoDbBuffer becomes null here and the next member read
            // throws NullReferenceException; this holds for every getter in this class.
            InfoDbBuffer infDbBuffer = infoBase as InfoDbBuffer;

            string stringData = string.Empty;
            // Only a DbBufferFlg of exactly 1 counts as enabled; for 0, 2 or any other value the
            // name comes back as an empty string, so a disabled buffer leaves its detail values
            // blank.
            if (infDbBuffer.DbBufferFlg == 1)
            {
                stringData = infDbBuffer.DbBufferName;
            }

            return stringData;
        }

        /// <summary>
        /// DBバッファのバッファ数
        /// </summary>
        /// <param name="infoBase">DBバッファ情報</param>
        /// <returns>DBバッファのバッファ数</returns>
        internal static string GetDbBufferSize(InfoBase infoBase)
        {
            InfoDbBuffer infDbBuffer = infoBase as InfoDbBuffer;

            string stringData = string.Empty;
            if (infDbBuffer.DbBufferFlg == 1)
            {
                // The buffer count is the only gated value converted with a plain ToString()
                // rather than through a lookup table or ConvertDataFormat.
                stringData = infDbBuffer.DbBufferSize.ToString();
            }

            return stringData;
        }

        /// <summary>
        /// 復帰後のﾃﾞｰﾀ再送ｽｹｼﾞｭｰﾙ
        /// </summary>
        /// <param name="infoBase">DBバッファ情報</param>
        /// <returns>復帰後のﾃﾞｰﾀ再送ｽｹｼﾞｭｰﾙ</returns>
        internal static string GetResendAuto(InfoBase infoBase)
        {
            InfoDbBuffer infDbBuffer = infoBase as InfoDbBuffer;

            string stringData = string.Empty;
            if (infDbBuffer.DbBufferFlg == 1)
            {
                // ResendPlanFlg must be a key of CSVExCommon.dicFlag, otherwise the indexer throws
                // KeyNotFoundException instead of returning an empty string.
                stringData = CSVExCommon.dicFlag[infDbBuffer.ResendPlanFlg];
            }

            return stringData;
        }

        /// <summary>ﾃﾞｨｸｼｮﾅﾘ「復帰後のﾃﾞｰﾀ処理方法」</summary>
        internal static Dictionary<ushort, string> dicOperationRecovery = new Dictionary<ushort, string>
        {
            {(ushort)1, "ADD_TO_BUFFERD_DATA"},
            {(ushort)2, "SEND_IMMEDIATELY"}
        };

        /// <summary>
        /// 復帰後のﾃﾞｰﾀ処理方法
        /// </summary>
        /// <param name="infoBase">DBバッファ情報</param>
        /// <returns>復帰後のﾃﾞｰﾀ処理方法</returns>
        internal static string GetOperationRecovery(InfoBase infoBase)
        {
            InfoDbBuffer infDbBuffer = infoBase as InfoDbBuffer;

            string stringData = string.Empty;
            if (infDbBuffer.DbBufferFlg == 1)
            {
                // Maps RecoveryBehaviorCode through dicOperationRecovery: 1 gives
                // ADD_TO_BUFFERD_DATA, 2 gives SEND_IMMEDIATELY, and any other code, including 0,
                // throws KeyNotFoundException while the buffer is enabled.
                stringData = dicOperationRecovery[infDbBuffer.RecoveryBehaviorCode];
            }

            return stringData;
        }

        /// <summary>
        /// 再送ﾃﾞｰﾀ要求のﾃﾞｰﾀ名
        /// </summary>
        /// <param name="infoBase">DBバッファ情報</param>
        /// <returns>再送ﾃﾞｰﾀ要求のﾃﾞｰﾀ名</returns>
        internal static string GetResendRequest(InfoBase infoBase)
        {
            InfoDbBuffer infDbBuffer = infoBase as InfoDbBuffer;

            string stringData = string.Empty;
            if (infDbBuffer.DbBufferFlg == 1)
            {
                // The resend request destination is passed as class code, tag id and data id to
                // the three-argument ConvertDataFormat and its string is returned unchanged; the
                // clear, status, count, full and usage-rate getters below follow the same pattern
                // with their own property triples.
                stringData = CSVExCommon.ConvertDataFormat(infDbBuffer.ResendRequestClassCode,
                    infDbBuffer.ResendRequestDataTagId, infDbBuffer.ResendRequestDataId);
            }

            return stringData;
        }

        /// <summary>
        /// DBﾊﾞｯﾌｧのｸﾘｱﾌﾗｸﾞ
        /// </summary>
        /// <param name="infoBase">DBバッファ情報</param>
        /// <returns>DBﾊﾞｯﾌｧのｸﾘｱﾌﾗｸﾞ</returns>
        internal static string GetClearRequest(InfoBase infoBase)
        {
            InfoDbBuffer infDbBuffer = infoBase as InfoDbBuffer;

            string stringData = string.Empty;
            if (infDbBuffer.DbBufferFlg == 1)
            {
                stringData = CSVExCommon.ConvertDataFormat(infDbBuffer.ClearRequestClassCode,
                    infDbBuffer.ClearRequestDataTagId, infDbBuffer.ClearRequestDataId);
            }

            return stringData;
        }

        /// <summary>
        /// ﾊﾞｯﾌｧ状態通知のﾃﾞｰﾀ名
        /// </summary>
        /// <param name="infoBase">DBバッファ情報</param>
        /// <returns>ﾊﾞｯﾌｧ状態通知のﾃﾞｰﾀ名</returns>
        internal static string GetStatusNoticeDst(InfoBase infoBase)
        {
            InfoDbBuffer infDbBuffer = infoBase as InfoDbBuffer;

            string stringData = string.Empty;
            if (infDbBuffer.DbBufferFlg == 1)
            {
                stringData = CSVExCommon.ConvertDataFormat(infDbBuffer.StatusNoticeClassCode,
                    infDbBuffer.StatusNoticeDataTagId, infDbBuffer.StatusNoticeDataId);
            }

            return stringData;
        }

        /// <summary>
        /// 件数通知のﾃﾞｰﾀ名
        /// </summary>
        /// <param name="infoBase">DBバッファ情報</param>
        /// <returns>件数通知のﾃﾞｰﾀ名</returns>
        internal static string GetNumNoticeDst(InfoBase infoBase)
        {
            InfoDbBuffer infDbBuffer = infoBase as InfoDbBuffer;

            string stringData = string.Empty;
            if (infDbBuffer.DbBufferFlg == 1)
            {
                stringData = CSVExCommon.ConvertDataFormat(infDbBuffer.NumNoticeClassCode,
                    infDbBuffer.NumNoticeDataTagId, infDbBuffer.NumNoticeDataId);
            }

            return stringData;
        }

        /// <summary>
        /// ﾊﾞｯﾌｧFULLのﾃﾞｰﾀ名
        /// </summary>
        /// <param name="infoBase">DBバッファ情報</param>
        /// <returns>ﾊﾞｯﾌｧFULLのﾃﾞｰﾀ名</returns>
        internal static string GetFullNoticeDst(InfoBase infoBase)
        {
            InfoDbBuffer infDbBuffer = infoBase as InfoDbBuffer;

            string stringData = string.Empty;
            if (infDbBuffer.DbBufferFlg == 1)
            {
                stringData = CSVExCommon.ConvertDataFormat(infDbBuffer.FullNoticeClassCode,
                    infDbBuffer.FullNoticeDataTagId, infDbBuffer.FullNoticeDataId);
            }

            return stringData;
        }

        /// <summary>
        /// ﾊﾞｯﾌｧ使用率のﾃﾞｰﾀ名
        /// </summary>
        /// <param name="infoBase">DBバッファ情報</param>
        /// <returns>ﾊﾞｯﾌｧ使用率のﾃﾞｰﾀ名</returns>
        internal static string GetUseRateNoticeDst(InfoBase infoBase)
        {
            InfoDbBuffer infDbBuffer = infoBase as InfoDbBuffer;

            string stringData = string.Empty;
            if (infDbBuffer.DbBufferFlg == 1)
            {
                stringData = CSVExCommon.ConvertDataFormat(
                    infDbBuffer.UseRateNoticeClassCode, infDbBuffer.UseRateNoticeDataTagId,
                    infDbBuffer.UseRateNoticeDataId);
            }

            return stringData;
        }

        /// <summary>
        /// ﾊﾞｯﾌｧNo.の作成
        /// </summary>
        /// <param name="infoBase">DBバッファ情報</param>
        /// <returns>ﾊﾞｯﾌｧNo.</returns>
        internal static string GetDbBufferNo(InfoBase infoBase)
        {
            InfoDbBuffer infDbBuffer = infoBase as InfoDbBuffer;
            // Not gated by DbBufferFlg, so the buffer number is produced even for a disabled
            // buffer.
            return infDbBuffer.DbBufferId.ToString();
        }

        /// <summary>
        /// DBﾊﾞｯﾌｧの使用
        /// </summary>
        /// <param name="infoBase">DBバッファ情報</param>
        /// <returns>DBﾊﾞｯﾌｧの使用</returns>
        internal static string GetUseDbBuffer(InfoBase infoBase)
        {
            InfoDbBuffer infDbBuffer = infoBase as InfoDbBuffer;
            // Also not gated: the enabled flag itself is rendered through dicFlag, so every value
            // DbBufferFlg can hold, not only 1, must be a key of dicFlag or the indexer throws
            // KeyNotFoundException.
            string stringData = CSVExCommon.dicFlag[infDbBuffer.DbBufferFlg];

            return stringData;
        }
    }
}
