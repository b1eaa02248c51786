/*
 * Keeps the project's local variables and answers questions about them, with every read, write, ID
 * issue and bulk replacement going through one LocalVariablesAccessor taken from the
 * ProjectDataManager. Most queries start from GetLocalVariablesValidData(0), a method of the
 * CategoryHelper base, and then join that list with caller-supplied reference infos or sum sizes
 * over it. Renumbering happens in two steps: GetChangeIDInfoOrderToID builds a mapping that gives
 * the variables consecutive IDs in Order sequence, and ChangeID applies a mapping list and writes
 * the rows back. Checks report through the shared m_errorInfo. CheckData, CheckDuplicateName and
 * CheckRequiredEntry clear it first, while CheckLocalVariableSizeOver only appends to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// 共通変数ヘルパークラス
    /// </summary>
    internal class LocalVariablesHelper : CategoryHelper
    {
        /// <summary>
        /// 共通変数の最大サイズ[Word]
        /// </summary>
        private const int MAX_VARIABLES_SIZE = 2048;

        /// <summary>
        /// 共通変数アクセッサ
        /// </summary>
        private LocalVariablesAccessor m_localVariablesAccessor;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="projectDataManager">プロジェクトデータ管理クラスのインスタンス</param>
        public LocalVariablesHelper(ProjectDataManager projectDataManager)
            : base(projectDataManager)
        {
            // The accessor is read from the manager once, here, and every later call in this class
            // uses this reference, so the manager must already expose it when the helper is
            // constructed.
            m_localVariablesAccessor = projectDataManager.LocalVariablesAccessor;
        }

        /// <summary>
        /// プロジェクトデータを再初期化する
        /// </summary>
        /// <param name="ds">プロジェクトデータが格納されているDataSet</param>
        public override void InitializeData(DataSet ds)
        {
            // The whole reload is handed to the accessor's ReplaceAllData. This helper keeps no
            // copy of the data of its own that would need refreshing.
            m_localVariablesAccessor.ReplaceAllData(ds, true);
        }

        /// <summary>
        /// 共通変数情報を取得
        /// </summary>
        /// <param name="dt">共通変数情報</param>
        /// <returns>取得結果</returns>
        public bool GetLocalVariableData(out DataTable dt)
        {
            // Passes key 0, where the overload below passes a caller-given ID. The table is
            // whatever the accessor returns for that key, and the method returns true whatever the
            // lookup finds.
            dt = m_localVariablesAccessor.GetDataByKey(0);

            return true;
        }

        /// <summary>
        /// 共通変数情報を取得
        /// </summary>
        /// <param name="localVariableID">共通変数ID</param>
        /// <param name="dt">共通変数情報</param>
        /// <returns>取得結果</returns>
        public bool GetLocalVariableData(ushort localVariableID, out DataTable dt)
        {
            // Same as the parameterless overload, but with the caller's ID as the key. The return
            // value is true whatever the lookup finds.
            dt = m_localVariablesAccessor.GetDataByKey(localVariableID);

            return true;
        }

        /// <summary>
        /// 共通変数情報を更新
        /// </summary>
        /// <param name="dt">共通変数情報</param>
        /// <returns>更新結果</returns>
        public bool SetLocalVariableData(DataTable dt)
        {
            // Writes the table through the accessor. The return value is always true and tells the
            // caller nothing about the outcome of the write.
            m_localVariablesAccessor.SetData(dt);

            return true;
        }

        /// <summary>
        /// 共通変数IDセット
        /// </summary>
        /// <param name="dt">共通変数情報</param>
        public void SetLocalVariableID(DataTable dt)
        {
            // The query is deferred, so Count() and the foreach each enumerate it again from the
            // table. Inside the foreach an element's ID is changed only after the where clause has
            // already passed it, so the loop visits the same zero-ID rows that were counted.
            var newList = from loc in LocalVariablesColumnsData.GetLists(dt)
                          where loc.LocalVariableId == 0
                          select loc;

            if (0 < newList.Count())
            {
                // Asks for exactly as many IDs as there are unassigned variables, with an empty
                // ushort array as the first argument. The loop below indexes newIds up to that
                // count, so for example three zero-ID rows take newIds[0], [1] and [2] in table
                // order.
                var newIds = m_localVariablesAccessor.GetNewID(new ushort[] { }, newList.Count());

                int no = 0;
                foreach (var data in newList)
                {
                    data.LocalVariableId = newIds[no++];
                }
            }
        }

        /// <summary>
        /// 共通変数ID発行
        /// </summary>
        /// <param name="count">発行数</param>
        /// <returns>発行したID</returns>
        public ushort[] GetNewLocalVariableID(int count)
        {
            // Makes the same issue call as SetLocalVariableID, but returns the IDs to the caller
            // instead of writing them into a table.
            return m_localVariablesAccessor.GetNewID(new ushort[] { }, count);
        }

        /// <summary>
        /// 共通変数汎用領域最大サイズ[Word]取得
        /// </summary>
        /// <returns>共通変数汎用領域最大サイズ</returns>
        public decimal GetLocalVariableSize()
        {
            // Sums over every valid local variable. This total is the figure that
            // CheckLocalVariableSizeOver compares with MAX_VARIABLES_SIZE.
            var columnDatas = GetLocalVariablesValidData(0);

            return CalcLocalVariablesDataSize(columnDatas);
        }

        /// <summary>
        /// 共通変数汎用領域最大サイズ[Word]取得
        /// </summary>
        /// <param name="infos">共通変数ID増減情報</param>
        /// <returns>共通変数汎用領域最大サイズ</returns>
        public decimal GetLocalVariableSize(List<LocalVariablesReferenceIDInfo> infos)
        {
            var columnDatas = GetLocalVariablesValidData(0);

            // The inner join keeps only variables whose ID appears in infos. An ID listed twice in
            // infos yields the variable twice, so its size is added twice, and an info with no
            // matching variable adds nothing.
            var joindata = from loc in columnDatas
                           join inf in infos
                           on loc.LocalVariableId equals inf.LocalVariableID
                           select loc;

            // Copies the join into a List because CalcLocalVariablesDataSize takes a
            // List<LocalVariablesColumnsData>.
            var test = new List<LocalVariablesColumnsData>();
            foreach (var data in joindata)
            {
                test.Add(data);
            }

            return CalcLocalVariablesDataSize(test);
        }

        /// <summary>
        /// 指定した共通変数の文字列長の合計[word]を求める[文字列の取り得る最大サイズ]
        /// </summary>
        /// <param name="infos">
        /// 文字列長の合計[word]を求める対象の共通変数参照情報
        /// </param>
        /// <returns>
        /// 文字列長の合計[word]
        /// </returns>
        public ushort GetLocalVariableStringSize(List<LocalVariablesReferenceIDInfo> infos)
        {
            var columnDatas = GetLocalVariablesValidData(0);

            // Uses the same join as GetLocalVariableSize(infos) plus a filter on string types, so
            // non-string variables contribute nothing.
            var joindata = from loc in columnDatas
                           join inf in infos
                           on loc.LocalVariableId equals inf.LocalVariableID
                           where DataType.IsString(loc.DataTypeCode)
                           select loc;

            // Adds StringSize alone, not multiplied by the type's unit size as in
            // CalcLocalVariablesDataSize. For example, two string variables with StringSize 10 and
            // 6 give 16.
            ushort retValue = 0;
            foreach (LocalVariablesColumnsData columnData in joindata)
            {
                retValue += columnData.StringSize;
            }

            return retValue;
        }

        /// <summary>
        /// 指定した共通変数の文字列長の合計[word]を求める[文字列の取り得る最大サイズ]
        /// </summary>
        /// <param name="infos">
        /// 文字列長の合計[word]を求める対象の共通変数参照情報
        /// </param>
        /// <returns>
        /// 文字列長の合計[word]
        /// </returns>
        public int GetLocalVariablesStringSize(List<LocalVariablesReferenceIDInfo> infos)
        {
            var columnDatas = GetLocalVariablesValidData(0);

            var joindata = from loc in columnDatas
                           join inf in infos
                           on loc.LocalVariableId equals inf.LocalVariableID
                           where DataType.IsString(loc.DataTypeCode)
                           select loc;

            // Selection and sum are identical to GetLocalVariableStringSize. Only the accumulator
            // and return type differ: int here, ushort there.
            int retValue = 0;
            foreach (LocalVariablesColumnsData columnData in joindata)
            {
                retValue += columnData.StringSize;
            }

            return retValue;
        }       

        /// <summary>
        /// ID増減情報を取得
        /// </summary>
        /// <param name="changedIDInfos">ID増減情報のリスト</param>
        /// <returns>ID増減情報取得結果</returns>
        public override bool GetChangeIDInfoOrderToID(out List<ChangedIDInfo> changedIDInfos)
        {
            // The list always gets exactly one entry, the local-variable renumbering, even when
            // that entry records no ID changes.
            changedIDInfos = new List<ChangedIDInfo>();

            // 優先順位に共通変数IDを変更
            changedIDInfos.Add(GetChangedIDInfoOrderToLocalVariableID());

            return true;
        }

        /// <summary>
        /// ID増減情報に基づき、プロジェクトデータのIDを変更
        /// </summary>
        /// <param name="changedIDInfos">ID増減情報のリスト</param>
        /// <returns>ID増減情報取得結果</returns>
        public override bool ChangeID(List<ChangedIDInfo> changedIDInfos)
        {
            // The valid rows are read as ColumnsData so the base helper can rewrite their IDs, and
            // the edited list is then written back through the accessor. The write must follow the
            // rewrite, or the changes would stay only in this local list.
            var columnDatas = GetLocalVariablesValidData(0).ToList<ColumnsData>();

            ChangeIDOfColumnsData(changedIDInfos, columnDatas);

            ReplaceAllDataFromColumnsData(m_localVariablesAccessor, columnDatas);

            return true;
        }

        /// <summary>
        /// データベース用のデータから無効なデータを削除
        /// </summary>
        /// <returns>データベース用のデータを削除に成功したときはtrue、失敗したときはfalse</returns>
        public override bool OptimaizeData()
        {
            // Follows the same read, modify, write-back sequence as ChangeID, with the base
            // optimisation step in place of the ID rewrite.
            var columnDatas = GetLocalVariablesValidData(0).ToList<ColumnsData>();

            OptimizeOfColumnsData(columnDatas);

            ReplaceAllDataFromColumnsData(m_localVariablesAccessor, columnDatas);

            return true;
        }

        /// <summary>
        /// 整合性チェック
        /// </summary>
        /// <returns>整合性チェックで異常検出無し:true 異常あり:false</returns>
        public override bool CheckData()
        {
            bool retValue = true;

            // Errors are cleared first, so afterwards m_errorInfo holds only this run's findings.
            // Because both checks use &=, the duplicate-name check still runs after a validity
            // failure.
            m_errorInfo.Initialize();

            // Runs CheckValidity on every valid variable (default ID 0) and records the error info
            // of each row that fails.
            retValue &= CheckLocalVariable((localData) =>
            {
                return localData.CheckValidity();
            });

            // 各データエラーチェック
            List<LocalVariablesColumnsData> columnDatas = GetLocalVariablesValidData(0);

            retValue &= CheckDuplicateNameData(columnDatas.ToList<ColumnsData>());

            return retValue;
        }

        /// <summary>
        /// 変数名重複チェック
        /// </summary>
        /// <returns>整合性チェックで異常検出無し:true 異常あり:false</returns>
        public bool CheckDuplicateName()
        {
            bool retValue = true;

            // Clears earlier errors so that only duplicate-name findings from this call remain.
            m_errorInfo.Initialize();

            // 各データエラーチェック
            var columnDatas = GetLocalVariablesValidData(0).ToList<ColumnsData>();

            if (!CheckDuplicateNameData(columnDatas))
            {
                retValue = false;
            }

            return retValue;
        }

        /// <summary>
        /// 共通変数領域のサイズ超過チェック
        /// </summary>
        /// <returns>生成対象データバッファサイズチェック結果</returns>
        public bool CheckLocalVariableSizeOver()
        {
            bool retValue = true;

            // This check does not clear m_errorInfo, so error 9105 is appended to whatever earlier
            // checks recorded.
            decimal localVariableSize = GetLocalVariableSize();

            // The comparison is strict: a total of exactly 2048 words passes, while 2049 fails and
            // logs 9105 together with the computed size.
            if (MAX_VARIABLES_SIZE < localVariableSize)
            {
                retValue = false;

                // 共通変数領域オーバーエラー
                m_errorInfo.Add(9105, localVariableSize);
            }

            return retValue;
        }

        /// <summary>
        /// 必須項目チェック
        /// </summary>
        /// <returns>必須項目チェック結果</returns>
        public bool CheckRequiredEntry()
        {
            // Resets the errors, then validates all valid variables. The overload below limits the
            // same check to one ID.
            m_errorInfo.Initialize();

            //全データチェック
            return CheckLocalVariable((localData) =>
            {
                return localData.CheckValidity();
            });
        }

        /// <summary>
        /// 必須項目チェック
        /// </summary>
        /// <param name="localVariableID">共通変数ID</param>
        /// <returns>必須項目チェック結果</returns>
        public bool CheckRequiredEntry(ushort localVariableID)
        {
            m_errorInfo.Initialize();

            return CheckLocalVariable((localData) =>
            {
                return localData.CheckValidity();
            }
            , localVariableID);
        }

        /// <summary>
        /// 優先順位に共通変数ID順で並び替えるID増減情報を取得する
        /// </summary>
        /// <returns>優先順位に共通変数ID順で並び替えるID増減情報</returns>
        private LocalVariablesChangedIDInfo GetChangedIDInfoOrderToLocalVariableID()
        {
            // 優先順位順にした共通変数をリスト化
            var localVariablesOrderList =   (
                                                from localDatas in GetLocalVariablesValidData(0)
                                                orderby localDatas.Order
                                                select localDatas
                                            );

            // New IDs run 1, 2, 3 and so on in Order sequence, and OrderBy is stable, so equal
            // Order values keep their list order. Only changed IDs are recorded: IDs 5, 1, 2
            // sorted by Order become 5→1, 1→2, 2→3, while IDs already at 1, 2, 3 produce an empty
            // info.
            ushort newLocalVariableID = 1;
            LocalVariablesChangedIDInfo changedIDInfo = new LocalVariablesChangedIDInfo();
            foreach (LocalVariablesColumnsData valiableData in localVariablesOrderList)
            {
                // 共通変数IDの増減情報
                if (valiableData.LocalVariableId != newLocalVariableID)
                {
                    changedIDInfo.Add(valiableData.LocalVariableId, newLocalVariableID);
                }

                newLocalVariableID++;     // ID発行
            }

            return changedIDInfo;
        }

        /// <summary>
        /// 共通変数データチェック
        /// </summary>
        /// <param name="method">チェックに使用するメソッド</param>
        /// <param name="localVariableID">共通変数ID</param>
        /// <returns>エラーがなければtrue、エラーがあればfalse</returns>
        private bool CheckLocalVariable(CheckLocalVariableMethod method, ushort localVariableID = 0)
        {
            // Every row is checked even after a failure, so all errors are collected in one pass.
            // The result is false if any row failed.
            var localDatas = GetLocalVariablesValidData(localVariableID);

            bool retVaue = true;

            foreach (LocalVariablesColumnsData localData in localDatas)
            {
                if (!method(localData))
                {
                    //不正なデータあり
                    retVaue = false;
                    m_errorInfo.Add(localData.GetErrorInfo());
                }
            }

            return retVaue;
        }

        /// <summary>
        /// 共通変数汎用領域サイズ計算
        /// </summary>
        /// <param name="localDatas">LocalVariablesColumnsDataリスト</param>
        /// <returns>共通変数データサイズ</returns>
        private decimal CalcLocalVariablesDataSize(List<LocalVariablesColumnsData> localDatas)
        {
            // A string type adds its unit size times StringSize; any other type adds its unit size
            // once. For example, a string type whose GetDataSize is 1 with StringSize 20 adds 20,
            // and a type whose GetDataSize is 2 adds 2.
            decimal retValue = 0;

            foreach (LocalVariablesColumnsData localData in localDatas)
            {
                // 扱うデータタイプが文字列なら文字列バイト数で計算
                if (DataType.IsString(localData.DataTypeCode))
                {
                    retValue += DataType.GetDataSize(localData.DataTypeCode) * localData.StringSize;
                }
                // それ以外なら各データバイト数で計算
                else
                {
                    retValue += DataType.GetDataSize(localData.DataTypeCode);
                }
            }

            return retValue;
        }
    }
}
