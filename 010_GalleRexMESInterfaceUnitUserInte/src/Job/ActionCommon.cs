/*
 * Fills WinForms combo boxes and DataGridView combo columns for the job-action editors, using
 * either fixed code lists or lists built from DataTables of access servers, access tables,
 * external servers, jobs and fields. Every builder makes an array of (code, display text, key)
 * tuples and passes it to ResourceHelper.SetCombo. In each tuple either the second item holds
 * literal text and the third is empty, or the second is empty and the third holds a name matching
 * a Resources property. The table-driven builders sort rows by ODR and skip any row whose DLT_FG
 * is not 0. GetFields turns FIELD_NAME_LIST rows into AccessFieldInfo objects in ODR order, and
 * SetSettingComboField takes such objects as its item source.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// JOB共通ユーティリティクラス
    /// </summary>
    public static class ActionCommon
    {
        /// <summary>
        /// Limits published to the job screens; nothing in this class reads them.
        /// </summary>
        public const int JobMaxCount = 64;
        public const int OperationMaxCount = 20;
        public const int SortListMaxCount = 8;
        public const int NarrowListMaxCount = 8;
        public const int AssignListMaxCount = 1024;
        public const int AssignListMaxCountProc = 256;

        /// <summary>
        /// Callback signatures shared with the job controls; this class only declares them and
        /// never invokes them.
        /// </summary>
        public delegate void FlushData();
        public delegate void LoadData();
        public delegate void UpdateSQL();
        public delegate ushort GetDBComKind();
        internal delegate void OperationTreeEventHandler(object sender, OperationTreeEventArgs e);
        #region DBユーティリティ

        #region データ型

        /// <summary>
        /// コンボボックス項目::データ型を作成する
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        public static void SetComboDBAccessDataFieldType(DataGridViewComboBoxColumn combo)
        {
            // Codes are not in ascending order here (6 sits between 3 and 4), so a stored value
            // must be matched to an item by its code, never by its position. Unlike the other
            // grid-column builders, this one sets no NullValue, so null cells keep the column's
            // default display.
            Tuple<ushort, string, string>[] data =
            {
                Tuple.Create((ushort)0, string.Empty, string.Empty),
                Tuple.Create((ushort)1, string.Empty, "CommonDefine_DBDataType_Integer"),
                Tuple.Create((ushort)2, string.Empty, "CommonDefine_DBDataType_Real"),
                Tuple.Create((ushort)3, string.Empty, "CommonDefine_DBDataType_String"),
                Tuple.Create((ushort)6, string.Empty, "CommonDefine_DBDataType_StringChar"),
                Tuple.Create((ushort)4, string.Empty, "CommonDefine_DBDataType_DateTime"),
                Tuple.Create((ushort)5, string.Empty, "CommonDefine_DBDataType_TimeZone"),
                Tuple.Create((ushort)7, string.Empty, "CommonDefine_DBDataType_RealFixed"),
            };
            // Same helper as every other builder; this overload receives a
            // DataGridViewComboBoxColumn.
            ResourceHelper.SetCombo(combo, data);
        }

        /// <summary>
        /// コンボボックス項目::DB送信データ方向を作成する
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        public static void SetComboDBDataDirection(CustomComboBoxColumn combo)
        {
            // DataGridView shows "_" in any cell whose value is null or DBNull, so an unset
            // direction is visible rather than blank.
            combo.DefaultCellStyle.NullValue = "_";

            // Code 0 carries an empty label and stands for "no direction"; 1, 2 and 3 are the
            // right, left and both-way arrow labels.
            Tuple<ushort, string, string>[] data =
            {
                Tuple.Create((ushort)0, string.Empty, string.Empty),
                Tuple.Create((ushort)1, string.Empty, "CommonDefine_Arrow_Right"),
                Tuple.Create((ushort)2, string.Empty, "CommonDefine_Arrow_Left"),
                Tuple.Create((ushort)3, string.Empty, "CommonDefine_Arrow_Both"),
            };
            ResourceHelper.SetCombo(combo, data);

        }

        /// <summary>
        /// コンボボックス項目::割当値データ型を作成する
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        public static void SetComboDBAllocateValueType(CustomComboBoxColumn combo)
        {
            combo.DefaultCellStyle.NullValue = "_";

            // Codes are grouped by hundreds (1xx integer kinds, 2xx floating point, 3xx strings,
            // 4xx date-time), and the list is ordered for display, not by code. This table is
            // repeated in the DataGridViewComboBoxColumn overload below, so any change must be
            // made in both.
            Tuple<ushort, string, string>[] data =
            {
                Tuple.Create((ushort)0, string.Empty, string.Empty),
                Tuple.Create((ushort)101, string.Empty, "DataType_Bit"),
                Tuple.Create((ushort)104, string.Empty, "DataType_UWord"),
                Tuple.Create((ushort)105, string.Empty, "DataType_UDWord"),
                Tuple.Create((ushort)102, string.Empty, "DataType_Word"),
                Tuple.Create((ushort)103, string.Empty, "DataType_DWord"),
                Tuple.Create((ushort)106, string.Empty, "DataType_BCD16"),
                Tuple.Create((ushort)107, string.Empty, "DataType_BCD32"),
                Tuple.Create((ushort)201, string.Empty, "DataType_Single"),
                Tuple.Create((ushort)202, string.Empty, "DataType_Double"),
                Tuple.Create((ushort)301, string.Empty, "DataType_StringUNICODE"),
                Tuple.Create((ushort)303, string.Empty, "DataType_StringSJIS"),
                Tuple.Create((ushort)401, string.Empty, "DataType_DateTime"),
            };
            ResourceHelper.SetCombo(combo, data);
        }

        /// <summary>
        /// コンボボックス項目::割当値データ型を作成する
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        public static void SetComboDBAllocateValueType(DataGridViewComboBoxColumn combo)
        {
            // Sets the same "_" null display as the CustomComboBoxColumn overload, so both column
            // kinds look alike when empty.
            combo.DefaultCellStyle.NullValue = "_";

            // Must stay identical to the table in the CustomComboBoxColumn overload above.
            Tuple<ushort, string, string>[] data =
            {
                Tuple.Create((ushort)0, string.Empty, string.Empty),
                Tuple.Create((ushort)101, string.Empty, "DataType_Bit"),
                Tuple.Create((ushort)104, string.Empty, "DataType_UWord"),
                Tuple.Create((ushort)105, string.Empty, "DataType_UDWord"),
                Tuple.Create((ushort)102, string.Empty, "DataType_Word"),
                Tuple.Create((ushort)103, string.Empty, "DataType_DWord"),
                Tuple.Create((ushort)106, string.Empty, "DataType_BCD16"),
                Tuple.Create((ushort)107, string.Empty, "DataType_BCD32"),
                Tuple.Create((ushort)201, string.Empty, "DataType_Single"),
                Tuple.Create((ushort)202, string.Empty, "DataType_Double"),
                Tuple.Create((ushort)301, string.Empty, "DataType_StringUNICODE"),
                Tuple.Create((ushort)303, string.Empty, "DataType_StringSJIS"),
                Tuple.Create((ushort)401, string.Empty, "DataType_DateTime"),
            };
            ResourceHelper.SetCombo(combo, data);
        }

        #endregion

        #region 条件

        /// <summary>
        /// 結合条件を作成する
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        public static void SetComboDBJoinCondition(CustomComboBoxColumn combo)
        {
            combo.DefaultCellStyle.NullValue = "_";

            // This list has no blank entry: code 0 is a real choice with its own label, so 0 here
            // never means "unset".
            Tuple<ushort, string, string>[] data =
            {
                Tuple.Create((ushort)0, string.Empty, "ActionDBComNarrowControl_m_tableJoin_Rows0"),
                Tuple.Create((ushort)1, string.Empty, "ActionDBComNarrowControl_m_tableJoin_Rows1"),
                Tuple.Create((ushort)2, string.Empty, "ActionDBComNarrowControl_m_tableJoin_Rows2"),
            };
            ResourceHelper.SetCombo(combo, data);
        }

        /// <summary>
        /// 比較条件を作成する
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        public static void SetComboDBCompareCondition(CustomComboBoxColumn combo)
        {
            combo.DefaultCellStyle.NullValue = "_";

            // Code 0 is the blank choice; 1 to 6 are the six comparison operators.
            Tuple<ushort, string, string>[] data =
            {
                Tuple.Create((ushort)0, string.Empty, string.Empty),
                Tuple.Create((ushort)1, string.Empty, "CommonDefine_CompareCondition_Equal"),
                Tuple.Create((ushort)2, string.Empty, "CommonDefine_CompareCondition_NotEqual"),
                Tuple.Create((ushort)3, string.Empty, "CommonDefine_CompareCondition_Greater"),
                Tuple.Create((ushort)4, string.Empty, "CommonDefine_CompareCondition_Less"),
                Tuple.Create((ushort)5, string.Empty, "CommonDefine_CompareCondition_GreaterEqual"),
                Tuple.Create((ushort)6, string.Empty, "CommonDefine_CompareCondition_LessEqual"),
            };
            ResourceHelper.SetCombo(combo, data);
        }

        /// <summary>
        /// ソートを作成する
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        public static void SetComboDBSort(CustomComboBoxColumn combo)
        {
            combo.DefaultCellStyle.NullValue = "_";

            // As with the join condition, code 0 is a real labelled choice, not an empty one.
            Tuple<ushort, string, string>[] data =
            {
                Tuple.Create((ushort)0, string.Empty, "ActionDBComSortControl_m_tableOrder_Rows0"),
                Tuple.Create((ushort)1, string.Empty, "ActionDBComSortControl_m_tableOrder_Rows1"),
                Tuple.Create((ushort)2, string.Empty, "ActionDBComSortControl_m_tableOrder_Rows2"),
            };
            ResourceHelper.SetCombo(combo, data);
        }

        #endregion

        #region 演算

        /// <summary>
        /// 演算式の演算を作成する
        /// </summary>
        /// <param name="column">演算選択列</param>
        public static void SetOperationTypeTree(OperationSelectionColumn column)
        {
            // Assign (501) is placed second, right after the blank entry, so the list shows it
            // first even though its code is highest. The other codes are grouped by hundreds:
            // arithmetic, string, bitwise, date, then conversion.
            Tuple<ushort, string, string>[] data =
            {
                Tuple.Create((ushort)0, string.Empty, string.Empty),
                Tuple.Create((ushort)501, string.Empty, "CommonDefine_OperationType_Assign"),
                Tuple.Create((ushort)1, string.Empty, "CommonDefine_OperationType_Plus"),
                Tuple.Create((ushort)2, string.Empty, "CommonDefine_OperationType_Minus"),
                Tuple.Create((ushort)3, string.Empty, "CommonDefine_OperationType_Mul"),
                Tuple.Create((ushort)4, string.Empty, "CommonDefine_OperationType_Div"),
                Tuple.Create((ushort)5, string.Empty, "CommonDefine_OperationType_Mod"),
                Tuple.Create((ushort)101, string.Empty, "CommonDefine_OperationType_Concat"),
                Tuple.Create((ushort)102, string.Empty, "CommonDefine_OperationType_Length"),
                Tuple.Create((ushort)103, string.Empty, "CommonDefine_OperationType_Right"),
                Tuple.Create((ushort)104, string.Empty, "CommonDefine_OperationType_Left"),
                Tuple.Create((ushort)105, string.Empty, "CommonDefine_OperationType_Upper"),
                Tuple.Create((ushort)106, string.Empty, "CommonDefine_OperationType_Lower"),
                Tuple.Create((ushort)107, string.Empty, "CommonDefine_OperationType_RTrim"),
                Tuple.Create((ushort)108, string.Empty, "CommonDefine_OperationType_LTrim"),
                Tuple.Create((ushort)201, string.Empty, "CommonDefine_OperationType_And"),
                Tuple.Create((ushort)202, string.Empty, "CommonDefine_OperationType_Or"),
                Tuple.Create((ushort)203, string.Empty, "CommonDefine_OperationType_Xor"),
                Tuple.Create((ushort)204, string.Empty, "CommonDefine_OperationType_RShift"),
                Tuple.Create((ushort)205, string.Empty, "CommonDefine_OperationType_LShift"),
                Tuple.Create((ushort)301, string.Empty, "CommonDefine_OperationType_DateAdd"),
                Tuple.Create((ushort)302, string.Empty, "CommonDefine_OperationType_DateElem"),
                Tuple.Create((ushort)303, string.Empty, "CommonDefine_OperationType_DateDiff"),
                Tuple.Create((ushort)401, string.Empty, "CommonDefine_OperationType_Str2Int"),
                Tuple.Create((ushort)402, string.Empty, "CommonDefine_OperationType_Str2Real"),
                Tuple.Create((ushort)403, string.Empty, "CommonDefine_OperationType_Int2Str"),
                Tuple.Create((ushort)404, string.Empty, "CommonDefine_OperationType_Real2Str"),
                Tuple.Create((ushort)405, string.Empty, "CommonDefine_OperationType_Date2Str"),
                Tuple.Create((ushort)406, string.Empty, "CommonDefine_OperationType_Str2Date"),
            };
            // The target here is an OperationSelectionColumn, not a combo box; the same helper is
            // used for it.
            ResourceHelper.SetCombo(column, data);
        }

        #endregion

        #region 動作

        #region 値なし動作

        /// <summary>
        /// 値なし動作を作成する
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        public static void SetComboZeroNumberAction(ComboBox combo)
        {
            // Offers only codes 1 to 3 with no blank entry, so a stored value outside 1–3 matches
            // no item.
            Tuple<ushort, string, string>[] data =
            {
                Tuple.Create((ushort)1, string.Empty, "CommonDefine_ZeroNumberAction_Success"),
                Tuple.Create((ushort)2, string.Empty, "CommonDefine_ZeroNumberAction_Failure"),
                Tuple.Create((ushort)3, string.Empty, "CommonDefine_ZeroNumberAction_Interrupt"),
            };
            ResourceHelper.SetCombo(combo, data);
        }

        #endregion

        #region 複数応答動作

        /// <summary>
        /// 複数応答動作を作成する
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        public static void SetComboMultiRecordAction(ComboBox combo)
        {
            // Same 1–3 success/failure/interrupt pattern as the zero-record list, with its own
            // resource keys.
            Tuple<ushort, string, string>[] data =
            {
                Tuple.Create((ushort)1, string.Empty, "CommonDefine_MultiRecordAction_Success"),
                Tuple.Create((ushort)2, string.Empty, "CommonDefine_MultiRecordAction_Failure"),
                Tuple.Create((ushort)3, string.Empty, "CommonDefine_MultiRecordAction_Interrupt"),
            };
            ResourceHelper.SetCombo(combo, data);
        }

        #endregion

        #region オーバーフロー時動作

        /// <summary>
        /// オーバーフロー時動作を作成する
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        public static void SetComboOverflowAction(ComboBox combo)
        {
            // Same 1–3 pattern again, for the overflow case.
            Tuple<ushort, string, string>[] data =
            {
                Tuple.Create((ushort)1, string.Empty, "CommonDefine_OverflowAction_Success"),
                Tuple.Create((ushort)2, string.Empty, "CommonDefine_OverflowAction_Failure"),
                Tuple.Create((ushort)3, string.Empty, "CommonDefine_OverflowAction_Interrupt"),
            };
            ResourceHelper.SetCombo(combo, data);
        }

        #endregion

        #region データ型差異動作

        /// <summary>
        /// データ型差異動作を作成する
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        public static void SetComboUnmatchBehavoir(ComboBox combo)
        {
            // Offers only two choices, codes 1 and 2.
            Tuple<ushort, string, string>[] data =
            {
                  Tuple.Create((ushort)1, string.Empty, "ActionMismatchControl_m_tableMismatch_Rows0"),
                  Tuple.Create((ushort)2, string.Empty, "ActionMismatchControl_m_tableMismatch_Rows1"),
            };
            ResourceHelper.SetCombo(combo, data);
        }

        #endregion

        #endregion

        #region 表示区分DB送信メインコントロール

        /// <summary>
        /// Same as SetComboDBComKind plus code 7 (multi insert), which is placed before 6 so it
        /// appears right after multi select.
        /// </summary>
        public static void SetComboDBComKind_MultiInsert(ComboBox combo)
        {
            Tuple<ushort, string, string>[] data =
            {
                  Tuple.Create((ushort)1, string.Empty, "CommonDefine_DBComType_DBSelect"),
                  Tuple.Create((ushort)2, string.Empty, "CommonDefine_DBComType_DBInsert"),
                  Tuple.Create((ushort)3, string.Empty, "CommonDefine_DBComType_DBUpdate"),
                  Tuple.Create((ushort)4, string.Empty, "CommonDefine_DBComType_DBDelete"),
                  Tuple.Create((ushort)5, string.Empty, "CommonDefine_DBComType_DBMultiSelect"),
                  Tuple.Create((ushort)7, string.Empty, "CommonDefine_DBComType_DBMultiInsert"),
                  Tuple.Create((ushort)6, string.Empty, "CommonDefine_DBComType_StoredProcedure"),
            };
            ResourceHelper.SetCombo(combo, data);
        }

        /// <summary>
        /// Codes 1–6 only; choose the _MultiInsert variant where code 7 must be offered.
        /// </summary>
        public static void SetComboDBComKind(ComboBox combo)
        {
            Tuple<ushort, string, string>[] data =
            {
                  Tuple.Create((ushort)1, string.Empty, "CommonDefine_DBComType_DBSelect"),
                  Tuple.Create((ushort)2, string.Empty, "CommonDefine_DBComType_DBInsert"),
                  Tuple.Create((ushort)3, string.Empty, "CommonDefine_DBComType_DBUpdate"),
                  Tuple.Create((ushort)4, string.Empty, "CommonDefine_DBComType_DBDelete"),
                  Tuple.Create((ushort)5, string.Empty, "CommonDefine_DBComType_DBMultiSelect"),
                  Tuple.Create((ushort)6, string.Empty, "CommonDefine_DBComType_StoredProcedure"),
            };
            ResourceHelper.SetCombo(combo, data);
        }
        #endregion

        #region ステータス文字列

        #region ステータスインデックス

        /// <summary>
        /// Item positions for the DB communication settings status: title and value pairs for
        /// record size and string length. Length gives the item count, 4.
        /// </summary>
        internal static class ActionDBComsettingStatusItemIndex
        {
            internal const ushort ActionDBComDataFieldRecordSizeTitle = 0;
            internal const ushort ActionDBComDataFieldRecordSizeValue = 1;
            internal const ushort ActionDBComDataStringLengthTitle = 2;
            internal const ushort ActionDBComDataStringLengthValue = 3;
            internal const ushort Length = 4;
        }

        /// <summary>
        /// Same positions as ActionDBComsettingStatusItemIndex for the summary status, without a
        /// Length constant.
        /// </summary>
        internal static class ActionDBComSummaryStatusItemIndex
        {
            internal const ushort proActionDBComDataFieldRecordSizeTitle = 0;
            internal const ushort proActionDBComDataFieldRecordSizeValue = 1;
            internal const ushort proActionDBComDataStringLengthTitle = 2;
            internal const ushort proActionDBComDataStringLengthValue = 3;
        }

        /// <summary>
        /// Group kinds used with those status items: 1 is size, 2 is string length.
        /// </summary>
        internal static class ActionDBComStatusGroupKind
        {
            internal const ushort Size = (ushort)1;
            internal const ushort StringLength = (ushort)2;
        }

        /// <summary>
        /// Same two group codes for the summary status.
        /// </summary>
        internal static class ActionDBComSummaryStatusGroupKind
        {
            internal const ushort Size = (ushort)1;
            internal const ushort StringLength = (ushort)2;
        }

        #endregion

        #endregion

        #region アクセスサーバ

        /// <summary>
        /// アクセスサーバの追加用選択肢の値
        /// </summary>
        public const ushort AccessTableAdd = 0x0000;

        /// <summary>
        /// アクセステーブルコンボボックスを作る
        /// </summary>
        /// <param name="combo">コンボボックスコントロール</param>
        /// <param name="blTable">アクセステーブル</param>
        /// <param name="blServerTable">アクセスサーバ</param>
        /// <param name="dbComType">接続方式種類</param>
        public static void SetSettingComboDBComTable(ComboBox combo, DataTable blTable, DataTable blServerTable, ushort dbComType)
        {
            // If either table is null, the list gets only the trailing "add" entry.
            var list = new List<Tuple<ushort, string, string>>();
            if (blTable != null && blServerTable != null)
            {
                // Maps server ID to display name. It is seeded with AccessServerAdd (0), so a
                // table row whose SRV_ID is 0 shows the "add server" label. Dictionary.Add throws
                // ArgumentException on a repeated key, so a live server row with SRV_ID 0, or two
                // live rows with the same ID, makes this method throw.
                var serverNameLaper = new Dictionary<ushort, string>();

                // 未選択時の表示を作る
                serverNameLaper.Add(AccessServerAdd, Resources.ActionCommon_AccessServer_Add);

                // 不使用時のものは飛ばす
                foreach (DataRow row in blServerTable.Rows)
                {
                    // The unboxing casts need the columns to hold UInt16 values; any other stored
                    // type, or DBNull, throws InvalidCastException.
                    var DELETEFLAG = (ushort)row["DLT_FG"];
                    if (DELETEFLAG == 0)
                    {
                        var SERVERID = (ushort)row["SRV_ID"];
                        var SERVERNAME = (string)row["SRV_NM"];
                        serverNameLaper.Add(SERVERID, SERVERNAME);
                    }
                }

                // Format string for each entry: argument 0 is the table name and argument 1 is its
                // server name.
                string allName = Resources.ActionCommon_AccessTable_Display;
                {
                    // 不使用時のものは飛ばす
                    DataRow[] rows = blTable.Select(string.Empty, "ODR");
                    foreach (DataRow row in rows)
                    {
                        var DELETEFLAG = (ushort)row["DLT_FG"];
                        if (DELETEFLAG == 0)
                        {
                            var TABLETYPECODE = row.Field<ushort>("TBL_TYP_CD");
                            // Only tables whose type code fits the chosen communication kind are
                            // offered; see CanUseAccessTable.
                            var canUse = CanUseAccessTable(dbComType, TABLETYPECODE);

                            if (canUse)
                            {
                                var SERVERID = (ushort)row["SRV_ID"];
                                // Throws KeyNotFoundException if a live table points at a server
                                // ID that is absent from the server table or marked deleted there.
                                var serverName = serverNameLaper[SERVERID];

                                var TABLEID = (ushort)row["TBL_ID"];
                                var TABLENAME = (string)row["TBL_NM"];
                                // Each item carries its own literal text, so its resource-key slot
                                // is empty.
                                var display = string.Format(allName, TABLENAME, serverName);
                                list.Add(Tuple.Create(TABLEID, display, string.Empty));
                            }
                        }
                    }
                }
            }

            // 追加を表示させる
            list.Add(Tuple.Create(AccessTableAdd, string.Empty, "ActionCommon_AccessTable_Add"));

            // 外部サーバデータベース接続キーを設定する
            ResourceHelper.SetCombo(combo, list.ToArray());
        }

        /// <summary>
        /// 使用できるテーブルかどうか
        /// </summary>
        /// <param name="dbComType">接続方式</param>
        /// <param name="tableType">テーブル種別</param>
        /// <returns></returns>
        private static bool CanUseAccessTable(ushort dbComType, ushort tableType)
        {
            // Worked cases: dbComType 6 (the stored procedure code in SetComboDBComKind) allows
            // only tableType 2, for example (6, 2) gives true and (6, 1) gives false. Any other
            // nonzero kind allows only tableType 1, for example (3, 1) gives true and (3, 2) gives
            // false. dbComType 0 always gives false.
            bool result = false;
            // Kind 0 is not expected here; the empty branch just leaves result false.
            if (dbComType == 0)
            {
                // ここに入ってくることはない。
                // 一応動くように。
            }
            else if (6 == dbComType)
            {
                if (2 == tableType)
                {
                    result = true;
                }
            }
            else
            {
                if (1 == tableType)
                {
                    result = true;
                }
            }

            return result;
        }

        #endregion

        #region 外部サーバ

        /// <summary>
        /// 外部サーバコンボボックスを作る
        /// </summary>
        /// <param name="combo">コンボボックスコントロール</param>
        /// <param name="blTable">セルで選んだときのDataTable</param>
        public static void SetSettingComboExternalComServer(ComboBox combo, DataTable blTable)
        {
            // Unlike SetSettingComboDBComTable, blTable is not null-checked here, so a null table
            // throws from Select.
            var list = new List<Tuple<ushort, string, string>>();

            // 不使用時のものは飛ばす
            DataRow[] rows = blTable.Select(string.Empty, "ODR");
            // Rows arrive sorted by ascending ODR through the same empty-filter Select as the
            // access-table builder.
            foreach (DataRow row in rows)
            {
                var DELETEFLAG = (ushort)row["DLT_FG"];
                if (DELETEFLAG == 0)
                {
                    var SERVERTYPECODE = row.Field<ushort>("SRV_TYP_CD");
                    // Only live servers whose SRV_TYP_CD is 2 are offered; the "add server" entry
                    // (code AccessServerAdd) is always appended last.
                    if (2 == SERVERTYPECODE)
                    {
                        list.Add(Tuple.Create((ushort)row["SRV_ID"], (string)row["SRV_NM"], string.Empty));
                    }
                }
            }

            // 追加を表示させる
            list.Add(Tuple.Create(AccessServerAdd, string.Empty, "ActionCommon_AccessServer_Add"));

            // 外部サーバデータベース接続キーを設定する
            ResourceHelper.SetCombo(combo, list.ToArray());
        }

        /// <summary>
        /// アクセスサーバの追加用選択肢の値
        /// </summary>
        public const ushort AccessServerAdd = 0x0000;

        #endregion

        #region JOBコンボ

        /// <summary>
        /// JOBコンボボックスを作る
        /// </summary>
        /// <param name="combo">コンボボックスコントロール</param>
        /// <param name="blTable">JOB配列()</param>
        /// <param name="head">結果としてのJOBの先頭ID</param>
        public static void SetSettingComboJob(ComboBox combo, DataTable blTable, ref ushort head)
        {
            // The first item is a blank entry with code 0, taken from AccessTableAdd's value.
            var list = new List<Tuple<ushort, string, string>>();
            list.Add(Tuple.Create(ActionCommon.AccessTableAdd, string.Empty, string.Empty));

            // 不使用時のものは飛ばす
            DataRow[] rows = blTable.Select(string.Empty, "ODR");
            foreach (DataRow row in rows)
            {
                // Deleted jobs are left out of the combo list.
                var DLT_FG = (ushort)row["DLT_FG"];
                if (DLT_FG == 0)
                {
                    list.Add(Tuple.Create((ushort)row["JB_ID"], (string)row["JB_NM"], string.Empty));
                }
            }

            // The combo is filled before head is set, so the caller receives both results
            // together.
            ResourceHelper.SetCombo(combo, list.ToArray());

            // head gets the JB_ID of the lowest-ODR row in the whole table, with no DLT_FG check,
            // so it can name a job missing from the list. When the table has no rows, head keeps
            // the value the caller passed in.
            if (0 < rows.Length)
            {
                var row = rows[0];
                head = (ushort)row["JB_ID"];
            }
        }

        #endregion

        /// <summary>
        /// Builds a grid column of field choices from AccessFieldInfo objects, for example the
        /// result of GetFields.
        /// </summary>
        public static void SetSettingComboField(CustomComboBoxColumn combo, params ActionCommon.AccessFieldInfo[] fields)
        {
            // Null cells display "_", as in the other grid-column builders.
            combo.DefaultCellStyle.NullValue = "_";

            var list = new List<Tuple<ushort, string, string>>();
            // A blank code-0 entry always comes first; with null or no fields it is the only
            // entry.
            list.Add(Tuple.Create((ushort)0, string.Empty, string.Empty));

            // Fields are added in the order given, with no DLT_FG filter here; callers must pass
            // an already filtered set if deleted fields must be hidden.
            if (fields != null)
            {
                foreach (var field in fields)
                {
                    // 未使用分もすべての情報が来ています！
                    list.Add(Tuple.Create(field.ID, field.Name, string.Empty));
                }
            }

            ResourceHelper.SetCombo(combo, list.ToArray());
        }

        /// <summary>
        /// Read-only description of one field of an access table; all properties are set once by
        /// the constructor.
        /// </summary>
        public class AccessFieldInfo
        {
            /// <summary>
            /// テーブル選択ID
            /// </summary>
            public ushort TableID { get; private set; }
            /// <summary>
            /// フィールドID
            /// </summary>
            public ushort ID { get; private set; }
            /// <summary>
            /// DBデータタイプ
            /// </summary>
            public ushort TypeCode { get; private set; }
            /// <summary>
            /// DB送信データ方向
            /// </summary>
            public ushort Direction { get; private set; }
            /// <summary>
            /// フィールド名
            /// </summary>
            public string Name { get; private set; }

            /// <summary>
            /// Stores the five values exactly as given.
            /// </summary>
            public AccessFieldInfo(ushort tableid, ushort id, ushort typecode, ushort direction, string name)
            {
                TableID = tableid;
                ID = id;
                TypeCode = typecode;
                Direction = direction;
                Name = name;
            }
        }

        /// <summary>
        /// Returns the live fields of one table ordered by ascending ODR. Matching rows go into a
        /// SortedList keyed by ODR, so rows read with ODR 3 then 1 come out as 1 then 3.
        /// SortedList.Add throws ArgumentException if two matching rows share an ODR.
        /// </summary>
        public static IEnumerable<ActionCommon.AccessFieldInfo> GetFields(DataSet data, ushort targetTableID)
        {
            // ソート済みリストに突っ込んでから、作っていく
            var list = new SortedList<ushort, ActionCommon.AccessFieldInfo>();

            // DataTableCollection's name indexer returns null for a missing table, and that case
            // yields an empty sequence.
            var table = data.Tables["FIELD_NAME_LIST"];
            if (table != null)
            {
                foreach (DataRow row in table.Rows)
                {
                    var DLT_FG = (ushort)row["DLT_FG"];
                    if (DLT_FG == 0)
                    {
                        // 選ばれているテーブルと
                        var TBL_ID = (ushort)row["TBL_ID"];
                        // Rows for other tables, and deleted rows, are skipped.
                        if (targetTableID == TBL_ID)
                        {
                            // データから情報を取ってくる
                            var ODR = (ushort)row["ODR"];
                            var FLD_ID = (ushort)row["FLD_ID"];
                            var DB_DT_TYP_CD = (ushort)row["DB_DT_TYP_CD"];
                            var FLD_DIRC_CD = (ushort)row["FLD_DIRC_CD"];
                            var FLD_NM = (string)row["FLD_NM"];

                            // 表示設定用のものを作る
                            var fieldInfo = new ActionCommon.AccessFieldInfo(TBL_ID, FLD_ID, DB_DT_TYP_CD, FLD_DIRC_CD, FLD_NM);
                            // ODR is the sort key only; it is not stored in AccessFieldInfo.
                            list.Add(ODR, fieldInfo);
                        }
                    }
                }
            }

            // Values is the SortedList's own ordered collection of field objects.
            return list.Values;
        }
        #endregion
    }
}
