/*
 * Static converters that turn one parsed PROJECT_DEVICE_TAGS record into the typed value for each
 * column; each takes the record as InfoBase and casts it to InfoPjdDeviceTags. Numeric columns are
 * parsed with a fallback of 0, and flag columns are looked up in CSVImCommon.dicFlag with the
 * DISABLE entry as the fallback. The array type is looked up in CSVImDeviceTag.dicArrayType. No
 * method reports an error: text that cannot be parsed or found silently takes the default.
 */
using System;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;
using System.Linq;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// PROJECT_DEVICE_TAGSの情報
    /// 値の決定はCSVAccessから
    /// </summary>
    internal static class CSVImPjdDeviceTags
    {
        /// <summary>
        /// TAG ID項目取得
        /// </summary>
        /// <param name="infoBase">プロジェクトデバイスタグ情報ベース</param>
        internal static Object GetTagId(InfoBase infoBase)
        {
            // The as-cast gives null for any other InfoBase subtype, and the property read below
            // then throws NullReferenceException, so callers must pass an InfoPjdDeviceTags.
            InfoPjdDeviceTags infoPjdDeviceTags = infoBase as InfoPjdDeviceTags;

            // The fallback is a boxed int 0, while a parsed tag number is a boxed ushort, so the
            // result's runtime type depends on whether parsing succeeded. For example, "12" gives
            // ushort 12, and "-1" or "70000" gives int 0.
            Object ret = 0;

            ushort id;
            if (ushort.TryParse(infoPjdDeviceTags.TagNo, out id))
            {
                ret = id;
            }

            return ret;
        }

        /// <summary>
        /// TAG_NAME項目取得
        /// </summary>
        /// <param name="infoBase">プロジェクトデバイスタグ情報ベース</param>
        internal static Object GetTagName(InfoBase infoBase)
        {
            InfoPjdDeviceTags infoPjdDeviceTags = infoBase as InfoPjdDeviceTags;

            return infoPjdDeviceTags.TagName;
        }

        /// <summary>
        /// COMMENT項目取得
        /// </summary>
        /// <param name="infoBase">プロジェクトデバイスタグ情報ベース</param>
        internal static Object GetComment(InfoBase infoBase)
        {
            InfoPjdDeviceTags infoPjdDeviceTags = infoBase as InfoPjdDeviceTags;

            return infoPjdDeviceTags.Comment;
        }

        /// <summary>
        /// Protect Data Writing項目取得
        /// </summary>
        /// <param name="infoBase">プロジェクトデバイスタグ情報ベース</param>
        internal static Object GetReadOnlyFlg(InfoBase infoBase)
        {
            InfoPjdDeviceTags infoPjdDeviceTags = infoBase as InfoPjdDeviceTags;

            //Protect Data Writingからフラグを取得
            Object ret = CSVImCommon.dicFlag["DISABLE"];
            if (CSVImCommon.dicFlag.ContainsKey(infoPjdDeviceTags.ProtectDataWriting))
            {
                ret = CSVImCommon.dicFlag[infoPjdDeviceTags.ProtectDataWriting];
            }

            return ret;
        }

        /// <summary>
        /// ARRAY項目取得
        /// </summary>
        /// <param name="infoBase">プロジェクトデバイスタグ情報ベース</param>
        internal static Object GetArrayFlg(InfoBase infoBase)
        {
            InfoPjdDeviceTags infoPjdDeviceTags = infoBase as InfoPjdDeviceTags;

            //Array Tag Settingからフラグを取得
            Object ret = CSVImCommon.dicFlag["DISABLE"];
            if (CSVImCommon.dicFlag.ContainsKey(infoPjdDeviceTags.ArrayTagSetting))
            {
                ret = CSVImCommon.dicFlag[infoPjdDeviceTags.ArrayTagSetting];
            }

            return ret;
        }

        /// <summary>
        /// ARRAY SIZE項目取得
        /// </summary>
        /// <param name="infoBase">プロジェクトデバイスタグ情報ベース</param>
        internal static Object GetArraySize(InfoBase infoBase)
        {
            InfoPjdDeviceTags infoPjdDeviceTags = infoBase as InfoPjdDeviceTags;

            Object ret = 0;

            ushort id;
            if (ushort.TryParse(infoPjdDeviceTags.ArraySize, out id))
            {
                ret = id;
            }

            return ret;
        }

        /// <summary>
        /// ARRAY TYPE CODE項目取得
        /// </summary>
        /// <param name="infoBase">プロジェクトデバイスタグ情報ベース</param>
        internal static Object GetArrayTypeCode(InfoBase infoBase)
        {
            InfoPjdDeviceTags infoPjdDeviceTags = infoBase as InfoPjdDeviceTags;

            //ARRAY TYPE CODEの種類を取得
            Object ret = CSVImDeviceTag.dicArrayType[0];
            if (CSVImDeviceTag.dicArrayType.Contains(infoPjdDeviceTags.ArrayType))
            {
                ret = CSVImDeviceTag.dicArrayType[(Object)infoPjdDeviceTags.ArrayType];
            }

            return ret;
        }

        /// <summary>
        /// ARRAY BLOCK ENABLE項目取得
        /// </summary>
        /// <param name="infoBase">プロジェクトデバイスタグ情報ベース</param>
        internal static Object GetArrayBlockFlg(InfoBase infoBase)
        {
            InfoPjdDeviceTags infoPjdDeviceTags = infoBase as InfoPjdDeviceTags;

            //Specify Block SizeからARRAY BLOCK ENABLEのフラグを取得
            Object ret = CSVImCommon.dicFlag["DISABLE"];
            if (CSVImCommon.dicFlag.ContainsKey(infoPjdDeviceTags.SpecifyBlockSize))
            {
                ret = CSVImCommon.dicFlag[infoPjdDeviceTags.SpecifyBlockSize];
            }

            return ret;
        }

        /// <summary>
        /// ARRAY BLOCK SIZE項目取得
        /// </summary>
        /// <param name="infoBase">プロジェクトデバイスタグ情報ベース</param>
        internal static Object GetArrayBlockSize(InfoBase infoBase)
        {
            InfoPjdDeviceTags infoPjdDeviceTags = infoBase as InfoPjdDeviceTags;

            Object ret = 0;

            decimal id;
            // Block size is parsed as decimal rather than ushort, following the current culture's
            // number format, so text with a fractional part can parse. Failure again gives a boxed
            // int 0.
            if (decimal.TryParse(infoPjdDeviceTags.ArrayBlockSize, out id))
            {
                ret = id;
            }

            return ret;
        }

        /// <summary>
        /// ORDER項目取得
        /// </summary>
        /// <param name="infoBase">プロジェクトデバイスタグ情報ベース</param>
        internal static Object GetOrder(InfoBase infoBase)
        {
            InfoPjdDeviceTags infoPjdDeviceTags = infoBase as InfoPjdDeviceTags;

            Object ret = 0;

            ushort id;
            // ORDER is read from TagNo, the same field as TAG ID, so each tag's order equals its
            // tag number.
            if (ushort.TryParse(infoPjdDeviceTags.TagNo, out id))
            {
                ret = id;
            }

            return ret;
        }
        
        /// <summary>
        /// DELETE FLG項目取得
        /// </summary>
        /// <param name="infoBase">プロジェクトデバイスタグ情報ベース</param>
        internal static Object GetDeleteFlg(InfoBase infoBase)
        {
            // DELETE FLG is always 0, and the record parameter is not read.
            Object ret = 0;

            return ret;
        }
    }
}
