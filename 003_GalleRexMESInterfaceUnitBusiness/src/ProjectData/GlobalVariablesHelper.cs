/*
 * Maintains the global variable table of the project: it reads and writes rows through the global
 * variable accessor, hands out new IDs, renumbers IDs to follow the Order column, sums data sizes
 * and validates entries. Most lookups go through GetGlobalVariablesValidData from the base class,
 * and results of checks are collected in the shared m_errorInfo. CheckData, CheckDuplicateName and
 * both CheckRequiredEntry overloads reset m_errorInfo first, while CheckGlobalVariableSizeOver
 * adds to what is already there, so calling it after another check keeps both sets of errors.
 * Renumbering is two steps: GetChangeIDInfoOrderToID builds the old-to-new ID map and ChangeID
 * applies it and writes the list back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// グローバル変数データの操作機能を提供します。
    /// </summary>
    class GlobalVariablesHelper : CategoryHelper
    {
        //-------------------------------------------------
        // private define
        //-------------------------------------------------
        private const int MAX_VARIABLES_SIZE = 8192;

        //-------------------------------------------------
        // private property
        //-------------------------------------------------
        private GlobalVariablesAccessor m_globalVariablesAccessor;

        //-------------------------------------------------
        // constructor
        //-------------------------------------------------

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        /// <param name="projectDataManager">管理対象プロジェクトデータ</param>
        public GlobalVariablesHelper(ProjectDataManager projectDataManager)
            : base(projectDataManager)
        {
            // Keeps the manager's global variable accessor; the base class receives the manager
            // itself.
            m_globalVariablesAccessor = projectDataManager.GlobalVariablesAccessor;
        }

        /// <summary>
        /// 指定したデータに初期化されたデータを生成し設定します。
        /// </summary>
        /// <param name="ds">設定対象データセットオブジェクト</param>
        public override void InitializeData(DataSet ds)
        {
            // Hands the whole data set to the accessor to replace its contents.
            m_globalVariablesAccessor.ReplaceAllData(ds, true);
        }

        /// <summary>
        /// 項目の情報を取得します。
        /// </summary>
        /// <param name="dt">項目データ</param>
        /// <returns>成否(False時は失敗)</returns>
        public bool GetGlobalVariableData(out DataTable dt)
        {
            // Passes key 0, so this overload is the same call as GetGlobalVariableData(0).
            dt = m_globalVariablesAccessor.GetDataByKey(0);
            return true;
        }

        /// <summary>
        /// グローバル変数データを取得する
        /// </summary>
        /// <param name="globalVariableID"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public bool GetGlobalVariableData(UInt16 globalVariableID, out DataTable dt)
        {
            dt = m_globalVariablesAccessor.GetDataByKey(globalVariableID);
            return true;
        }

        /// <summary>
        /// 指定した情報を項目に設定します。
        /// </summary>
        /// <param name="dt">項目データ</param>
        /// <returns>成否(False時は失敗)</returns>
        public bool SetGlobalVariableData(DataTable dt)
        {
            // Writes the table through the accessor; the result is true regardless of what SetData
            // does.
            m_globalVariablesAccessor.SetData(dt);
            return true;
        }

        /// <summary>
        /// データテーブルのIDを設定します。
        /// </summary>
        /// <param name="dt">設定対象データテーブルのオブジェクト</param>
        public void SetGlobalVariableID(DataTable dt)
        {
            // Rows whose ID is still 0 are treated as new and need an ID.
            var newData = GlobalVariablesColumnsData.GetLists(dt).Where(glo => (0 == glo.GlobalVariableId));
            // newData is a deferred query, so Count() and the foreach below each call GetLists(dt)
            // again; the loop works on fresh objects, and only what their setter writes into dt's
            // rows outlasts the loop.
            if (0 < newData.Count())
            {
                // Asks for exactly as many IDs as there are new rows, passing an empty array as
                // the first argument.
                ushort[] ids = m_globalVariablesAccessor.GetNewID(new ushort[] { }, newData.Count());
                int count = 0;
                foreach (GlobalVariablesColumnsData data in newData)
                {
                    // IDs are handed out in row order: for rows with IDs 3, 0, 0 the first zero
                    // row gets ids[0] and the second gets ids[1].
                    data.GlobalVariableId = ids[count++];
                }
            }
        }

        /// <summary>
        /// 新しいグローバル変数IDを取得する
        /// </summary>
        /// <param name="count"></param>
        /// <returns></returns>
        public UInt16[] GetNewGlobalVariableID(int count)
        {
            // Requests count new IDs from the accessor without assigning them to any row.
            return (m_globalVariablesAccessor.GetNewID(new ushort[] { }, count));
        }

        /// <summary>
        /// グローバル変数のサイズを取得する
        /// </summary>
        /// <returns></returns>
        public decimal GetGlobalVariableSize()
        {
            List<GlobalVariablesColumnsData> globalDatas = GetGlobalVariablesValidData();

            // Sums the sizes of all valid global variables; the int total is widened to decimal.
            return (decimal)CalcGobalVariablesDataSize(globalDatas);
        }

        /// <summary>
        /// グローバル変数のサイズを取得する
        /// </summary>
        /// <param name="infos"></param>
        /// <returns></returns>
        public decimal GetGlobalVariableSize(List<GlobalVariablesReferenceIDInfo> infos)
        {
            // An inner join on the variable ID: variables not listed in infos are left out, and a
            // variable listed twice in infos is counted twice.
            var globalDatas = GetGlobalVariablesValidData()
                .Join(infos, glo => glo.GlobalVariableId, inf => inf.GlobalVariableID, (glo, inf) => glo);
            // The joined result is copied into a list because CalcGobalVariablesDataSize takes a
            // List.
            List<GlobalVariablesColumnsData> globals = new List<GlobalVariablesColumnsData>();
            foreach (GlobalVariablesColumnsData data in globalDatas)
            {
                globals.Add(data);
            }

            return (decimal)CalcGobalVariablesDataSize(globals);
        }

        /// <summary>
        /// グローバル変数のサイズを取得する
        /// </summary>
        /// <param name="infos"></param>
        /// <returns></returns>
        public int GetGlobalVariablesSize(List<GlobalVariablesReferenceIDInfo> infos)
        {
            // Same join and sum as GetGlobalVariableSize(infos); only the return type differs, int
            // here instead of decimal.
            var globalDatas = GetGlobalVariablesValidData()
                .Join(infos, glo => glo.GlobalVariableId, inf => inf.GlobalVariableID, (glo, inf) => glo);
            List<GlobalVariablesColumnsData> globals = new List<GlobalVariablesColumnsData>();
            foreach (GlobalVariablesColumnsData data in globalDatas)
            {
                globals.Add(data);
            }

            return CalcGobalVariablesDataSize(globals);
        }

        public ushort GetGlobalVariableStringSize(List<GlobalVariablesReferenceIDInfo> infos)
        {
            // Keeps only the joined variables whose type is a string type.
            var globalDatas = GetGlobalVariablesValidData()
                .Join(infos, glo => glo.GlobalVariableId, inf => inf.GlobalVariableID
                , (glo, inf) => new { glo, inf })
                .Where(a => DataType.IsString(a.glo.DataTypeCode))
                .Select(a => a.glo);

            // The total is held in a ushort; GetGlobalVariablesStringSize below does the same sum
            // in an int.
            ushort iRetRealStringSize = 0;
            foreach (GlobalVariablesColumnsData data in globalDatas)
            {
                // Adds the raw StringSize values without multiplying by the element size, unlike
                // CalcGobalVariablesDataSize; for string sizes 10 and 20 the result is 30.
                iRetRealStringSize += data.StringSize;
            }

            return iRetRealStringSize;
        }

        public int GetGlobalVariablesStringSize(List<GlobalVariablesReferenceIDInfo> infos)
        {
            // Same join and string filter as GetGlobalVariableStringSize.
            var globalDatas = GetGlobalVariablesValidData()
                .Join(infos, glo => glo.GlobalVariableId, inf => inf.GlobalVariableID
                , (glo, inf) => new { glo, inf })
                .Where(a => DataType.IsString(a.glo.DataTypeCode))
                .Select(a => a.glo);

            int iRetRealStringSize = 0;
            foreach (GlobalVariablesColumnsData data in globalDatas)
            {
                iRetRealStringSize += data.StringSize;
            }

            return iRetRealStringSize;
        }

        /// <summary>
        /// IDが変わるデータ情報を取得する
        /// </summary>
        /// <param name="changedIDInfos"></param>
        /// <returns></returns>
        public override bool GetChangeIDInfoOrderToID(out List<ChangedIDInfo> changedIDInfos)
        {
            changedIDInfos = new List<ChangedIDInfo>();

            // Global variables produce exactly one change set, built from the Order column.
            changedIDInfos.Add((ChangedIDInfo)GetChangedIDInfoOrderToGlobalVariableID());

            return true;
        }

        /// <summary>
        /// 指定したIDを変更します。
        /// </summary>
        /// <param name="changedIDInfos">IDが変わるデータ情報</param>
        /// <returns>成否(False時は失敗)</returns>
        public override bool ChangeID(List<ChangedIDInfo> changedIDInfos)
        {
            // Loads the valid global variables as base-typed column data, so the shared ID-change
            // routine can work on them.
            List<ColumnsData> globalDatas = GetGlobalVariablesValidData().ToList<ColumnsData>();

            // Rewrites IDs in the loaded objects only; nothing reaches the accessor until the next
            // step.
            ChangeIDOfColumnsData(changedIDInfos, globalDatas);

            // アクセサにデータを設定する
            ReplaceAllDataFromColumnsData(m_globalVariablesAccessor, globalDatas);

            return true;
        }

        /// <summary>
        /// データの最適化を行います。
        /// </summary>
        /// <returns>成否(False時は失敗)</returns>
        public override bool OptimaizeData()
        {
            // Same load, optimize and write-back sequence as ChangeID, with OptimizeOfColumnsData
            // doing the change.
            List<ColumnsData> globalDatas = GetGlobalVariablesValidData().ToList<ColumnsData>();

            OptimizeOfColumnsData(globalDatas);

            // アクセサにデータを設定する
            ReplaceAllDataFromColumnsData(m_globalVariablesAccessor, globalDatas);

            return true;
        }

        /// <summary>
        /// データの正当性チェックを行います。
        /// </summary>
        /// <returns>成否(False時はErrorInfoに情報を格納)</returns>
        public override bool CheckData()
        {
            bool results = true;
            // Errors from earlier checks are cleared, so m_errorInfo holds only this run's
            // results.
            m_errorInfo.Initialize();

            // Checks each variable's own validity and records an error for each failing one.
            results &= CheckGlobalVariable((GlobalVariablesColumnsData globalData) =>
            {
                return globalData.CheckValidity();
            });

            // 名前の重複チェックを行う
            var globalDatas = GetGlobalVariablesValidData();
            // &= evaluates its right side even when results is already false, so the
            // duplicate-name check still runs and adds its errors.
            results &= CheckDuplicateNameData(globalDatas.ToList<ColumnsData>());

            return results;
        }

        /// <summary>
        /// グローバル変数名称が重複していないかをチェックする
        /// </summary>
        /// <returns></returns>
        public bool CheckDuplicateName()
        {
            bool results = true;
            // Clears errors first, then runs only the duplicate-name check.
            m_errorInfo.Initialize();

            var globalDatas = GetGlobalVariablesValidData();
            if (!CheckDuplicateNameData(globalDatas.ToList<ColumnsData>()))
            {
                results = false;
            }

            return results;
        }

        /// <summary>
        /// グローバル変数の座短合計数をチェックする
        /// </summary>
        /// <returns></returns>
        public bool CheckGlobalVariableSizeOver()
        {
            bool results = true;

            // Totals the sizes of all valid global variables.
            decimal size = GetGlobalVariableSize();
            // The limit is inclusive: a total of exactly 8192 passes, while 8200 fails and records
            // error 9089 with the size.
            if (MAX_VARIABLES_SIZE < size)
            {
                results = false;

                m_errorInfo.Add(9089, size);
            }

            return results;
        }

        /// <summary>
        /// グローバル変数の必須チェックを行う
        /// </summary>
        /// <returns></returns>
        public bool CheckRequiredEntry()
        {
            // Runs the same per-variable validity check as CheckData, without the duplicate-name
            // check.
            m_errorInfo.Initialize();

            return CheckGlobalVariable((GlobalVariablesColumnsData globalData) =>
            {
                return globalData.CheckValidity();
            });
        }

        /// <summary>
        /// グローバル変数の必須チェックを行う
        /// </summary>
        /// <param name="globalVariableID"></param>
        /// <returns></returns>
        public bool CheckRequiredEntry(UInt16 globalVariableID)
        {
            m_errorInfo.Initialize();

            // Narrows the check to one variable; passing 0 gives the same result as the overload
            // with no argument, because 0 is CheckGlobalVariable's default.
            return CheckGlobalVariable((GlobalVariablesColumnsData globalData) =>
            {
                return globalData.CheckValidity();
            }, globalVariableID);
        }

        /// <summary>
        /// Builds a map from current IDs to IDs 1, 2, 3, … in Order sequence, recording only IDs
        /// that change. For example, variables sorted by Order with IDs 5, 2, 3 get 1, 2, 3, so
        /// only 5 to 1 is recorded.
        /// </summary>
        private GlobalVariablesChangedIDInfo GetChangedIDInfoOrderToGlobalVariableID()
        {
            // OrderBy is stable, so variables sharing an Order value keep the sequence in which
            // they were returned.
            var globalDatas = GetGlobalVariablesValidData().OrderBy(glo => glo.Order);

            // グローバル変数IDの生成
            UInt16 newGlobalVariableID = 1;

            // ID更新管理情報を取得する
            GlobalVariablesChangedIDInfo cInfos = new GlobalVariablesChangedIDInfo();

            foreach (GlobalVariablesColumnsData data in globalDatas)
            {
                if (data.GlobalVariableId != newGlobalVariableID)
                {
                    cInfos.Add(data.GlobalVariableId, newGlobalVariableID);
                }

                // The counter advances for every variable, changed or not, so new IDs stay
                // consecutive.
                newGlobalVariableID++;
            }

            return cInfos;
        }

        private bool CheckGlobalVariable(CheckGlobalVariableMethod method, UInt16 globalVariableID = 0)
        {
            // The ID is passed on to the base lookup; 0 is the default used when no single
            // variable is asked for.
            var globalDatas = GetGlobalVariablesValidData(globalVariableID);

            bool result = true;
            foreach (GlobalVariablesColumnsData data in globalDatas)
            {
                // Does not stop at the first failure; every variable is checked and each failure
                // adds its own error info.
                if (!method.Invoke(data))
                {
                    result = false;
                    m_errorInfo.Add(data.GetErrorInfo());
                }
            }

            return result;
        }

        /// <summary>
        /// グローバル変数のサイズを取得する
        /// </summary>
        /// <param name="globalDatas"></param>
        /// <returns></returns>
        private int CalcGobalVariablesDataSize(List<GlobalVariablesColumnsData> globalDatas)
        {
            // Sums byte sizes: a string type adds its element size times StringSize, any other
            // type adds its element size. For example, with an element size of 2 and StringSize 10
            // a string adds 20, and a 4-byte number then brings the total to 24.
            int size = 0;
            foreach (GlobalVariablesColumnsData data in globalDatas)
            {
                if (DataType.IsString(data.DataTypeCode))
                {
                    size += DataType.GetDataSize(data.DataTypeCode) * data.StringSize;
                }
                else
                {
                    size += DataType.GetDataSize(data.DataTypeCode);
                }
            }
            return size;
        }
    }
}
