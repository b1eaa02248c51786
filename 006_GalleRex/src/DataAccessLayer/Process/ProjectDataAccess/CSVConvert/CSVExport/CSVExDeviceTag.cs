/*
 * Turns one InfoDeviceTag record into the text of each device-tag CSV column, with one static
 * getter per column that takes the record as InfoBase and casts it back. The array columns are
 * gated. Array size and array type are filled only when ArrayFlg is 1, and the block-size choice
 * only when the array also has type code 2. The block size itself is filled only when
 * ArrayBlockFlg is 1, and any gated column whose condition fails is an empty string. Codes become
 * text through dicArrayType here and CSVExCommon.dicFlag, so a code missing from the dictionary
 * used throws KeyNotFoundException.
 */
using System.Collections.Generic;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
    /// <summary>
    /// デバイスタグのブロック
    /// </summary>
    static class CSVExDeviceTag
    {
        #region Dictionary

        /// <summary>
        /// 配列の種類のディクショナリ
        /// </summary>
        internal static Dictionary<ushort, string> dicArrayType = new Dictionary<ushort, string>()
        {
            {1, "CONTINUOUS"},
            {2, "BLOCK"},
        };

        #endregion

        #region メソッド

        /// <summary>
        /// 配列サイズの設定
        /// </summary>
        internal static string GetArraySize(InfoBase infoBase)
        {
            // The argument must be an InfoDeviceTag; the as-cast gives null for any other type,
            // and the next property read then throws NullReferenceException.
            InfoDeviceTag infoDeviceTag = infoBase as InfoDeviceTag;

            string arraySize = string.Empty;
            if (infoDeviceTag.ArrayFlg == 1)
            {
                // Example: ArrayFlg 1 with ArraySize 10 gives "10", while ArrayFlg 0 gives an
                // empty cell whatever ArraySize holds.
                arraySize = infoDeviceTag.ArraySize.ToString();
            }

            return arraySize;
        }

        /// <summary>
        /// 配列の種類
        /// </summary>
        internal static string GetArrayType(InfoBase infoBase)
        {
            InfoDeviceTag infoDeviceTag = infoBase as InfoDeviceTag;

            string arrayType = string.Empty;
            if (infoDeviceTag.ArrayFlg == 1)
            {
                // Only codes 1 and 2 are mapped, so any other ArrayTypeCode on an array tag throws
                // KeyNotFoundException.
                arrayType = dicArrayType[infoDeviceTag.ArrayTypeCode];
            }

            return arrayType;
        }

        /// <summary>
        /// ブロックサイズの指定
        /// </summary>
        internal static string GetSpecifyBlockSize(InfoBase infoBase)
        {
            InfoDeviceTag infoDeviceTag = infoBase as InfoDeviceTag;

            string specifyBlockSize = string.Empty;
            // Code 2 maps to BLOCK in dicArrayType, so this column is written only for block-type
            // arrays; continuous arrays and non-arrays get an empty string.
            if (infoDeviceTag.ArrayFlg == 1 && infoDeviceTag.ArrayTypeCode == 2)
            {
                specifyBlockSize = CSVExCommon.dicFlag[infoDeviceTag.ArrayBlockFlg];
            }

            return specifyBlockSize;
        }

        /// <summary>
        /// ブロックサイズ
        /// </summary>
        internal static string GetArrayBlockSize(InfoBase infoBase)
        {
            InfoDeviceTag infoDeviceTag = infoBase as InfoDeviceTag;

            string arrayBlockSize = string.Empty;
            // Unlike the three getters above, this checks only ArrayBlockFlg, not ArrayFlg or
            // ArrayTypeCode.
            if (infoDeviceTag.ArrayBlockFlg == 1)
            {
                arrayBlockSize = infoDeviceTag.ArrayBlockSize.ToString();
            }

            return arrayBlockSize;
        }

        /// <summary>
        /// タグ番号の設定
        /// </summary>
        internal static string GetTagNo(InfoBase infoBase)
        {
            InfoDeviceTag infoDeviceTag = infoBase as InfoDeviceTag;

            return infoDeviceTag.Order.ToString();
        }

        /// <summary>
        /// タグ名の設定
        /// </summary>
        internal static string GetTagName(InfoBase infoBase)
        {
            InfoDeviceTag infoDeviceTag = infoBase as InfoDeviceTag;

            return infoDeviceTag.TagName;
        }

        /// <summary>
        /// コメントの設定
        /// </summary>
        internal static string GetComment(InfoBase infoBase)
        {
            InfoDeviceTag infoDeviceTag = infoBase as InfoDeviceTag;

            return infoDeviceTag.Comment;
        }

        /// <summary>
        /// データ書き込み保護の設定
        /// </summary>
        internal static string GetProtectDataWriting(InfoBase infoBase)
        {
            InfoDeviceTag infoDeviceTag = infoBase as InfoDeviceTag;

            // ReadOnlyFlg is written as its CSVExCommon.dicFlag text, so its value must be a key
            // of that dictionary.
            string readOnly = CSVExCommon.dicFlag[infoDeviceTag.ReadOnlyFlg];

            return readOnly;
        }

        /// <summary>
        /// 配列タグの設定
        /// </summary>
        internal static string GetArrayTagSetting(InfoBase infoBase)
        {
            InfoDeviceTag infoDeviceTag = infoBase as InfoDeviceTag;

            string array = CSVExCommon.dicFlag[infoDeviceTag.ArrayFlg];

            return array;
        }

        #endregion
    }
}
