/*
 * Localizes a Windows Forms screen by walking its control tree and looking up strings in a
 * ResourceManager. Keys are built from the root form's type name, the component's Name and a
 * suffix such as "_Text", "_HeaderText", "_ToolTipText" or "_Font". Initialize must run first,
 * because the shared static fonts stay null until it does. Combo boxes and grid columns bound to a
 * DataTable with VALUE/DISPLAY/RESOURCE columns get their DISPLAY text refilled from the RESOURCE
 * key. SetCombo builds such tables, and UpdateCombo, GetComboValue and GetComboDisplay reach them
 * by reflecting on the combo's DataSource property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Resources;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using System.Windows.Forms;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
	/// <summary>
	/// リソースから指定したリソースの文字列を読み込みます。
	/// </summary>
	public sealed class ResourceHelper
	{
		/// <summary>
		/// Column names shared by the tables SetCombo builds and by every lookup below;
		/// SetComboDisplay only touches tables that contain both DISPLAY and RESOURCE.
		/// </summary>
		public const string ColumnValue = "VALUE";
		public const string ColumnDisplay = "DISPLAY";
		public const string ColumnResource = "RESOURCE";

		/// <summary>
		/// Fonts shared by all screens and assigned by reference, so every control given one of
		/// these holds the same Font instance.
		/// </summary>
		static Font m_fontDefault;
		static Font m_fontSmall;
		static Font m_fontMiddle;
		static Font m_fontLarge;
		static Font m_fontBold;
		static Font m_fontGroupTitle;

		/// <summary>
		/// Private constructor; all members are static and the class is never instantiated.
		/// </summary>
		private ResourceHelper()
		{
		}

		/// <summary>
		/// インストール済みフォントからフォント名を決定し各フォント属性を初期化します。
		/// </summary>
		public static void Initialize()
		{
			InstalledFontCollection fc = new InstalledFontCollection();
			FontFamily[] fa = fc.Families;
			List<string> fonts = new List<string>();
			foreach (FontFamily family in fa)
			{
				fonts.Add(family.Name);
			}
			// The first preferred family that is installed wins, and sizes are then in points;
			// otherwise the default control font's name is used with GraphicsUnit.World.
			List<string> preferred = new List<string>() { "MS UI Gothic" };
			string fontName = Control.DefaultFont.Name;
			GraphicsUnit unit = GraphicsUnit.World;
			foreach (string font in preferred)
			{
				if (fonts.Contains(font))
				{
					fontName = font;
					unit = GraphicsUnit.Point;
					break;
				}
			}
			// Sizes are default 9, small 8, middle 10 and large 12 in the chosen unit; 128 is
			// passed as the GDI character set argument.
			m_fontDefault = new Font(fontName, 9, FontStyle.Regular, unit, 128);
			m_fontSmall = new Font(fontName, 8, FontStyle.Regular, unit, 128);
			m_fontMiddle = new Font(fontName, 10, FontStyle.Regular, unit, 128);
			m_fontLarge = new Font(fontName, 12, FontStyle.Regular, unit, 128);
			// Bold and group-title fonts are two separate instances built from the default font
			// with Bold added.
			m_fontBold = new Font(m_fontDefault, m_fontDefault.Style | FontStyle.Bold);
			m_fontGroupTitle = new Font(m_fontDefault, m_fontDefault.Style | FontStyle.Bold);
		}

		/// <summary>
		/// 指定されたルートフォーム以下にある部品から該当するリソースの文字列を取り出して更新します。
		/// </summary>
		/// <param name="rm">ResourceManagerオブジェクト</param>
		/// <param name="top">ルートフォーム</param>
		public static void LoadResource(ResourceManager rm, Control top)
		{
			// Passing the root as both top and target makes the root's type name the key prefix
			// for the whole tree.
			LoadResource(rm, top, top);
		}

		/// <summary>
		/// 指定されたコンポーネントから該当するリソースの文字列を取り出して更新します。
		/// </summary>
		/// <param name="rm">ResourceManagerオブジェクト</param>
		/// <param name="top">ルートフォーム</param>
		/// <param name="target">コンポーネント</param>
		public static void LoadResource(ResourceManager rm, Control top, Component target)
		{
			Cursor.Current = Cursors.WaitCursor;

			// Key prefix example: a form class MainForm with button btnOk looks up
			// "MainForm_btnOk_Text".
			string baseName = top.GetType().Name;
			// A nested DialogForm or PageControl handles itself through its own LoadResource and
			// returns, so this call never visits its children.
			if (target != top)
			{
				if (target is DialogForm)
				{
					//	共通部品
					DialogForm df = target as DialogForm;
					df.LoadResource();
					return;
				}
				else if (target is PageControl)
				{
					//	共通部品
					PageControl pc = target as PageControl;
					pc.LoadResource();
					return;
				}
			}
			else if (target is DialogForm)
			{
				//	ダイアログ
				DialogForm df = target as DialogForm;
				// The root dialog gets the default font and a title from "<type name>_Text" when
				// that key exists.
				df.Font = m_fontDefault;
				string title = rm.GetString(baseName + "_Text");
				if (title != null)
				{
					df.Text = title;
				}
			}

			// First match wins in this chain, so ToolStripMenuItem must stay before ToolStripItem
			// or its DropDownItems would never be walked.
			if (target is Label)
			{
				Label control = target as Label;
				SetText(rm, baseName, control);
			}
			else if (target is TextBox)
			{
				TextBox control = target as TextBox;
				SetText(rm, baseName, control);
			}
			else if (target is ButtonBase)
			{
				ButtonBase control = target as ButtonBase;
				SetText(rm, baseName, control);
			}
			else if (target is ComboBox)
			{
				ComboBox control = target as ComboBox;
				SetComboDisplay(rm, control);
			}
			else if (target is GroupBox)
			{
				GroupBox control = target as GroupBox;
				SetText(rm, baseName, control);
			}
			else if (target is TabPage)
			{
				TabPage control = target as TabPage;
				SetText(rm, baseName, control);
			}
			else if (target is ToolStrip)
			{
				ToolStrip ts = target as ToolStrip;
				foreach (ToolStripItem item in ts.Items)
				{
					// Tool strip items are not in Controls, so they are walked here explicitly
					// with the same root.
					LoadResource(rm, top, item);
				}
			}
			else if (target is ToolStripMenuItem)
			{
				ToolStripMenuItem mi = target as ToolStripMenuItem;
				SetText(rm, baseName, mi);
				foreach (ToolStripItem child in mi.DropDownItems)
				{
					LoadResource(rm, top, child);
				}
			}
			else if (target is ToolStripItem)
			{
				ToolStripItem item = target as ToolStripItem;
				SetText(rm, baseName, item);
				// Plain tool strip items also take a tooltip; menu items take only text.
				SetToolTipText(rm, baseName, item);
			}
			else if (target is DataGridView)
			{
				DataGridView dgv = target as DataGridView;
				foreach (DataGridViewColumn column in dgv.Columns)
				{
					// The static type DataGridViewColumn selects the column overload, which sets
					// header text and combo data.
					LoadResource(rm, top, column);
				}
			}

			//	Font
			if (target is Control)
			{
				// The font step runs after text for every Control, containers included.
				Control control = target as Control;
				SetFont(rm, baseName, control);
			}

			if (target is Form)
			{
				// フォームの場合は子フォームとコントロールを展開する
				Form form = target as Form;
				// Owned forms are walked before controls, and children keep the same top, so keys
				// stay under the root's type name.
				foreach (Form child in form.OwnedForms)
				{
					LoadResource(rm, top, child);
				}
				foreach (Control child in form.Controls)
				{
					LoadResource(rm, top, child);
				}
			}
			else if (target is Control)
			{
				// コントロールの場合は配下のコントロールを展開する
				Control ctl = target as Control;
				// Any other control, including a DataGridView after its columns, recurses into its
				// child controls.
				foreach (Control child in ctl.Controls)
				{
					LoadResource(rm, top, child);
				}
			}
		}

		/// <summary>
		/// リソースからヘッダーテキストを取得し、指定された列に設定します。
		/// </summary>
		/// <param name="rm">ResourceManagerオブジェクト</param>
		/// <param name="top">ルートフォーム</param>
		/// <param name="target">列</param>
		public static void LoadResource(ResourceManager rm, Control top, DataGridViewColumn target)
		{
			string baseName = top.GetType().Name;
			SetHeaderText(rm, baseName, target);
			// DataGridViewComboBoxColumn is tested first; the other two checks are only reached
			// when it does not match.
			if (target is DataGridViewComboBoxColumn)
			{
				 DataGridViewComboBoxColumn column = (DataGridViewComboBoxColumn)target;
				SetComboDisplay(rm, column);
			} 
			else if (target is CustomComboBoxColumn)
			{
				CustomComboBoxColumn column = (CustomComboBoxColumn)target;
				SetComboDisplay(rm, column);
			} 
			else if (target is IDataSourceColumn)
			{
				IDataSourceColumn column = (IDataSourceColumn)target;
				SetComboDisplay(rm, column);
			}
        }

        /// <summary>
		/// コンボボックス列のデータテーブルの表示文字列をリソースから設定する
		/// </summary>
		/// <param name="rm">ResourceManagerオブジェクト</param>
		/// <param name="combo">コンボボックス列</param>
		private static void SetComboDisplay(ResourceManager rm, DataGridViewComboBoxColumn combo)
		{
			// Only DataTable sources are updated; any other kind of data source is left unchanged.
			if (combo.DataSource != null && combo.DataSource is DataTable)
			{
				SetComboDisplay(rm, (DataTable)combo.DataSource);
			}
		}

		/// <summary>
		/// コンボボックス列のデータテーブルの表示文字列をリソースから設定する
		/// </summary>
		/// <param name="rm">ResourceManagerオブジェクト</param>
		/// <param name="combo">コンボボックス列</param>
		private static void SetComboDisplay(ResourceManager rm, CustomComboBoxColumn combo)
		{
			if (combo.DataSource != null && combo.DataSource is DataTable)
			{
				SetComboDisplay(rm, (DataTable)combo.DataSource);
			}
		}

        private static void SetComboDisplay(ResourceManager rm, IDataSourceColumn combo)
        {
            if (combo.DataSource != null && combo.DataSource is DataTable)
            {
            	SetComboDisplay(rm, (DataTable)combo.DataSource);
            }
        }

		/// <summary>
		/// コンボボックスのデータテーブルの表示文字列をリソースから設定する
		/// </summary>
		/// <param name="rm">ResourceManagerオブジェクト</param>
		/// <param name="combo">コンボボックス</param>
		private static void SetComboDisplay(ResourceManager rm, ComboBox combo)
		{
			if (combo.DataSource != null && combo.DataSource is DataTable)
			{
				SetComboDisplay(rm, (DataTable)combo.DataSource);
			}
		}

		/// <summary>
		/// データテーブルのRESOURCE列に定義されているリソースの文字列でDISPLAY列を更新する
		/// </summary>
		/// <param name="rm">ResourceManagerオブジェクト</param>
		/// <param name="table">データテーブル</param>
		private static void SetComboDisplay(ResourceManager rm, DataTable table)
		{
			// Tables lacking either DISPLAY or RESOURCE are skipped entirely.
			if (table.Columns.Contains(ColumnDisplay) && table.Columns.Contains(ColumnResource))
			{
				foreach (DataRow row in table.Rows)
				{
					string resource = (string)row[ColumnResource];
					// An empty RESOURCE keeps the row's existing DISPLAY; otherwise DISPLAY
					// becomes the looked-up string.
					if (resource != string.Empty)
					{
						row[ColumnDisplay] = rm.GetString(resource);
					}
				}
			}
		}

		private static void SetFont(ResourceManager rm, string baseName, Control target)
		{
			// Example key "MainForm_lblTitle_Font". A resource value of Large, Small or Bold takes
			// precedence over the type-based choices below; controls matching none of them keep
			// their font.
			string value = rm.GetString(baseName + "_" + target.Name + "_Font");
			if (value == "Large")
			{
				target.Font = m_fontLarge;
			}
			else if (value == "Small")
			{
				target.Font = m_fontSmall;
			}
			else if (value == "Bold")
			{
				target.Font = m_fontBold;
			}
			else if (target is GroupTitleLabel)
			{
				target.Font = m_fontGroupTitle;
			}
			else if (target is StatusStrip)
			{
				target.Font = m_fontDefault;
			}
		}

		private static void SetHeaderText(ResourceManager rm, string baseName, DataGridViewColumn target)
		{
			// Missing keys leave the designer's header text in place; the same holds for every
			// SetText overload below.
			string text = rm.GetString(baseName + "_" + target.Name + "_HeaderText");
			if (text != null)
			{
				target.HeaderText = text;
			}
		}

		private static void SetText(ResourceManager rm, string baseName, ButtonBase target)
		{
			string text = rm.GetString(baseName + "_" + target.Name + "_Text");
			if (text != null)
			{
				target.Text = text;
			}
		}

		private static void SetText(ResourceManager rm, string baseName, GroupBox target)
		{
			string text = rm.GetString(baseName + "_" + target.Name + "_Text");
			if (text != null)
			{
				target.Text = text;
			}
		}

		private static void SetText(ResourceManager rm, string baseName, Label target)
		{
			string text = rm.GetString(baseName + "_" + target.Name + "_Text");
			if (text != null)
			{
				target.Text = text;
			}
		}

		private static void SetText(ResourceManager rm, string baseName, TabPage target)
		{
			string text = rm.GetString(baseName + "_" + target.Name + "_Text");
			if (text != null)
			{
				target.Text = text;
			}
		}
        
		private static void SetText(ResourceManager rm, string baseName, TextBox target)
		{
			string text = rm.GetString(baseName + "_" + target.Name + "_Text");
			if (text != null)
			{
				target.Text = text;
			}
		}

		private static void SetText(ResourceManager rm, string baseName, ToolStripItem target)
		{
			string text = rm.GetString(baseName + "_" + target.Name + "_Text");
			if (text != null)
			{
				target.Text = text;
			}
		}

		private static void SetToolTipText(ResourceManager rm, string baseName, ToolStripItem target)
		{
			string text = rm.GetString(baseName + "_" + target.Name + "_ToolTipText");
			if (text != null)
			{
				target.ToolTipText = text;
			}
		}

		/// <summary>
		/// Each tuple is (value, initial display text, resource key). For example, Tuple.Create(1,
		/// "One", "Key_One") adds a row whose DISPLAY is later replaced by LoadResource. Properties
		/// are found by reflection on the compile-time type TCombo, and DataSource is set before
		/// ValueMember and DisplayMember.
		/// </summary>
		public static void SetCombo<TCombo, TValue>(TCombo combo, params Tuple<TValue, string, string>[] items) where TValue : struct
		{
			DataTable table = new DataTable();
			table.Columns.Add(ColumnValue, typeof(TValue));
			table.Columns.Add(ColumnDisplay, typeof(string));
			table.Columns.Add(ColumnResource, typeof(string));
			foreach (Tuple<TValue, string, string> item in items)
			{
				table.Rows.Add(item.Item1, item.Item2, item.Item3);
			}
			Type type = typeof(TCombo);
			type.GetProperty("DataSource").SetValue(combo, table, null);
			type.GetProperty("ValueMember").SetValue(combo, ColumnValue, null);
			type.GetProperty("DisplayMember").SetValue(combo, ColumnDisplay, null);
		}

		public static void UpdateCombo<TCombo, TValue>(TCombo combo, params Tuple<TValue, string, string>[] items) where TValue : struct
		{
			Type type = typeof(TCombo);
			// TCombo must expose a public DataSource property; a non-DataTable source makes this
			// method do nothing.
			object dataSource = type.GetProperty("DataSource").GetValue(combo, null);
			if (dataSource is DataTable)
			{
				DataTable table = (DataTable)dataSource;
				// Maps each VALUE to its row; a duplicate VALUE makes Dictionary.Add throw
				// ArgumentException.
				Dictionary<TValue, DataRow> dictionary = new Dictionary<TValue, DataRow>();
				foreach (DataRow row in table.Rows)
				{
					TValue value = (TValue)row[ColumnValue];
					dictionary.Add(value, row);
				}
				foreach (Tuple<TValue, string, string> item in items)
				{
					// Items whose value is not already in the table are ignored, so rows are never
					// added or removed here.
					if (dictionary.ContainsKey(item.Item1))
					{
						DataRow row = dictionary[item.Item1];
						// Replaces all three columns of the matched row at once.
						row.ItemArray = new object[] { item.Item1, item.Item2, item.Item3 };
					}
				}
			}
		}

		/// <summary>
		/// Returns DBNull.Value when the source is not a DataTable or no row matches.
		/// </summary>
		public static object GetComboValue<TCombo>(TCombo combo, string display)
		{
			object value = DBNull.Value;
			Type type = typeof(TCombo);
			object dataSource = type.GetProperty("DataSource").GetValue(combo, null);
			if (dataSource is DataTable)
			{
				DataTable table = (DataTable)dataSource;
				// Quotes are doubled for the Select filter: display "O'Neil" becomes
				// DISPLAY='O''Neil'.
				string d = display.Replace("'", "''");
				DataRow[] rows = table.Select(string.Format("{0}='{1}'", ColumnDisplay, d));
				// If several rows share the display text, the last match is returned.
				foreach (DataRow row in rows)
				{
					value = row[ColumnValue];
				}
			}
			return value;
		}

		public static object GetComboDisplay<TCombo>(TCombo combo, object value)
		{
			object display = DBNull.Value;
			Type type = typeof(TCombo);
			object dataSource = type.GetProperty("DataSource").GetValue(combo, null);
			if (dataSource is DataTable)
			{
				DataTable table = (DataTable)dataSource;
				// The value is compared through its string form, so value 3 gives the filter
				// VALUE='3'; the default is DBNull.Value, and the last match wins.
				string v = value.ToString().Replace("'", "''");
				DataRow[] rows = table.Select(string.Format("{0}='{1}'", ColumnValue, v));
				foreach (DataRow row in rows)
				{
					display = row.Field<object>(ColumnDisplay);
				}
			}
			return display;
		}
	}
}
