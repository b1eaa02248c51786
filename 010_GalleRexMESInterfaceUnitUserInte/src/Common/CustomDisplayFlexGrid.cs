using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using C1.Win.C1FlexGrid;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    /// <summary>
    /// ラベル選択用のチェックボックス付きツリーグリッド
    /// (Tree grid of the label selection screens: disabled cells, and check boxes that follow the
    /// tree, a parent showing checked, unchecked or grayed from its children.)
    /// </summary>
    public class CustomDisplayFlexGrid : C1FlexGrid
    {
        /// <summary>
        /// 有効セルのスタイル
        /// </summary>
        private readonly CellStyle m_styleEnabled;

        /// <summary>
        /// 無効セルのスタイル
        /// </summary>
        private readonly CellStyle m_styleDisabled;

        /// <summary>
        /// CustomDisplayFlexGridの新しいインスタンスを初期化します。
        /// </summary>
        public CustomDisplayFlexGrid()
        {
            ExtentColList = new List<int>();
            m_styleEnabled = Styles.Add("Enabled");
            m_styleDisabled = Styles.Add("Disabled");
            m_styleDisabled.ForeColor = SystemColors.GrayText;
            m_styleDisabled.BackColor = SystemColors.Control;
        }

        /// <summary>
        /// 表示内容に合わせて広げる列のリスト (widened to their widest text when painting resumes,
        /// never narrowed)
        /// </summary>
        public List<int> ExtentColList { get; set; }

        /// <summary>
        /// 描画するか (painting resumes: the ExtentColList columns are widened)
        /// </summary>
        public override bool Redraw
        {
            get
            {
                return base.Redraw;
            }
            set
            {
                base.Redraw = value;
                if (value)
                {
                    foreach (int col in ExtentColList)
                    {
                        int width = Cols[col].Width;
                        AutoSizeCol(col);
                        Cols[col].Width = System.Math.Max(width, Cols[col].Width);
                    }
                }
            }
        }

        /// <summary>
        /// セルの有効・無効を設定します。無効セルはグレーで表示します。
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="col">列</param>
        /// <param name="enabled">有効ならtrue</param>
        public void SetCellEnabled(int row, int col, bool enabled)
        {
            SetCellStyle(row, col, enabled ? m_styleEnabled : m_styleDisabled);
        }

        /// <summary>
        /// 編集後のチェック状態を取得します (a grayed check counts as unchecked).
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="col">列</param>
        /// <returns>TSChecked または TSUnchecked</returns>
        public CheckEnum GetNewCheckEnum(int row, int col)
        {
            return (CheckEnum.TSChecked == GetCellCheck(row, col)) ? CheckEnum.TSChecked : CheckEnum.TSUnchecked;
        }

        /// <summary>
        /// ツリーの子孫ノードの行リストを取得します。
        /// </summary>
        /// <param name="row">親ノードの行</param>
        /// <returns>子孫ノードの行 (in grid order)</returns>
        public List<int> GetGridTreeChildRowList(int row)
        {
            List<int> childRowList = new List<int>();
            int level = Rows[row].Node.Level;
            for (int child = row + 1; (child < Rows.Count) && (level < Rows[child].Node.Level); child++)
            {
                childRowList.Add(child);
            }
            return childRowList;
        }

        /// <summary>
        /// 子を持つノードのチェック状態を子のチェック状態から再設定します
        /// (all children checked: checked, none: unchecked, else grayed; deepest nodes first).
        /// </summary>
        /// <param name="col">チェック列</param>
        /// <param name="redraw">再描画するならtrue</param>
        public void RedrawGridTreeInternalNode(int col, bool redraw)
        {
            for (int row = Rows.Count - 1; Rows.Fixed <= row; row--)
            {
                List<CheckEnum> checks = GetDirectChildRowList(row).Select(child => GetCellCheck(child, col)).Distinct().ToList();
                if (0 < checks.Count)
                {
                    SetCellCheck(row, col, (1 == checks.Count) ? checks[0] : CheckEnum.TSGrayed);
                }
            }
            if (redraw)
            {
                Invalidate(true);
            }
        }

        /// <summary>
        /// 親ノードのチェック状態を設定します: each ancestor takes the new check if all its children
        /// have it, else it is grayed.
        /// </summary>
        /// <param name="row">チェックを変更した行</param>
        /// <param name="col">チェック列</param>
        /// <param name="check">変更後のチェック状態</param>
        public void SetGridTreeParentCellCheck(int row, int col, CheckEnum check)
        {
            for (int parent = GetParentRow(row); Rows.Fixed <= parent; parent = GetParentRow(parent))
            {
                if (GetDirectChildRowList(parent).Any(child => check != GetCellCheck(child, col)))
                {
                    check = CheckEnum.TSGrayed;
                }
                SetCellCheck(parent, col, check);
            }
        }

        /// <summary>
        /// 子ノードの行リストを取得します。
        /// </summary>
        private List<int> GetDirectChildRowList(int row)
        {
            int level = Rows[row].Node.Level + 1;
            return GetGridTreeChildRowList(row).Where(child => level == Rows[child].Node.Level).ToList();
        }

        /// <summary>
        /// 親ノードの行を取得します (-1: none).
        /// </summary>
        private int GetParentRow(int row)
        {
            int level = Rows[row].Node.Level;
            for (int parent = row - 1; Rows.Fixed <= parent; parent--)
            {
                if (Rows[parent].Node.Level < level)
                {
                    return parent;
                }
            }
            return -1;
        }
    }
}
