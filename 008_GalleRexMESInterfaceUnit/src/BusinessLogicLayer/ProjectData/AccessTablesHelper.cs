/*
 * Keeps the project's access-table and field data in two accessors taken from the
 * ProjectDataManager at construction, and every method here reads or writes through them. Reads
 * return DataTables or column-data lists selected by table and field ID. Writes push DataTables
 * back, and SetAccessTableData also removes fields whose table is no longer valid. ID renumbering
 * first builds old-to-new maps from display order, then applies them to tables and fields together
 * before replacing both accessors' data. Each public check method resets the shared m_errorInfo
 * before it starts and appends entries for failing rows, so a caller must read the errors before
 * running the next check.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// テーブルの管理クラス
    /// </summary>
    internal class AccessTablesHelper : CategoryHelper
    {
        /// <summary>
        /// Both accessors are taken from the manager in the constructor and are used for every
        /// table and field read and write in this class.
        /// </summary>
        private AccessTablesAccessor m_accessTablesAccessor;
        private FieldsAccessor m_fieldsAccessor;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="projectDataManager">管理オブジェクト</param>
        public AccessTablesHelper(ProjectDataManager projectDataManager)
            : base(projectDataManager)
        {
            m_accessTablesAccessor = projectDataManager.AccessTablesAccessor;
            m_fieldsAccessor = projectDataManager.FieldsAccessor;
        }
        #region [データの初期化機能]
        /// <summary>
        /// データの初期化機能
        /// </summary>
        /// <param name="ds">データセット</param>
        public override void InitializeData(DataSet ds)
        {
            // Tables are loaded before fields, and both are refilled from the same DataSet in one
            // call to this method.
            m_accessTablesAccessor.ReplaceAllData(ds, true);
            m_fieldsAccessor.ReplaceAllData(ds, true);
        }
        #endregion
        #region [テーブル、フィールドの参照機能]
        /// <summary>
        /// テーブルのデータを取得する
        /// </summary>
        /// <param name="dt">データテーブル</param>
        /// <returns>true:成功、false:失敗</returns>
        public bool GetAccessTableData(out DataTable dt)
        {
            // Key 0 is passed. The tableID overload documents this key as selecting every table.
            // The method always returns true.
            dt = m_accessTablesAccessor.GetDataByKey(0);
            return true;
        }

        /// <summary>
        /// テーブルのデータを取得する
        /// </summary>
        /// <param name="tableID">テーブルID(0:全て)</param>
        /// <param name="dt">データテーブル</param>
        /// <returns>true:成功、false:失敗</returns>
        public bool GetAccessTableData(ushort tableID, out DataTable dt)
        {
            dt = m_accessTablesAccessor.GetDataByKey(tableID);
            return true;
        }

        /// <summary>
        /// テーブルの参照情報(一覧表示用)が変更された時の更新処理
        /// </summary>
        /// <param name="dt">データテーブル</param>
        /// <returns>true:成功、false:失敗</returns>
        public bool SetAccessTableData(DataTable dt)
        {
            // The edited rows are written first, so the IsValidData test below sees the table
            // state after the edit.
            m_accessTablesAccessor.SetData(dt);

            // Each row of the input is wrapped and checked. When its table ID is not valid in the
            // accessor after the write, the field data stored under the one-element key {TableId}
            // is removed. For example, if table 3 fails the test, RemoveData receives {3}.
            List<AccessTablesColumnsData> infos = AccessTablesColumnsData.GetLists(dt, m_dataLinkHelper);
            foreach (AccessTablesColumnsData info in infos)
            {
                ushort[] pk = { info.TableId };
                if (!m_accessTablesAccessor.IsValidData(pk))
                {
                    m_fieldsAccessor.RemoveData(pk);
                }
            }
            // The result is true in every case, whether or not any field data was removed.
            return true;
        }

        /// <summary>
        /// フィールドのデータを取得する
        /// </summary>
        /// <param name="dt">データテーブル</param>
        /// <returns>true:成功、false:失敗</returns>
        public bool GetFieldData(out DataTable dt)
        {
            // Both keys are 0, the same call the three-argument overload makes for all tables and
            // all fields.
            dt = m_fieldsAccessor.GetDataByKey(0, 0);
            return true;
        }

        /// <summary>
        /// フィールドのデータを取得する
        /// </summary>
        /// <param name="tableID">テーブルID(0:全て)</param>
        /// <param name="dt">データテーブル</param>
        /// <returns>true:成功、false:失敗</returns>
        public bool GetFieldData(ushort tableID, out DataTable dt)
        {
            // Field ID 0 is passed, so the result covers every field of the given table.
            dt = m_fieldsAccessor.GetDataByKey(tableID, 0);
            return true;
        }

        /// <summary>
        /// フィールドのデータを取得する
        /// </summary>
        /// <param name="tableID">テーブルID(0:全て)</param>
        /// <param name="fieldID">フィールドID(0:全て)</param>
        /// <param name="dt">データテーブル</param>
        /// <returns>true:成功、false:失敗</returns>
        public bool GetFieldData(ushort tableID, ushort fieldID, out DataTable dt)
        {
            dt = m_fieldsAccessor.GetDataByKey(tableID, fieldID);
            return true;
        }

        /// <summary>
        /// フィールド情報(一覧表示用)の変更された情報を反映する。
        /// </summary>
        /// <param name="dt">データテーブル</param>
        /// <returns>true:成功、false:失敗</returns>
        public bool SetFieldData(DataTable dt)
        {
            // Only the field rows are written. No other data is removed, unlike
            // SetAccessTableData.
            m_fieldsAccessor.SetData(dt);
            return true;
        }

        /// <summary>
        /// フィールドに仮ＩＤを設定する
        /// </summary>
        /// <param name="tableID">テーブルID</param>
        /// <param name="dt">フィールドデータテーブル</param>
        public void SetFieldID(ushort tableID, DataTable dt)
        {
            // Only rows whose FieldId is still 0 receive a provisional ID. Rows that already have
            // an ID keep it. The IDs are assigned through the wrappers, and nothing else is
            // written back here.
            IEnumerable<FieldsColumnsData> datas = FieldsColumnsData.GetLists(dt, m_dataLinkHelper).Where(fld => 0 == fld.FieldId);
            // The Where is lazy, so it is enumerated once for Count and again in the loop. Each
            // pass yields the same wrapper objects from the list that GetLists returned.
            if (0 < datas.Count())
            {
                // Exactly as many IDs are requested as there are unassigned fields, using the
                // table ID as parent key. For example, two rows with FieldId 0 receive fldIds[0]
                // and fldIds[1] in list order.
                ushort[] fldIds = m_fieldsAccessor.GetNewID(new ushort[] { tableID }, datas.Count());
                int count = 0;
                foreach (FieldsColumnsData data in datas)
                {
                    data.FieldId = fldIds[count++];
                }
            }
        }
        #endregion
        #region [データの追加機能]

        /// <summary>
        /// 未確定データを追加する。(未確定データ取得用の為、外部に見せない)
        /// </summary>
        /// <param name="tableID">テーブルID(取得した新規IDを返す)</param>
        /// <returns>true:成功、false:失敗</returns>
        public bool AddNewData(out ushort tableID)
        {
            // One table ID is requested with an empty parent key, unlike field IDs, which are
            // requested under a table ID. A new row with that ID is stored at once by
            // AddNewAccessTableData.
            tableID = m_accessTablesAccessor.GetNewID(new ushort[0], 1)[0];
            AddNewAccessTableData(tableID);
            return true;
        }

        /// <summary>
        /// 新規テーブルIDを指定個取得する
        /// </summary>
        /// <param name="count">取得個数</param>
        /// <returns>テーブルID</returns>
        public ushort[] GetNewTableID(int count)
        {
            // This only returns IDs. Unlike AddNewData, no row is added here.
            return m_accessTablesAccessor.GetNewID(new ushort[0], count);
        }

        /// <summary>
        /// 新規フィールドIDを指定個取得する
        /// </summary>
        /// <param name="tableID">テーブルID</param>
        /// <param name="count">取得個数</param>
        /// <returns>フィールドID</returns>
        public ushort[] GetNewFieldID(ushort tableID, int count)
        {
            // The table ID is passed as the parent key, so the new field IDs are requested within
            // that table.
            return m_fieldsAccessor.GetNewID(new ushort[] { tableID }, count);
        }

        #endregion
        #region [その他]
        /// <summary>
        /// 有効テーブルIDのリストを取得する
        /// </summary>
        /// <returns>有効テーブルIDのリスト</returns>
        public List<ushort> GetValidTableID()
        {
            // Argument 0 selects every table. The IDs keep the order of the returned list, and the
            // result is an empty list when there are no tables.
            List<AccessTablesColumnsData> tables = GetAccessTablesValidData(0);
            List<ushort> ids = new List<ushort>();
            foreach (AccessTablesColumnsData table in tables)
            {
                ids.Add(table.TableId);
            }
            return ids;
        }

        /// <summary>
        /// DB上のフィールド名の文字列長の合計を取得する。
        /// </summary>
        /// <param name="tableID">テーブルID</param>
        /// <returns>DB上のフィールド名の文字列長の合計</returns>
        public int GetDbFileNameLength(ushort tableID)
        {
            // Field ID 0 selects every field of the table. For example, database field names "A1"
            // and "B22" give 2 + 3 = 5, and a table with no fields gives 0.
            List<FieldsColumnsData> infos = GetFieldsValidData(tableID, 0);
            int length = 0;
            foreach (FieldsColumnsData info in infos)
            {
                length += info.DbFieldName.Length;
            }
            
            return length;
        }

        /// <summary>
        /// ストアドプロシージャ内で出力が使われているかどうか
        /// </summary>
        /// <param name="tableID">テーブルID</param>
        /// <returns>True: 出力が使われている</returns>
        public bool IsUsedProcedureOutDirection(ushort tableID)
        {
            List<FieldsColumnsData> infos = GetFieldsValidData(tableID, 0);
            // A field counts when its direction code equals the Out or InOut value of
            // ProcFieldDirection. One such field is enough for true, and a table with no fields
            // gives false.
            IEnumerable<FieldsColumnsData> datas = infos.Where(
                fld => ((int)ProcFieldDirection.Out == fld.FieldDirectionCode) || ((int)ProcFieldDirection.InOut == fld.FieldDirectionCode));
            return 0 < datas.Count();
        }

        /// <summary>
        /// エラー情報から文字列を生成するメソッド
        /// </summary>
        /// <param name="tableID">テーブルID</param> 
        /// <param name="errorCode">エラーコード</param>
        /// <returns>エラー情報文字列</returns>
        public ErrorInfo CreateErrorInfo(ushort tableID, int errorCode)
        {
            // The first entry of the list is used, so a table ID that selects nothing makes the
            // List indexer throw ArgumentOutOfRangeException.
            AccessTablesColumnsData data = GetAccessTablesValidData(tableID)[0];
            ErrorInfo info = new ErrorInfo();
            // The error is attached to that table's data with an empty extra string. A new
            // ErrorInfo is returned, so the shared m_errorInfo is not touched.
            info.Add(errorCode, data, string.Empty);
            return info;
        }
        #endregion
        #region [基底クラスの抽象メソッドの具体実装]
        /// <summary>
        /// 関連チェック時に必要になる参照IDをリストで取得する。
        /// </summary>
        /// <param name="tableID">テーブルID</param>
        /// <param name="referenceIDInfos">参照IDリスト</param>
        /// <returns>true:成功、false:失敗</returns>
        public bool GetReferenceID(ushort tableID, out List<ReferenceIDInfo> referenceIDInfos)
        {
            // The reference IDs of the table row come first, then those of its fields. Both lists
            // go through the same GetReferenceIDOfColumnsData routine.
            referenceIDInfos = new List<ReferenceIDInfo>();

            List<ColumnsData> accessTableDataList = GetAccessTablesValidData(tableID).ToList<ColumnsData>();
            referenceIDInfos.AddRange(GetReferenceIDOfColumnsData(accessTableDataList));

            // Field ID 0 covers every field of the given table.
            List<ColumnsData> fieldDataList = GetFieldsValidData(tableID, 0).ToList<ColumnsData>();
            referenceIDInfos.AddRange(GetReferenceIDOfColumnsData(fieldDataList));

            return true;
        }

        /// <summary>
        /// 整理番号のために必要になる変更ID情報を
        /// フィールド表示順の連番から取得する。
        /// </summary>
        /// <param name="changedIDInfos">変更ID情報リスト</param>
        /// <returns>変更あり:true、変更なし:false</returns>
        public override bool GetChangeIDInfoOrderToID(out List<ChangedIDInfo> changedIDInfos)
        {
            changedIDInfos = new List<ChangedIDInfo>();

            // Table changes are listed before field changes. Both objects are always added, even
            // when they hold no entries, and true is returned in every case.
            changedIDInfos.Add(GetChangedIDInfoOrderToTableID());
            changedIDInfos.Add(GetChangedIDInfoOrderToFieldID());
            return true;
        }

        /// <summary>
        /// 参照情報を、入力値に基づいて参照設定する。
        /// </summary>
        /// <param name="infos">参照情報リスト</param>
        public override void InitializeReferenceData(List<ReferenceIDInfo> infos)
        {
            // 参照先がない場合は、以下の処理は行わない。
            if (infos.Count == 0)
            {
                return;
            }

            // The DataTable itself is kept so that, after InitializeReferenceData has updated the
            // rows through the column-data wrappers, the same object can be written back with
            // SetData.
            DataTable tableDt = m_accessTablesAccessor.GetDataByKey(0);
            List<ColumnsData> accessTableDataList = AccessTablesColumnsData.GetLists(tableDt, m_dataLinkHelper).ToList<ColumnsData>();
            InitializeReferenceData(accessTableDataList, infos);
            m_accessTablesAccessor.SetData(tableDt);

            // Fields follow the same read, update and write-back sequence, with both keys 0 so
            // that every field is included.
            DataTable fldDt = m_fieldsAccessor.GetDataByKey(0, 0);
            List<ColumnsData> fieldDataList = FieldsColumnsData.GetLists(fldDt, m_dataLinkHelper).ToList<ColumnsData>();
            InitializeReferenceData(fieldDataList, infos);
            m_fieldsAccessor.SetData(fldDt);
            return;
        }

        /// <summary>
        /// 整理番号を変更された番号に基づいて書き換える。
        /// </summary>
        /// <param name="changedIDInfos">変更情報リスト</param>
        /// <returns>書き換え成功:true、失敗:false</returns>
        public override bool ChangeID(List<ChangedIDInfo> changedIDInfos)
        {
            // Tables and fields are merged into one list, tables first, so one
            // ChangeIDOfColumnsData call applies every table and field change to all rows
            // together.
            List<AccessTablesColumnsData> accessTableDataList = GetAccessTablesValidData(0);
            List<FieldsColumnsData> fieldDataList = GetFieldsValidData(0, 0);

            List<ColumnsData> dataList = new List<ColumnsData>();
            dataList.AddRange(accessTableDataList);
            dataList.AddRange(fieldDataList);
            ChangeIDOfColumnsData(changedIDInfos, dataList);
 
            // データを再反映
            ReplaceAllDataFromColumnsData(m_accessTablesAccessor, accessTableDataList.ToList<ColumnsData>());
            ReplaceAllDataFromColumnsData(m_fieldsAccessor, fieldDataList.ToList<ColumnsData>());

            return true;
        }

        /// <summary>
        /// データを最適化する。
        /// </summary>
        /// <returns>true:成功、false:失敗</returns>
        public override bool OptimaizeData()
        {
            // Same merge-then-replace pattern as ChangeID, except that OptimizeOfColumnsData runs
            // over the combined list. It also returns true in every case.
            List<AccessTablesColumnsData> accessTableDataList = GetAccessTablesValidData(0);
            List<FieldsColumnsData> fieldDataList = GetFieldsValidData(0, 0);

            List<ColumnsData> dataList = new List<ColumnsData>();
            dataList.AddRange(accessTableDataList);
            dataList.AddRange(fieldDataList);

            OptimizeOfColumnsData(dataList);

            // データを再反映
            ReplaceAllDataFromColumnsData(m_accessTablesAccessor, accessTableDataList.ToList<ColumnsData>());
            ReplaceAllDataFromColumnsData(m_fieldsAccessor, fieldDataList.ToList<ColumnsData>());
            return true;
        }

        /// <summary>
        /// 互換性のチェック及び、データの入替を行う。
        /// </summary>
        /// <returns>true:成功、false:失敗</returns>
        public override bool CheckCompatibilityAndCorrectData()
        {
            // Only fields go through the compatibility step. Table rows are neither checked nor
            // written here.
            m_errorInfo.Initialize();

            // チェックと変更
            List<FieldsColumnsData> dataList = GetFieldsValidData(0, 0);
            List<ColumnsData> errDataList = new List<ColumnsData>();
            foreach (FieldsColumnsData data in dataList)
            {
                // Each field both checks and corrects itself. A failing field is collected, and
                // its error is added with AddwithNotExist.
                if (!data.CheckCompatibilityAndCorrectData())
                {
                    errDataList.Add(data);
                    m_errorInfo.AddwithNotExist(data.GetErrorInfo());
                }
            }
            // Every field, corrected or not, is written back with SetData, so corrections are kept
            // even when the method returns false.
            SetDataFromColumnsData(m_fieldsAccessor, dataList.ToList<ColumnsData>());

            // True only when no field failed the compatibility check.
            return (0 == errDataList.Count());
        }

        /// <summary>テーブルが追加可能容量かどうか</summary>
        /// <returns>true:追加可能容量、false:追加不可能容量</returns>
        public bool CheckAddingData()
        {
            m_errorInfo.Initialize();

            // テーブルの件数
            int accessTableCount;
            // The count of stored tables is read into accessTableCount through an out parameter.
            m_accessTablesAccessor.GetDataNum(out accessTableCount);

            bool flag = true;
            // With 64 or more tables, adding is refused and error code 9009 is recorded with no
            // data. For example, 63 tables pass this check, and after one more is added a second
            // check fails.
            if (64 <= accessTableCount)
            {
                flag = false;
                // エラー情報を設定する。
                m_errorInfo.Add(9009, null, string.Empty);
            }
            return flag;
        }

        /// <summary>
        /// 存在しないデータを消去し、無い場合は、上位テーブルの最初のデータを参照する様にする。
        /// </summary>
        /// <param name="referenceIDInfos">参照IDリスト</param>
        /// <returns>true:成功、false:失敗</returns>
        public override bool CheckNotExistData(List<ReferenceIDInfo> referenceIDInfos)
        {
            // Only table rows are checked against the reference list here. Fields are not passed
            // to CheckNotExistDataOfColumnsData.
            bool retSts = true;
            m_errorInfo.Initialize();

            // テーブルに基づいたデータを取得
            retSts &= CheckNotExistDataOfColumnsData(referenceIDInfos, GetAccessTablesValidData(0).ToList<ColumnsData>());
            return retSts;
        }

        /// <summary>
        /// 正常性チェックを行う。
        /// </summary>
        /// <param name="targetInfos">チェック対象リスト</param>
        /// <returns>true:成功、false:失敗</returns>
        public override bool CheckValidity(List<ReferenceIDInfo> targetInfos)
        {
            m_errorInfo.Initialize();

            // Tables and fields are combined into one list, tables first, and checked against the
            // target list by the base CheckValidity overload.
            List<ColumnsData> dataList = new List<ColumnsData>();
            dataList.AddRange(GetAccessTablesValidData(0).ToList<ColumnsData>());
            dataList.AddRange(GetFieldsValidData(0, 0).ToList<ColumnsData>());

            return CheckValidity(targetInfos, dataList);
        }

        /// <summary>
        /// 関連チェックを行う。
        /// </summary>
        /// <param name="targetInfos">チェック対象リスト</param>
        /// <returns>true:成功、false:失敗</returns>
        public override bool CheckRelevance(List<ReferenceIDInfo> targetInfos)
        {
            m_errorInfo.Initialize();

            // Same combined list as in CheckValidity, passed instead to the base CheckRelevance
            // overload.
            List<ColumnsData> dataList = new List<ColumnsData>();
            dataList.AddRange(GetAccessTablesValidData(0).ToList<ColumnsData>());
            dataList.AddRange(GetFieldsValidData(0, 0).ToList<ColumnsData>());

            return CheckRelevance(targetInfos, dataList);
        }

        /// <summary>
        /// データをチェックを行う。
        /// </summary>
        /// <returns>true:成功、false:失敗</returns>
        public override bool CheckData()
        {
            // All four checks run even after one fails, because &= on bool evaluates its right
            // side every time. As a result, m_errorInfo collects the errors of every check from
            // one pass.
            bool retSts = true;
            m_errorInfo.Initialize();

            // テーブル、フィールドのチェク
            retSts &= CheckAccessTable((tableData) => { return tableData.CheckValidity(); });
            retSts &= CheckField((fieldData) => { return fieldData.CheckValidity(); });

            // テーブル、フィールドで重複チェック
            List<AccessTablesColumnsData> accessTablesInfos = GetAccessTablesValidData(0);
            // Name duplicates are checked first over the whole table list and then, separately,
            // over the whole field list.
            retSts &= CheckDuplicateNameData(accessTablesInfos.ToList<ColumnsData>());

            List<FieldsColumnsData> fieldInfos = GetFieldsValidData(0, 0);
            retSts &= CheckDuplicateNameData(fieldInfos.ToList<ColumnsData>());

            return retSts;
        }
        #endregion
        #region [単純なチェック処理]
        /// <summary>
        /// テーブル名の重複をチェックする
        /// </summary>
        /// <returns>true:重複なし、false:重複あり</returns>
        public bool CheckDuplicateAccessTableName()
        {
            bool retSts = true;
            m_errorInfo.Initialize();

            // テーブル名の重複チェック
            List<ColumnsData> dataList = GetAccessTablesValidData(0).ToList<ColumnsData>();
            // retSts only reflects the result of CheckDuplicateNameData. Any errors come from that
            // routine.
            if (!CheckDuplicateNameData(dataList))
            {
                retSts = false;
            }
            return retSts;
        }

        /// <summary>
        /// ストアドプロシージャ種別に対する項目名の重複をチェックする
        /// </summary>
        /// <param name="tableID">テーブルID(0:全て)</param>
        /// <returns>true:重複なし、false:重複あり</returns>
        public bool CheckDuplicateFieldName(ushort tableID)
        {
            bool retSts = true;
            m_errorInfo.Initialize();

            // 項目名の重複チェック
            List<ColumnsData> dataList = GetFieldsValidData(tableID, 0).ToList<ColumnsData>();
            if (!CheckDuplicateNameData(dataList))
            {
                retSts = false;
            }
            return retSts;
        }

        /// <summary>
        /// ストアドプロシージャ種別に対するフィールド名の重複をチェックする
        /// </summary>
        /// <param name="tableID">テーブルID</param>
        /// <returns>true:重複なし、false:重複あり</returns>
        public bool CheckDuplicateDbFieldName(ushort tableID)
        {
            m_errorInfo.Initialize();
            // ストアドプロシージャ種別に対するフィールド名にて、重複を検出する。
            var datas = GetFieldsValidData(tableID, 0).Where(fld => false == fld.IsProcedureParam()).GroupBy(fld => fld.DbFieldNameForComp);
            // Procedure parameters are left out, and the other fields are grouped by
            // DbFieldNameForComp. From each group with more than one field, only the field with
            // the lowest Order is reported. For example, three fields sharing one name at orders
            // 5, 2 and 9 give a single error, for the field at order 2.
            List<FieldsColumnsData> list = new List<FieldsColumnsData>();
            foreach (var d in datas)
            {
                if (1 < d.Count())
                {
                    var g = d.OrderBy(dat => dat.Order);
                    foreach (FieldsColumnsData f in g)
                    {
                        list.Add(f);
                        break;
                    }
                }
            }

            // Errors are added in ascending Order of the reported fields. True is returned only
            // when none were added.
            var q = list.OrderBy(fld => fld.Order);
            foreach (FieldsColumnsData d in q)
            {
                m_errorInfo.Add(d.CreateErrorInfoForDuplicateDbFieldName());
            }
            return (0 == m_errorInfo.Count());
        }

        /// <summary>
        /// 複数テーブルにに対するストアドプロシージャ種別に対するフィールド名の重複をチェックする
        /// </summary>
        /// <param name="tableIDs">テーブルID</param>
        /// <returns>true:重複なし、false:重複あり</returns>
        public bool CheckDuplicateDbFieldName(ushort[] tableIDs)
        {
            m_errorInfo.Initialize();
            // Tables are reported here rather than fields. For each table, the search stops at its
            // first duplicated group, so a table is listed once even when it has several
            // duplicated names.
            List<AccessTablesColumnsData> errDatas = new List<AccessTablesColumnsData>();
            foreach (ushort id in tableIDs)
            {
                // ストアドプロシージャ種別に対するフィールド名にて、重複を検出する。
                var datas = GetFieldsValidData(id, 0).Where(fld => false == fld.IsProcedureParam()).GroupBy(fld => fld.DbFieldNameForComp);
                foreach (var d in datas)
                {
                    if (1 < d.Count())
                    {
                        foreach (FieldsColumnsData f in d)
                        {
                            // The first field of the duplicated group supplies its
                            // AccessTablesData, which is the table that gets reported.
                            errDatas.Add(f.AccessTablesData);
                            break;
                        }
                        break;
                    }
                }
            }

            // Tables are reported in display order, not in the order of tableIDs. A table ID given
            // twice in the input is reported twice.
            var q = errDatas.OrderBy(tbl => tbl.Order);
            foreach (AccessTablesColumnsData d in q)
            {
                m_errorInfo.Add(d.CreateErrorInfoForDuplicateDbFieldName());
            }
            return (0 == m_errorInfo.Count());
        }

        /// <summary>
        /// テーブルのサーバチェックを行う
        /// </summary>
        /// <param name="tableID">テーブルID(0:全て)</param>
        /// <returns>true:成功、false:失敗</returns>
        public bool CheckServer(ushort tableID)
        {
            m_errorInfo.Initialize();
            // Runs CheckServer on each selected table, and on every table when tableID is 0. Each
            // failure adds that table's error.
            return CheckAccessTable((tableData) => {return tableData.CheckServer();}, tableID);
        }

        /// <summary>
        /// テーブルのフィールドの入力チェックを行う。
        /// </summary>
        /// <param name="tableID">テーブルID(0:全て)</param>
        /// <returns>true:成功、false:失敗</returns>
        public bool CheckRequiredField(ushort tableID)
        {
            m_errorInfo.Initialize();
            // Uses the same per-field CheckValidity as CheckData, limited to one table, or to all
            // tables when tableID is 0.
            return CheckField((fieldData) => { return fieldData.CheckValidity(); }, tableID);
        }

        /// <summary>
        /// フィールドの入力チェックを行う。
        /// </summary>
        /// <param name="tableID">テーブルID(0:全て)</param>
        /// <param name="fieldID">フィールドID(0:全て)</param>
        /// <returns>true:成功、false:失敗</returns>
        public bool CheckRequiredField(ushort tableID, ushort fieldID)
        {
            m_errorInfo.Initialize();
            // The check narrows to one field when a field ID is given as well as a table ID.
            return CheckField((fieldData) => { return fieldData.CheckValidity(); }, tableID, fieldID);
        }
        #endregion
        #region [非公開メソッド]
        /// <summary>
        /// テーブルの新規データを登録する
        /// </summary>
        /// <param name="tableID">テーブルID</param>
        private void AddNewAccessTableData(ushort tableID)
        {
            DataTable dt;
            // The table structure is fetched so that NewRow gets the accessor's columns.
            m_accessTablesAccessor.GetTableStructure(out dt);
            DataRow row = dt.NewRow();
            // The wrapper is built on the new row with null as the second argument. InitializeData
            // fills the row for tableID before it is added to dt and stored with SetData.
            AccessTablesColumnsData data = new AccessTablesColumnsData(row, null);
            data.InitializeData(tableID);
            dt.Rows.Add(row);
            m_accessTablesAccessor.SetData(dt);
        }

        /// <summary>
        /// 表示順からテーブルIDへの変更情報を取得する
        /// </summary>
        /// <returns>参照情報</returns>
        private AccessTablesChangedIDInfo GetChangedIDInfoOrderToTableID()
        {
            // Tables sorted by Order are numbered 1, 2, 3 and so on, and each table whose ID
            // differs from its position is mapped from its old ID to the new one. For example,
            // sorted IDs 3 and 1 give the mappings 3→1 and 1→2.
            List<AccessTablesColumnsData> dataList = GetAccessTablesValidData(0);
            var sorted = dataList.OrderBy(tbl => tbl.Order);

            ushort id = 1;
            AccessTablesChangedIDInfo result = new AccessTablesChangedIDInfo();
            foreach (AccessTablesColumnsData all in sorted)
            {
                if (all.TableId != id)
                {
                    result.Add(all.TableId, id);
                }
                id++;
            }
            return result;
        }

        /// <summary>
        /// 表示順からフィールドIDへの変更情報を取得する
        /// </summary>
        /// <returns>参照情報</returns>
        private FieldsChangedIDInfo GetChangedIDInfoOrderToFieldID()
        {
            List<FieldsColumnsData> dataList = GetFieldsValidData(0, 0);
            // Fields are sorted by table and then by Order, and numbered from 1 within each table.
            // The counter restarts whenever TableId changes. For example, table 2 with fields of
            // IDs 4 and 1, in that order, gives (2, 4→1) and (2, 1→2).
            var sorted = dataList.OrderBy(fld => fld.TableId).ThenBy(fld => fld.Order);

            ushort id = 0;
            ushort bkTableId = 0;
            FieldsChangedIDInfo result = new FieldsChangedIDInfo();
            foreach (FieldsColumnsData all in sorted)
            {
                // テーブルIDが切り替わった場合はIDをリセット
                if (bkTableId != all.TableId)
                {
                    bkTableId = all.TableId;
                    id = 1;
                }
                if (all.FieldId != id)
                {
                    result.Add(all.TableId, all.FieldId, id);
                }
                id++;
            }
            return result;
        }

        /// <summary>
        /// テーブルを個別にチェックを行う。
        /// </summary>
        /// <param name="method">チェックメソッド</param>
        /// <param name="tableID">テーブルID(0:全て)</param>
        /// <returns>true:成功、false:失敗</returns>
        private bool CheckAccessTable(CheckAccessTableMethod method, ushort tableID = 0)
        {
            List<AccessTablesColumnsData> dataList = GetAccessTablesValidData(tableID);
            bool retSts = true;
            foreach (AccessTablesColumnsData data in dataList)
            {
                // Every table is checked even after a failure, and each failing row's error is
                // appended. m_errorInfo is not cleared here, so the public callers reset it before
                // calling.
                if (!method(data))
                {
                    retSts = false;
                    m_errorInfo.Add(data.GetErrorInfo());
                }
            }

            return retSts;
        }

        /// <summary>
        /// フィールドを個別にチェックを行う。
        /// </summary>
        /// <param name="method">チェックメソッド</param>
        /// <param name="tableID">テーブルID(0:全て)</param>
        /// <param name="fieldID">フィールドID(0:全て)</param>
        /// <returns>true:成功、false:失敗</returns>
        private bool CheckField(CheckFieldMethod method, ushort tableID = 0, ushort fieldID = 0)
        {
            List<FieldsColumnsData> dataList = GetFieldsValidData(tableID, fieldID);
            bool retSts = true;
            foreach (FieldsColumnsData data in dataList)
            {
                // Same loop for fields: no early exit, one error per failing field, and no reset
                // of m_errorInfo here.
                if (!method(data))
                {
                    retSts = false;
                    m_errorInfo.Add(data.GetErrorInfo());
                }
            }
            return retSts;
        }

        #endregion
        #region [データバージョン]
        /// <summary>
        /// データバージョン取得
        /// </summary>
        /// <returns>データバージョン</returns>
        public override DataVersion GetDataVersion()
        {
            List<DataVersion> dataVersions = new List<DataVersion>();

            // The versions of all tables and then all fields are gathered, and
            // DataVersion.Integrate merges them into one result.
            IEnumerable<DataVersion> accessTableDataVersions = GetAccessTablesValidData(0).Select(tbl => tbl.GetDataVersion());
            dataVersions.AddRange(accessTableDataVersions);

            IEnumerable<DataVersion> fieldsDataVersions = GetFieldsValidData(0, 0).Select(fld => fld.GetDataVersion());
            dataVersions.AddRange(fieldsDataVersions);

            return DataVersion.Integrate(dataVersions.ToList());
        }
        #endregion
    }
}
