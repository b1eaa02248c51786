/*
 * Turns one InfoDeviceTagComponent record into the text of each component CSV column. Each static
 * getter receives the record as InfoBase, casts it back and returns one field as a string, so the
 * argument must be an InfoDeviceTagComponent or the property read throws NullReferenceException.
 * Data type codes become names through dicDataType. The length column is filled only for the two
 * string types, codes 301 and 303, and stays empty for every other type.
 */
using System.Collections.Generic;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
    /// <summary>
    /// デバイスタグコンポーネントのブロック
    /// </summary>
    static class CSVExDeviceTagComponent
    {
        #region Dictionary
        /// <summary>
        /// データタイプのディクショナリ
        /// </summary>
        internal static Dictionary<ushort, string> dicDataType = new Dictionary<ushort, string>()
        {
            {101, "BIT"},
            {104, "UWORD"},
            {105, "UDWORD"},
            {102, "WORD"},
            {103, "DWORD"},
            {201, "SINGLE"},
            {202, "DOUBLE"},
            {106, "16BCD"},
            {107, "32BCD"},
            {301, "UNICODE"},
            {303, "SJIS"},
        };

        #endregion

        #region メソッド

        /// <summary>
        /// サイズの設定
        /// </summary>
        internal static string GetLength(InfoBase infoBase)
        {
            InfoDeviceTagComponent infoDeviceTagComponent = infoBase as InfoDeviceTagComponent;

            string length = string.Empty;

            // Codes 301 (UNICODE) and 303 (SJIS) are the only string types in dicDataType; e.g.
            // DataTypeCode 301 with StringSize 32 gives "32", while 102 (WORD) gives an empty
            // string.
            if (infoDeviceTagComponent.DataTypeCode == 301 ||
                infoDeviceTagComponent.DataTypeCode == 303)
            {
                length = infoDeviceTagComponent.StringSize.ToString();
            }

            return length;
        }

        /// <summary>
        /// 親テーブルが持つ子テーブルとの共通Column
        /// </summary>
        internal static string GetTagNo(InfoBase infoBase)
        {
            InfoDeviceTagComponent infoDeviceTagComponent = infoBase as InfoDeviceTagComponent;

            // Writes TagId, not the component's own Order, so this column identifies the owning
            // tag rather than the component.
            return infoDeviceTagComponent.TagId.ToString();
        }

        /// <summary>
        /// コンポーネント番号の設定
        /// </summary>
        internal static string GetComponentNo(InfoBase infoBase)
        {
            InfoDeviceTagComponent infoDeviceTagComponent = infoBase as InfoDeviceTagComponent;

            return infoDeviceTagComponent.Order.ToString();
        }

        /// <summary>
        /// コンポーネント名の設定
        /// </summary>
        internal static string GetComponentName(InfoBase infoBase)
        {
            InfoDeviceTagComponent infoDeviceTagComponent = infoBase as InfoDeviceTagComponent;

            return infoDeviceTagComponent.ComponentName;
        }

        /// <summary>
        /// 対象機器番号（対象装置番号）を設定
        /// </summary>
        internal static string GetTargetDeviceNo(InfoBase infoBase)
        {
            InfoDeviceTagComponent infoDeviceTagComponent = infoBase as InfoDeviceTagComponent;

            return infoDeviceTagComponent.DeviceId.ToString();
        }

        /// <summary>
        /// デバイスメモリの設定
        /// </summary>
        internal static string GetDeviceMemory(InfoBase infoBase)
        {
            InfoDeviceTagComponent infoDeviceTagComponent = infoBase as InfoDeviceTagComponent;

            // TopAddress is written as stored, so the device memory text passes through unchanged.
            return infoDeviceTagComponent.TopAddress;
        }

        /// <summary>
        /// データ属性
        /// </summary>
        internal static string GetDataType(InfoBase infoBase)
        {
            InfoDeviceTagComponent infoDeviceTagComponent = infoBase as InfoDeviceTagComponent;

            // Any DataTypeCode outside the eleven mapped codes throws KeyNotFoundException rather
            // than producing an empty cell.
            string dataType = dicDataType[infoDeviceTagComponent.DataTypeCode];

            return dataType;
        }

        /// <summary>
        /// ラベル
        /// </summary>
        internal static string GetGlobalLabel(InfoBase infoBase)
        {
            InfoDeviceTagComponent infoDeviceTagComponent = infoBase as InfoDeviceTagComponent;

            string globalLabel = infoDeviceTagComponent.GlobalLabel;

            return globalLabel;
        }
        
        #endregion
    }
}
