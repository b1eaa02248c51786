/*
 * Collects error records as rows of an ERROR_INFO table, each with a code, a sub code and up to
 * three notes. The DataSet overload of CreateErrorInfo and SetSubError first call
 * SetErrorInfoTable, which creates the DataSet, the table and any missing column on demand, so a
 * caller may pass a null DataSet and get one back through ref. The two helper overloads write into
 * the helper's own ErrorInfo table and create nothing, so that table must already carry the five
 * columns. Each call appends one row, except SetSubError, which edits the first row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using static GalleRex.MESInterfaceUnit.DataAccessLayer.Values.CM;
using MESIFUnitAccessHelper = GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess.MESIFUnitAccessHelper;
using ServerAccessHelper = GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ServerAccess.ServerAccessHelper;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Common
{
    /// <summary>
    /// データアクセスエラー情報格納クラス
    /// </summary>
    public static class DataAccessError
    {
        // entity
        private const string TABLE_NAME = "ERROR_INFO";
        /// <summary>
        /// Column names. SetErrorInfoTable adds them in this order, and the positional row array in
        /// SetSubError depends on that order.
        /// </summary>
        private const string ERROR_CODE = "ERROR_CODE";
        private const string ERROR_CODE_SUB = "ERROR_CODE_SUB";
        private const string ERROR_NOTE1 = "ERROR_NOTE1";
        private const string ERROR_NOTE2 = "ERROR_NOTE2";
        private const string ERROR_NOTE3 = "ERROR_NOTE3";

        // CSVファイル入出力のエラー種別
        internal const ulong ERR_NUM_FILE_ACCESS_ERROD = (ulong)ERR_PD.CSV_READ_CANNOT_OPEN_FILE;
        /// <summary>
        /// Internal aliases of ERR_PD codes, cast to ulong to match the errorCode parameter and the
        /// ERROR_CODE column type.
        /// </summary>
        internal const ulong ERR_NUM_CSV_DIR_NOTEXIST = (ulong)ERR_PD.CSV_READ_DIRECTORY_NOT_EXIST;
        internal const ulong ERR_NUM_CSV_NOTEXIST = (ulong)ERR_PD.CSV_READ_PROJECT_NOT_EXIST;
        internal const ulong ERR_NUM_CSV_PROJECT_ERROR = (ulong)ERR_PD.CSV_READ_PROJECT_COMPONENT_FAILED;
        internal const ulong ERR_NUM_CSV_FILE_ERROR = (ulong)ERR_PD.CSV_READ_COMPONENT_FAILED;
        internal const ulong ERR_NUM_CSV_FILEITEM_PRECHECK = (ulong)ERR_PD.CSV_READ_ITEM_PRECHECK_FAILED;
        internal const ulong ERR_NUM_CSV_FILEITEM_ERRER = (ulong)ERR_PD.CSV_READ_INSUFFICIENT_ITEM;
        internal const ulong ERR_NUM_CSV_SETTINGAREA_ERROR = (ulong)ERR_PD.CSV_READ_SETTING_AREA_LINES_FAILED;
        internal const ulong ERR_NUM_CSV_DATA_ERROR = (ulong)ERR_PD.CSV_READ_INCORRECT_DATA;
        internal const ulong ERR_NUM_CSV_COLUMN_SKIP = (ulong)ERR_PD.CSV_READ_UNSUPPORTED_COLUMN_DATA;
        internal const ulong ERR_NUM_CSV_UNKNOW_ERROR = (ulong)ERR_PD.CSV_READ_UNKNOWN_FAILED;
        internal const ulong ERR_NUM_CSV_FILE_DELETE_FAILED = (ulong)ERR_PD.CSV_WRITE_DIRECTORY_FILE_DELETE_FAILED;
        internal const ulong ERR_NUM_CSV_NOAUTH = (ulong)ERR_PD.CSV_WRITE_AUTHENTICATION_FAILED;
        internal const ulong ERR_NUM_CSV_OTHER = (ulong)ERR_PD.CSV_WRITE_UNKNOWN_FAILED;

        /// <summary>
        /// エラー情報設定
        /// </summary>
        /// <param name="errorInfo">エラー情報格納セット</param>
        /// <param name="errorCode">エラー種別</param>
        /// <param name="errorCodeSub">エラー要因詳細</param>
        /// <param name="errorNote">補足情報</param>
        public static void CreateErrorInfo(ref DataSet errorInfo, ulong errorCode, ulong errorCodeSub, params object[] errorNote)
        {
            // Must run first: it builds the table and columns that NewRow and the column indexers
            // below rely on, and it may replace a null errorInfo.
            SetErrorInfoTable(ref errorInfo);
            var dr = errorInfo.Tables[TABLE_NAME].NewRow();
            dr[ERROR_CODE] = errorCode;

            // A zero sub code is not written, so the column stays DBNull instead of holding 0.
            if (0 != errorCodeSub)
            {
                dr[ERROR_CODE_SUB] = errorCodeSub;
            }

            // Notes map by position. The first goes to NOTE1 as UInt16, so a value outside 0–65535
            // or a non-numeric string makes Convert throw before the row is added. The next two
            // are stored as strings, and any further notes are ignored.
            if (0 < errorNote.Length)
            {
                dr[ERROR_NOTE1] = Convert.ToUInt16(errorNote[0]);
            }

            if (1 < errorNote.Length)
            {
                dr[ERROR_NOTE2] = Convert.ToString(errorNote[1]);
            }

            if (2 < errorNote.Length)
            {
                dr[ERROR_NOTE3] = Convert.ToString(errorNote[2]);
            }

            // Rows accumulate, so an earlier error in the same DataSet is kept, not replaced.
            errorInfo.Tables[TABLE_NAME].Rows.Add(dr);
        }

        /// <summary>
        /// SubError情報のみ設定
        /// </summary>
        /// <param name="errorInfo">エラー情報格納セット</param>
        /// <param name="errorCodeSub">エラー要因詳細</param>
        public static void SetSubError(ref DataSet errorInfo, ulong errorCodeSub)
        {
            SetErrorInfoTable(ref errorInfo);
            var table = errorInfo.Tables[TABLE_NAME];
            // With no row yet, a placeholder row with code 0 is added so the sub code has a row to
            // go into. Its values are assigned by column position.
            if (table.Rows.Count == 0)
            {
                table.Rows.Add(new object[] { 0, 0, null, null, null });
            }
            // Only the first row is changed, and any earlier sub code there is overwritten. Other
            // rows keep theirs.
            table.Rows[0][ERROR_CODE_SUB] = errorCodeSub;
        }

        // エラー情報格納テーブル作成
        private static void SetErrorInfoTable(ref DataSet errorInfo)
        {
            // A DataSet created here reaches the caller only through the ref parameter.
            if (null == errorInfo)
            {
                errorInfo = new DataSet();
            }

            if (!errorInfo.Tables.Contains(TABLE_NAME))
            {
                errorInfo.Tables.Add(TABLE_NAME);
            }

            var table = errorInfo.Tables[TABLE_NAME];

            // Each column is added only when missing, so repeated calls change nothing. A table
            // built elsewhere gets the missing columns appended after its own.
            if (!table.Columns.Contains(ERROR_CODE))
            {
                table.Columns.Add(ERROR_CODE, typeof(ulong));
            }

            if (!table.Columns.Contains(ERROR_CODE_SUB))
            {
                table.Columns.Add(ERROR_CODE_SUB, typeof(ulong));
            }

            if (!table.Columns.Contains(ERROR_NOTE1))
            {
                table.Columns.Add(ERROR_NOTE1, typeof(UInt16));
            }

            if (!table.Columns.Contains(ERROR_NOTE2))
            {
                table.Columns.Add(ERROR_NOTE2, typeof(string));
            }

            if (!table.Columns.Contains(ERROR_NOTE3))
            {
                table.Columns.Add(ERROR_NOTE3, typeof(string));
            }
        }

        // 実線用
        internal static void CreateErrorInfo(MESIFUnitAccessHelper helper, ERR_MU errorCode, ulong errorCodeSub = 0, params object[] args)
        {
            var row = helper.ErrorInfo.NewRow();

            row.SetField(ERROR_CODE, (ulong)errorCode);
            // Unlike the DataSet overload, the sub code is always written, so the default 0 is
            // stored as 0 instead of being left empty.
            row.SetField(ERROR_CODE_SUB, errorCodeSub);

            var notes = new List<string>
            {
                ERROR_NOTE1, ERROR_NOTE2, ERROR_NOTE3
            };

            int index = 0;

            foreach (var note in notes)
            {
                // args fill NOTE1, NOTE2 and NOTE3 in order, and index advances only when a value
                // is written. With two args, NOTE3 stays unset, and args beyond three are ignored.
                // Values go in as given, without the UInt16/string conversion of the DataSet
                // overload.
                if (args.Length > index)
                {
                    row.SetField(note, args[index++]);
                }
            }

            helper.ErrorInfo.Rows.Add(row);
        }

        // 実線用
        internal static void CreateErrorInfo(ServerAccessHelper helper, ERR_SV errorCode, ulong errorCodeSub = 0, params object[] args)
        {
            // Same steps as the MESIFUnitAccessHelper overload, but for the server helper's
            // ErrorInfo table and ERR_SV codes.
            var row = helper.ErrorInfo.NewRow();

            row.SetField(ERROR_CODE, (ulong)errorCode);
            row.SetField(ERROR_CODE_SUB, errorCodeSub);

            var notes = new List<string>
            {
                ERROR_NOTE1, ERROR_NOTE2, ERROR_NOTE3
            };

            int index = 0;

            foreach (var note in notes)
            {
                if (args.Length > index)
                {
                    row.SetField(note, args[index++]);
                }
            }

            helper.ErrorInfo.Rows.Add(row);
        }
    }
}
