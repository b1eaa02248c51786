/*
 * Maps a DB communication kind to the ordered tab pages it needs. Each page is described by an
 * ActionDBComTabCreateInfo holding the page id, the tab title from Resources and a Creater
 * delegate that builds the child control. GetCreateInfos is an iterator, so its switch runs only
 * when the sequence is enumerated, and each enumeration yields new info objects. The private
 * Create methods serve as those delegates. Each builds a new child control and copies the job,
 * routine and action identifiers from the CreateParameter it receives, so a control exists only
 * once a caller invokes the delegate.
 */
using System.Collections.Generic;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// DB通信アクションで使用するタブページの作成情報を作るクラス。
    /// タブページの種類が追加作成される場合は、このクラス内で作ってください。
    /// </summary>
    public class ActionDBComTabCreater
    {
        /// <summary>
        /// DB通信アクションで使用するタブページの作成情報を返す。
        /// </summary>
        /// <param name="dbComKind">切替対象のDB通信追加設定画面種別</param>
        /// <param name="accessTable">アクセス対象テーブル</param>
        /// <returns>DB通信アクションで使用するタブページの作成情報</returns>
        public IEnumerable<ActionDBComTabCreateInfo> GetCreateInfos(ushort dbComKind, int accessTable)
        {
            // Shorthand that wraps a page id, title and creator into an info object. Method groups
            // such as this.CreateAssign convert to the Creater delegate and bind this instance.
            System.Func<JobCommon.DBComPage, string, Creater, ActionDBComTabCreateInfo> createinfo
                = (dbcompage, name, creater) => new ActionDBComTabCreateInfo(dbcompage, name, creater);

            // dbComKind is cast to DBComKindCode without a range check, so a value matching no
            // case yields an empty sequence. Within each case, the order of the yields is the
            // order in which the caller receives the pages.
            switch ((JobCommon.DBComKindCode)dbComKind)
            {
                //DBデータ取得
                case JobCommon.DBComKindCode.GetDBCom:
                    // 割付
                    yield return createinfo(
                        JobCommon.DBComPage.Assign,
                        Resources.JobCommon_DBComPage_Assign,
                        this.CreateAssign);

                    // 絞込み
                    yield return createinfo(
                        JobCommon.DBComPage.Narrow,
                        Resources.JobCommon_DBComPage_Narrow,
                        this.CreateNarrow);

                    // ソート
                    yield return createinfo(
                        JobCommon.DBComPage.Sort,
                        Resources.JobCommon_DBComPage_Sort,
                        this.CreateSort);

                    //オプション選択
                    yield return createinfo(
                        JobCommon.DBComPage.SelectOption,
                        Resources.JobCommon_DBComPage_Option,
                        this.CreateSelectOption);

                    // お知らせ
                    yield return createinfo(
                        JobCommon.DBComPage.Notice,
                        Resources.JobCommon_DBComPage_Notice,
                        this.CreateNotice);
                    
                    // GetDBCom and SelectDBCom share the Assign, Narrow, Sort and Notice pages.
                    // They differ only in the option page: SelectOption here, MultiSelectOption
                    // for SelectDBCom.
                    break;

                // DBデータ登録
                case JobCommon.DBComKindCode.InsertDBCom:
                    // 割付
                    yield return createinfo(
                        JobCommon.DBComPage.Assign,
                        Resources.JobCommon_DBComPage_Assign,
                        this.CreateAssign);

                    // オプション
                    yield return createinfo(
                        JobCommon.DBComPage.InsertOption,
                        Resources.JobCommon_DBComPage_Option,
                        this.CreateInsertOption);

                    // Insert needs no narrowing, sort or notice page, only assignment and its own
                    // option page.
                    break;

                // DBデータ更新
                case JobCommon.DBComKindCode.UpdateDBCom:
                    // 割付
                    yield return createinfo(
                        JobCommon.DBComPage.Assign,
                        Resources.JobCommon_DBComPage_Assign,
                        this.CreateAssign);

                    // 絞込み
                    yield return createinfo(
                        JobCommon.DBComPage.Narrow,
                        Resources.JobCommon_DBComPage_Narrow,
                        this.CreateNarrow);

                    // オプション
                    yield return createinfo(
                        JobCommon.DBComPage.UpdateOption,
                        Resources.JobCommon_DBComPage_Option,
                        this.CreateUpdateOption);

                    // お知らせ
                    yield return createinfo(
                        JobCommon.DBComPage.Notice,
                        Resources.JobCommon_DBComPage_Notice,
                        this.CreateNotice);

                    // Update is the only kind that has Assign, Narrow, an option page and Notice
                    // but no Sort page.
                    break;

                // DBデータ削除
                case JobCommon.DBComKindCode.DeleteDBCom:
                    // 絞込み
                    yield return createinfo(
                        JobCommon.DBComPage.Narrow,
                        Resources.JobCommon_DBComPage_Narrow,
                        this.CreateNarrow);

                    // オプション
                    yield return createinfo(
                        JobCommon.DBComPage.DeleteOption,
                        Resources.JobCommon_DBComPage_Option,
                        this.CreateDeleteOption);

                    // お知らせ
                    yield return createinfo(
                        JobCommon.DBComPage.Notice,
                        Resources.JobCommon_DBComPage_Notice,
                        this.CreateNotice);

                    // Delete is the only kind without an Assign page; its first page is Narrow.
                    break;

                // 選択データ取得
                case JobCommon.DBComKindCode.SelectDBCom:
                    // 割付
                    yield return createinfo(
                        JobCommon.DBComPage.Assign,
                        Resources.JobCommon_DBComPage_Assign,
                        this.CreateAssign);

                    // 絞込み
                    yield return createinfo(
                        JobCommon.DBComPage.Narrow,
                        Resources.JobCommon_DBComPage_Narrow,
                        this.CreateNarrow);

                    // ソート
                    yield return createinfo(
                        JobCommon.DBComPage.Sort,
                        Resources.JobCommon_DBComPage_Sort,
                        this.CreateSort);

                    // オプション
                    yield return createinfo(
                        JobCommon.DBComPage.MultiSelectOption,
                        Resources.JobCommon_DBComPage_Option,
                        this.CreateMultiSelectOption);

                    // お知らせ
                    yield return createinfo(
                        JobCommon.DBComPage.Notice,
                        Resources.JobCommon_DBComPage_Notice,
                        this.CreateNotice);

                    break;

                // ストアドプロシージャ実行
                case JobCommon.DBComKindCode.ExecuteDBComProcedure:
                    // 割付
                    yield return createinfo(
                        JobCommon.DBComPage.Assign,
                        Resources.JobCommon_DBComPage_Assign,
                        this.CreateAssign);

                    // オプション
                    yield return createinfo(
                        JobCommon.DBComPage.StoredProcedureOption,
                        Resources.JobCommon_DBComPage_Option,
                        this.CreateStoredProcedureOption);

                    // Stored procedure execution, like Insert, takes the Assign page plus its own
                    // option page.
                    break;

                // データ一括登録
                case JobCommon.DBComKindCode.MultiInsertDBCom:
                    // 割付
                    yield return createinfo(
                        JobCommon.DBComPage.Assign,
                        Resources.JobCommon_DBComPage_Assign,
                        this.CreateAssign);

                    // オプション
                    yield return createinfo(
                        JobCommon.DBComPage.MultiInsertOption,
                        Resources.JobCommon_DBComPage_Option,
                        this.CreateMultiInsertOption);

                    // Bulk insert shares the Assign page but uses an option page separate from the
                    // single-insert one.
                    break;
            }
        }

        // 割付ページタブの作成
        private ActionDBComChildControl CreateAssign(ActionDBComTabCreateInfo.CreateParameter parameter)
        {
            // The object initializer runs after the constructor, so these identifiers are not yet
            // set while the control is being constructed. Only this control and the notice control
            // also receive GetDBComKind; the others get JobID, RoutineType and ActionID only.
            return new ActionDBComAssignDataControl()
            {
                JobID = parameter.JobID,
                RoutineType = parameter.RoutineType,
                ActionID = parameter.ActionID,
                GetDBComKind = parameter.GetDBComKind
            };
        }

        // 絞込みページタブの作成
        private ActionDBComChildControl CreateNarrow(ActionDBComTabCreateInfo.CreateParameter parameter)
        {
            // The Narrow page is used by the GetDBCom, UpdateDBCom, DeleteDBCom and SelectDBCom
            // kinds, and each call makes a new instance.
            return new ActionDBComNarrowControl()
            {
                JobID = parameter.JobID,
                RoutineType = parameter.RoutineType,
                ActionID = parameter.ActionID
            };
        }

        // ソートページタブの作成
        private ActionDBComChildControl CreateSort(ActionDBComTabCreateInfo.CreateParameter parameter)
        {
            // The Sort page is created only for GetDBCom and SelectDBCom.
            return new ActionDBComSortControl()
            {
                JobID = parameter.JobID,
                RoutineType = parameter.RoutineType,
                ActionID = parameter.ActionID
            };
        }

        // お知らせページタブの作成
        private ActionDBComChildControl CreateNotice(ActionDBComTabCreateInfo.CreateParameter parameter)
        {
            // Like the Assign page, this also copies GetDBComKind. The Notice page is used by the
            // GetDBCom, UpdateDBCom, DeleteDBCom and SelectDBCom kinds.
            return new ActionDBComNoticeControl()
            {
                JobID = parameter.JobID,
                RoutineType = parameter.RoutineType,
                ActionID = parameter.ActionID,
                GetDBComKind = parameter.GetDBComKind
            };
        }

        // オプション(DBデータ取得)ページタブの作成
        private ActionDBComChildControl CreateSelectOption(ActionDBComTabCreateInfo.CreateParameter parameter)
        {
            // Used only for GetDBCom.
            return new ActionDBComOptionSelectControl()
            {
                JobID = parameter.JobID,
                RoutineType = parameter.RoutineType,
                ActionID = parameter.ActionID
            };
        }

        // オプション(DB登録)ページタブの作成
        private ActionDBComChildControl CreateInsertOption(ActionDBComTabCreateInfo.CreateParameter parameter)
        {
            // Used only for InsertDBCom.
            return new ActionDBComOptionInsertControl()
            {
                JobID = parameter.JobID,
                RoutineType = parameter.RoutineType,
                ActionID = parameter.ActionID
            };
        }

        // オプション(DB更新)ページタブの作成
        private ActionDBComChildControl CreateUpdateOption(ActionDBComTabCreateInfo.CreateParameter parameter)
        {
            // Used only for UpdateDBCom.
            return new ActionDBComOptionUpdateControl()
            {
                JobID = parameter.JobID,
                RoutineType = parameter.RoutineType,
                ActionID = parameter.ActionID
            };
        }

        // オプション(DB削除)ページタブの作成
        private ActionDBComChildControl CreateDeleteOption(ActionDBComTabCreateInfo.CreateParameter parameter)
        {
            // Used only for DeleteDBCom.
            return new ActionDBComOptionDeleteControl()
            {
                JobID = parameter.JobID,
                RoutineType = parameter.RoutineType,
                ActionID = parameter.ActionID
            };
        }

        // オプション(DB複数データ取得)ページタブの作成
        private ActionDBComChildControl CreateMultiSelectOption(ActionDBComTabCreateInfo.CreateParameter parameter)
        {
            // Used only for SelectDBCom.
            return new ActionDBComOptionMultiSelectControl()
            {
                JobID = parameter.JobID,
                RoutineType = parameter.RoutineType,
                ActionID = parameter.ActionID
            };
        }

        // オプション(ストアド)ページタブの作成
        private ActionDBComChildControl CreateStoredProcedureOption(ActionDBComTabCreateInfo.CreateParameter parameter)
        {
            // Used only for ExecuteDBComProcedure.
            return new ActionDBComOptionProcedureControl()
            {
                JobID = parameter.JobID,
                RoutineType = parameter.RoutineType,
                ActionID = parameter.ActionID
            };
        }

        // オプション(DB登録一括)ページタブの作成
        private ActionDBComChildControl CreateMultiInsertOption(ActionDBComTabCreateInfo.CreateParameter parameter)
        {
            // Used only for MultiInsertDBCom. A new page kind needs both a Create method like
            // these and a yield in the matching case of GetCreateInfos.
            return new ActionDBComOptionMultiInsertControl()
            {
                JobID = parameter.JobID,
                RoutineType = parameter.RoutineType,
                ActionID = parameter.ActionID
            };
        }

        /// <summary>
        /// タブ内で使用する子画面作成処理
        /// </summary>
        /// <param name="parameter">作成用パラメータ</param>
        /// <returns>作成した子画面</returns>
        public delegate ActionDBComChildControl Creater(ActionDBComTabCreateInfo.CreateParameter parameter);
    }
}
