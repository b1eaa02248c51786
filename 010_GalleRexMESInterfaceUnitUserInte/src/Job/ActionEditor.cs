/*
 * Lets the user edit an existing action or register a new one, and reports whether the user
 * confirmed. Edit sends a nonzero action ID to EditAction and a zero ID to AddAction. AddAction
 * first shows an action-type selection dialog. Both paths then build a type-specific dialog
 * through CreateActionDialog and show it modally over the owner stored at construction, and only
 * DialogResult.OK counts as an update. When an ActionPredefinedForm is shown, AddAction copies the
 * caller's ActionPredefinedInfo values into the form before showing it and copies them back out
 * afterward.
 */
using System.Windows.Forms;

using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;



namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// アクション情報の新規登録、更新のための編集機能を提供する。
    /// </summary>
    public class ActionEditor
    {
        //------------

        /// <summary>
        /// インスタンスを初期化する。
        /// </summary>
        /// <param name="owner">ウインドウメッセージ、フォーカスなどの交通整理を行う制御</param>
        public ActionEditor(ContainerControl owner)
        {
            // The owner is kept for the object's lifetime and passed to every ShowDialogEx call as
            // the parent of the modal dialogs.
            m_owner = owner;
        }

        //------------

        /// <summary>
        /// アクションの編集を行うダイアログを表示し、編集する。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineType">ルーチン区分</param>
        /// <param name="order">順番</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="actionType">アクション種類</param>
        /// <param name="predefInfo">定義済み制御の引継ぎ情報</param>
        /// <returns>true = 更新した, false = 更新キャンセル</returns>
        public bool Edit(ushort jobID, ushort routineType, ushort order, ushort actionID, ushort actionType, ActionPredefinedInfo predefInfo)
        {
            bool result = false;    // 処理結果(true:更新した, false: 更新キャンセル

            // actionID is unsigned, so the else branch runs only for exactly 0: actionID 5 opens
            // the editor for action 5, and actionID 0 starts registration. actionType is used only
            // on the edit path, and predefInfo only on the add path.
            if (0 < actionID)
            {
                // アクションIDが設定されている場合
                //   編集ウインドウをモーダルウインドウとして表示し、編集する
                result = EditAction(jobID, routineType, order, actionID, actionType);

            }
            else
            {
                // アクションIDが設定されていない場合（アクションが新規登録される場合）
                //   アクション種類選択ウインドウをモーダルウインドウとして表示し、選択されたアクション種類に対応した種類の編集ウインドウを表示する
                result = AddAction(jobID, routineType, order, actionID, predefInfo);

            }
            return (result);
        }

        /// <summary>
        /// アクションを編集するためのダイアログを表示し、編集する。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineType">ルーチン区分</param>
        /// <param name="order">順番</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="actionType">アクション種類</param>
        /// <returns>true = 更新した, false = 更新キャンセル</returns>
        private bool EditAction(ushort jobID, ushort routineType, ushort order, ushort actionID, ushort actionType)
        {
            bool result = false;    // 処理結果(true:登録した, false: 更新キャンセル
            // ダイアログ作成
            using (DialogForm form = CreateActionDialog(jobID, routineType, order, actionID, actionType))
            {
                if (null != form)
                {
                    DialogResult ans = form.ShowDialogEx(m_owner);  // ダイアログ表示
                    // Any result other than OK, such as Cancel, leaves result false.
                    if (DialogResult.OK == ans)
                    {
                        result = true;
                    }
                }
            }
            return (result);
        }

        /// <summary>
        /// アクションを新規登録するためのダイアログを表示し、編集する。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineType">ルーチン区分</param>
        /// <param name="order">順番</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="predefInfo">定義済み制御の引継ぎ情報</param>
        /// <returns>true = 更新した, false = 更新キャンセル</returns>
        private bool AddAction(ushort jobID, ushort routineType, ushort order, ushort actionID, ActionPredefinedInfo predefInfo)
        {
            bool result = false;    // 処理結果(true:登録した, false: 更新キャンセル
            //------------
            // アクション種類選択ダイアログ
            //------------
            using (ActionSelectForm select = new ActionSelectForm(routineType, order))
            {
                // If type selection is cancelled, no edit dialog is created and false is returned.
                DialogResult ans = select.ShowDialogEx(m_owner);
                if (DialogResult.OK == ans)
                {
                    // The type picked in the selection dialog decides which edit dialog is built;
                    // AddAction takes no type argument of its own.
                    ushort actionType = select.ActionType;

                    // 編集ダイアログを作成
                    using (DialogForm dialog = CreateActionDialog(jobID, routineType, order, actionID, actionType))
                    {
                        //行追加ボタンから開く画面の場合
                        ActionPredefinedForm form = dialog as ActionPredefinedForm;
                        // The cast gives null for every other dialog type, and predefInfo is only
                        // read or written inside these null checks, so it is dereferenced only
                        // when type 4 was selected.
                        if (form != null)
                        {
                            //定義済み制御の引継ぎ情報を設定
                            form.PredefInfo.InitialJobID = predefInfo.InitialJobID;
                            // The values are copied in before the dialog is shown, so the form
                            // opens with the caller's carried-over job ID, routine type and row
                            // index.
                            form.PredefInfo.InitialRoutineType = predefInfo.InitialRoutineType;
                            form.PredefInfo.InitialActionRowIndex = predefInfo.InitialActionRowIndex;
                        }

                        // ダイアログ表示
                        DialogResult ans2 = dialog.ShowDialogEx(m_owner);
                        if (DialogResult.OK == ans2)
                        {
                            result = true;
                        }
                        
                        //行追加ボタンから開く画面の場合
                        if (form != null)
                        {
                            //定義済み制御の引継ぎ情報を取得
                            predefInfo.InitialJobID = form.PredefInfo.InitialJobID;
                            // These values are copied back whether the dialog returned OK or not,
                            // so the caller's predefInfo holds the form's values even after a
                            // cancel.
                            predefInfo.InitialRoutineType = form.PredefInfo.InitialRoutineType;
                            predefInfo.InitialActionRowIndex = form.PredefInfo.InitialActionRowIndex;
                        }
                    }
                }
            }
            return (result);
        }


        /// <summary>
        /// アクション種類に対応したアクション編集ダイアログを生成する。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineType">ルーチン区分</param>
        /// <param name="order">順番</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="actionType">アクション種類</param>
        /// <returns>生成されたアクション編集ダイアログ</returns>
        private DialogForm CreateActionDialog(ushort jobID, ushort routineType, ushort order, ushort actionID, ushort actionType)
        {
            DialogForm result = null;  // 生成したダイアログ


            // actionType 2 builds ActionExternalComForm, 3 builds ActionOperationForm and 4 builds
            // ActionPredefinedForm. Any other value, including 0 or 1, falls through to
            // ActionDBComForm, so every call returns a new non-null dialog. Each dialog gets the
            // same job ID, routine type, order and action ID through an object initializer.
            if (2 == actionType)
            {
                result = new ActionExternalComForm()
                {
                    JobID = jobID,
                    RoutineType = routineType,
                    Order = order,
                    ActionID = actionID,
                };
            }
            else
                if (3 == actionType)
                {
                    result = new ActionOperationForm()
                    {
                        JobID = jobID,
                        RoutineType = routineType,
                        Order = order,
                        ActionID = actionID,
                    };
                }
                else
                    if (4 == actionType)
                    {
                        result = new ActionPredefinedForm()
                        {
                            JobID = jobID,
                            RoutineType = routineType,
                            Order = order,
                            ActionID = actionID,
                        };
                    }
                    else
                    {
                        result = new ActionDBComForm()
                        {
                            JobID = jobID,
                            RoutineType = routineType,
                            Order = order,
                            ActionID = actionID,
                        };
                    }
            // The caller owns the returned dialog and disposes it through its using block.
            return (result);
        }
        //------------

        /// <summary>
        /// ウインドウメッセージ、フォーカスなどの交通整理を行う制御
        /// </summary>
        private ContainerControl m_owner;

    }
}
