/*
 * Converts an access-table definition into the text columns of the export CSV. Each method takes
 * the common InfoBase, casts it to InfoAccessTable and returns one field as a string. Order and
 * ServerId are written as decimal text, and names and comments pass through unchanged. The
 * table/procedure code becomes TABLE or PROCEDURE through the static dicTableProcType map. The
 * methods keep no state of their own and can be called in any order.
 */
using System.Collections.Generic;
using CommonLayer.DataMappingInfo;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
    /// <summary>
    /// Passing an object of another InfoBase subtype makes the cast in each method throw
    /// InvalidCastException, so callers must send only access-table definitions here.
    /// </summary>
    internal static class CSVExAccessTable
    {
        #region アクセス先プロセス

        /// <summary>
        /// アクセス先プロセスのNO
        /// </summary>
        /// <param name="infoBase">定義体</param>
        /// <returns>アクセス先プロセスNO　エクスポート諸元</returns>
        internal static string GetAccessTableNo(InfoBase infoBase)
        {
            //キャスト
            InfoAccessTable info = (InfoAccessTable)infoBase;

            // Order is exported as plain decimal text in the number column, e.g. 3 becomes "3".
            return info.Order.ToString();
        }

        /// <summary>
        /// アクセス先プロセスの名称
        /// </summary>
        /// <returns>アクセス先プロセス名　エクスポート諸元</returns>
        internal static string GetAccessTableName(InfoBase infoBase)
        {
            //キャスト
            InfoAccessTable info = (InfoAccessTable)infoBase;

            return info.TableName;
        }

        /// <summary>
        /// アクセス先プロセスのコメント
        /// </summary>
        /// <returns>アクセス先プロセスのコメント　エクスポート諸元</returns>
        internal static string GetComment(InfoBase infoBase)
        {
            //キャスト
            InfoAccessTable info = (InfoAccessTable)infoBase;

            return info.Comment;
        }

        /// <summary>
        /// アクセス先プロセスのサーバー情報のNO
        /// </summary>
        /// <param name="infoBase">定義体</param>
        /// <returns>アクセス先プロセスのサーバー情報NO　エクスポート諸元</returns>
        internal static string GetTargetServerNo(InfoBase infoBase)
        {
            //キャスト
            InfoAccessTable info = (InfoAccessTable)infoBase;

            // The server column holds ServerId as decimal text, e.g. id 2 becomes "2", while
            // CSVExTargetServer.GetTargetServerNo exports a server's Order as its number.
            return info.ServerId.ToString();
        }

        /// <summary>
        /// アクセス先プロセスのテーブル/プロシージャ種別
        /// </summary>
        /// <returns>アクセス先プロセスのテーブル/プロシージャ種別　エクスポート諸元</returns>
        internal static string GetTableProcType(InfoBase infoBase)
        {
            //キャスト
            InfoAccessTable info = (InfoAccessTable)infoBase;

            //L3定数と一致するkeyと値を取得する
            string tableProcType = dicTableProcType[info.TableTypeCode];

            // dicTableProcType has just two keys. A TableTypeCode other than the TABLE or
            // PROCEDURE value makes the indexer above throw KeyNotFoundException rather than
            // return empty text.
            return tableProcType;
        }

        /// <summary>
        /// アクセス先プロセスのDB名
        /// </summary>
        /// <returns>アクセス先プロセスのDB名　エクスポート諸元</returns>
        internal static string GetDbTableName(InfoBase infoBase)
        {
            //キャスト
            InfoAccessTable info = (InfoAccessTable)infoBase;

            return info.DbTableName;
        }
        #endregion

        #region 定数

        /// <summary>
        /// テーブル/プロシージャ種別
        /// 値：記入値
        /// </summary>
        internal static Dictionary<ushort, string> dicTableProcType = new Dictionary<ushort, string>
        {
            {(ushort)JugProject.TableType.TABLE, "TABLE"},
            {(ushort)JugProject.TableType.PROCEDURE, "PROCEDURE"},
        };
        #endregion
    }
}
