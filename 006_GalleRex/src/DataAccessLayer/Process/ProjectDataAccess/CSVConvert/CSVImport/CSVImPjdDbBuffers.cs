/*
 * Supplies values for DB buffering settings during CSV import, with one static getter per field,
 * each taking the current InfoBase. Some getters return fixed defaults regardless of input. The
 * rest cast the argument to InfoPjdDbBuffers and turn its text fields into stored values, falling
 * back to a default when the text cannot be parsed or is not in a lookup table. All results are
 * returned as object, so callers get boxed values.
 */
using System;
using System.Linq;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// PDデータベースバッファリング設定CSV取込クラス
    /// </summary>
    internal static class CSVImPjdDbBuffers
    {
        /// <summary>
        /// 再送タイミングデフォルト値を取得します
        /// </summary>
        /// <param name="infoBase"></param>
        /// <returns></returns>
        internal static object GetAutoResendTimmingCode(InfoBase infoBase)
        {
            // Fixed default; the argument is not read, and the same holds for the three getters
            // below.
            object retObject = (ushort)1;

            return retObject;
        }

        /// <summary>
        /// 曜日用のデフォルト値を取得します
        /// </summary>
        /// <param name="infoBase"></param>
        /// <returns></returns>
        internal static object GetDay(InfoBase infoBase)
        {
            object retObject = (ushort)127;

            return retObject;
        }

        /// <summary>
        /// 時デフォルト値を取得します
        /// </summary>
        /// <param name="infoBase"></param>
        /// <returns></returns>
        internal static object GetResendHour(InfoBase infoBase)
        {
            object retObject = (ushort)0;

            return retObject;
        }

        /// <summary>
        /// 分デフォルト値を取得します
        /// </summary>
        /// <param name="infoBase"></param>
        /// <returns></returns>
        internal static object GetResendMinute(InfoBase infoBase)
        {
            object retObject = (ushort)0;

            return retObject;
        }

        /// <summary>
        /// DBバッファIDを取得します
        /// </summary>
        /// <param name="infoBase"></param>
        /// <returns></returns>
        internal static object GetDbBufferId(InfoBase infoBase)
        {
            // The as cast yields null for any other InfoBase type, and reading DbBufferNo then
            // throws NullReferenceException.
            InfoPjdDbBuffers bufInfo = infoBase as InfoPjdDbBuffers;

            // The fallback is a boxed int 0, while a parsed value is a boxed ushort, so the boxed
            // type differs between the two paths.
            object retObject = 0;

            ushort dbBufferIdNo;
            // Example: "12" gives 12, while "", "abc", "-1" and "70000" fail to parse and leave
            // the fallback.
            if( ushort.TryParse(bufInfo.DbBufferNo, out dbBufferIdNo) )
            {
                retObject = dbBufferIdNo;
            }

            return retObject;
        }

        /// <summary>
        /// DBバッファ有効化フラグを取得します
        /// </summary>
        /// <param name="infoBase"></param>
        /// <returns></returns>
        internal static object GetDbBufferFlg(InfoBase infoBase)
        {
            InfoPjdDbBuffers bufInfo = infoBase as InfoPjdDbBuffers;

            // Default: the export table's text for code 0 is used as a key into the import flag
            // table, so the result is that table's value for the disabling text; a key missing
            // from either table throws KeyNotFoundException.
            object retObject = CSVImCommon.dicFlag[CSVExCommon.dicFlag[(ushort)0]];
            if (CSVImCommon.dicFlag.ContainsKey(bufInfo.UseDbBuffer))
            {
                retObject = CSVImCommon.dicFlag[bufInfo.UseDbBuffer];
            }

            return retObject;
        }

        /// <summary>
        /// DBバッファ名用のデフォルト値を取得します
        /// </summary>
        /// <param name="infoBase"></param>
        /// <returns></returns>
        internal static object GetDbBufferName(InfoBase infoBase)
        {
            InfoPjdDbBuffers bufInfo = infoBase as InfoPjdDbBuffers;

            // Returned as read, with no default or conversion.
            return bufInfo.DbBufferName;
        }

        /// <summary>
        /// DBバッファサイズを取得します。
        /// </summary>
        /// <param name="infoBase"></param>
        /// <returns></returns>
        internal static object GetDbBufferSize(InfoBase infoBase)
        {
            InfoPjdDbBuffers bufInfo = infoBase as InfoPjdDbBuffers;

            object retObject = 0;

            ushort dbBufferSize;
            // Same parsing as the buffer number: any text that is not a whole number from 0 to
            // 65535 gives boxed int 0.
            if( ushort.TryParse(bufInfo.DbBufferSize, out dbBufferSize) )
            {
                retObject = dbBufferSize;
            }

            return retObject;
        }

        /// <summary>
        /// 再送計画有効化フラグを取得します
        /// </summary>
        /// <param name="infoBase"></param>
        /// <returns></returns>
        internal static object GetResendPlanFlg(InfoBase infoBase)
        {
            InfoPjdDbBuffers bufInfo = infoBase as InfoPjdDbBuffers;

            // Same flag lookup and default as GetDbBufferFlg, applied to ResendAuto.
            object retObject = CSVImCommon.dicFlag[CSVExCommon.dicFlag[(ushort)0]];
            if (CSVImCommon.dicFlag.ContainsKey(bufInfo.ResendAuto))
            {
                retObject = CSVImCommon.dicFlag[bufInfo.ResendAuto];
            }

            return retObject;
        }

        /// <summary>
        /// バッファオーバー時の動作コード取得を行います
        /// </summary>
        /// <param name="infoBase"></param>
        /// <returns></returns>
        internal static object GetRecoveryBehaviorCode(InfoBase infoBase)
        {
            InfoPjdDbBuffers bufInfo = infoBase as InfoPjdDbBuffers;

            // Starts from the entry for 0 and replaces it with the entry for OperationRecovery
            // only when the table reports that it contains that text.
            object retObject = CSVImDbBuffer.dicOperationRecovery[0];
            if (CSVImDbBuffer.dicOperationRecovery.Contains(bufInfo.OperationRecovery))
            {
                retObject = CSVImDbBuffer.dicOperationRecovery[bufInfo.OperationRecovery];
            }

            return retObject;
        }
    }
}
