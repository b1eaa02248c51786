/*
 * Applies per-label status data to the items of a status bar laid out by StatusBarAssist.
 * SetStatusBarInfo stores the bar kind, the groups (each a set of label indices) and whether group
 * visibility follows StatusBarVisibleManager. UpdateStatusBar then walks InfoArray and writes each
 * label's text, tooltip and colour. It shows a label only if its group is visible and it has text,
 * then asks StatusBarAssist to redo the layout.
 */
using System.Collections.Generic;
using System.Drawing;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    /// <summary>
    /// ページが指定したグループ構成とステータス情報をステータスバーのラベルに反映する
    /// </summary>
    public class StatusBarViewAssist
    {
        /// <summary>ステータスバーの配置を行うクラス</summary>
        private StatusBarAssist m_statusBarAssist;

        /// <summary>ステータスバーの種類</summary>
        private ushort m_statusBarKind;

        /// <summary>ステータスのグループのリスト</summary>
        private List<StatusGroupInfo> m_groupInfoList = new List<StatusGroupInfo>();

        /// <summary>グループの表示非表示の切替をサポートするか</summary>
        private bool m_supportVisibleChange;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="statusBarAssist">ステータスバーの配置を行うクラス</param>
        public StatusBarViewAssist(StatusBarAssist statusBarAssist)
        {
            m_statusBarAssist = statusBarAssist;
            // InfoArray starts empty, so UpdateStatusBar changes nothing until data is assigned.
            InfoArray = new StatusInfo[0];
        }

        /// <summary>
        /// ラベルごとのステータス情報
        /// </summary>
        public StatusInfo[] InfoArray { get; set; }

        /// <summary>
        /// ステータスバーの構成を設定する
        /// </summary>
        /// <param name="statusBarKind">ステータスバーの種類</param>
        /// <param name="groupInfoList">グループ（ラベルのインデックスの組）のリスト</param>
        /// <param name="supportVisibleChange">グループの表示を StatusBarVisibleManager に従わせるか</param>
        public void SetStatusBarInfo(ushort statusBarKind, IList<StatusGroupInfo> groupInfoList, bool supportVisibleChange)
        {
            m_statusBarKind = statusBarKind;
            m_supportVisibleChange = supportVisibleChange;
            m_groupInfoList = new List<StatusGroupInfo>();
            foreach (StatusGroupInfo groupInfo in groupInfoList)
            {
                // Each group is stored as the result of its Clone and not as the caller's object.
                m_groupInfoList.Add((StatusGroupInfo)groupInfo.Clone());
            }
        }

        /// <summary>
        /// InfoArray の内容でラベルの文言、色、表示を更新する
        /// </summary>
        public void UpdateStatusBar()
        {
            // The InfoArray index is also the strip item index passed to StatusBarAssist.
            for (int index = 0; index < InfoArray.Length; index++)
            {
                StatusInfo info = InfoArray[index];
                System.Windows.Forms.ToolStripItem item = m_statusBarAssist.GetStripItem(index);
                item.Text = info.ContentNum;
                item.ToolTipText = info.ContentNum;
                // A failed check (CheckResult false) shows in red, and any other in the system
                // text colour.
                item.ForeColor = info.CheckResult ? SystemColors.ControlText : Color.Red;

                // A label with text "12" in a visible group is shown, while an empty text hides a
                // label even when its group is visible.
                bool visible = IsGroupVisible(index) && !string.IsNullOrEmpty(info.ContentNum);
                item.Visible = visible;
                m_statusBarAssist.SetVisible(index, visible);
            }
            // Layout runs once after all visibility flags are set, not once per label.
            m_statusBarAssist.ChangeLayout();
        }

        /// <summary>
        /// 全項目が表示されていない時だけツールチップを表示する
        /// </summary>
        /// <param name="displayedAll">全項目が表示されているか</param>
        public void ChangeToolTipVisible(bool displayedAll)
        {
            // Tooltips appear only when some items don't fit.
            m_statusBarAssist.GetStatusBar().ShowItemToolTips = !displayedAll;
        }

        /// <summary>
        /// 指定ラベルの属するグループが表示対象か
        /// </summary>
        private bool IsGroupVisible(int index)
        {
            foreach (StatusGroupInfo groupInfo in m_groupInfoList)
            {
                // The first group that contains the index decides. A label that is in no group is
                // always hidden.
                if (groupInfo.IndexList.Contains((ushort)index))
                {
                    // Without visibility support every grouped label counts as visible. With it,
                    // the manager's setting for this bar kind and group kind decides.
                    return !m_supportVisibleChange
                        || StatusBarVisibleManager.GetInstance().GetVisible(m_statusBarKind, groupInfo.GroupKind);
                }
            }
            return false;
        }
    }
}
