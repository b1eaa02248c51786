/*
 * Collects errors found in project data, each an error code with the project-data row and field it
 * concerns, and turns them into rows of an error DataTable. Entries go into a flat list and, when
 * a ReferenceIDInfo key is given, also into a per-key list that holds the same objects.
 * GetErrorTable picks a per-table builder by matching each entry's table name against the
 * ProjectDataManager accessors, so the manager must be set first whenever an entry carries
 * ColumnsData. Each builder packs a 16-bit detail number and an ESC-joined path string. Static
 * helpers move ERROR_INFO tables between DataSets and read message flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common
{
    /// <summary>
    /// エラー情報の取扱い
    /// </summary>
    class ErrorInfo
    {
        /// <summary>
        /// エラーコード（デバイスタグのコンポーネント）
        /// </summary>
        public enum ErrorCode
        {
            /// <summary>
            /// Each member's value equals the number in its name, so casting a member to int yields
            /// that code for the int-taking Add overloads and for comparisons against
            /// ErrorData.ErrorCode.
            /// </summary>
            ERROR_CODE_15552 = 15552,
            ERROR_CODE_15555 = 15555,
            ERROR_CODE_15560 = 15560,
            ERROR_CODE_15561 = 15561,
            ERROR_CODE_15562 = 15562,
            ERROR_CODE_15563 = 15563,
            ERROR_CODE_15565 = 15565,
        }

        /// <summary>
        /// エラーコード
        /// </summary>
        public static class ERROR_CODE
        {
            /// <summary>
            /// Plain int constants, so they can be passed straight to the int-taking Add overloads
            /// or used as switch case labels without a cast.
            /// </summary>
            public const int E_009473 = 9473;
            public const int E_009474 = 9474;
        }

        #region 定数

        /// <summary>
        /// A one-character string holding U+001B (ESC), placed between every part of the
        /// ERROR_NOTE2 path that the builders assemble. It is an instance field rather than a
        /// constant, so every builder reads it through this. Anything that splits ERROR_NOTE2 back
        /// into parts must split on exactly this character.
        /// </summary>
        public readonly string Delimiter = '\u001B'.ToString();

        #endregion

        #region クラス変数

        // プロジェクトデータマネージャ
        private ProjectDataManager m_projectDataManager;

        // エラー情報一覧
        private List<ErrorData> m_errorDatas = new List<ErrorData>();

        // エラー情報一覧(グループ単位)
        private Dictionary<ReferenceIDInfo, List<ErrorData>> m_groupErrorDatas = new Dictionary<ReferenceIDInfo, List<ErrorData>>();

        #endregion

        #region 構造体

        /// <summary>
        /// エラー情報格納構造体
        /// </summary>
        private class ErrorData
        {
            /// <summary>
            /// エラーコード
            /// </summary>
            public readonly int ErrorCode;

            /// <summary>
            /// テーブルデータ
            /// </summary>
            public readonly ColumnsData ColumnsData;

            /// <summary>
            /// フィールド名称
            /// </summary>
            public readonly string FieldName;

            /// <summary>
            /// コンストラクタ :エラーコード
            /// </summary>
            /// <param name="errorCode">エラーコード</param>
            public ErrorData(int errorCode, ColumnsData columnsData ,string fieldName)
            {
                // The fields are readonly, so an entry never changes after construction. The
                // Add(ErrorInfo, …) overloads that substitute a code or a ColumnsData therefore
                // build fresh entries instead of editing the source's entries.
                this.ErrorCode = errorCode;
                this.ColumnsData = columnsData;
                this.FieldName = fieldName;
            }
            /// <summary>
            /// Only ErrorCode is set here. ColumnsData and FieldName keep their null defaults, so
            /// ErrorInfoToDataTable writes such an entry as a bare row holding the code and the
            /// default notes, without consulting the manager.
            /// </summary>
            public ErrorData(int errorCode ,decimal data)
            {
                this.ErrorCode = errorCode;
            }
        }

        #endregion

        #region メソッド

        #region 初期化・クリア

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ErrorInfo()
        {
        }

        /// <summary>
        /// オーバーロードコンストラクタ
        /// </summary>
        public ErrorInfo(ProjectDataManager projectDataManager)
        {
            // The manager is read only by ErrorInfoToDataTable, to learn the table name behind
            // each accessor; no other member of the class touches it.
            this.m_projectDataManager = projectDataManager;
        }

        /// <summary>
        /// プロジェクトデータマネージャを使用するオーバーロードメソッド
        /// </summary>
        /// <param name="projectDataManager">プロジェクトデータマネージャ</param>
        public void SetManager(ProjectDataManager projectDataManager)
        {
            // Supplies the manager to an instance built with the parameterless constructor, such
            // as the one Get returns. It must run before GetErrorTable if any entry has
            // ColumnsData, because the dispatch dereferences the manager at its first comparison.
            this.m_projectDataManager = projectDataManager;   
        }
        
        /// <summary>
        /// 初期化
        /// </summary>
        public void Initialize()
        {
            // Empties the flat list and the code list used by AddwithNotExist, so later
            // AddwithNotExist calls accept every code again. The per-group dictionary is not
            // touched here, so Count(groupInfo) and Get still return entries filed before this
            // call.
            m_errorDatas.Clear();
            m_errorCodeList.Clear();
        }

        /// <summary>
        /// 件数取得
        /// </summary>
        /// <returns>エラー情報件数</returns>
        public int Count()
        {
            // Grouped Add also writes to the flat list, so this total includes grouped entries.
            // For example, two plain Adds plus one grouped Add give 3, while Count(groupInfo) for
            // that key gives 1.
            return m_errorDatas.Count;
        }

        /// <summary>
        /// グループ単位での件数取得
        /// </summary>
        /// <param name="groupInfo">指定コード</param>
        /// <returns>エラー情報件数</returns>
        public int Count(ReferenceIDInfo groupInfo)
        {
            int iCount = 0;

            // An unknown key yields 0 rather than a missing-key exception. The lookup relies on
            // the Equals and GetHashCode of ReferenceIDInfo, as the dictionary's default comparer
            // uses them.
            if (m_groupErrorDatas.ContainsKey(groupInfo))
            {
                iCount = m_groupErrorDatas[groupInfo].Count;
            }

            return iCount;
        }

        #endregion

        #region 登録

        /// <summary>
        /// エラー情報登録
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        /// <param name="errorFieldName">フィールド名称</param>
        public void Add(int errorCode, ColumnsData columnsData ,string errorFieldName = null)
        {
            // errorFieldName defaults to null. Builders that append FieldName then produce an
            // empty last segment after the final ESC, because string concatenation treats null as
            // empty; JobsErrorInfo instead skips the segment.
            m_errorDatas.Add(new ErrorData(errorCode, columnsData, errorFieldName));
        }

        /// <summary>
        /// エラー情報登録(件数対応)
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        /// <param name="errorFieldName">フィールド名称</param>
        public void Add(int errorCode, ColumnsData columnsData, string errorFieldName, ReferenceIDInfo groupInfo)
        {
            // The per-key list is created on the first entry filed under a key, so a key appears
            // in the dictionary only once something has been added for it.
            if (!m_groupErrorDatas.ContainsKey(groupInfo))
            {
                m_groupErrorDatas.Add(groupInfo, new List<ErrorData>());
            }

            ErrorData errorData = new ErrorData(errorCode, columnsData, errorFieldName);
            
            // The same ErrorData object goes into both collections, so Count() and
            // Count(groupInfo) each grow by one. Each call files the entry under exactly one key.
            m_errorDatas.Add(errorData);
            m_groupErrorDatas[groupInfo].Add(errorData);
        }

        public void Add(int errorCode , decimal data)
        {
            // Goes only to the flat list, with no ColumnsData or field name. It therefore counts
            // in Count() but never in Count(groupInfo), and in GetErrorTable it becomes a
            // code-only row.
            m_errorDatas.Add(new ErrorData(errorCode , data));
        }

        public void Add(ErrorInfo errorInfo)
        {
            // Copies every entry of the other instance's flat list into this instance's flat list
            // only. Because that flat list includes the source's grouped entries, they are copied
            // too, but their grouping is dropped. The argument must not be this same instance,
            // since adding to a List while enumerating it throws InvalidOperationException.
            foreach (ErrorData errorData in errorInfo.m_errorDatas)
            {
                this.Add(errorData.ErrorCode, errorData.ColumnsData, errorData.FieldName);
            }
        }

        public void Add(ErrorInfo errorInfo , ReferenceIDInfo groupInfo)
        {
            foreach (ErrorData errorData in errorInfo.m_errorDatas)
            {
                // Files every source entry under the single key groupInfo in this instance,
                // whatever key the entry had in the source. The entries are new objects with the
                // same code, ColumnsData and field name, so later changes to either instance do
                // not affect the other's lists.
                this.Add(errorData.ErrorCode, errorData.ColumnsData, errorData.FieldName, groupInfo);
            }
        }

        public void Add(ErrorInfo errorInfo , ColumnsData columnsData)
        {
            foreach (ErrorData errorData in errorInfo.m_errorDatas)
            {
                // Keeps each source entry's code and field name but attaches the given columnsData
                // to all of them. Every resulting row is therefore located by that one
                // project-data row, and a null columnsData turns them all into code-only rows.
                this.Add(errorData.ErrorCode, columnsData, errorData.FieldName);
            }
        }

        public void Add(ErrorInfo errorInfo , int errorCode)
        {
            foreach (ErrorData errorData in errorInfo.m_errorDatas)
            {
                // Keeps each entry's ColumnsData and field name but overrides the code. For
                // example, a source holding codes 9026 and 9586 with errorCode 9473 yields two
                // entries, both coded 9473, each still pointing at its own row.
                this.Add(errorCode, errorData.ColumnsData, errorData.FieldName);
            }
        }
        /// <summary>
        /// Copies at most one entry per error code. The filter is m_errorCodeList, which records
        /// only codes added by this method, so a code that is already present through another Add
        /// overload is still copied once. For example, a source with codes 9026, 9026 and 9586 on
        /// an empty target adds the first 9026 and the 9586 and skips the second 9026. A later call
        /// bringing 9026 adds nothing until Initialize clears the list.
        /// </summary>
        public void AddwithNotExist(ErrorInfo errorInfo)
        {
            foreach (ErrorData errorData in errorInfo.m_errorDatas)
            {
                //エラーコードが登録されていない場合
                if (!m_errorCodeList.Contains(errorData.ErrorCode))
                {
                    //エラー情報を登録する
                    this.Add(errorData.ErrorCode, errorData.ColumnsData, errorData.FieldName);
                    //登録済みエラーコードを記録する
                    m_errorCodeList.Add(errorData.ErrorCode);
                }
            }
        }

        #endregion

        #region 取得
        
        /// <summary>
        /// エラー情報取得(グループ単位)
        /// </summary>
        /// <param name="groupInfo">指定コード</param>
        /// <returns>エラー情報</returns>
        public ErrorInfo Get( ReferenceIDInfo groupInfo )
        {
            // The result is built with the parameterless constructor, so it has no
            // ProjectDataManager. Call SetManager on it before calling its GetErrorTable when the
            // copied entries carry ColumnsData.
            ErrorInfo errInfo = new ErrorInfo();

            if (m_groupErrorDatas.ContainsKey(groupInfo))
            {
                foreach (ErrorData errorData in m_groupErrorDatas[groupInfo])
                {
                    // Copies are re-filed under the same key in the result, so the result's
                    // Count() and Count(groupInfo) both equal Count(groupInfo) here.
                    errInfo.Add(errorData.ErrorCode, errorData.ColumnsData, errorData.FieldName, groupInfo);
                }
            }

            // An unknown key returns an empty instance, never null, so callers can chain Count or
            // Add on the result without a null check.
            return errInfo;
        }

        /// <summary>
        /// エラー情報テーブル取得
        /// </summary>
        /// <returns>エラー情報テーブル</returns>
        public DataTable GetErrorTable()
        {
            // The table layout comes from TableDefinition. ErrorInfoToDataTable then writes the
            // columns ERROR_CODE, ERROR_CODE_SUB and ERROR_NOTE1 through ERROR_NOTE5 by name, so
            // that definition must contain those columns or the row writes throw.
            DataTable dt = this.CreateErrorDataTable();

            // Rows are appended to dt in place, one per flat-list entry in insertion order. The
            // returned reference is the same table, so it is not needed here.
            ErrorInfoToDataTable(dt);

            return dt;
        }


        /// <summary>
        /// エラー情報存在チェック
        /// </summary>
        /// <param name="ds">データセット</param>
        /// <returns>エラー情報の有無</returns>
        public static bool IsContainErrorInfo(DataSet ds)
        {
            bool isContain = false;
            
            // The && chain short-circuits, so a null DataSet, or one without ERROR_INFO, gives
            // false without an exception. A table that exists but has no rows also counts as no
            // error.
            if ( null != ds
              && ds.Tables.Contains("ERROR_INFO")
              && 0 < ds.Tables["ERROR_INFO"].Rows.Count )
            {
                isContain = true;
            }

            return isContain;
        }

        #endregion

        #region 関数

        /// <summary>
        /// ユニット診断継続の判定
        /// </summary>
        /// <param name="ds">エラー情報</param>
        /// <returns>
        /// true :SDカード関連状態またはユニット更新要のメッセージあり
        /// false:該当メッセージなし
        /// </returns>
        public static bool IsContinueUnitDiagnosis(DataSet ds)
        {
            // Returns true when any of the five SD-card states or the unit-update flag is set on
            // the message derived from the DataSet. When GetMessage yields null, the answer is
            // false.
            DataAccessLayerMessage message = DataAccessLayerMessage.GetMessage(ds);

            if (null != message)
            {
                // SDカード関連情報の解析
                if (    message.IsSDCardUnmount
                    ||  message.IsSDCardFileAccessStop
                    ||  message.IsSDCardDisableFormat
                    ||  message.IsSDCardWriteProtect
                    ||  message.IsSDCardFormatting
                    ||  message.IsNeedUnitUpdate)
                {
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// SDカードアンマウントの判定
        /// </summary>
        /// <param name="es">エラー情報</param>
        /// <returns>
        /// true :SDカードアンマウント
        /// false:SDカードアンマウントでない
        /// </returns>
        public static bool IsSDCardUnmount(DataSet es)
        {
            // Uses the same null handling as IsContinueUnitDiagnosis, narrowed to the unmount
            // flag. A true result here also makes IsContinueUnitDiagnosis true for the same
            // DataSet.
            DataAccessLayerMessage message = DataAccessLayerMessage.GetMessage(es);

            if (null != message)
            {
                // SDカード関連情報の解析
                if (message.IsSDCardUnmount)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// ユニットメンテナンスメッセージ設定為否
        /// </summary>
        /// <param name="es">エラー情報</param>
        /// <returns>
        /// true :ユニットメンテナンスメッセージ設定為り
        /// false:ユニットメンテナンスメッセージ設定為否
        /// </returns>
        public static bool IsNeedUnitUpdate(DataSet es)
        {
            // Tests only the unit-update flag. As with the other flag readers, it falls back to
            // false when no message is obtained.
            DataAccessLayerMessage message = DataAccessLayerMessage.GetMessage(es);

            if (null != message)
            {
                // ユニットメンテナンスメッセージ判定
                if (message.IsNeedUnitUpdate)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// プロジェクト不一致の判定
        /// </summary>
        /// <param name="es">エラー情報</param>
        /// <returns>
        /// true :プロジェクト不一致
        /// false:プロジェクト不一致でない
        /// </returns>
        public static bool IsMismatchProject(DataSet es)
        {
            // Reads the project-mismatch flag. That flag is not among those tested by
            // IsContinueUnitDiagnosis, so a mismatch alone leaves that method returning false.
            DataAccessLayerMessage message = DataAccessLayerMessage.GetMessage(es);

            if (null != message)
            {
                // プロジェクト不一致情報の解析
                if (message.IsMismatchProject)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// FWアップデート済みの判定
        /// </summary>
        /// <param name="es">エラー情報</param>
        /// <returns>
        /// true :FWアップデート済み(有効または無効)
        /// false:FWアップデート済みでない
        /// </returns>
        public static bool IsFWUpdateAlready(DataSet es)
        {
            // True when either FW-update flag is set, the disabled one or the enabled one. Both
            // flags false, or no message, give false.
            DataAccessLayerMessage message = DataAccessLayerMessage.GetMessage(es);

            if (null != message)
            {
                // FWアップデート関連情報の解析
                if (    message.IsFWUpdateAlreadyDisable
                    ||  message.IsFWUpdateAlreadyEnable)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// コピー関数
        /// </summary>
        /// <param name="from">データセット(from)</param>
        /// <param name="to">データセット(to)</param>
        public static void Copy(DataSet from, DataSet to)
        {
            // Nothing happens when the source is null, lacks ERROR_INFO, or has an empty
            // ERROR_INFO, so an existing target table stays exactly as it was.
            if (!IsContainErrorInfo(from)) return;

            // A copy is taken because a DataTable can belong to only one DataSet; adding the
            // source's own table to another set would throw ArgumentException and would also tie
            // the two sets together.
            DataTable errorTable = from.Tables["ERROR_INFO"].Copy();

            // If the target lacks the table, the copy is added whole; an existing table, even an
            // empty one, receives the rows.
            if (!to.Tables.Contains("ERROR_INFO"))
            {
                to.Tables.Add(errorTable);
            }
            else
            {
                foreach (DataRow row in errorTable.Rows)
                {
                    // Values are added by position from ItemArray, so the target table's column
                    // order and types must match the source's. Rows are appended after any already
                    // there, so repeated calls with the same source duplicate them.
                    to.Tables["ERROR_INFO"].Rows.Add(row.ItemArray);
                }
            }
        }

        /// <summary>
        /// クリア関数
        /// </summary>
        public static void Clear(DataSet from)
        {
            // Returns early when there is nothing to clear, which also covers a null DataSet and
            // an ERROR_INFO table that is already empty.
            if (!IsContainErrorInfo(from)) return;

            // DataTable.Clear removes all rows but keeps the table and its columns. Afterwards
            // IsContainErrorInfo returns false, while Tables.Contains still finds ERROR_INFO.
            from.Tables["ERROR_INFO"].Clear();
        }

        /// <summary>
        /// 置き換え関数
        /// </summary>
        /// <param name="from">データセット(from)</param>
        /// <param name="to">データセット(to)</param>
        public static void Replace(DataSet from, DataSet to)
        {
            // Both DataSets must hold ERROR_INFO. DataTableCollection.Remove(string) throws
            // ArgumentException when the name is absent from the target, and indexing a missing
            // table in from returns null, whose Copy call throws NullReferenceException.
            to.Tables.Remove("ERROR_INFO");
            // The copy keeps the source table independent of the target. Unlike Copy, the target's
            // earlier rows are discarded rather than merged, and an empty source table still
            // replaces the target's table.
            to.Tables.Add(from.Tables["ERROR_INFO"].Copy());
        }
        #endregion
        
        #region private メソッド

        /// <summary>
        /// エラー情報テーブル生成
        /// </summary>
        /// <returns>エラー情報テーブル</returns>
        private DataTable CreateErrorDataTable()
        {
            DataTable table = new DataTable();

            // The returned table is whatever CreateDataTable assigns to its out parameter, using
            // the arguments 2 and "ERROR"; the instance created on the line above is replaced by
            // it.
            TableDefinition.CreateDataTable(2, "ERROR", out table);

            return table;
        }

        /// <summary>
        /// テーブルへのデータセット
        /// </summary>
        /// <param name="dt">テーブルデータ</param>
        /// <returns>エラー情報テーブル</returns>
        private DataTable ErrorInfoToDataTable(DataTable dt)
        {
            string TableName;

            // One row is produced per entry, in the order the entries were added. The table-name
            // dispatch below is tried only for entries that carry ColumnsData.
            foreach (ErrorData errData in m_errorDatas)
            {
                DataRow row = dt.NewRow();

                // These are the defaults for every row: sub-code 0, ERROR_NOTE1 set to 0, and
                // empty strings for notes 2 to 5. Builders overwrite notes 1 and 2, and note 3
                // where they set an ID. Notes 4 and 5 always stay empty, as does note 3 for
                // builders that do not set it.
                row["ERROR_CODE"] = errData.ErrorCode;
                row["ERROR_CODE_SUB"] = 0;
                row["ERROR_NOTE1"] = 0;
                row["ERROR_NOTE2"] = string.Empty;
                row["ERROR_NOTE3"] = string.Empty;
                row["ERROR_NOTE4"] = string.Empty;
                row["ERROR_NOTE5"] = string.Empty;

                // Entries from Add(int, decimal), or any entry with null ColumnsData, are written
                // with only the code and the defaults. The manager is not consulted for them, so
                // such rows need no SetManager.
                if (null == errData.ColumnsData)
                {
                   dt.Rows.Add(row);
                   continue;
                }

                // Dispatch uses the table name reported by ColumnsData.Table. It is compared with
                // string.Equals, which is ordinal and case-sensitive, against each accessor's
                // TableName in turn, and the first match wins.
                TableName = errData.ColumnsData.Table.TableName;
                // Each branch's builder casts ColumnsData to its own subtype, so an entry whose
                // table name matches but whose object is another type throws InvalidCastException.
                // A null m_projectDataManager throws NullReferenceException here, at the first
                // comparison.
                if (TableName.Equals(this.m_projectDataManager.DevicesAccessor.TableName))
                {
                    DevicesErrorInfo(row, errData);
                }
                else if (TableName.Equals(this.m_projectDataManager.DeviceTagsAccessor.TableName))
                {
                    DeviceTagsErrorInfo(row, errData);
                }
                else if (TableName.Equals(this.m_projectDataManager.CompornentsAccessor.TableName))
                {
                    CompornentsErrorInfo(row, errData);
                }
                else if (TableName.Equals(this.m_projectDataManager.ServersAccessor.TableName))
                {
                    ServersErrorInfo(row, errData);
                }
                else if (TableName.Equals(this.m_projectDataManager.AccessTablesAccessor.TableName))
                {
                    AccessTablesErrorInfo(row, errData);
                }
                else if (TableName.Equals(this.m_projectDataManager.FieldsAccessor.TableName))
                {
                    FieldsErrorInfo(row, errData);
                }
                else if (TableName.Equals(this.m_projectDataManager.JobsAccessor.TableName))
                {
                    JobsErrorInfo(row, errData);
                }
                else if (TableName.Equals(this.m_projectDataManager.JobsNoticeDataAccessor.TableName))
                {
                    JobsNoticeDataErrorInfo(row, errData);
                }
                else if (TableName.Equals(this.m_projectDataManager.TriggerConditionsAccessor.TableName))
                {
                    TriggerConditionsErrorInfo(row, errData);
                }
                else if (TableName.Equals(this.m_projectDataManager.TriggerMonitorAccessor.TableName))
                {
                    TriggerMonitorErrorInfo(row, errData);
                }
                else if (TableName.Equals(this.m_projectDataManager.TriggerValueChangeAccessor.TableName))
                {
                    TriggerValueChangeErrorInfo(row, errData);
                }
                else if (TableName.Equals(this.m_projectDataManager.TriggerAppointAccessor.TableName))
                {
                    TriggerAppointErrorInfo(row, errData);
                }
                else if (TableName.Equals(this.m_projectDataManager.TriggerCycleAccessor.TableName))
                {
                    TriggerCycleErrorInfo(row, errData);
                }
                else if (TableName.Equals(this.m_projectDataManager.TriggerUnitAccessor.TableName))
                {
                    TriggerUnitErrorInfo(row, errData);
                }
                else if (TableName.Equals(this.m_projectDataManager.TriggerHandshakeAccessor.TableName))
                {
                    TriggerHandshakeErrorInfo(row, errData);
                }
                else if (TableName.Equals(this.m_projectDataManager.ActionsAccessor.TableName))
                {
                    ActionsErrorInfo(row, errData);
                }
                else if (TableName.Equals(this.m_projectDataManager.DbCommunicationsAccessor.TableName))
                {
                    DbCommunicationsErrorInfo(row, errData);
                }
                else if (TableName.Equals(this.m_projectDataManager.DbNoticeDataAccessor.TableName))
                {
                    DbNoticeDataErrorInfo(row, errData);
                }
                else if (TableName.Equals(this.m_projectDataManager.AllocationsAccessor.TableName))
                {
                    AllocationsErrorInfo(row, errData);
                }
                else if (TableName.Equals(this.m_projectDataManager.WhereConditionsAccessor.TableName))
                {
                    WhereConditionsErrorInfo(row, errData);
                }
                else if (TableName.Equals(this.m_projectDataManager.OrderByConditionsAccessor.TableName))
                {
                    OrderByConditionsErrorInfo(row, errData);
                }
                else if (TableName.Equals(this.m_projectDataManager.OperationsAccessor.TableName))
                {
                    OperationsErrorInfo(row, errData);
                }
                else if (TableName.Equals(this.m_projectDataManager.ExternalCommunicationsAccessor.TableName))
                {
                    ExternalCommunicationsErrorInfo(row, errData);
                }
                else if (TableName.Equals(this.m_projectDataManager.ExternalNoticeDataAccessor.TableName))
                {
                    ExternalNoticeDataErrorInfo(row, errData);
                }
                else if (TableName.Equals(this.m_projectDataManager.NetworkAccessor.TableName))
                {
                    NetworkErrorInfo(row, errData);
                }
                else if (TableName.Equals(this.m_projectDataManager.NetworkChannelsAccessor.TableName))
                {
                    NetworkChannelsErrorInfo(row, errData);
                }
                else if (TableName.Equals(this.m_projectDataManager.GlobalVariablesAccessor.TableName))
                {
                    GlobalVariablesErrorInfo(row, errData);
                }
                else if (TableName.Equals(this.m_projectDataManager.LocalVariablesAccessor.TableName))
                {
                    LocalVariablesErrorInfo(row, errData);
                }
                else if (TableName.Equals(this.m_projectDataManager.SystemVariableAccessor.TableName))
                {
                    SystemVariablesErrorInfo(row, errData);
                }
                else if (TableName.Equals(this.m_projectDataManager.DbBuffersAccessor.TableName))
                {
                    DbBuffersErrorInfo(row, errData);
                }
                else if (TableName.Equals(this.m_projectDataManager.DbBuffersNoticeAccessor.TableName))
                {
                    DbBuffersNoticeErrorInfo(row, errData);
                }
                else if (TableName.Equals(this.m_projectDataManager.DbBuffersRequiestAccessor.TableName))
                {
                    DbBuffersRequiestErrorInfo(row, errData);
                }
                else if (TableName.Equals(this.m_projectDataManager.SecurityAccessor.TableName))
                {
                    SecurityErrorInfo(row, errData);
                }
                else if (TableName.Equals(this.m_projectDataManager.UsersAccessor.TableName))
                {
                    UsersErrorInfo(row, errData);
                }
                else if (TableName.Equals(this.m_projectDataManager.MatrixLedAccessor.TableName))
                {
                    MatrixLedErrorInfo(row, errData);
                }
                else if (TableName.Equals(this.m_projectDataManager.ProjectInfoAccessor.TableName))
                {
                    ProjectInfoErrorInfo(row, errData);
                }
                else if (TableName.Equals(this.m_projectDataManager.ConnectionsAccessor.TableName))
                {
                    ConnectionsErrorInfo(row, errData);
                }

                // A name matching none of the accessors still produces a row, carrying only the
                // defaults set above.
                dt.Rows.Add(row);
            }

            return dt;
        }

        /// <summary>
        /// 装置テーブルエラー情報
        /// </summary>
        /// <param name="row">エラー情報</param>
        /// <param name="errData">エラー情報構造体</param>
        private void DevicesErrorInfo(DataRow row, ErrorData errData)
        {
            // Builds ERROR_NOTE1 as 3 * 0x100 + 0x10 = 0x310 (784). ERROR_NOTE2 joins the device's
            // order, the device name and the field name with ESC. For example, Order 4, name
            // "PLC1" and field "IP_ADDR" give "4<ESC>PLC1<ESC>IP_ADDR".
            DevicesColumnsData devicesData = (DevicesColumnsData)errData.ColumnsData;

            // 第1詳細テーブル
            UInt16 uDetail1 = 0;
            // 第1詳細文字列
            string strDetail = string.Empty;

            //■第1詳細-3:装置
            uDetail1 += (UInt16)(3 * 0x100);

            //・第1詳細文字列-1〜-16装置文字列情報
            strDetail += devicesData.Order + this.Delimiter + devicesData.DeviceName;

            //■第1詳細-1:テーブル名カラム番号テーブル
            uDetail1 += 0x10;

            //・第1詳細文字列:パス+区切り文字+文字列
            strDetail += this.Delimiter + errData.FieldName;

            // ERROR_NOTE1 receives a UInt16 here, replacing the int 0 written as a default, so the
            // column's type must accept both.
            row["ERROR_NOTE1"] = uDetail1;
            row["ERROR_NOTE2"] = strDetail;
            // ERROR_NOTE3 holds the device ID as text, formatted by string.Format with the current
            // culture.
            row["ERROR_NOTE3"] = string.Format("{0}", devicesData.DeviceId);
        }

        /// <summary>
        /// 保存テーブルエラー情報
        /// </summary>
        /// <param name="row">エラー情報</param>
        /// <param name="errData">エラー情報構造体</param>
        private void DeviceTagsErrorInfo(DataRow row, ErrorData errData)
        {
            // Same layout as the device builder, with category 2: 2 * 0x100 + 0x10 = 0x210 (528).
            // The path carries the tag's order and tag name before the field name, and ERROR_NOTE3
            // holds the tag ID.
            DeviceTagsColumnsData deviceTagseData = (DeviceTagsColumnsData)errData.ColumnsData;

            // 第1詳細テーブル
            UInt16 uDetail1 = 0;
            // 第1詳細文字列
            string strDetail = string.Empty;

            //■第1詳細-2ビット:プロジェクトデータ部分にあるメモリタグ
            uDetail1 += (UInt16)(2 * 0x100);

            //・第1詳細文字列-1〜-16装置文字列情報
            strDetail += deviceTagseData.Order + this.Delimiter + deviceTagseData.TagName;

            //■第1詳細-1:テーブル名カラム番号テーブル
            uDetail1 += 0x10;

            //・第1詳細文字列:パス+区切り文字+文字列
            strDetail += this.Delimiter + errData.FieldName;

            row["ERROR_NOTE1"] = uDetail1;
            row["ERROR_NOTE2"] = strDetail;
            row["ERROR_NOTE3"] = string.Format("{0}", deviceTagseData.TagId);
        }

        /// <summary>
        /// 構成追加表テーブルエラー情報
        /// </summary>
        /// <param name="row">エラー情報</param>
        /// <param name="errData">エラー情報構造体</param>
        private void CompornentsErrorInfo(DataRow row, ErrorData errData)
        {
            // The builder also reads comData.DeviceTagsData below, so the related tag data must be
            // present on the component row or a NullReferenceException follows.
            CompornentsColumnsData comData = (CompornentsColumnsData)errData.ColumnsData;

            // 第1詳細テーブル
            UInt16 uDetail1 = 0;
            // 第1詳細文字列
            string strDetail = string.Empty;

            // Error 9030 and every other code take identical steps, so the result does not depend
            // on the code: 2 * 0x100 + 0x20 = 0x220 (544), with the parent tag's order and name
            // leading the path.
            if (9030 == errData.ErrorCode)
            {
                //■第1詳細-2ビット:プロジェクトデータ部分にあるメモリタグ
                uDetail1 += (UInt16)(2 * 0x100);

                //・第1詳細文字列-1〜-16保存名文字列情報
                strDetail += comData.DeviceTagsData.Order + this.Delimiter + comData.DeviceTagsData.TagName;
                //■第1詳細-2:テーブル名カラム番号テーブル（512）手動設定
                uDetail1 += 0x20;
            }
            else
            {
                //■第1詳細-2ビット:プロジェクトデータ部分にあるメモリタグ
                uDetail1 += (UInt16)(2 * 0x100);

                //・第1詳細文字列-1〜-16保存名文字列情報
                strDetail += comData.DeviceTagsData.Order + this.Delimiter + comData.DeviceTagsData.TagName;
                //■第1詳細-2:テーブル名カラム番号テーブル
                uDetail1 += 0x20;
            }

            //・第1詳細文字列-1〜-16構成名文字列情報
            strDetail += this.Delimiter + comData.Order + this.Delimiter + comData.ComponentName;

            //・第1詳細文字列:パス+区切り文字+文字列
            strDetail += this.Delimiter + errData.FieldName;

            row["ERROR_NOTE1"] = uDetail1;
            row["ERROR_NOTE2"] = strDetail;
            // The path places the component's order and name after the tag's pair, giving five
            // ESC-separated parts including the field name. ERROR_NOTE3 joins the tag ID and the
            // component ID with an underscore, for example "12_3".
            row["ERROR_NOTE3"] = string.Format("{0}_{1}", comData.TagId, comData.ComponentId);
        }

        /// <summary>
        /// サーバテーブルエラー情報
        /// </summary>
        /// <param name="row">エラー情報</param>
        /// <param name="errData">エラー情報構造体</param>
        private void ServersErrorInfo(DataRow row, ErrorData errData)
        {
            // Category 5: 5 * 0x100 + 0x10 = 0x510 (1296). The path is server order, server name
            // and field name, and ERROR_NOTE3 holds the server ID.
            ServersColumnsData serverData = (ServersColumnsData)errData.ColumnsData;

            // 第1詳細テーブル
            UInt16 uDetail1 = 0;
            // 第1詳細文字列
            string strDetail = string.Empty;

            //■第1詳細-5ビット:プロジェクトデータ部分にあるその他データ詳細
            uDetail1 += (UInt16)(5 * 0x100);

            //・第1詳細文字列-1〜-16サーバ文字列情報
            strDetail += serverData.Order + this.Delimiter + serverData.ServerName;

            //■第1詳細-1:テーブル名カラム番号テーブル
            uDetail1 += 0x10;

            //・第1詳細文字列:パス+区切り文字+文字列
            strDetail += this.Delimiter + errData.FieldName;

            row["ERROR_NOTE1"] = uDetail1;
            row["ERROR_NOTE2"] = strDetail;
            row["ERROR_NOTE3"] = string.Format("{0}", serverData.ServerId);
        }

        /// <summary>
        /// アクセス対象テーブル設定表テーブルエラー情報
        /// </summary>
        /// <param name="row">エラー情報</param>
        /// <param name="errData">エラー情報構造体</param>
        private void AccessTablesErrorInfo(DataRow row, ErrorData errData)
        {
            AccessTablesColumnsData accessTablesData = (AccessTablesColumnsData)errData.ColumnsData;

            // 第1詳細テーブル
            UInt16 uDetail1 = 0;
            // 第1詳細文字列
            string strDetail = string.Empty;

            // エラーコード別の制御
            switch(errData.ErrorCode)
            {
                // For 9026 the detail is set outright to 0x4F0 (1264) rather than accumulated. The
                // path is order, table name and field name, built in one expression.
                case 9026:      //9026 関連データ残存エラー（DB）

                    //■第1詳細-4ビット:プロジェクトデータ部分にある設計対象DB
                    uDetail1 = 0x4F0;

                    //・第1詳細文字列:パス + 区切り文字 + フィールド名
                    strDetail = accessTablesData.Order + this.Delimiter + accessTablesData.TableName + this.Delimiter + errData.FieldName;
                    break;

                // Any other code gives 4 * 0x100 + 0x10 = 0x410 (1040), with the same three path
                // parts built in two steps.
                default:

                    //■第1詳細-4ビット:プロジェクトデータ部分にある設計対象DB
                    uDetail1 += (UInt16)(4 * 0x100);

                    //・第1詳細文字列-1〜-16アクセス文字列情報
                    strDetail += accessTablesData.Order + this.Delimiter + accessTablesData.TableName;

                    //■第1詳細-1:テーブル名カラム番号テーブル
                    uDetail1 += 0x10;

                    //・第1詳細文字列:パス+区切り文字+文字列
                    strDetail += this.Delimiter + errData.FieldName;
                    break;
            }

            row["ERROR_NOTE1"] = uDetail1;
            row["ERROR_NOTE2"] = strDetail;
            // The access table's ID is written for every code, including 9026.
            row["ERROR_NOTE3"] = string.Format("{0}", accessTablesData.TableId);
        }

        /// <summary>
        /// フィールド設定表テーブルエラー情報
        /// </summary>
        /// <param name="row">エラー情報</param>
        /// <param name="errData">エラー情報構造体</param>
        private void FieldsErrorInfo(DataRow row, ErrorData errData)
        {
            FieldsColumnsData fieldData = (FieldsColumnsData)errData.ColumnsData;

            // 第1詳細テーブル
            UInt16 uDetail1 = 0;
            // 第1詳細文字列
            string strDetail = string.Empty;

            // エラーコード補正
            UInt16 uAfterErrorCode = 0;                                          

            // エラーコード別の制御
            switch(errData.ErrorCode)
            {
                // 9026 sets 0x4F0 (1264), as the access-table builder does, but uses the DB field
                // name as the middle part of the path.
                case 9026:      //9026 関連データ残存エラー（DB）

                    //■第1詳細-4ビット:プロジェクトデータ部分にある設計対象DB
                    uDetail1 = 0x4F0;

                    //・第1詳細文字列:パス + 区切り文字 + フィールド名
                    strDetail = fieldData.Order + this.Delimiter + fieldData.DbFieldName + this.Delimiter + errData.FieldName;
                    break;

                // 9586 gives 20 * 0x100 + 1 = 0x1401 (5121). ERROR_NOTE2 is left empty, and the
                // error code is kept.
                case 9586:            // エラーコード9586:登録する時、関連データがありません。（MESI転送タグ情報）

                    //■第1詳細-20ビット、第1詳細-1
                    uDetail1 = (20 * 0x100) + 1;

                    break;

                // 9587 gives 0x1402 (5122), also with an empty path. It sets uAfterErrorCode, so
                // the row is written out under code 9586 instead of 9587.
                case 9587:            // エラーコード9587:登録する時、関連データがありません。（アクセス対象テーブル設定情報） 

                    //■第1詳細-20ビット、第1詳細-2
                    uDetail1 = (20 * 0x100) + 2;
                    //■第1詳細テーブルの参照先エラーコード①エラー書き換え
                    uAfterErrorCode = 9586;
                    break;

                // Other codes use the parent access table: 4 * 0x100, plus 0x20 when its
                // TableTypeCode is 1 and 0x30 otherwise, giving 0x420 (1056) or 0x430 (1072). The
                // path is table order, table name, field order, field name and error field name,
                // five parts in all.
                default:

                    //■第1詳細-4ビット:プロジェクトデータ部分にある設計対象DB
                    uDetail1 += (UInt16)(4 * 0x100);

                    //・第1詳細文字列-1〜-16アクセステーブル名文字列情報
                    strDetail += fieldData.AccessTablesData.Order + this.Delimiter + fieldData.AccessTablesData.TableName;

                    //■第1詳細-1:単表・参照表メソッドによって処理が異なる
                    if (1 == fieldData.AccessTablesData.TableTypeCode)
                    {
                       //■第1詳細-1:単表の場合、,テーブル名カラム番号テーブル
                        uDetail1 += 0x20;
                    }
                    else
                    {
                        //■第1詳細-1:参照表の場合、テーブル名カラム番号テーブル
                        uDetail1 += 0x30;
                    }

                    //・第1詳細文字列-1〜-16アクセスフィールド文字列情報
                    strDetail += this.Delimiter + fieldData.Order + this.Delimiter + fieldData.FieldName;

                    //・第1詳細文字列:パス+区切り文字+文字列
                    strDetail += this.Delimiter + errData.FieldName;
                    break;
            }

            // Only the 9587 branch sets a nonzero value, so ERROR_CODE is rewritten for that code
            // alone. The stored ErrorData keeps its original code.
            if (0 < uAfterErrorCode)
            {
                //■第1詳細-1:第1詳細テーブルの参照先エラーコード①エラー書き換え
                row["ERROR_CODE"] = uAfterErrorCode;
            }

            row["ERROR_NOTE1"] = uDetail1;
            row["ERROR_NOTE2"] = strDetail;
            // ERROR_NOTE3 is the table ID and the field ID joined by an underscore. It is written
            // for every branch, including those that leave the path empty.
            row["ERROR_NOTE3"] = string.Format("{0}_{1}", fieldData.TableId, fieldData.FieldId);

        }

        /// <summary>
        /// ジョブ表テーブルエラー情報
        /// </summary>
        /// <param name="row">エラー情報</param>
        /// <param name="errData">エラー情報構造体</param>
        private void JobsErrorInfo(DataRow row, ErrorData errData)
        {
            JobsColumnsData jobsData = (JobsColumnsData)errData.ColumnsData;

            // 第1詳細テーブル
            UInt16 uDetail1 = 0;
            // 第1詳細文字列
            string strDetail = string.Empty;

            //■第1詳細-1ビット:プロジェクトデータ部分にあるジョブ
            uDetail1 += (UInt16)(1 * 0x100);

            //・第1詳細文字列-1〜-16ジョブ名文字列情報
            strDetail += jobsData.Order + this.Delimiter + jobsData.JobName;

            // A null or empty field name leaves the detail at 0x100 (256) and the path as job
            // order ESC job name. With a field name, the detail becomes 0x190 (400) and the field
            // name is appended. Unlike the other builders that append the field name, this one
            // skips the segment when there is none.
            if (!string.IsNullOrEmpty(errData.FieldName))
            {
                //■第1詳細-2:テーブル名カラム番号テーブル
                uDetail1 += 0x90;

                //・第1詳細文字列:パス+区切り文字+文字列
                strDetail += this.Delimiter + errData.FieldName;
            }

            row["ERROR_NOTE1"] = uDetail1;
            row["ERROR_NOTE2"] = strDetail;
            // Only the job ID is written to ERROR_NOTE3, so every error on the same job shares
            // this value.
            row["ERROR_NOTE3"] = string.Format("{0}", jobsData.JobId);
        }

        /// <summary>
        /// 通知データテーブルエラー情報
        /// </summary>
        /// <param name="row">エラー情報</param>
        /// <param name="errData">エラー情報構造体</param>
        private void JobsNoticeDataErrorInfo(DataRow row, ErrorData errData)
        {
            // The detail starts at 0x100, and SetJobNoticeCodeErrerDetail adds 0x50 to 0x80 for
            // notice codes 1 to 4; notice code 3 gives 0x170 (368). A code outside 1 to 4 adds
            // nothing, leaving 0x100. The path is job order, job name, notice ID and field name.
            JobsNoticeDataColumnsData jobData = (JobsNoticeDataColumnsData)errData.ColumnsData;

            // 第1詳細テーブル
            UInt16 uDetail1 = 0;
            // 第1詳細文字列
            string strDetail = string.Empty;

            //■第1詳細-1ビット:プロジェクトデータ部分にあるジョブ
            uDetail1 += (UInt16)(1 * 0x100);

            //・第1詳細文字列-1〜-16保存名文字列情報
            strDetail += jobData.JobsData.Order + this.Delimiter + jobData.JobsData.JobName;

            // ジョブ文表エラーコード別詳細情報取得
            this.SetJobNoticeCodeErrerDetail(jobData.JobNoticeCode, ref uDetail1);

            //・第1詳細文字列-1〜-16番号文字列
            strDetail += this.Delimiter + jobData.NoticeId;

            //・第1詳細文字列:パス+区切り文字+文字列
            strDetail += this.Delimiter + errData.FieldName;

            row["ERROR_NOTE1"] = uDetail1;
            row["ERROR_NOTE2"] = strDetail;
            // Several notices of one job share this ERROR_NOTE3 value; they are told apart only by
            // the notice ID in the path.
            row["ERROR_NOTE3"] = string.Format("{0}", jobData.JobId);
        }

        /// <summary>
        /// トリガ条件表テーブルエラー情報
        /// </summary>
        /// <param name="row">エラー情報</param>
        /// <param name="errData">エラー情報構造体</param>
        private void TriggerConditionsErrorInfo(DataRow row, ErrorData errData)
        {
            // The detail is 0x110 (272) in every case. For condition type 5, it then adds 4 when
            // the job's TriggerCombinationCode is 6 and 2 otherwise, giving 0x114 (276) or 0x112
            // (274).
            TriggerConditionsColumnsData tcData = (TriggerConditionsColumnsData)errData.ColumnsData;

            // 第1詳細テーブル
            UInt16 uDetail1 = 0;
            // 第1詳細文字列
            string strDetail = string.Empty;

            //■第1詳細-1ビット:プロジェクトデータ部分にあるジョブ
            uDetail1 += (UInt16)(1 * 0x100);

            //・第1詳細文字列-1〜-16保存名文字列情報
            strDetail += tcData.JobsData.Order + this.Delimiter + tcData.JobsData.JobName;

            //■第1詳細-1:条件タイプCD=1(ch監視)/2(値変化)/3(任意発火)/4(周期発火)/5(専用部発火)
            uDetail1 += 0x10;

            //専用部発火の場合以外、・第1詳細文字列-1〜-16構成名文字列情報
            if (5 != tcData.ConditionTypeCode)
            {
                // For condition types other than 5, the path gains the condition order from
                // ConverConditionsOrder and then the field name. For type 5 the path stays as job
                // order ESC job name, and the field name is not written.
                strDetail += this.Delimiter + this.ConverConditionsOrder(tcData);

                //・第1詳細文字列:パス+区切り文字+文字列
                strDetail += this.Delimiter + errData.FieldName;
            }
            else
            {
                //■第1詳細-1:専用部参照表=6/ジョブ表参照=7=ジョブ
                if (6 == tcData.JobsData.TriggerCombinationCode)
                {
                    //■第1詳細-1:専用部参照表=6の場合、専用部
                    uDetail1 += 4;
                }
                else
                {
                    //■第1詳細-1:ジョブ表参照=7の場合、専用部
                    uDetail1 += 2;
                }
            }
            
            row["ERROR_NOTE1"] = uDetail1;
            row["ERROR_NOTE2"] = strDetail;
            // ERROR_NOTE3 is the job ID and the condition ID joined by an underscore, the same key
            // format used by the trigger-detail builders below.
            row["ERROR_NOTE3"] = string.Format("{0}_{1}", tcData.JobId, tcData.ConditionId);
        }

        /// <summary>
        /// チャネル監視テーブルエラー情報
        /// </summary>
        /// <param name="row">エラー情報</param>
        /// <param name="errData">エラー情報構造体</param>
        private void TriggerMonitorErrorInfo(DataRow row, ErrorData errData)
        {
            // The monitor, value-change, appoint, cycle and unit builders all produce 0x110 (272)
            // with the path job order, job name, parent condition order and field name. They
            // differ only in which ColumnsData subtype they cast. The job is reached through
            // TriggerConditionsData, which must be set on the row.
            TriggerMonitorColumnsData tmData = (TriggerMonitorColumnsData)errData.ColumnsData; 
	    
            // 第1詳細テーブル
            UInt16 uDetail1 = 0;
            // 第1詳細文字列
            string strDetail = string.Empty;
	    
            //■第1詳細-1ビット:プロジェクトデータ部分にあるジョブ
            uDetail1 += (UInt16)(1 * 0x100);
	    
            //・第1詳細文字列-1〜-16保存名文字列情報
            strDetail += tmData.TriggerConditionsData.JobsData.Order + this.Delimiter + tmData.TriggerConditionsData.JobsData.JobName;
	    
            //■第1詳細-1:条件タイプCD=1(ch監視)/2(値変化)/3(任意発火)/4(周期発火)/5(専用部発火)
            uDetail1 += 0x10;
	    
            //・第1詳細文字列-1〜-16条件テーブルの条件テーブルNo文字列情報
            strDetail += this.Delimiter + this.ConverConditionsOrder(tmData.TriggerConditionsData);

            //・第1詳細文字列:パス+区切り文字+文字列
            strDetail += this.Delimiter + errData.FieldName;
	
            row["ERROR_NOTE1"] = uDetail1;
            row["ERROR_NOTE2"] = strDetail;
            row["ERROR_NOTE3"] = string.Format("{0}_{1}", tmData.JobId, tmData.ConditionId);
        }

        /// <summary>
        /// 値変化テーブルエラー情報
        /// </summary>
        /// <param name="row">エラー情報</param>
        /// <param name="errData">エラー情報構造体</param>
        private void TriggerValueChangeErrorInfo(DataRow row, ErrorData errData)
        {
            // Value-change variant of the layout above. The condition order comes from the parent
            // condition row, not from the value-change row itself.
            TriggerValueChangeColumnsData tvcData = (TriggerValueChangeColumnsData)errData.ColumnsData;

            // 第1詳細テーブル
            UInt16 uDetail1 = 0;
            // 第1詳細文字列
            string strDetail = string.Empty;

            //■第1詳細-1ビット:プロジェクトデータ部分にあるジョブ
            uDetail1 += (UInt16)(1 * 0x100);

            //・第1詳細文字列-1〜-16保存名文字列情報
            strDetail += tvcData.TriggerConditionsData.JobsData.Order + this.Delimiter + tvcData.TriggerConditionsData.JobsData.JobName;

            //■第1詳細-1:条件タイプCD=1(ch監視)/2(値変化)/3(任意発火)/4(周期発火)/5(専用部発火)
            uDetail1 += 0x10;

            //・第1詳細文字列-1〜-16条件テーブルの条件テーブルNo文字列情報
            strDetail += this.Delimiter + this.ConverConditionsOrder(tvcData.TriggerConditionsData);

            //・第1詳細文字列:パス+区切り文字+文字列
            strDetail += this.Delimiter + errData.FieldName;

            row["ERROR_NOTE1"] = uDetail1;
            row["ERROR_NOTE2"] = strDetail;
            row["ERROR_NOTE3"] = string.Format("{0}_{1}", tvcData.JobId, tvcData.ConditionId);
        }

        /// <summary>
        /// 任意発火テーブルエラー情報
        /// </summary>
        /// <param name="row">エラー情報</param>
        /// <param name="errData">エラー情報構造体</param>
        private void TriggerAppointErrorInfo(DataRow row, ErrorData errData)
        {
            // Appoint variant, with the same 0x110 detail and four-part path, keyed in ERROR_NOTE3
            // by job ID and condition ID.
            TriggerAppointColumnsData taData = (TriggerAppointColumnsData)errData.ColumnsData;

            // 第1詳細テーブル
            UInt16 uDetail1 = 0;
            // 第1詳細文字列
            string strDetail = string.Empty;

            //■第1詳細-1ビット:プロジェクトデータ部分にあるジョブ
            uDetail1 += (UInt16)(1 * 0x100);

            //・第1詳細文字列-1〜-16保存名文字列情報
            strDetail += taData.TriggerConditionsData.JobsData.Order + this.Delimiter + taData.TriggerConditionsData.JobsData.JobName;

            //■第1詳細-1:条件タイプCD=1(ch監視)/2(値変化)/3(任意発火)/4(周期発火)/5(専用部発火)
            uDetail1 += 0x10;

            //・第1詳細文字列-1〜-16条件テーブルの条件テーブルNo文字列情報
            strDetail += this.Delimiter + this.ConverConditionsOrder(taData.TriggerConditionsData);

            //・第1詳細文字列:パス+区切り文字+文字列
            strDetail += this.Delimiter + errData.FieldName;

            row["ERROR_NOTE1"] = uDetail1;
            row["ERROR_NOTE2"] = strDetail;
            row["ERROR_NOTE3"] = string.Format("{0}_{1}", taData.JobId, taData.ConditionId);
        }

        /// <summary>
        /// 周期発火テーブルエラー情報
        /// </summary>
        /// <param name="row">エラー情報</param>
        /// <param name="errData">エラー情報構造体</param>
        private void TriggerCycleErrorInfo(DataRow row, ErrorData errData)
        {
            // Cycle variant with the same output shape. For example, job order 2, condition order
            // 5 and field F give 2 ESC job name ESC 5 ESC F.
            TriggerCycleColumnsData tcData = (TriggerCycleColumnsData)errData.ColumnsData;

            // 第1詳細テーブル
            UInt16 uDetail1 = 0;
            // 第1詳細文字列
            string strDetail = string.Empty;

            //■第1詳細-1ビット:プロジェクトデータ部分にあるジョブ
            uDetail1 += (UInt16)(1 * 0x100);

            //・第1詳細文字列-1〜-16保存名文字列情報
            strDetail += tcData.TriggerConditionsData.JobsData.Order + this.Delimiter + tcData.TriggerConditionsData.JobsData.JobName;

            //■第1詳細-1:条件タイプCD=1(ch監視)/2(値変化)/3(任意発火)/4(周期発火)/5(専用部発火)
            uDetail1 += 0x10;

            //・第1詳細文字列-1〜-16条件テーブルの条件テーブルNo
            strDetail += this.Delimiter + this.ConverConditionsOrder(tcData.TriggerConditionsData);

            //・第1詳細文字列:パス+区切り文字+文字列
            strDetail += this.Delimiter + errData.FieldName;

            row["ERROR_NOTE1"] = uDetail1;
            row["ERROR_NOTE2"] = strDetail;
            row["ERROR_NOTE3"] = string.Format("{0}_{1}", tcData.JobId, tcData.ConditionId);
        }

        /// <summary>
        /// ユニット個別テーブルエラー情報
        /// </summary>
        /// <param name="row">エラー情報</param>
        /// <param name="errData">エラー情報構造体</param>
        private void TriggerUnitErrorInfo(DataRow row, ErrorData errData)
        {
            // Unit variant. The detail is the same fixed 0x110 whatever the parent condition's
            // type code is, unlike TriggerConditionsErrorInfo.
            TriggerUnitColumnsData tueData = (TriggerUnitColumnsData)errData.ColumnsData;

            // 第1詳細テーブル
            UInt16 uDetail1 = 0;
            // 第1詳細文字列
            string strDetail = string.Empty;

            //■第1詳細-1ビット:プロジェクトデータ部分にあるジョブ
            uDetail1 += (UInt16)(1 * 0x100);
            //・第1詳細文字列-1〜-16保存名文字列情報
            strDetail += tueData.TriggerConditionsData.JobsData.Order + this.Delimiter + tueData.TriggerConditionsData.JobsData.JobName;
            //■第1詳細-1:条件タイプCD=1(ch監視)/2(値変化)/3(任意発火)/4(周期発火)/5(専用部発火)
            uDetail1 += 0x10;
            //・第1詳細文字列-1〜-16条件テーブルの条件テーブルNo
            strDetail += this.Delimiter + this.ConverConditionsOrder(tueData.TriggerConditionsData);

            //・第1詳細文字列:パス+区切り文字+文字列
            strDetail += this.Delimiter + errData.FieldName;

            row["ERROR_NOTE1"] = uDetail1;
            row["ERROR_NOTE2"] = strDetail;
            row["ERROR_NOTE3"] = string.Format("{0}_{1}", tueData.JobId, tueData.ConditionId);
        }

        /// <summary>
        /// ユニットハンドシェイク専用部テーブルエラー情報
        /// </summary>
        /// <param name="row">エラー情報</param>
        /// <param name="errData">エラー情報構造体</param>
        private void TriggerHandshakeErrorInfo(DataRow row, ErrorData errData)
        {
            TriggerHandshakeColumnsData thData = (TriggerHandshakeColumnsData)errData.ColumnsData;

            // 第1詳細テーブル
            UInt16 uDetail1 = 0;

            // uTypeCode defaults to 1 and becomes 2 only for the fields STRT_REQ2_CLS_CD and
            // END_RES2_CLS_CD. It is written as the third path part, between the job name and the
            // field name.
            UInt16 uTypeCode = 1;

            // 第1詳細文字列
            string strDetail = string.Empty;

            //■第1詳細-1ビット:プロジェクトデータ部分にあるジョブ
            uDetail1 += (UInt16)(1 * 0x100);
            //・第1詳細文字列-1〜-16保存名文字列情報
            strDetail += thData.TriggerConditionsData.JobsData.Order + this.Delimiter + thData.TriggerConditionsData.JobsData.JobName;

            //■第1詳細-1:条件タイプCD=1(ch監視)/2(値変化)/3(任意発火)/4(周期発火)/5(専用部発火)
            uDetail1 += 0x10;

            //■第1詳細-1:専用部参照表=6/ジョブ表参照=7
            if (6 == thData.TriggerConditionsData.JobsData.TriggerCombinationCode)
            {
                //手順５：第1詳細－１ 条件タイプCD=1(ch監視)/2(値変化)/3(任意発火)/4(周期発火)/5(専用部発火)
                uDetail1 += 3;
            }
            else
            {
                //手順５：第1詳細－１ 条件タイプCD=1(ch監視)/2(値変化)/3(任意発火)/4(周期発火)/5(専用部発火)
                uDetail1++;
            }

            //手順７の再転送要求トリガチャネルと処理要求完了通知トリガチャネルのみ場合、手順５：第1詳細文字列-1 再転送要求制御CD=1/2 or 処理要求完了通知制御CD=1/2
            if (   "STRT_REQ2_CLS_CD" == errData.FieldName
                || "END_RES2_CLS_CD" == errData.FieldName)
            {
                // The field names are compared with the string == operator, which is exact and
                // case-sensitive, so any other spelling keeps the value 1.
                uTypeCode = 2;
            }

            //場合以外、手順７：第1詳細文字列-1 処理要求制御CD=1固定
            strDetail += this.Delimiter + uTypeCode;
            //・第1詳細文字列:パス+区切り文字+文字列
            strDetail += this.Delimiter + errData.FieldName;

            // The detail is 0x110 plus 3 when the job's TriggerCombinationCode is 6, and plus 1
            // otherwise, giving 0x113 (275) or 0x111 (273). The condition order is not part of
            // this path.
            row["ERROR_NOTE1"] = uDetail1;
            row["ERROR_NOTE2"] = strDetail;
            row["ERROR_NOTE3"] = string.Format("{0}_{1}", thData.JobId, thData.ConditionId);
        }

        /// <summary>
        /// 動作表テーブルエラー情報
        /// </summary>
        /// <param name="row">エラー情報</param>
        /// <param name="errData">エラー情報構造体</param>
        private void ActionsErrorInfo(DataRow row, ErrorData errData)
        {
            // The detail is 0x100 plus the routine-type step from SetRoutineTypeCodeErrerDetail:
            // 0x20, 0x30 or 0x40 for types 1 to 3, and nothing for any other type. Type 2 gives
            // 0x130 (304). The path is job order, job name and action order; this builder does not
            // append the field name.
            ActionsColumnsData acData = (ActionsColumnsData)errData.ColumnsData;

            // 第1詳細テーブル
            UInt16 uDetail1 = 0;
            // 第1詳細文字列
            string strDetail = string.Empty;

            //■第1詳細-1ビット:プロジェクトデータ部分にあるジョブ
            uDetail1 += (UInt16)(1 * 0x100);

            //・第1詳細文字列-1〜-16保存名文字列情報
            strDetail += acData.JobsData.Order + this.Delimiter + acData.JobsData.JobName;

            // ジョブ文表エラーコード別詳細情報取得
            this.SetRoutineTypeCodeErrerDetail(acData.RoutineTypeCode, ref uDetail1);

            //・第1詳細文字列-2:第1詳細文字列,-1~-16
            strDetail += this.Delimiter + acData.Order;

            row["ERROR_NOTE1"] = uDetail1;
            row["ERROR_NOTE2"] = strDetail;
            // ERROR_NOTE3 joins the job ID, the routine type and the action ID with underscores,
            // for example "7_2_15". The action-family builders below use the same three-part key.
            row["ERROR_NOTE3"] = string.Format("{0}_{1}_{2}", acData.JobId, acData.RoutineTypeCode, acData.ActionId);
        }

        /// <summary>
        /// DB通信実行テーブルエラー情報
        /// </summary>
        /// <param name="row">エラー情報</param>
        /// <param name="errData">エラー情報構造体</param>
        private void DbCommunicationsErrorInfo(DataRow row, ErrorData errData)
        {
            // Builds on the action layout: the job pair, the routine-type step and the parent
            // action's order come first.
            DbCommunicationsColumnsData dbCommuData = (DbCommunicationsColumnsData)errData.ColumnsData;

            // 第1詳細テーブル
            UInt16 uDetail1 = 0;
            // 第1詳細文字列
            string strDetail = string.Empty;

            //■第1詳細-1ビット:プロジェクトデータ部分にあるジョブ
            uDetail1 += (UInt16)(1 * 0x100);

            //・第1詳細文字列-1〜-16保存名文字列情報
            strDetail += dbCommuData.JobsData.Order + this.Delimiter + dbCommuData.JobsData.JobName;

            // ジョブ文表エラーコード別詳細情報取得
            this.SetRoutineTypeCodeErrerDetail(dbCommuData.RoutineTypeCode, ref uDetail1);

            //・第1詳細文字列-2:第1詳細文字列,-1~-16
            strDetail += this.Delimiter + dbCommuData.ActionsData.Order;

            //処理対象DBCDと、ODBC_URL_設定値の関連エラーの際、該当画面を表示する
            if ("TRGT_NM_CLS_CD" == errData.FieldName)
            {
                //■第1詳細-5:第1詳細テーブルの参照先手順
                uDetail1 += 10;

                //・第1詳細文字列-1〜-16エラーの通信タイプCDにより,DB通信設定、文字列情報
                strDetail += this.Delimiter + dbCommuData.CommunicationTypeCode;

                //・第1詳細文字列(pathway+Delimiter+文字列)
                strDetail += this.Delimiter + errData.FieldName;
            }
            else
            {
                //■第1詳細-5:第1詳細テーブルの参照先手順
                uDetail1 += 5;

                //・第1詳細文字列 (pathway+Delimiter+文字列)
                strDetail += this.Delimiter + errData.FieldName;
            }

            // For the field TRGT_NM_CLS_CD, the detail gains 10 and the path inserts the
            // communication type code before the field name; any other field adds 5. Routine type
            // 1 with that field gives 0x100 + 0x20 + 10 = 0x12A (298), and with another field
            // 0x125 (293).
            row["ERROR_NOTE1"] = uDetail1;
            row["ERROR_NOTE2"] = strDetail;
            row["ERROR_NOTE3"] = string.Format("{0}_{1}_{2}", dbCommuData.JobId, dbCommuData.RoutineTypeCode, dbCommuData.ActionId);
        }

        /// <summary>
        /// DB通信時通知データテーブルエラー情報
        /// </summary>
        /// <param name="row">エラー情報</param>
        /// <param name="errData">エラー情報構造体</param>
        private void DbNoticeDataErrorInfo(DataRow row, ErrorData errData)
        {
            // Two steps are added to 0x100: first the routine-type step, then
            // SetDbNoticeCodeErrerDetail's 6, 7 or 8 for notice codes 2, 3 and 1. Routine type 3
            // with notice code 1 gives 0x100 + 0x40 + 8 = 0x148 (328). The path is job order, job
            // name, action order and field name; the notice code itself is not in the path.
            DbNoticeDataColumnsData dnData = (DbNoticeDataColumnsData)errData.ColumnsData;

            // 第1詳細テーブル
            UInt16 uDetail1 = 0;
            // 第1詳細文字列
            string strDetail = string.Empty;

            //■第1詳細-1ビット:プロジェクトデータ部分にあるジョブ
            uDetail1 += (UInt16)(1 * 0x100);

            //・第1詳細文字列-1〜-16保存名文字列情報
            strDetail += dnData.DbCommunicationsData.JobsData.Order + this.Delimiter + dnData.DbCommunicationsData.JobsData.JobName;

            // ジョブ文表エラーコード別詳細情報取得
            this.SetRoutineTypeCodeErrerDetail(dnData.RoutineTypeCode, ref uDetail1);

            //・第1詳細文字列-2:第1詳細文字列,-1~-16
            strDetail += this.Delimiter + dnData.DbCommunicationsData.ActionsData.Order;

            // ジョブ文表エラーコード別詳細情報取得
            this.SetDbNoticeCodeErrerDetail(dnData.DbNoticeCode, ref uDetail1);

            //・第1詳細文字列 (pathway+Delimiter+文字列)
            strDetail += this.Delimiter + errData.FieldName;

            row["ERROR_NOTE1"] = uDetail1;
            row["ERROR_NOTE2"] = strDetail;
            row["ERROR_NOTE3"] = string.Format("{0}_{1}_{2}", dnData.JobId, dnData.RoutineTypeCode, dnData.ActionId);
        }

        /// <summary>
        /// 割付表テーブルエラー情報
        /// </summary>
        /// <param name="row">エラー情報</param>
        /// <param name="errData">エラー情報構造体</param>
        private void AllocationsErrorInfo(DataRow row, ErrorData errData)
        {
            // Adds a fixed 2 after the routine-type step; for example, type 1 gives 0x122 (290).
            // The path inserts the allocation's own order after the action order, then the field
            // name. Job and action are reached through DbCommunicationsData.
            AllocationsColumnsData alData = (AllocationsColumnsData)errData.ColumnsData;

            // 第1詳細テーブル
            UInt16 uDetail1 = 0;
            // 第1詳細文字列
            string strDetail = string.Empty;

            //■第1詳細-1ビット:プロジェクトデータ部分にあるジョブ
            uDetail1 += (UInt16)(1 * 0x100);

            //・第1詳細文字列-1〜-16保存名文字列情報
            strDetail += alData.DbCommunicationsData.JobsData.Order + this.Delimiter + alData.DbCommunicationsData.JobsData.JobName;
          
            // ジョブ文表エラーコード別詳細情報取得
            this.SetRoutineTypeCodeErrerDetail(alData.RoutineTypeCode, ref uDetail1);

            //・第1詳細文字列-2:第1詳細文字列,-1~-16
            strDetail += this.Delimiter + alData.DbCommunicationsData.ActionsData.Order;

            //■第1詳細-2:第1詳細テーブルの参照先カラム番号テーブル
            uDetail1 += 2;

            //・第1詳細文字列-2:第1詳細文字列,-1~-16
            strDetail += this.Delimiter + alData.Order;

            //・第1詳細文字列 (pathway+Delimiter+文字列)
            strDetail += this.Delimiter + errData.FieldName;

            row["ERROR_NOTE1"] = uDetail1;
            row["ERROR_NOTE2"] = strDetail;
            row["ERROR_NOTE3"] = string.Format("{0}_{1}_{2}", alData.JobId, alData.RoutineTypeCode, alData.ActionId);
        }

        /// <summary>
        /// 検索条件表テーブルエラー情報
        /// </summary>
        /// <param name="row">エラー情報</param>
        /// <param name="errData">エラー情報構造体</param>
        private void WhereConditionsErrorInfo(DataRow row, ErrorData errData)
        {
            // Adds a fixed 3 after the routine-type step; for example, type 2 gives 0x133 (307).
            // The path holds the where-condition's order as its fourth part.
            WhereConditionsColumnsData wcData = (WhereConditionsColumnsData)errData.ColumnsData;

            // 第1詳細テーブル
            UInt16 uDetail1 = 0;
            // 第1詳細文字列
            string strDetail = string.Empty;

            //■第1詳細-1ビット:プロジェクトデータ部分にあるジョブ
            uDetail1 += (UInt16)(1 * 0x100);

            //・第1詳細文字列-1〜-16保存名文字列情報
            strDetail += wcData.DbCommunicationsData.JobsData.Order + this.Delimiter + wcData.DbCommunicationsData.JobsData.JobName;

            // ジョブ文表エラーコード別詳細情報取得
            this.SetRoutineTypeCodeErrerDetail(wcData.RoutineTypeCode, ref uDetail1);
        
            //・第1詳細文字列-2:第1詳細文字列,-1~-16
            strDetail += this.Delimiter + wcData.DbCommunicationsData.ActionsData.Order;

            //■第1詳細-3:第1詳細テーブルの参照先カラム番号テーブル
            uDetail1 += 3; 

            //・第1詳細文字列-2:第1詳細文字列,-1~-16
            strDetail += this.Delimiter + wcData.Order;

            //・第1詳細文字列 (pathway+Delimiter+文字列)
            strDetail += this.Delimiter + errData.FieldName;

            row["ERROR_NOTE1"] = uDetail1;
            row["ERROR_NOTE2"] = strDetail;
            row["ERROR_NOTE3"] = string.Format("{0}_{1}_{2}", wcData.JobId, wcData.RoutineTypeCode, wcData.ActionId);
        }

        /// <summary>
        /// 並び順条件表テーブルエラー情報
        /// </summary>
        /// <param name="row">エラー情報</param>
        /// <param name="errData">エラー情報構造体</param>
        private void OrderByConditionsErrorInfo(DataRow row, ErrorData errData)
        {
            // Adds a fixed 4; for example, type 3 gives 0x144 (324). Otherwise it is laid out like
            // the allocation and where-condition builders.
            OrderByConditionsColumnsData oc = (OrderByConditionsColumnsData)errData.ColumnsData;

            // 第1詳細テーブル
            UInt16 uDetail1 = 0;
            // 第1詳細文字列
            string strDetail = string.Empty;

            //■第1詳細-1ビット:プロジェクトデータ部分にあるジョブ
            uDetail1 += (UInt16)(1 * 0x100);

            //・第1詳細文字列-1〜-16保存名文字列情報
            strDetail += oc.DbCommunicationsData.JobsData.Order + this.Delimiter + oc.DbCommunicationsData.JobsData.JobName;

            // ジョブ文表エラーコード別詳細情報取得
            this.SetRoutineTypeCodeErrerDetail(oc.RoutineTypeCode, ref uDetail1);

            //・第1詳細文字列-2:第1詳細文字列,-1~-16
            strDetail += this.Delimiter + oc.DbCommunicationsData.ActionsData.Order;

            //■第1詳細-4:第1詳細テーブルの参照先カラム番号テーブル
            uDetail1 += 4; 

            //・第1詳細文字列-2:第1詳細文字列,-1~-16
            strDetail += this.Delimiter + oc.Order;

            //・第1詳細文字列 (pathway+Delimiter+文字列)
            strDetail += this.Delimiter + errData.FieldName;

            row["ERROR_NOTE1"] = uDetail1;
            row["ERROR_NOTE2"] = strDetail;
            row["ERROR_NOTE3"] = string.Format("{0}_{1}_{2}", oc.JobId, oc.RoutineTypeCode, oc.ActionId);
        }

        /// <summary>
        /// ユニット演算テーブルエラー情報
        /// </summary>
        /// <param name="row">エラー情報</param>
        /// <param name="errData">エラー情報構造体</param>
        private void OperationsErrorInfo(DataRow row, ErrorData errData)
        {
            // Adds a fixed 1; for example, type 1 gives 0x121 (289). The operation's order follows
            // the action order in the path. Unlike the DB-communication children, it reads
            // JobsData and ActionsData directly from its own row.
            OperationsColumnsData oeData = (OperationsColumnsData)errData.ColumnsData;

            // 第1詳細テーブル
            UInt16 uDetail1 = 0;
            // 第1詳細文字列
            string strDetail = string.Empty;

            //■第1詳細-1ビット:プロジェクトデータ部分にあるジョブ
            uDetail1 += (UInt16)(1 * 0x100);

            //・第1詳細文字列-1〜-16保存名文字列情報
            strDetail += oeData.JobsData.Order + this.Delimiter + oeData.JobsData.JobName;

            // ジョブ文表エラーコード別詳細情報取得
            this.SetRoutineTypeCodeErrerDetail(oeData.RoutineTypeCode, ref uDetail1);
          
            //・第1詳細文字列-2:第1詳細文字列,-1~-16
            strDetail += this.Delimiter + oeData.ActionsData.Order;

            //■第1詳細-1:第1詳細テーブルの参照先カラム番号テーブル
            uDetail1 += 1; 

            //・第1詳細文字列-2:第1詳細文字列,-1~-16
            strDetail += this.Delimiter + oeData.Order;

            //・第1詳細文字列 (pathway+Delimiter+文字列)
            strDetail += this.Delimiter + errData.FieldName;

            row["ERROR_NOTE1"] = uDetail1;
            row["ERROR_NOTE2"] = strDetail;
            row["ERROR_NOTE3"] = string.Format("{0}_{1}_{2}", oeData.JobId, oeData.RoutineTypeCode, oeData.ActionId);
        }

        /// <summary>
        /// 外部通信実行テーブルエラー情報
        /// </summary>
        /// <param name="row">エラー情報</param>
        /// <param name="errData">エラー情報構造体</param>
        private void ExternalCommunicationsErrorInfo(DataRow row, ErrorData errData)
        {
            // Adds a fixed 9, and the row has no order of its own in the path: job order, job
            // name, action order and field name. Type 2 gives 0x139 (313).
            ExternalCommunicationsColumnsData ecData = (ExternalCommunicationsColumnsData)errData.ColumnsData;

            // 第1詳細テーブル
            UInt16 uDetail1 = 0;
            // 第1詳細文字列
            string strDetail = string.Empty;

            //■第1詳細-1ビット:プロジェクトデータ部分にあるジョブ
            uDetail1 += (UInt16)(1 * 0x100);

            //・第1詳細文字列-1〜-16保存名文字列情報
            strDetail += ecData.JobsData.Order + this.Delimiter + ecData.JobsData.JobName;
    
            // ジョブ文表エラーコード別詳細情報取得
            this.SetRoutineTypeCodeErrerDetail(ecData.RoutineTypeCode, ref uDetail1);
      
            //・第1詳細文字列-2:第1詳細文字列,-1~-16
            strDetail += this.Delimiter + ecData.ActionsData.Order;

            //■第1詳細-9:第1詳細テーブルの参照先手順
            uDetail1 += 9; 

            //・第1詳細文字列 (pathway+Delimiter+文字列)
            strDetail += this.Delimiter + errData.FieldName;

            row["ERROR_NOTE1"] = uDetail1;
            row["ERROR_NOTE2"] = strDetail;
            row["ERROR_NOTE3"] = string.Format("{0}_{1}_{2}", ecData.JobId, ecData.RoutineTypeCode, ecData.ActionId);
        }

        /// <summary>
        /// 通知データテーブルエラー情報
        /// </summary>
        /// <param name="row">エラー情報</param>
        /// <param name="errData">エラー情報構造体</param>
        private void ExternalNoticeDataErrorInfo(DataRow row, ErrorData errData)
        {
            // Reaches the job and the action through its parent external-communication row. It
            // adds a fixed 11, so type 1 gives 0x12B (299).
            ExternalNoticeDataColumnsData endData = (ExternalNoticeDataColumnsData)errData.ColumnsData;

            // 第1詳細テーブル
            UInt16 uDetail1 = 0;
            // 第1詳細文字列
            string strDetail = string.Empty;

            //■第1詳細-1ビット:プロジェクトデータ部分にあるジョブ
            uDetail1 += (UInt16)(1 * 0x100);

            //・第1詳細文字列-1〜-16保存名文字列情報
            strDetail += endData.ExternalCommunicationsData.JobsData.Order + this.Delimiter + endData.ExternalCommunicationsData.JobsData.JobName;
    
            // ジョブ文表エラーコード別詳細情報取得
            this.SetRoutineTypeCodeErrerDetail(endData.RoutineTypeCode, ref uDetail1);
      
            //・第1詳細文字列-2:第1詳細文字列,-1~-16
            strDetail += this.Delimiter + endData.ExternalCommunicationsData.ActionsData.Order;

            //■第1詳細-11:第1詳細テーブルの参照先カラム番号テーブル
            uDetail1 += 11;

            //・第1詳細文字列 (pathway+Delimiter+文字列)
            strDetail += this.Delimiter + errData.FieldName;

            row["ERROR_NOTE1"] = uDetail1;
            row["ERROR_NOTE2"] = strDetail;
            row["ERROR_NOTE3"] = string.Format("{0}_{1}_{2}", endData.JobId, endData.RoutineTypeCode, endData.ActionId);
        }

        /// <summary>
        /// ネットワーク
        /// </summary>
        /// <param name="row">エラー情報</param>
        /// <param name="errData">エラー情報構造体</param>
        private void NetworkErrorInfo(DataRow row, ErrorData errData)
        {
            // 第1詳細テーブル
            UInt16 uDetail1 = 0;
            // 第1詳細文字列
            string strDetail = string.Empty;

            // Writes 0 and an empty path without reading ColumnsData. ERROR_NOTE3 keeps its empty
            // default, so the row carries only the code.
            row["ERROR_NOTE1"] = uDetail1;
            row["ERROR_NOTE2"] = strDetail;
        }

        /// <summary>
        /// ネットワーク設定テーブルテーブルエラー情報
        /// </summary>
        /// <param name="row">エラー情報</param>
        /// <param name="errData">エラー情報構造体</param>
        private void NetworkChannelsErrorInfo(DataRow row, ErrorData errData)
        {
            NetworkChannelsColumnsData ncData = (NetworkChannelsColumnsData)errData.ColumnsData;

            // 第1詳細テーブル
            UInt16 uDetail1 = 0;
            // 第1詳細文字列
            string strDetail = string.Empty;
            
            // 9586 sets 6401 (0x1901) with an empty path. Any other code gives 9 * 0x100 + 0x10 =
            // 0x910 (2320) and the path channel ID ESC field name, with no order part.
            if(9586 == errData.ErrorCode)
                {
                //■第1詳細-1:第1詳細テーブルの参照先エラーコード①エラー書き換え
                uDetail1 += 6401;
            }
            else
            {
                //■第1詳細-9ビット:プロジェクトデータ部分にあるネットワーク
                uDetail1 += (UInt16)(9 * 0x100);

                //・第1詳細文字列-1〜-16保存名文字列情報
                strDetail += ncData.ChannelId;

                //■第1詳細-1:第1詳細テーブルの参照先カラム番号テーブル
                uDetail1 += 0x10;

                //・第1詳細文字列 (pathway+Delimiter+文字列)
                strDetail += this.Delimiter + errData.FieldName;
            }

            row["ERROR_NOTE1"] = uDetail1;
            // ERROR_NOTE3 is not set by this builder and stays empty for both branches.
            row["ERROR_NOTE2"] = strDetail;
        }

        /// <summary>
        /// 変数（共通データエリア）テーブルエラー情報
        /// </summary>
        /// <param name="row">エラー情報</param>
        /// <param name="errData">エラー情報構造体</param>
        private void GlobalVariablesErrorInfo(DataRow row, ErrorData errData)
        {
            // Category 7: 0x710 (1808). The path is the global variable's order, its name and the
            // field name. No ERROR_NOTE3 is written.
            GlobalVariablesColumnsData gvData = (GlobalVariablesColumnsData)errData.ColumnsData;

            // 第1詳細テーブル
            UInt16 uDetail1 = 0;
            // 第1詳細文字列
            string strDetail = string.Empty;

            //■第1詳細-7ビット:プロジェクトデータ部分にあるグローバル変数
            uDetail1 += (UInt16)(7 * 0x100);

            //・第1詳細文字列-1〜-16グローバル変数名文字列情報
            strDetail += gvData.Order + this.Delimiter + gvData.GlobalVariableName;

            //■第1詳細-1:第1詳細テーブルの参照先カラム番号テーブル
            uDetail1 += 0x10;

            //・第1詳細文字列 (pathway+Delimiter+文字列)
            strDetail += this.Delimiter + errData.FieldName;

            row["ERROR_NOTE1"] = uDetail1;
            row["ERROR_NOTE2"] = strDetail;
        }

        /// <summary>
        /// 変数（個別データエリア）テーブルエラー情報
        /// </summary>
        /// <param name="row">エラー情報</param>
        /// <param name="errData">エラー情報構造体</param>
        private void LocalVariablesErrorInfo(DataRow row, ErrorData errData)
        {
            // Category 6: 0x610 (1552), with the same layout as the global-variable builder,
            // applied to the local variable.
            LocalVariablesColumnsData lvData = (LocalVariablesColumnsData)errData.ColumnsData;

            // 第1詳細テーブル
            UInt16 uDetail1 = 0;
            // 第1詳細文字列
            string strDetail = string.Empty;

            //■第1詳細-6ビット:プロジェクトデータ部分にあるローカル変数
            uDetail1 += (UInt16)(6 * 0x100);

            //・第1詳細文字列-1〜-16ローカル変数名文字列情報
            strDetail += lvData.Order + this.Delimiter + lvData.LocalVariableName;

            //■第1詳細-1:第1詳細テーブルの参照先カラム番号テーブル
            uDetail1 += 0x10;

            //・第1詳細文字列 (pathway+Delimiter+文字列)
            strDetail += this.Delimiter + errData.FieldName;

            row["ERROR_NOTE1"] = uDetail1;
            row["ERROR_NOTE2"] = strDetail;
        }

        /// <summary>
        /// システム変数テーブルテーブルエラー情報
        /// </summary>
        /// <param name="row">エラー情報</param>
        /// <param name="errData">エラー情報構造体</param>
        private void SystemVariablesErrorInfo(DataRow row, ErrorData errData)
        {
            // 第1詳細テーブル
            UInt16 uDetail1 = 0;
            // 第1詳細文字列
            string strDetail = string.Empty;

            // Like the network builder, this writes a zero detail and an empty path without
            // reading ColumnsData, leaving ERROR_NOTE3 empty.
            row["ERROR_NOTE1"] = uDetail1;
            row["ERROR_NOTE2"] = strDetail;
        }

        /// <summary>
        /// DBバッファテーブルエラー情報
        /// </summary>
        /// <param name="row">エラー情報</param>
        /// <param name="errData">エラー情報構造体</param>
        private void DbBuffersErrorInfo(DataRow row, ErrorData errData)
        {
            // Category 8: 0x810 (2064). The path starts with the buffer ID rather than an order
            // number, and the same ID goes to ERROR_NOTE3.
            DbBuffersColumnsData dbbfData = (DbBuffersColumnsData)errData.ColumnsData;

            // 第1詳細テーブル
            UInt16 uDetail1 = 0;
            // 第1詳細文字列
            string strDetail = string.Empty;

            //■第1詳細-8ビット:プロジェクトデータ部分にあるDB通信実行
            uDetail1 += (UInt16)(8 * 0x100);

            //・第1詳細文字列-1〜-16DBバッファ固有番号文字列情報
            strDetail += dbbfData.DbBufferId + this.Delimiter + dbbfData.DbBufferName;

            //■第1詳細-1:第1詳細テーブルの参照先カラム番号テーブル
            uDetail1 += 0x10;

            //・第1詳細文字列 (pathway+Delimiter+文字列)
            strDetail += this.Delimiter + errData.FieldName;

            row["ERROR_NOTE1"] = uDetail1;
            row["ERROR_NOTE2"] = strDetail;
            row["ERROR_NOTE3"] = string.Format("{0}", dbbfData.DbBufferId);
        }
        
        /// <summary>
        /// The detail is 8 * 0x100 + 48 (0x30) plus the notice code itself, so code 1 gives 0x831
        /// (2097) and code 2 gives 0x832 (2098). The notice code also appears in the path, between
        /// the buffer name and the field name.
        /// </summary>
        private void DbBuffersNoticeErrorInfo(DataRow row, ErrorData errData)
        {
            DbBuffersNoticeColumnsData dbbnData = (DbBuffersNoticeColumnsData)errData.ColumnsData;

            // 第1詳細テーブル
            UInt16 uDetail1 = 0;
            // 第1詳細文字列
            string strDetail = string.Empty;

            //■第1詳細-8ビット:プロジェクトデータ部分にあるDB通信実行
            uDetail1 += (UInt16)(8 * 0x100);

            //・第1詳細文字列-1〜-16DBバッファ固有番号文字列情報
            strDetail += dbbnData.DbBuffersData.DbBufferId + this.Delimiter + dbbnData.DbBuffersData.DbBufferName;

            //■第1詳細-1:記録時
            uDetail1 += 48; 

            //・第1詳細文字列-DBバッファ文通知コード
            strDetail += this.Delimiter + dbbnData.DbBufferNoticeCode;

            //■第1詳細-2:第1詳細テーブルの参照先カラム番号テーブル
            //①記録時の場合、DBCD=1/抽出時の場合、DBCD＝2
            uDetail1 += dbbnData.DbBufferNoticeCode;

            //・第1詳細文字列 (pathway+Delimiter+文字列)
            strDetail += this.Delimiter + errData.FieldName;

            row["ERROR_NOTE1"] = uDetail1;
            row["ERROR_NOTE2"] = strDetail;
            row["ERROR_NOTE3"] = string.Format("{0}", dbbnData.DbBufferId);
        }
        
        private void DbBuffersRequiestErrorInfo(DataRow row, ErrorData errData)
        {
            DbBuffersRequiestColumnsData dbbrData = (DbBuffersRequiestColumnsData)errData.ColumnsData;

            // 第1詳細テーブル
            UInt16 uDetail1 = 0;
            // 第1詳細文字列
            string strDetail = string.Empty;

            // 9586 sets 6145 (0x1801) and leaves the path empty. Other codes give 8 * 0x100 + 32
            // (0x20) plus the request code, so request code 2 gives 0x822 (2082), and they place
            // the request code in the path.
            switch (errData.ErrorCode)
            {
                //登録する時、関連データがありません。（MESI転送タグ情報）
                case 9586:
                    // 第1詳細テーブル 
                    uDetail1 = 6145;
                    break;
                default:

                    //■第1詳細-8ビット:プロジェクトデータ部分にあるDB通信実行
                    uDetail1 += (UInt16)(8 * 0x100);

                    //・第1詳細文字列-1〜-16DBバッファ固有番号文字列情報
                    strDetail += dbbrData.DbBuffersData.DbBufferId + this.Delimiter + dbbrData.DbBuffersData.DbBufferName;

                    //■第1詳細-1:第1詳細テーブルの参照先カラム番号テーブル
                    //①記録時の場合、DBCD=1/抽出時の場合、DBCD＝2
                    uDetail1 += 32;

                    //・第1詳細文字列-DBバッファ文通知コード
                    strDetail += this.Delimiter + dbbrData.RequestCode;

                    //■第1詳細-2:第1詳細テーブルの参照先カラム番号テーブル
                    //①記録時の場合、DBCD=1/抽出時の場合、DBCD＝2
                    uDetail1 += dbbrData.RequestCode;

                    //・第1詳細文字列 (pathway+Delimiter+文字列)
                    strDetail += this.Delimiter + errData.FieldName;
                    break;
            }

            row["ERROR_NOTE1"] = uDetail1;
            row["ERROR_NOTE2"] = strDetail;
            // ERROR_NOTE3 takes the buffer ID read from the request row for both branches,
            // including 9586.
            row["ERROR_NOTE3"] = string.Format("{0}", dbbrData.DbBufferId);
        }

        /// <summary>
        /// セキュリティテーブルエラー情報
        /// </summary>
        /// <param name="row">エラー情報</param>
        /// <param name="errData">エラー情報構造体</param>
        private void SecurityErrorInfo(DataRow row, ErrorData errData)
        {
            // 第1詳細テーブル
            UInt16 uDetail1 = 0;
            // 第1詳細文字列
            string strDetail = string.Empty;

            // Writes a zero detail and an empty path without reading ColumnsData. ERROR_NOTE3
            // stays at its empty default.
            row["ERROR_NOTE1"] = uDetail1;
            row["ERROR_NOTE2"] = strDetail;
        }

        /// <summary>
        /// ユーザテーブルエラー情報
        /// </summary>
        /// <param name="row">エラー情報</param>
        /// <param name="errData">エラー情報構造体</param>
        private void UsersErrorInfo(DataRow row, ErrorData errData)
        {
            // Category 10: 0xA10 (2576). The path begins with the user ID and the user name, then
            // the field name. ERROR_NOTE3 stays empty.
            UsersColumnsData uData = (UsersColumnsData)errData.ColumnsData;

            // 第1詳細テーブル
            UInt16 uDetail1 = 0;
            // 第1詳細文字列
            string strDetail = string.Empty;

            //■第1詳細-10ビット:プロジェクトデータ部分にあるユーザ
            uDetail1 += (UInt16)(10 * 0x100);

            //・第1詳細文字列-1〜-16ユーザ固有番号文字列情報
            strDetail += uData.UserId + this.Delimiter + uData.UserName;

            //■第1詳細-1:第1詳細テーブルの参照先カラム番号テーブル
            uDetail1 += 0x10;

            //・第1詳細文字列 (pathway+Delimiter+文字列)
            strDetail += this.Delimiter + errData.FieldName;

            row["ERROR_NOTE1"] = uDetail1;
            row["ERROR_NOTE2"] = strDetail;
        }

        /// <summary>
        /// マトリクスLEDテーブルエラー情報
        /// </summary>
        /// <param name="row">エラー情報</param>
        /// <param name="errData">エラー情報構造体</param>
        private void MatrixLedErrorInfo(DataRow row, ErrorData errData)
        {
            // 第1詳細テーブル
            UInt16 uDetail1 = 0;
            // 第1詳細文字列
            string strDetail = string.Empty;

            // Writes a zero detail and an empty path. ColumnsData is never cast here, so any
            // subtype passes through without error.
            row["ERROR_NOTE1"] = uDetail1;
            row["ERROR_NOTE2"] = strDetail;
        }

        /// <summary>
        /// プロジェクト情報テーブルエラー情報
        /// </summary>
        /// <param name="row">エラー情報</param>
        /// <param name="errData">エラー情報構造体</param>
        private void ProjectInfoErrorInfo(DataRow row, ErrorData errData)
        {
            // 第1詳細テーブル
            UInt16 uDetail1 = 0;
            // 第1詳細文字列
            string strDetail = string.Empty;

            // Writes a zero detail and an empty path, leaving ERROR_NOTE3 empty, just as the
            // network and security builders do.
            row["ERROR_NOTE1"] = uDetail1;
            row["ERROR_NOTE2"] = strDetail;
        }

        /// <summary>
        /// コネクション設定表インターエラー情報
        /// </summary>
        /// <param name="row">エラー情報</param>
        /// <param name="errData">エラー情報構造体</param>
        private void ConnectionsErrorInfo(DataRow row, ErrorData errData)
        {
            // Category 11: 0xB10 (2832). The path is the connection's order, the connection name
            // and the field name. ERROR_NOTE3 stays empty.
            ConnectionsColumnsData CData = (ConnectionsColumnsData)errData.ColumnsData;

            // 第1詳細テーブル
            UInt16 uDetail1 = 0;
            // 第1詳細文字列
            string strDetail = string.Empty;

            //■第1詳細-11ビット:コネクション設定表インター
            uDetail1 += (UInt16)(11 * 0x100);
            //・第1詳細文字列-1〜-16ユニット通信設定固有番号文字列情報
            strDetail += CData.Order + this.Delimiter + CData.ConnectionName;
            //■第1詳細-1:第1詳細テーブルの参照先カラム番号テーブル
            uDetail1 += 0x10;
            //・第1詳細文字列 (pathway+Delimiter+文字列)
            strDetail += this.Delimiter + errData.FieldName;

            row["ERROR_NOTE1"] = uDetail1;
            row["ERROR_NOTE2"] = strDetail;
        }

        /// <summary>
        /// エラー詳細取得関数(動作表エラーコード別)
        /// </summary>
        /// <param name="routineTypeCode">動作表ErrorCode[手順]</param>
        /// <param name="detail1">エラー詳細</param>
        private void SetRoutineTypeCodeErrerDetail(UInt16 routineTypeCode,ref UInt16 detail1)
        {
            // Routine types 1, 2 and 3 add 0x20, 0x30 and 0x40 to bits 4 to 7 of the detail. Any
            // other value leaves detail1 unchanged, since the switch has no default.
            switch (routineTypeCode)
            {
                case 1: //手順1

                    //■第1詳細-2:第1詳細テーブルの参照先カラム番号テーブル
                    detail1 += 0x20;
                    break;

                case 2: //手順2

                    //■第1詳細-3:第1詳細テーブルの参照先カラム番号テーブル
                    detail1 += 0x30;
                    break;

                case 3: //手順3

                    //■第1詳細-4:第1詳細テーブルの参照先カラム番号テーブル
                    detail1 += 0x40;
                    break;
            }
        }

        /// <summary>
        /// エラー詳細取得関数(ジョブ文字テーブルエラーコード別)
        /// </summary>
        /// <param name="jobNoticeCode">ジョブ文表ErrorCode[通知分類番号]</param>
        /// <param name="detail1">エラー詳細</param>
        private void SetJobNoticeCodeErrerDetail(UInt16 jobNoticeCode, ref UInt16 detail1)
        {
            // Notice codes 1 to 4 map to 0x50 through 0x80, that is (code + 4) * 0x10. Other codes
            // add nothing.
            switch (jobNoticeCode)
            {
                case 1://通知1

                    //■第1詳細-5:第1詳細テーブルの参照先カラム番号テーブル
                    detail1 += 0x50;
                    break;

                case 2://通知2

                    //■第1詳細-6:第1詳細テーブルの参照先カラム番号テーブル
                    detail1 += 0x60;
                    break;

                case 3://通知3

                    //■第1詳細-7:第1詳細テーブルの参照先カラム番号テーブル
                    detail1 += 0x70;
                    break;

                case 4://通知4

                    //■第1詳細-8:第1詳細テーブルの参照先カラム番号テーブル
                    detail1 += 0x80;
                    break;
            }
        }

        /// <summary>
        /// エラー詳細取得関数(DB時通知データテーブルエラーコード別)
        /// </summary>
        /// <param name="dbNoticeCode">DB時通知コード</param>
        /// <param name="detail1">エラー詳細</param>
        private void SetDbNoticeCodeErrerDetail(UInt16 dbNoticeCode, ref UInt16 detail1)
        {
            // Codes 2, 3 and 1 add 6, 7 and 8 to the low nibble, and any other code adds nothing.
            // These addends stack on the routine-type step the caller has already applied.
            switch (dbNoticeCode)
            {
                
                case 2: //情報取得時

                    //■第1詳細-6:第1詳細テーブルの参照先カラム番号テーブル
                    detail1 += 6;
                    break;

                case 3: //設定時

                    //■第1詳細-7:第1詳細テーブルの参照先カラム番号テーブル
                    detail1 += 7;
                    break;

                case 1: //通知受信時

                    //■第1詳細-8:第1詳細テーブルの参照先カラム番号テーブル
                    detail1 += 8;
                    break;
            }
        }

        /// <summary>
        /// 条件テーブルNo取得関数(トリガ条件表テーブル参照)
        /// </summary>
        /// <param name="data">トリガ条件表データ</param>
        /// <returns>条件テーブルNo</returns>
        private UInt16 ConverConditionsOrder(TriggerConditionsColumnsData data)
        {
            // Returns the condition row's Order unchanged. Every trigger builder that writes a
            // condition number gets it here, so changing this method changes all of those paths at
            // once.
            return data.Order;
        }

        #endregion

        /// <summary>
        /// Holds the codes already copied by AddwithNotExist. Only that method adds to it, and only
        /// Initialize clears it. It is initialized when the object is constructed, just like the
        /// other lists.
        /// </summary>
        private List<int> m_errorCodeList = new List<int>();

        #endregion
    }
}
