/*
 * Defines a DataGridView column whose cells are DataSelectionCell instances, and which holds a set
 * of display flags plus a target column type. Each property setter stores the value in its backing
 * field and then copies it onto the cell template. Rows added later are created from that
 * template, so they pick up the current settings. Clone copies every setting through the same
 * setters, so the cloned column's template is updated as well. The CellTemplate override refuses
 * any non-null cell that does not derive from DataSelectionCell, and the setters' casts of
 * CellTemplate rely on that check.
 */
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using static GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataCommon;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data
{
    /// <summary>
    /// 入力カスタムDataGridView列
    /// </summary>
    public class DataSelectionColumn : DataGridViewColumn
    {
        /// <summary>
        /// デバイスタグの表示
        /// </summary>
        private bool m_showDeviceTag;

        /// <summary>
        /// ローカル変数の表示
        /// </summary>
        private bool m_showVariableLocal;

        /// <summary>
        /// グローバル変数の表示
        /// </summary>
        private bool m_showVariableGlobal;

        /// <summary>
        /// システム変数の表示
        /// </summary>
        private bool m_showVariableSystem;

        /// <summary>
        /// マクロ定数の表示
        /// </summary>
        private bool m_showConstMacro;

        /// <summary>
        /// 日時の表示
        /// </summary>
        private bool m_showDateTime;
        
        /// <summary>
        /// 精度の表示
        /// </summary>
        private bool m_showPrecision;
        
        /// <summary>
        /// マクロ変数割付の操作を無効にするか
        /// </summary>
        private bool m_disableMacroSetting;
        
        /// <summary>
        /// 変換先列の型
        /// </summary>
        private UsableData.TYPE m_columnType;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DataSelectionColumn()
            : base(new DataSelectionCell())
        {
            // Assigning through the properties rather than the fields also writes each default
            // onto the DataSelectionCell passed to the base constructor. This way the column and
            // its template start out matching.
            ShowDeviceTag = false;
            ShowVariableLocal = false;
            ShowVariableGlobal = false;
            ShowVariableSystem = false;
            ShowConstMacro = false;
            ShowDateTime = false;
            ShowPrecision = false;
            DisableMacroSetting = false;
            // This default equals the DefaultValue attribute on ColumnType, so the designer treats
            // the initial value as unchanged. The same holds for the false flags above and their
            // attributes.
            ColumnType = UsableData.TYPE.MainRoutineFailedSrc;
        }

        /// <summary>
        /// このオブジェクトをクローンしたオブジェクトを取得
        /// </summary>
        /// <returns>オブジェクト</returns>
        public override object Clone()
        {
            // The cast requires base.Clone to return an instance of this derived type. The fields
            // declared in this class are not known to the base, so they are copied one by one
            // below.
            var clone = (DataSelectionColumn)base.Clone();

            //セルの設定を同期
            clone.ShowDeviceTag = ShowDeviceTag;
            // Each copy goes through the clone's property setter, so the clone's own template cell
            // receives the same values as its fields.
            clone.ShowVariableLocal = ShowVariableLocal;
            clone.ShowVariableGlobal = ShowVariableGlobal;
            clone.ShowVariableSystem = ShowVariableSystem;
            clone.ShowConstMacro = ShowConstMacro;
            clone.ShowDateTime = ShowDateTime;
            clone.ShowPrecision = ShowPrecision;
            clone.DisableMacroSetting = DisableMacroSetting;
            clone.ColumnType = ColumnType;
            
            return clone;
        }

        #region プロパティ

        /// <summary>
        /// テンプレートとして使用するセルを表す DataGridViewCell の取得または設定をする
        /// </summary>
        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                //DataSelectionCell以外はエラー
                if (value != null && !typeof(DataSelectionCell).IsAssignableFrom(value.GetType()))
                {
                    // The type check is made against the runtime type, so subclasses of
                    // DataSelectionCell are accepted. A null value is let through.
                    throw new System.InvalidCastException();
                }

                base.CellTemplate = value;
            }
        }

        /// <summary>
        /// デバイスタグの表示する
        /// </summary>
        [DefaultValue(false)]
        public bool ShowDeviceTag
        {
            get { return m_showDeviceTag; }
            set
            {
                // Only the template is updated. Cells in rows that already exist keep whatever
                // values they were created with.
                m_showDeviceTag = value;
                //セルを生成用の情報も更新して同期する
                ((DataSelectionCell)CellTemplate).ShowDeviceTag = m_showDeviceTag;
            }
        }

        /// <summary>
        /// ローカル変数の表示
        /// </summary>
        [DefaultValue(false)]
        public bool ShowVariableLocal
        {
            get { return m_showVariableLocal; }
            set
            {
                m_showVariableLocal = value;
                //セルを生成用の情報も更新して同期する
                ((DataSelectionCell)CellTemplate).ShowVariableLocal = m_showVariableLocal;
            }
        }

        /// <summary>
        /// グローバル変数の表示
        /// </summary>
        [DefaultValue(false)]
        public bool ShowVariableGlobal
        {
            get { return m_showVariableGlobal; }
            set
            {
                m_showVariableGlobal = value;
                //セルを生成用の情報も更新して同期する
                ((DataSelectionCell)CellTemplate).ShowVariableGlobal = m_showVariableGlobal;
            }
        }

        /// <summary>
        /// システム変数の表示
        /// </summary>
        [DefaultValue(false)]
        public bool ShowVariableSystem
        {
            get { return m_showVariableSystem; }
            set
            {
                m_showVariableSystem = value;
                //セルを生成用の情報も更新して同期する
                ((DataSelectionCell)CellTemplate).ShowVariableSystem = m_showVariableSystem;
            }
        }
        
        /// <summary>
        /// マクロ定数の表示
        /// </summary>
        [DefaultValue(false)]
        public bool ShowConstMacro
        {
            get { return m_showConstMacro; }
            set
            {
                m_showConstMacro = value;
                //セルを生成用の情報も更新して同期する
                ((DataSelectionCell)CellTemplate).ShowConstMacro = m_showConstMacro;
            }
        }
    
        /// <summary>
        /// 日時の表示
        /// </summary>
        [DefaultValue(false)]
        public bool ShowDateTime
        {
            get { return m_showDateTime; }
            set 
            {
                // The cell exposes this flag as ShowDateTimeElem, not as ShowDateTime.
                m_showDateTime = value;
                //セルを生成用の情報も更新して同期する
                ((DataSelectionCell)CellTemplate).ShowDateTimeElem = m_showDateTime;
            }
        }

        /// <summary>
        /// 精度の表示
        /// </summary>
        [DefaultValue(false)]
        public bool ShowPrecision
        {
            get { return m_showPrecision; }
            set
            {
                m_showPrecision = value;
                //セルを生成用の情報も更新して同期する
                ((DataSelectionCell)CellTemplate).ShowPrecision = m_showPrecision;
            }
        }
        
        /// <summary>
        /// マクロ変数割付の操作無効
        /// </summary>
        [DefaultValue(false)]
        public bool DisableMacroSetting
        {
            get { return m_disableMacroSetting; }
            set 
            {
                m_disableMacroSetting = value;
                //セルを生成用の情報も更新して同期する
                ((DataSelectionCell)CellTemplate).DisableMacroSetting = m_disableMacroSetting;
            }
        }
        
        /// <summary>
        /// 変換先列の型
        /// </summary>
        [DefaultValue(UsableData.TYPE.MainRoutineFailedSrc)]
        public UsableData.TYPE ColumnType
        {
            get { return m_columnType; }
            set
            {
                // This is passed to the template like the flags, so new cells are created with the
                // same target type as the column.
                m_columnType = value;
                //セルを生成用の情報も更新して同期する
                ((DataSelectionCell)CellTemplate).ColumnType = m_columnType;
            }
        }
    
        #endregion

    }
}
