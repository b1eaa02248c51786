using System;
using System.Windows.Forms;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
	/// <summary>
	/// 動作選択編集用コントロールクラス。
	/// </summary>
	public class OperationSelectionEditingControl : OperationSelectionControl, IDataGridViewEditingControl
	{
		/// <summary>
		/// データグリッドビュー。
		/// </summary>
		private DataGridView m_dataGridView;

		/// <summary>
		/// 自身が属するデータグリッドビューの行。
		/// </summary>
		private int m_rowIndex;

		/// <summary>
		/// バリュー変更フラグ。
		/// </summary>
		private bool m_valueChanged;

		/// <summary>
		/// 編集準備済みフラグ。
		/// </summary>
		private bool m_prepared;

		/// <summary>
		/// コンストラクター。
		/// </summary>
		public OperationSelectionEditingControl()
		{
			m_dataGridView = null;
			m_rowIndex = -1;
			m_valueChanged = false;
			m_prepared = false;
		}

		#region IDataGridViewEditingControlの実装

		/// <summary>
		/// セルスタイルを自身に適用。
		/// </summary>
		/// <param name="dataGridViewCellStyle">Data Grid View Cell Style。</param>
		public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
		{
			// Clearing the flag makes the next PrepareEditingControlForEdit open the tree again,
			// since the grid applies the cell style each time editing begins.
			m_prepared = false;
		}

		/// <summary>
		/// このコントロールがDataGridViewキー入力を受け付けるかどうか。
		/// </summary>
		/// <param name="keyData">Keysデータ。</param>
		/// <param name="dataGridViewWantsInputKey">DataGridView要求入力キーの値。</param>
		/// <returns>受け付けるかどうか。</returns>
		public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
		{
			// Keys the grid wants are left to it, and all other keys go to this control.
			return !dataGridViewWantsInputKey;
		}

		/// <summary>
		/// フォーマット済みの値を取得。
		/// </summary>
		/// <param name="context">DataGridViewDataError種類コンテキスト。</param>
		/// <returns>EditingControl Formatted値</returns>
		public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
		{
			return EditingControlFormattedValue;
		}

		/// <summary>
		/// コントロール編集の準備を行います。
		/// </summary>
		/// <param name="selectAll">全選択するかどうか</param>
		public void PrepareEditingControlForEdit(bool selectAll)
		{
			// The flag keeps the tree from opening a second time within one edit session.
			if (!m_prepared)
			{
				m_prepared = true;
				ShowTree();
			}
		}

		/// <summary>
		/// バリューチェンジ。
		/// </summary>
		/// <param name="e">e。</param>
		protected override void OnValueChanged(EventArgs e)
		{
			m_valueChanged = true;

			// Marking the cell dirty makes the grid commit the new value; this needs
			// EditingControlDataGridView already set, or it throws.
			EditingControlDataGridView.NotifyCurrentCellDirty(true);

			base.OnValueChanged(e);
		}

		/// <summary>
		/// 自身が属するデータグリッドビュー。
		/// </summary>
		public DataGridView EditingControlDataGridView
		{
			get
			{
				return m_dataGridView;
			}
			set
			{
				m_dataGridView = value;
			}
		}

		/// <summary>
		/// フォーマット済みの値。
		/// </summary>
		public object EditingControlFormattedValue
		{
			get
			{
				return Value;
			}
			set
			{
				// Only a ushort is taken; a value of any other type leaves the current selection
				// unchanged.
				if (value is ushort)
				{
					Value = (ushort)value;
				}
			}
		}

		/// <summary>
		/// 自身が属するデータグリッドビューの行の項。
		/// </summary>
		public int EditingControlRowIndex
		{
			get
			{
				return m_rowIndex;
			}
			
			set
			{
				m_rowIndex = value;
			}
		}

		/// <summary>
		/// コントロールの値が変更されたかどうかを示す値を、
		/// 取得または設定します。
		/// </summary>
		public bool EditingControlValueChanged
		{
			get
			{
				return m_valueChanged;
			}
			
			set
			{
				m_valueChanged = value;
			}
		}

		/// <summary>
		/// カーソル。
		/// </summary>
		public Cursor EditingPanelCursor
		{
			get
			{
				return base.Cursor;
			}
		}

		/// <summary>
		/// 編集用コントロールの配置し直しを要求します。
		/// </summary>
		public bool RepositionEditingControlOnValueChange
		{
			get
			{
				// The editing control keeps its size and position when the value changes.
				return false;
			}
		}

		#endregion
	}
}
