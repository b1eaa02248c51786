/*
 * Provides a DataGridView column whose cells are CustomTextBoxCell instances, with the maximum
 * input length kept on the cell template rather than on the column. The base constructor call
 * installs that template before the constructor sets MaxInputLength. The CellTemplate setter
 * refuses any other cell type, so the casts in MaxInputLength hold.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
  /// <summary>
  /// 最大入力文字数を制限したテキストボックスを含んだ<see cref="DataGridViewColumn"/>
  /// </summary>
  public class CustomTextBoxColumn : DataGridViewColumn
  {
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public CustomTextBoxColumn() : base(new CustomTextBoxCell())
    {
      // These initial values match the DefaultValue attributes below, so a designer treats them as
      // unchanged.
      this.Resizable = DataGridViewTriState.True;
      this.MaxInputLength = 32767;
      this.SortMode = DataGridViewColumnSortMode.Automatic;
    }

    /// <summary>
    /// このインスタンスのセルテンプレートを取得または設定します。
    /// </summary>
    public override DataGridViewCell CellTemplate
    {
      get
      {
        return base.CellTemplate;
      }
      set
      {
        // IsAssignableFrom also lets subclasses of CustomTextBoxCell through, and a null template
        // passes the check.
        if (value != null && !typeof(CustomTextBoxCell).IsAssignableFrom(value.GetType()))
        {
          throw new System.InvalidCastException();
        }
        base.CellTemplate = value;
      }
    }

    /// <summary>
    /// 列のサイズを調整または変更できるかどうか。
    /// </summary>
    [DefaultValue(DataGridViewTriState.True)]
    public override DataGridViewTriState Resizable
    {
      get
      {
        return base.Resizable;
      }
      set
      {
        base.Resizable = value;
      }
    }

    /// <summary>
    /// 最大入力文字数を取得または設定する。
    /// </summary>
    [DefaultValue(32767)]
    public int MaxInputLength
    {
      get
      {
        // Both reads and writes go to the template cell, so a non-null template is needed here.
        return ((CustomTextBoxCell)CellTemplate).MaxInputLength;
      }
      set
      {
        ((CustomTextBoxCell)CellTemplate).MaxInputLength = value;
      }
    }

    /// <summary>
    /// 列のソートを行う方法
    /// </summary>
    [DefaultValue(DataGridViewColumnSortMode.Automatic)]
    public new DataGridViewColumnSortMode SortMode
    {
      get
      {
        return base.SortMode;
      }
      set
      {
        base.SortMode = value;
      }
    }
  }
}
