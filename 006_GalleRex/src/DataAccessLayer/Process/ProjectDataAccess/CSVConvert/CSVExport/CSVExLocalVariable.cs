/*
 * Maps a local-variable definition to export CSV column text. Each method casts the InfoBase
 * argument to InfoLocalVariable and returns one field. Numbers become decimal text, and the data
 * type code becomes a keyword through dicDataType. The length column is filled only for string
 * variables, matching the STRING entry of the same map.
 */
using System.Collections.Generic;
using CommonLayer.DataMappingInfo;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
    /// <summary>
    /// ジョブCSV作成クラス[ローカル変数情報]
    /// </summary>
    /// <remarks>各情報コードからエクスポート設定ファイルの諸元に変換する</remarks>
    internal static class CSVExLocalVariable
    {
        #region メソッド

        /// <summary>
        /// 文字列長を取得
        /// </summary>
        /// <returns>文字列長　エクスポート諸元</returns>
        /// <remarks>
        /// データ型が文字列の場合は、文字列長の値を返却する。
        /// それ以外の場合は、""を返却する。
        /// </remarks>
        internal static string GetLength(InfoBase infoBase)
        {
            //キャスト
            InfoLocalVariable info = (InfoLocalVariable)infoBase;

            // Blank for every type except STRING. A STRING variable with StringSize 20 yields
            // "20", while a DOUBLE variable yields "" whatever StringSize holds.
            string length = string.Empty;
            {
                //データ型が文字列の場合
                if (info.DataTypeCode == (ushort)CommonLayer.DataType.STRING)
                {
                    length = info.StringSize.ToString();
                }
            }

            return length;
        }

        /// <summary>
        /// 変数Noを取得
        /// </summary>
        /// <param name="infoBase">定義体</param>
        /// <returns>変数No　エクスポート諸元</returns>
        internal static string GetVariableNo(InfoBase infoBase)
        {
            //キャスト
            InfoLocalVariable info = (InfoLocalVariable)infoBase;

            // Order is written as decimal text and is the variable number column.
            return info.Order.ToString();
        }

        /// <summary>
        /// ローカル変数名を取得
        /// </summary>
        /// <returns>変数名　エクスポート諸元</returns>
        internal static string GetVariableName(InfoBase infoBase)
        {
            //キャスト
            InfoLocalVariable info = (InfoLocalVariable)infoBase;

            return info.LocalVariableName;
        }

        /// <summary>
        /// コメントを取得
        /// </summary>
        /// <returns>コメント　エクスポート諸元</returns>
        internal static string GetComment(InfoBase infoBase)
        {
            //キャスト
            InfoLocalVariable info = (InfoLocalVariable)infoBase;

            return info.Comment;
        }

        /// <summary>
        /// データ型を取得
        /// </summary>
        /// <returns>データ型　エクスポート諸元</returns>
        internal static string GetDataType(InfoBase infoBase)
        {
            //キャスト
            InfoLocalVariable info = (InfoLocalVariable)infoBase;

            //L3定数と一致するkeyと値を取得する
            string dataType = dicDataType[info.DataTypeCode];

            // The lookup above throws KeyNotFoundException for a DataTypeCode outside the eight
            // mapped types. INT16 is written as WORD, INT32 as DWORD and STRING as UNICODE, so the
            // CSV keywords differ from the enum names.
            return dataType;
        }

        /// <summary>
        /// データ型
        /// 値：記入値
        /// </summary>
        internal static Dictionary<ushort, string> dicDataType = new Dictionary<ushort, string>
        {
            {(ushort)CommonLayer.DataType.BIT, "BIT"},
            {(ushort)CommonLayer.DataType.UINT16, "UWORD"},
            {(ushort)CommonLayer.DataType.UINT32, "UDWORD"},
            {(ushort)CommonLayer.DataType.INT16, "WORD"},
            {(ushort)CommonLayer.DataType.INT32, "DWORD"},
            {(ushort)CommonLayer.DataType.FLOAT, "SINGLE"},
            {(ushort)CommonLayer.DataType.DOUBLE, "DOUBLE"},
            {(ushort)CommonLayer.DataType.STRING, "UNICODE"},
        };

        #endregion
    }
}
