/*
 * Wraps one DataRow of project settings and gives subclasses a shared frame for validation, ID
 * renumbering, version tracking and data clean-up. Most aggregate operations ask the overridable
 * GetValidDataSelectControl for the row's data selection controls, filtered by DataSelectMode, and
 * then sum, collect or check them one at a time. The base version returns an empty list, so these
 * results stay empty, zero or true until a subclass supplies controls. Check methods add entries
 * to the shared m_errorInfo and report success by comparing its count before and after the check.
 * Errors therefore pile up across calls until GetErrorInfo hands them over and resets the store.
 * Static helpers turn DBNull cells into defaults and move rows between wrapper lists and tables.
 */
using System;
using System.Collections.Generic;

using System.Data;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// カラム情報アクセスクラス
    /// </summary>
    class ColumnsData
    {
        /// <summary>
        /// カラムの行
        /// </summary>
        protected DataRow m_row;

        /// <summary>
        /// データリンクヘルパ
        /// </summary>
        protected DataLinkHelper m_dataLinkHelper;

        /// <summary>
        /// データ設定の分類
        /// </summary>
        protected enum DataSelectMode
        {
            /// <summary>
            /// 指定なし
            /// </summary>
            All = 0,

            /// <summary>
            /// 指定なし（All と同じ）
            /// </summary>
            Both = All,

            /// <summary>
            /// 指定なし（All と同じ）
            /// </summary>
            Nothing = All,

            /// <summary>
            /// データ必須あり
            /// </summary>
            Valid = 1,

            /// <summary>
            /// データ必須なし
            /// </summary>
            Invalid = 2,
        }

        /// <summary>
        /// 行の設定および取得
        /// </summary>
        public DataRow Row
        {
            // The row is held by reference, so every accessor built on it reads and writes the
            // caller's DataRow directly rather than a private copy.
            get { return m_row; }
            set { m_row = value; }
        }

        /// <summary>
        /// テーブルの取得
        /// </summary>
        public DataTable Table
        {
            get
            {
                // Throws NullReferenceException when no row has been set, as happens with the
                // parameterless constructor until Row is assigned.
                return this.Row.Table;
            }
        }

        /// <summary>
        /// 一意にする名前を返します。
        /// </summary>
        public virtual string UniqueName
        {
            // Empty in the base class; a subclass returns the value that must be unique among
            // rows, paired with the column named by UniqueNameColumnsName.
            get { return System.String.Empty; }
        }

        /// <summary>
        /// 一意にする名前のカラム名を返します。
        /// </summary>
        public virtual string UniqueNameColumnsName 
        {
            get { return System.String.Empty; }
        }
        /// <summary>
        /// エラー情報
        /// </summary>
        protected ErrorInfo m_errorInfo = new ErrorInfo();

        #region <コンストラクタ>

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public ColumnsData()
        {
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="row">カラムの行</param>
        public ColumnsData(DataRow row)
        {
            // This constructor leaves m_dataLinkHelper null, so analyzer-based methods receive a
            // null helper unless a subclass sets one.
            this.Row = row;
        }

        #endregion

        #region <前提チェックメソッド群>

        /// <summary>
        /// 妥当性のチェックを行います。
        /// </summary>
        /// <returns>チェック結果（true：正常、false：異常）</returns>
        public virtual bool CheckValidity()
        {
            // The base accepts every row; overrides add entries to m_errorInfo and return false
            // when one of their rules fails.
            return true;
        }

        /// <summary>
        /// 整合性のチェックを行います。
        /// </summary>
        /// <returns>チェック結果（true：正常、false：異常）</returns>
        public virtual bool CheckRelevance()
        {
            return true;
        }

        /// <summary>
        /// エラー情報を取得します。
        /// </summary>
        /// <returns></returns>
        public ErrorInfo GetErrorInfo()
        {
            // Hands the collected errors to the caller and starts a fresh empty store. A second
            // call right after returns no errors, and errors from several checks accumulate until
            // this is called.
            ErrorInfo errorInfo = m_errorInfo;
            m_errorInfo = new ErrorInfo();
            return errorInfo;
        }

        #endregion

        #region <変換メソッド群>

        /// <summary>
        /// オブジェクトから10進数型へ変換を行います。
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static decimal ToDecimal(object obj)
        {
            // DBNull cells read as 0; any other value goes to Convert.ToDecimal, which throws for
            // text that does not parse as a number.
            if (DBNull.Value.Equals(obj))
            {
                return 0;
            }

            return System.Convert.ToDecimal(obj);
        }

        /// <summary>
        /// オブジェクトから符号なし16ビット整数型へ変換を行います。
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static ushort ToUInt16(object obj)
        {
            // DBNull reads as 0; Convert.ToUInt16 throws OverflowException outside 0..65535, for
            // example for -1 or 70000.
            if (DBNull.Value.Equals(obj))
            {
                return 0;
            }

            return System.Convert.ToUInt16(obj);
        }

        /// <summary>
        /// オブジェクトから16ビット符号付き整数型に変換を行います。
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static short ToInt16(object obj)
        {
            // DBNull reads as 0; Convert.ToInt16 throws OverflowException outside -32768..32767.
            if (DBNull.Value.Equals(obj))
            {
                return 0;
            }

            return System.Convert.ToInt16(obj);
        }

        /// <summary>
        /// オブジェクトから文字列型へ変換を行います。
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string ToString(object obj)
        {
            // DBNull and null both come back as an empty string: null fails the DBNull test, casts
            // to a null string and is caught by IsNullOrEmpty.
            if (DBNull.Value.Equals(obj))
            {
                return string.Empty;
            }

            // The cast throws InvalidCastException when the cell holds anything other than a
            // string, such as a boxed number.
            if (String.IsNullOrEmpty((string)obj))
            {
                return string.Empty;
            }
            return (string)obj;
        }
       
        /// <summary>
        /// オブジェクトから日付型へ変換を行います。
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public DateTime ToDateTime(object obj)
        {
            // A DBNull cell yields the current time, so two reads of the same empty cell return
            // different values.
            if (DBNull.Value.Equals(obj))
            {
                return DateTime.Now;
            }

            // This is an unboxing cast, so a cell holding a string or any other non-DateTime value
            // throws InvalidCastException.
            return (DateTime)obj;
        }

        #endregion

        /// <summary>
        /// 数字判別
        /// </summary>
        /// <param name="stringValue"></param>
        /// <returns></returns>
        public bool IsInteger(string stringValue)
        {
            ushort ushortValue;
            // Text passes only if it parses as ushort. "42" gives true, while "-1" and "70000"
            // give false at this first test.
            if (!ushort.TryParse(stringValue, out ushortValue))
            {
                return false;
            }

            int intValue;
            if (!int.TryParse(stringValue, out intValue))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 浮動小数点数判別
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool IsFloat(string value)
        {
            float floatValue;
            // Text that does not parse as float is rejected; text that also parses as int is
            // treated as an integer below.
            if (!float.TryParse(value, out floatValue))
            {
                return false;
            }

            int intValue;
            // Worked case: "3" parses as int and returns false here, while "1.5" fails the int
            // parse and returns true.
            if (int.TryParse(value, out intValue))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 項目変更時の参照IDを取得
        /// </summary>
        /// <returns></returns>
        public virtual List<ReferenceIDInfo> GetReferenceIDInfo()
        {
            List<ReferenceIDInfo> infos = new List<ReferenceIDInfo>();
            // Only Valid controls take part. Each control's IDs are appended in list order, and
            // duplicates across controls are kept.
            List<DataSelectControl> controlList = this.GetValidDataSelectControl(DataSelectMode.Valid);
            foreach (DataSelectControl control in controlList)
            {
                infos.AddRange(control.GetRefarenceIDInfo());
            }
            return infos;
        }
        
        /// <summary>
        /// オプション変更時の参照IDを取得
        /// </summary>
        /// <returns></returns>
        public virtual List<ReferenceIDInfo> GetReferenceIDInfoOfWriteDataSelect()
        {
            List<ReferenceIDInfo> infos = new List<ReferenceIDInfo>();
            // Draws from the write-selection list instead of the Valid list, but still uses each
            // control's GetRefarenceIDInfo.
            List<DataSelectControl> controlList = this.GetValidWriteDataSelectControl();
            foreach (DataSelectControl control in controlList)
            {
                infos.AddRange(control.GetRefarenceIDInfo());
            }
            return infos;
        }

        /// <summary>
        /// オプション変更時の参照高速デバイスを取得
        /// </summary>
        /// <returns></returns>
        public virtual List<ReferenceIDInfo> GetReferenceIDInfoOfHighSpeedDataSelect()
        {
            List<ReferenceIDInfo> infos = new List<ReferenceIDInfo>();
            List<DataSelectControl> controlList = this.GetValidHighSpeedSelectControl();
            foreach (DataSelectControl control in controlList)
            {
                // Unlike the other collectors, this one asks each high-speed control for component
                // reference IDs.
                infos.AddRange(control.GetComponentReferenceIDInfo());
            }
            return infos;
        }

        /// <summary>
        /// 項目変更前のIDを取得
        /// </summary>
        /// <returns></returns>
        public virtual List<ReferenceIDInfo> GetReferenceIDInfoForExistData()
        {
            // Gives the same list as GetReferenceIDInfo unless a subclass overrides one of the two
            // methods.
            return this.GetReferenceIDInfo();
        }

        /// <summary>
        /// 高速アクセス可否の判定をする。
        /// </summary>
        /// <returns></returns>
        public virtual bool CheckHighSpeedAccess()
        {

            // Errors are counted before the per-control checks, and true means none of them added
            // an entry. With the base IsHighSpeedAccessControl returning false, the list is empty
            // and the result is true.
            int count = this.m_errorInfo.Count();

            List<DataSelectControl> controlList = this.GetValidHighSpeedSelectControl();
            foreach (DataSelectControl control in controlList)
            {
                this.CheckHighSpeedAccess(control);
            }
            return (count == this.m_errorInfo.Count());

        }

        /// <summary>
        /// DB格納数のデータベース項目情報保持クラス取得
        /// </summary>
        /// <returns></returns>
        public virtual List<FieldsReferenceIDInfo> GetReferenceIDInfoForDbFieldCount()
        {
            return new List<FieldsReferenceIDInfo>();
        }

        /// <summary>
        /// DB格納日時数のデータベース項目情報保持クラス取得
        /// </summary>
        /// <returns></returns>
        public virtual List<FieldsReferenceIDInfo> GetReferenceIDInfoForDateDbFieldCount()
        {
            return new List<FieldsReferenceIDInfo>();
        }
        
        /// <summary>
        /// 参照ID情報の初期化
        /// </summary>
        /// <param name="infos"></param>
        public virtual void InitializeReferenceData(List<ReferenceIDInfo> infos)
        {
            // All mode passes every control regardless of its input state, so each one can look up
            // its own entries in infos.
            List<DataSelectControl> controlList = this.GetValidDataSelectControl(DataSelectMode.All);
            foreach (DataSelectControl control in controlList)
            {
                control.InitializeReferenceData(infos);
            }
        }

        /// <summary>
        /// 定数ストリング長を取得します。
        /// </summary>
        /// <returns></returns>
        public virtual decimal GetConstStringNum()
        {
            decimal count = 0;
            // Sums only the constant-string part of each Valid control; GetStringLength adds the
            // variable part as well.
            List<DataSelectControl> controlList = this.GetValidDataSelectControl(DataSelectMode.Valid);
            foreach (DataSelectControl control in controlList)
            {
                count += control.GetConstStringNum();
            }
            return count;
        }

        /// <summary>
        /// ストリング長を取得します。
        /// </summary>
        /// <returns></returns>
        public virtual decimal GetStringLength()
        {
            decimal count = 0;
            List<DataSelectControl> controlList = this.GetValidDataSelectControl(DataSelectMode.Valid);
            foreach (DataSelectControl control in controlList)
            {
                // Each control contributes both counts. For example, a string count of 4 and a
                // constant count of 2 add 6 for that control.
                count += control.GetStringNum();
                count += control.GetConstStringNum();
            }
            return count;
        }

        /// <summary>
        /// 収集項目の日付型の数を取得します。
        /// </summary>
        /// <returns>日付型のデータソースの数</returns>
        public virtual ushort GetDateTypeCount()
        {
            ushort count = 0;

            // One analyzer serves all controls and resolves each control's data type code through
            // m_dataLinkHelper.
            DataSelectAnalyzer analyzer = new DataSelectAnalyzer(this.m_dataLinkHelper);
            List<DataSelectControl> controlList = this.GetValidDataSelectControl(DataSelectMode.Valid);
            foreach (DataSelectControl control in controlList)
            {
                if (DataType.IsDate(analyzer.GetDataTypeCode(control)))
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// データ最適化
        /// </summary>
        public virtual void OptimaizeData()
        {
            // Invalid picks the controls whose data is not required in the current state.
            // InitializeData resets them so that leftover settings are cleared.
            List<DataSelectControl> controlList = this.GetValidDataSelectControl(DataSelectMode.Invalid);
            foreach (DataSelectControl control in controlList)
            {
                control.InitializeData();
            }
        }

        /// <summary>
        /// データバージョンを取得する。
        /// </summary>
        /// <returns>この項目のデータバージョン</returns>
        public virtual DataVersion GetDataVersion()
        {
            return new DataVersion();
        }

        /// <summary>
        /// バージョンを変えたデータの互換性チェックして、互換性を保つ動作。
        /// </summary>
        public virtual bool CheckCompatibilityAndCorrectData()
        {

            return true;
        }

        #region <前提チェックメソッド群>

        /// <summary>
        /// データ設定の確認を行います。
        /// </summary>
        /// <returns>
        /// チェック結果（true：正常、false：異常）
        /// </returns>
        protected bool CheckDataSelectAndTriggerBuffering(ushort jobID)
        {
            int count = this.m_errorInfo.Count();

            // Runs the per-control overload over the write-selection list and succeeds only if no
            // control added an error.
            List<DataSelectControl> controlList = this.GetValidWriteDataSelectControl();
            foreach (DataSelectControl control in controlList)
            {
                this.CheckDataSelectAndTriggerBuffering(control);
            }

            return count == this.m_errorInfo.Count();
        }

        /// <summary>
        /// データ設定の確認を行います。
        /// </summary>
        /// <returns>
        /// チェック結果（true：正常、false：異常）
        /// </returns>
        protected bool CheckDataSelectAndTriggerBuffering(DataSelectControl control)
        {
            int count = this.m_errorInfo.Count();
            // A control that is a device tag or a global variable is reported with error 9523 on
            // that control's column.
            if (control.IsDeviceTag() || control.IsGlobalVariables())
            {
                m_errorInfo.Add(9523, this, control.ColumnName);
            }
            return count == this.m_errorInfo.Count();
        }

        /// <summary>
        /// 高速アクセス可否の判定をする。
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        protected bool CheckHighSpeedAccess(DataSelectControl control)
        {
            int count = this.m_errorInfo.Count();
            // Only controls that the subclass marks as high-speed are checked. The analyzer must
            // then confirm a high-speed device tag, or error 9494 is added.
            if (this.IsHighSpeedAccessControl(control))
            {
                DataSelectAnalyzer analyzer = new DataSelectAnalyzer(m_dataLinkHelper);
                if (!analyzer.IsHighSpeedDeviceTag(control))
                {
                    m_errorInfo.Add(9494, this, control.ColumnName);
                }
            }

            return count == this.m_errorInfo.Count();
        }
        #endregion<前提チェックメソッド群>

        /// <summary>
        /// 採番時の項目ID変更
        /// </summary>
        /// <param name="changeIDinfo"></param>
        public virtual void ChangeID(List<ChangedIDInfo> changeIDinfo)
        {
        }

        /// <summary>
        /// 入力あり（条件によって入力なしも含む）のデータ設定を返します。
        /// </summary>
        /// <returns></returns>
        protected virtual List<DataSelectControl> GetValidDataSelectControl(DataSelectMode mode = DataSelectMode.Valid)
        {
            // The base returns no controls; subclasses return the controls their row uses,
            // filtered by mode.
            return new List<DataSelectControl>();
        }
        
        /// <summary>
        /// オプション変更時の入力ありのデータ設定を返します。
        /// </summary>
        /// <returns></returns>
        protected virtual List<DataSelectControl> GetValidWriteDataSelectControl()
        {
            return new List<DataSelectControl>();
        }

        /// <summary>
        /// 高速アクセス可否の判定をする。
        /// </summary>
        /// <returns></returns>
        protected virtual List<DataSelectControl> GetValidHighSpeedSelectControl()
        {
            List<DataSelectControl> controls = new List<DataSelectControl>();

            // Filters the Valid controls through IsHighSpeedAccessControl; with the base predicate
            // the result is always empty.
            List<DataSelectControl> controlList = this.GetValidDataSelectControl(DataSelectMode.Valid);
            foreach (DataSelectControl control in controlList)
            {
                if (this.IsHighSpeedAccessControl(control))
                {
                    controls.Add(control);
                }
            }
            return controls;
        }

        /// <summary>
        /// 高速アクセス可能対象かを判定する。
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        protected virtual bool IsHighSpeedAccessControl(DataSelectControl control)
        {
            return false;
        }
        /// <summary>
        /// データテーブルに変換
        /// </summary>
        /// <param name="columnsDatas">カラムのリスト</param>
        /// <param name="dt">行</param>
        public static void SetLists( List<ColumnsData> columnsDatas, DataTable dt)
        {
            // Existing rows of dt are removed first, so dt ends up holding only copies of the
            // wrappers' rows, in list order.
            dt.Rows.Clear();
            foreach (ColumnsData data in columnsDatas)
            {
                // ImportRow adds a copy of the row to dt; the wrapper keeps pointing at its own
                // row, not at the copy.
                dt.ImportRow(data.Row);
            }
        }

        /// <summary>
        /// 行の配列の基に、配列で返します。
        /// </summary>
        /// <param name="columnsDatas">カラムのリスト</param>
        /// <returns></returns>
        public static DataRow[] GetRows(List<ColumnsData> columnsDatas)
        {
            List<DataRow> rows = new List<DataRow>();

            foreach (ColumnsData data in columnsDatas)
            {
                // The rows themselves are returned, not copies, so edits to array elements show up
                // in the wrappers.
                rows.Add(data.Row);
            }

            return rows.ToArray();
        }

        /// <summary>
        /// カラム情報の比較結果を返す
        /// </summary>
        /// <param name="columns"></param>
        /// <returns></returns>
        public bool Equals(ColumnsData columns)
        {
            if (ReferenceEquals(this, columns))
            {
                return true;
            }

            if (ReferenceEquals(this, null) || ReferenceEquals(columns, null))
            {
                return false;
            }

            // Instances of different subclasses never compare equal, even when their rows hold
            // identical values.
            if (this.GetType() != columns.GetType())
            {
                return false;
            }

            // Column counts must match before any values are compared.
            if (this.m_row.ItemArray.Length != columns.m_row.ItemArray.Length)
            {
                return false;
            }

            bool equal = true;
            // Each column of this row must exist by name in the other row and hold a value equal
            // by object.Equals. DBNull equals DBNull, but a boxed int 1 differs from a boxed
            // ushort 1.
            foreach (DataColumn column in this.m_row.Table.Columns)
            {
                if ((!columns.m_row.Table.Columns.Contains(column.ColumnName))
                    || !this.m_row[column.ColumnName].Equals(columns.m_row[column.ColumnName]))
                {
                    equal = false;
                    break;
                }
            }

            return equal;
        }

        /// <summary>
        /// DataSelectControlのバージョン情報を取得
        /// </summary>
        /// <returns> DataSelectControlのバージョン情報 </returns>
        protected DataVersion GetDataVersionDataSelectControl()
        {
            // Marks PinpointMonitorTrg when any Valid control is a trigger monitor date; otherwise
            // the version is returned as newly created.
            DataVersion dataVersion = new DataVersion();
            List<DataSelectControl> controlList = this.GetValidDataSelectControl(DataSelectMode.Valid);

            foreach (DataSelectControl control in controlList)
            {

                if (control.IsTriggerMonitorDate())
                {
                    dataVersion.SetUsedFuncion(DataVersion.FunctionNo.PinpointMonitorTrg);
                }
            }

            return dataVersion;
        }

        /// <summary>
        /// プロジェクトのバージョンアップを行う。
        /// 旧バージョンのプロジェクトを現バージョンのプロジェクトにデータを変換する。
        /// </summary>
        /// <param name="major">プロジェクトのメジャーバージョン</param>
        /// <param name="minor">プロジェクトのマイナーバージョン</param>
        /// <returns>
        /// true : 正常終了
        /// false : 異常終了
        /// </returns>
        public virtual bool UpGradeProjectDataVersion(string major, string minor)
        {
            // The base has nothing to convert and reports success.
            return true;
        }
	}
}
