/*
 * Manages global variable data for a project through an accessor taken from the project manager.
 * It loads, reads, writes and allocates ids, computes byte sizes, renumbers, optimizes and
 * validates. Size methods work on the valid variables, optionally kept only when their id appears
 * in a reference list. Strings count their unit size times their element count. Renumbering is two
 * steps: GetChangeIDInfoOrderToID maps old ids to new ids by Order, then ChangeID applies the map
 * and writes every row back. Most checks clear the shared error list first; the size check does
 * not.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GalleRex.MESInterfaceUnit.CommonLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.CommonLayer;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <description>
    /// <para>グローバル変数ヘルパ</para>
    /// </description>
    internal class GlobalVariablesHelper : CategoryHelper
    {
        /// <summary>グローバル変数定義：最大グローバル変数長(8KB)</summary>
        private const int MAX_VARIABLES_SIZE = 8192;
        /// <description>
        /// <para>グローバル変数情報アクセサ</para>
        /// </description>
        private GlobalVariablesAccessor m_globalVariablesAccessor;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="projectDataManager">プロジェクトデータ管理クラス</param>
        public GlobalVariablesHelper(ProjectDataManager projectDataManager) : base(projectDataManager)
        {
            // The accessor is fetched once and used for every read and write, so this helper
            // always works on the manager's current global variable store.
            m_globalVariablesAccessor = projectDataManager.GlobalVariablesAccessor;
        }

        /// <summary>
        /// <para>[機 能]：データセットを初期化する。</para>
        /// </summary>
        /// <param name="ds">データセット</param>
        public override void InitializeData(DataSet ds)
        {
            // The whole dataset replaces the accessor's contents.
            m_globalVariablesAccessor.ReplaceAllData(ds, true);
        }

        /// <summary>
        /// <para>[機 能]：グローバル変数情報を取得する。</para>
        /// <para>[引 数]：なし</para>
        /// <para>[戻 値]：True:正常、False:異常</para>
        /// </summary>
        /// <param name="dt">グローバル変数情報</param>
        public bool GetGlobalVariableData(out DataTable dt)
        {
            // Both read overloads always return true; only the returned table shows what was
            // found.
            dt = m_globalVariablesAccessor.GetDataByKey(0);
            return true;
        }

        /// <summary>
        /// <para>[機 能]：グローバル変数情報を取得する。</para>
        /// <para>[引 数]：なし</para>
        /// <para>[戻 値]：True:正常、False:異常</para>
        /// </summary>
        /// <param name="globalVariableID">グローバル変数ID</param>
        /// <param name="dt">グローバル変数情報</param>
        public bool GetGlobalVariableData(UInt16 globalVariableID, out DataTable dt)
        {
            dt = m_globalVariablesAccessor.GetDataByKey(globalVariableID);
            return true;
        }

        /// <summary>
        /// <para>[機 能]：グローバル変数情報を設定する。</para>
        /// <para>[引 数]：なし</para>
        /// <para>[戻 値]：True:正常、False:異常</para>
        /// </summary>
        /// <param name="dt">グローバル変数情報</param>
        public bool SetGlobalVariableData(DataTable dt)
        {
            // Always returns true, whatever the accessor does with the table.
            m_globalVariablesAccessor.SetData(dt);
            return true;
        }

        public void SetGlobalVariableID(DataTable dt)
        {
            // 初期値0の物を検索してID取得
            IEnumerable<GlobalVariablesColumnsData> glv = (from glo in GlobalVariablesColumnsData.GetLists(dt) where ((UInt16)0 == glo.GlobalVariableId) select glo);
            // The query is deferred, so Count and the loop below each run it again over
            // GetLists(dt); rows are picked by an id of 0 in both passes.
            if (0 < glv.Count())
            {
                // Requests as many ids as there are zero-id rows and hands them out in enumeration
                // order. For example, three such rows get newID[0], newID[1] and newID[2].
                UInt16[] newID = m_globalVariablesAccessor.GetNewID(new UInt16[] { }, glv.Count());
                int j = 0;
                foreach (GlobalVariablesColumnsData data in glv)
                {
                    data.GlobalVariableId = newID[j++];
                }
            }
        }
        public UInt16[] GetNewGlobalVariableID(int count)
        {
            // Same allocation as SetGlobalVariableID with an empty first array, returning the ids
            // without assigning them.
            return m_globalVariablesAccessor.GetNewID(new UInt16[] { }, count);
        }
        /// <summary>
        /// <para>[機 能]:グローバル変数サイズを取得する。</para>
        /// </summary>
        /// <returns>グローバル変数サイズ</returns>
        public decimal GetGlobalVariableSize()
        {
            // 全グローバル変数情報を取得する
            List<GlobalVariablesColumnsData> globalVariablesDatas = GetGlobalVariablesValidData();
            // グローバル変数サイズ取得
            return (decimal)CalcGobalVariablesDataSize(globalVariablesDatas);
        }

        /// <summary>
        /// <para>[機 能]:グローバル変数サイズを計算する。（ユーザ情報を利用）</para>
        /// </summary>
        /// <para>[引 数]:ユーザ情報なし</para>
        /// <param name="infos">グローバル変数ユーザ情報リスト</param>
        /// <returns>グローバル変数サイズ計算結果</returns>
        public decimal GetGlobalVariableSize(List<GlobalVariablesReferenceIDInfo> infos)
        {
            // 全グローバル変数情報を取得する
            List<GlobalVariablesColumnsData> globalVariablesDatas = GetGlobalVariablesValidData();
            // The join keeps only variables whose id appears in infos. A variable listed twice in
            // infos appears twice here and its size is counted twice.
            IEnumerable<GlobalVariablesColumnsData> rowDatas = from glo in globalVariablesDatas join inf in infos on glo.GlobalVariableId equals inf.GlobalVariableID select glo;

            List<GlobalVariablesColumnsData> datas = new List<GlobalVariablesColumnsData>();
            foreach (GlobalVariablesColumnsData data in rowDatas)
            {
                datas.Add(data);
            }

            // Same join and sum as the int overload below, returned as decimal.
            return (decimal)CalcGobalVariablesDataSize(datas);
        }

        /// <description>
        /// <para>[機 能]:グローバル変数サイズを計算する。（ユーザ情報を利用）</para>
        /// </description>
        /// <para>[引 数]:ユーザ情報なし</para>
        /// <param name="infos">グローバル変数ユーザ情報リスト</param>
        /// <returns>グローバル変数サイズ計算結果</returns>
        public int GetGlobalVariablesSize(List<GlobalVariablesReferenceIDInfo> infos)
        {
            // 全グローバル変数情報を取得する
            List<GlobalVariablesColumnsData> globalVariablesDatas = GetGlobalVariablesValidData();
            IEnumerable<GlobalVariablesColumnsData> rowDatas = from glo in globalVariablesDatas join inf in infos on glo.GlobalVariableId equals inf.GlobalVariableID select glo;

            List<GlobalVariablesColumnsData> datas = new List<GlobalVariablesColumnsData>();
            foreach (GlobalVariablesColumnsData data in rowDatas)
            {
                datas.Add(data);
            }

            return CalcGobalVariablesDataSize(datas);
        }

        /// <summary>
        /// <para>[機 能]:グローバル変数の文字列要素数を取得する。</para>
        /// </summary>
        /// <returns>グローバル変数の文字列要素数の合計</returns>
        public ushort GetGlobalVariableStringSize(List<GlobalVariablesReferenceIDInfo> infos)
        {
            // 全グローバル変数情報を取得する
            List<GlobalVariablesColumnsData> globalVariablesDatas = GetGlobalVariablesValidData();
            // Like the size join, but it also drops non-string variables and sums only their
            // element counts, not bytes.
            IEnumerable<GlobalVariablesColumnsData> rowDatas = from glo in globalVariablesDatas join inf in infos on glo.GlobalVariableId equals inf.GlobalVariableID where Common.DataType.IsString(glo.DataTypeCode) select glo;

            // 文字列要素数を計算
            ushort resultSize = 0;
            foreach (GlobalVariablesColumnsData data in rowDatas)
            {
                resultSize += data.StringSize;
            }

            return resultSize;
        }

        public int GetGlobalVariablesStringSize(List<GlobalVariablesReferenceIDInfo> infos)
        {
            // 全グローバル変数情報を取得する
            List<GlobalVariablesColumnsData> globalVariablesDatas = GetGlobalVariablesValidData();
            IEnumerable<GlobalVariablesColumnsData> rowDatas = from glo in globalVariablesDatas join inf in infos on glo.GlobalVariableId equals inf.GlobalVariableID where Common.DataType.IsString(glo.DataTypeCode) select glo;

            // 文字列要素数を計算
            int resultSize = 0;
            foreach (GlobalVariablesColumnsData data in rowDatas)
            {
                // Same sum as the ushort overload, accumulated in an int.
                resultSize += data.StringSize;
            }

            return resultSize;
        }

        /// <description>
        /// <para>[機 能]：ID変更の為の情報を取得する。</para>
        /// </description>
        /// <para>[戻 値]：True:正常、False:異常</para>
        /// <returns>IDの変更情報</returns>
        public override bool GetChangeIDInfoOrderToID(out List<ChangedIDInfo> changedIDInfos)
        {
            // The list holds a single entry, the global variable renumbering from
            // GetChangedIDInfoOrderToGlobalVariableID.
            changedIDInfos = new List<ChangedIDInfo>();
            changedIDInfos.Add(GetChangedIDInfoOrderToGlobalVariableID());
            return true;
        }

        /// <description>
        /// <para>[機 能]：ID番号を変更し新しい番号で返す。</para>
        /// </description>
        /// <para>[引 数]：changedIDInfos（IDが変更される旧IDと新IDのリスト）</para>
        /// <para>[戻 値]：True:正常、False:異常</para>
        public override bool ChangeID(List<ChangedIDInfo> changedIDInfos)
        {
            // 全グローバル変数情報を取得する
            List<ColumnsData> globalVariablesDatas = GetGlobalVariablesValidData().ToList<ColumnsData>();
            // Ids are changed on the wrappers first, and then every valid row is written back to
            // the accessor in one replace.
            ChangeIDOfColumnsData(changedIDInfos, globalVariablesDatas);
            ReplaceAllDataFromColumnsData(m_globalVariablesAccessor, globalVariablesDatas);
            return true;
        }

        /// <description>
        /// <para>[機 能]：最適化を行う。</para>
        /// </description>
        /// <para>[戻 値]：True:正常、False:異常</para>
        public override bool OptimaizeData()
        {
            // 全グローバル変数情報を取得する
            List<ColumnsData> globalVariablesDatas = GetGlobalVariablesValidData().ToList<ColumnsData>();
            // Optimizes the wrappers and writes the result back with the same replace used by
            // ChangeID.
            OptimizeOfColumnsData(globalVariablesDatas);
            ReplaceAllDataFromColumnsData(m_globalVariablesAccessor, globalVariablesDatas);
            return true;
        }

        /// <description>
        /// <para>[機 能]：データのチェックを実施する。</para>
        /// </description>
        /// <para>[戻 値]：True：チェック成功、False：チェック失敗</para>
        public override bool CheckData()
        {
            bool check = true;
            // The error list is cleared so that only this run's errors remain. The &= operator
            // does not short-circuit, so the duplicate-name check runs even if a row fails
            // validity.
            m_errorInfo.Initialize();
            check &= CheckGlobalVariable(delegate(GlobalVariablesColumnsData globalData) { return globalData.CheckValidity(); });
            // 全グローバル変数情報を取得する
            List<GlobalVariablesColumnsData> globalVariablesDatas = GetGlobalVariablesValidData();
            // 全グローバル変数情報有効データのグローバル変数名重複チェック
            check &= CheckDuplicateNameData(globalVariablesDatas.ToList<ColumnsData>());

            return check;
        }

        /// <description>
        /// <para>[機 能]：グローバル変数名の重複チェックを行う。</para>
        /// </description>
        /// <returns>チェック結果</returns>
        public bool CheckDuplicateName()
        {
            bool result = true;
            m_errorInfo.Initialize();
            // 全グローバル変数情報を取得する
            List<ColumnsData> globalVariablesDatas = GetGlobalVariablesValidData().ToList<ColumnsData>();
            // 全グローバル変数情報有効データのグローバル変数名重複チェック
            if (!CheckDuplicateNameData(globalVariablesDatas))
            {
                result = false;
            }
            return result;
        }

        /// <description>
        /// <para>[機 能]：グローバル変数サイズの超過を確認する。</para>
        /// </description>
        /// <para>[戻 値]：True:チェックOK、False:チェックNG</para>
        public bool CheckGlobalVariableSizeOver()
        {
            bool result = true;
            // The total is compared with the 8192-byte limit and exactly 8192 passes; for example,
            // 8193 records message 9089 with the size. The error list is not cleared first, so the
            // error is appended.
            decimal variableSize = GetGlobalVariableSize();
            if ((decimal)MAX_VARIABLES_SIZE < variableSize)
            {
                result = false;
                m_errorInfo.Add((int)ErrorInfoControler.MessageEnum.Message9089, variableSize);
            }

            return result;
        }

        /// <description>
        /// <para>[機 能]：必須エントリをチェックする。</para>
        /// </description>
        public bool CheckRequiredEntry()
        {
            m_errorInfo.Initialize();
            // The check uses the default id of 0.
            return CheckGlobalVariable(delegate(GlobalVariablesColumnsData globalData) { return globalData.CheckValidity(); });
        }

        /// <description>
        /// <para>[機 能]：必須エントリをチェックする。</para>
        /// </description>
        public bool CheckRequiredEntry(UInt16 globalVariableID)
        {
            m_errorInfo.Initialize();
            // Passes the given id to GetGlobalVariablesValidData.
            return CheckGlobalVariable(delegate(GlobalVariablesColumnsData globalData) { return globalData.CheckValidity(); }, globalVariableID);
        }

        /// <description>
        /// <para>[機 能]：グローバル変数IDへ変換する情報を取得する。</para>
        /// </description>
        private GlobalVariablesChangedIDInfo GetChangedIDInfoOrderToGlobalVariableID()
        {
            // 全グローバル変数情報を取得する
            IOrderedEnumerable<GlobalVariablesColumnsData> globalVariablesDatas = GetGlobalVariablesValidData().OrderBy(glo => glo.Order);
            // 順序毎にチェックして変わるものだけ登録
            UInt16 newGlobalVariableID = 1;
            GlobalVariablesChangedIDInfo changedIDInfo = new GlobalVariablesChangedIDInfo();
            // Walks the variables by Order and expects ids 1, 2, 3 and so on. For example, ids 5,
            // 2, 3 in that order give only the mapping 5 to 1.
            foreach (GlobalVariablesColumnsData data in globalVariablesDatas)
            {
                if (data.GlobalVariableId != newGlobalVariableID)
                {
                    changedIDInfo.Add(data.GlobalVariableId, newGlobalVariableID);
                }
                // The expected id advances for every variable, including those already correct.
                ++newGlobalVariableID;
            }
            return changedIDInfo;
        }
        /// <description>
        /// <para>[機 能]：グローバル変数をチェックする。</para>
        /// </description>
        /// <para>[引 数]：method（チェックを実施するメソッドデリゲート）</para>
        /// <para>[引 数]：globalVariableID（グローバル変数ID）</para>
        /// <para>[戻 値]：True:正常、False:異常(エラー有り)</para>
        private bool CheckGlobalVariable(CheckGlobalVariableMethod method, UInt16 globalVariableID = 0)
        {
            // 全グローバル変数情報を取得する
            List<GlobalVariablesColumnsData> globalVariablesDatas = GetGlobalVariablesValidData(globalVariableID);
            bool allJudge = true;
            // Every row is checked even after a failure, so the error list collects each failing
            // row's errors.
            foreach (GlobalVariablesColumnsData data in globalVariablesDatas)
            {
                if (!method(data))
                {
                    allJudge = false;
                    m_errorInfo.Add(data.GetErrorInfo());
                }
            }

            return allJudge;
        }
        /// <summary>
        /// <para>[機 能]:グローバル変数サイズを計算する。</para>
        /// </summary>
        /// <param name="globalDatas">グローバル変数情報IEnumerable</param>
        /// <returns>グローバル変数サイズ</returns>
        private int CalcGobalVariablesDataSize(List<GlobalVariablesColumnsData> globalDatas)
        {
            int resultSize = 0;
            foreach (GlobalVariablesColumnsData data in globalDatas)
            {
                // String types add their unit size times the element count. For example, a unit
                // size of 2 with StringSize 10 adds 20. Other types add their unit size once.
                if (Common.DataType.IsString(data.DataTypeCode))
                {
                    resultSize += Common.DataType.GetDataSize(data.DataTypeCode) * data.StringSize;
                }
                else
                {
                    resultSize += Common.DataType.GetDataSize(data.DataTypeCode);
                }
            }

            return resultSize;
        }

    }
}
