using System.Windows.Forms;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data;
using GalleRex.MESInterfaceUnit.AddinLayer;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessTable
{
    /// <summary>
    /// 「テーブル設定」コントロールを表します。
    /// </summary>
    public partial class AccessTableSettingControl : PageControl
    {
        #region フィールド
        /// <summary>
        /// <see cref="IContainer"/> オブジェクトを取得または設定します。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 区切り線を取得または設定します。
        /// </summary>
        private Panel m_panelSeparator;

        /// <summary>
        /// [ＯＫ]ボタンを取得または設定します。
        /// </summary>
        private Button m_buttonOK;

        /// <summary>
        /// [キャンセル]ボタンを取得または設定します。
        /// </summary>
        private Button m_buttonCancel;

        /// <summary>
        /// [テーブル名]ラベルを取得または設定します。
        /// </summary>
        private Label m_labelAccessTableName;

        /// <summary>
        /// [テーブル名]テキストボックスを取得または設定します。
        /// </summary>
        private CustomTextBox m_textAccessTableName;

        /// <summary>
        /// [コメント]ラベルを取得または設定します。
        /// </summary>
        private Label m_labelComment;

        /// <summary>
        /// [コメント]テキストボックスを取得または設定します。
        /// </summary>
        private CustomTextBox m_textComment;


        /// <summary>
        /// [テーブル設定]ラベルを取得または設定します。
        /// </summary>
        private Label m_labelCaption;

        /// <summary>
        /// [接続先]ラベルを取得または設定します。
        /// </summary>
        private Label m_labelAccessServer;

        /// <summary>
        /// [接続先]コンボボックスを取得または設定します。
        /// </summary>
        private CustomComboBox m_comboAccessServer;

        /// <summary>
        /// [詳細設定]ボタンを取得または設定します。
        /// </summary>
        private Button m_buttonAccessServer;

        /// <summary>
        /// [テーブル型]ラベルを取得または設定します。
        /// </summary>
        private Label m_labelAccessTableType;

        /// <summary>
        /// [テーブル型]コンテナを取得または設定します。
        /// </summary>
        private Panel m_panelAccessTableType;

        /// <summary>
        /// [テーブル]ラジオボタンを取得または設定します。
        /// </summary>
        private CustomRadioButton m_radioAccessTableTypeTable;

        /// <summary>
        /// [ストアドプロシージャ]ラジオボタンを取得または設定します。
        /// </summary>
        private CustomRadioButton m_radioAccessTableTypeProcedure;

        /// <summary>
        /// [テーブル]設定項目のコンテナを取得または設定します。
        /// </summary>
        private Panel m_panelTable;

        /// <summary>
        /// [テーブル定義]ラベルを取得または設定します。
        /// </summary>
        private Label m_labelCaptionTable;

        /// <summary>
        /// [詳細設定]ボタンを取得または設定します。
        /// </summary>
        private CustomButton m_buttonBrowseDBTable;

        /// <summary>
        /// [詳細設定]ボタンを取得または設定します。
        /// </summary>
        private CustomButton m_buttonBrowseDBField;

        /// <summary>
        /// [テーブル名]ラベルを取得または設定します。
        /// </summary>
        private Label m_labelDBTableName;

        /// <summary>
        /// [テーブル名]テキストボックスを取得または設定します。
        /// </summary>
        private CustomTextBox m_textDBTableName;

        /// <summary>
        /// [削除]ボタンを取得または設定します。
        /// </summary>
        private Button m_buttonDeleteDBField;

        /// <summary>
        /// [▲]ボタンを取得または設定します。
        /// </summary>
        private Button m_buttonUpDBField;

        /// <summary>
        /// [▼]ボタンを取得または設定します。
        /// </summary>
        private Button m_buttonDownDBField;

        /// <summary>
        /// [ストアドプロシージャ]設定項目のコンテナを取得または設定します。
        /// </summary>
        private Panel m_panelProcedure;

        /// <summary>
        /// [ストアドプロシージャ定義]ラベルを取得または設定します。
        /// </summary>
        private Label m_labelCaptionProcedure;

        /// <summary>
        /// [詳細設定]ボタンを取得または設定します。
        /// </summary>
        private CustomButton m_buttonBrowseProcedure;

        /// <summary>
        /// [ストアドプロシージャ名]ラベルを取得または設定します。
        /// </summary>
        private Label m_labelProcedureName;

        /// <summary>
        /// [ストアドプロシージャ名]テキストボックスを取得または設定します。
        /// </summary>
        private CustomTextBox m_textProcedureName;

        /// <summary>
        /// [削除]ボタンを取得または設定します。
        /// </summary>
        private Button m_buttonDeleteSPField;

        /// <summary>
        /// [▲]ボタンを取得または設定します。
        /// </summary>
        private Button m_buttonUpSPField;

        /// <summary>
        /// [▼]ボタンを取得または設定します。
        /// </summary>
        private Button m_buttonDownSPField;

        /// <summary>
        /// [テーブル]の表を取得または設定します。
        /// </summary>
        private CustomDataGridView m_gridDBField;

        /// <summary>
        /// [ストアドプロシージャ]の表を取得または設定します。
        /// </summary>
        private CustomDataGridView m_gridSPField;

        /// <summary>
        /// [テーブル]表右クリックメニューを取得または設定します。
        /// </summary>
        private ContextMenuStrip m_menuDBField;

        /// <summary>
        /// [テーブル]表右クリックメニュー[編集]を取得または設定します。
        /// </summary>
        private ToolStripMenuItem m_menuEditDBField;

        /// <summary>
        /// [テーブル]表右クリックメニュー[複写]を取得または設定します。
        /// </summary>
        private ToolStripMenuItem m_menuCopyDBField;

        /// <summary>
        /// [テーブル]表右クリックメニュー[貼り付け]を取得または設定します。
        /// </summary>
        private ToolStripMenuItem m_menuPasteDBField;

        /// <summary>
        /// [テーブル]表右クリックメニュー[クリア]を取得または設定します。
        /// </summary>
        private ToolStripMenuItem m_menuClearDBField;

        /// <summary>
        /// [テーブル]表右クリックメニュー[削除]を取得または設定します。
        /// </summary>
        private ToolStripMenuItem m_menuDeleteDBField;

        /// <summary>
        /// [ストアドプロシージャ]表右クリックメニューを取得または設定します。
        /// </summary>
        private ContextMenuStrip m_menuSPField;

        /// <summary>
        /// [ストアドプロシージャ]表右クリックメニュー[編集]を取得または設定します。
        /// </summary>
        private ToolStripMenuItem m_menuEditSPField;

        /// <summary>
        /// [ストアドプロシージャ]表右クリックメニュー[複写]を取得または設定します。
        /// </summary>
        private ToolStripMenuItem m_menuCopySPField;

        /// <summary>
        /// [ストアドプロシージャ]表右クリックメニュー[貼り付け]を取得または設定します。
        /// </summary>
        private ToolStripMenuItem m_menuPasteSPField;

        /// <summary>
        /// [ストアドプロシージャ]表右クリックメニュー[クリア]を取得または設定します。
        /// </summary>
        private ToolStripMenuItem m_menuClearSPField;

        /// <summary>
        /// [ストアドプロシージャ]表右クリックメニュー[削除]を取得または設定します。
        /// </summary>
        private ToolStripMenuItem m_menuDeleteSPField;

        /// <summary>
        /// [接続設定]セクションタイトルを取得または設定します。
        /// </summary>
        private GroupTitleLabel m_labelSection;

        /// <summary>
        /// [テーブル定義]セクションタイトルを取得または設定します。
        /// </summary>
        private GroupTitleLabel m_labelSectionTable;

        /// <summary>
        /// [ストアドプロシージャ定義]セクションタイトルを取得または設定します。
        /// </summary>
        private GroupTitleLabel m_labelSectionProcedure;

        /// <summary>
        /// [テーブル]順序列を取得または設定します。
        /// </summary>
        private DataGridViewTextBoxColumn m_columnDBOrder;

        /// <summary>
        /// [テーブル]有効列を取得または設定します。
        /// </summary>
        private DataGridViewTextBoxColumn m_columnDBValid;

        /// <summary>
        /// [テーブル]データベース名列を取得または設定します。
        /// </summary>
        private CustomTextBoxColumn m_columnDBAccessFieldName;

        /// <summary>
        /// [テーブル]カラム名列を取得または設定します。
        /// </summary>
        private CustomTextBoxColumn m_columnDBFieldName;

        /// <summary>
        /// [テーブル]データ型列を取得または設定します。
        /// </summary>
        private CustomComboBoxColumn m_columnDBDataType;

        /// <summary>
        /// [テーブル]桁列を取得または設定します。
        /// </summary>
        private CustomComboBoxColumn m_columnDBPrecision;

        /// <summary>
        /// [テーブル]初期値使用有無列を取得または設定します。
        /// </summary>
        private CustomComboBoxColumn m_columnDBUseDefaultValue;

        /// <summary>
        /// [テーブル]初期値列を取得または設定します。
        /// </summary>
        private DataSelectionColumn m_columnDBDefaultValue;

        /// <summary>
        /// [ストアドプロシージャ]順序列を取得または設定します。
        /// </summary>
        private DataGridViewTextBoxColumn m_columnSPOrder;

        /// <summary>
        /// [ストアドプロシージャ]有効列を取得または設定します。
        /// </summary>
        private DataGridViewTextBoxColumn m_columnSPValid;

        /// <summary>
        /// [ストアドプロシージャ]プロシージャ引数名列を取得または設定します。
        /// </summary>
        private CustomTextBoxColumn m_columnSPAccessParameterName;

        /// <summary>
        /// [ストアドプロシージャ]引数順列を取得または設定します。
        /// </summary>
        private DataGridViewTextBoxColumn m_columnSPArgumentNumber;

        /// <summary>
        /// [ストアドプロシージャ]データ型列を取得または設定します。
        /// </summary>
        private CustomComboBoxColumn m_columnSPDataType;

        /// <summary>
        /// [ストアドプロシージャ]引数入出力列を取得または設定します。
        /// </summary>
        private CustomComboBoxColumn m_columnSPInOut;

        /// <summary>
        /// テーブル名入力欄説明用テキストを表示します。
        /// </summary>
        private ToolTip m_toolTipAccessTableName;

        /// <summary>
        /// [テーブル]テーブル名入力欄説明用テキストを表示します。
        /// </summary>
        private ToolTip m_toolTipDBTableName;

        /// <summary>
        /// [ストアドプロシージャ]ストアドプロシージャ名入力欄説明用テキストを表示します。
        /// </summary>
        private ToolTip m_toolTipProcedureName;

        /// <summary>
        /// テーブルノード経由GroupBoxを取得または設定します。
        /// </summary>
        private GroupBox m_groupTableConnectionPath;

        /// <summary>
        /// テーブルノード経由ユニットラジオボタンを取得または設定します。
        /// </summary>
        private CustomRadioButton m_radioTableRouteUnit;

        /// <summary>
        /// テーブルノード経由フレームラジオボタンを取得または設定します。
        /// </summary>
        private CustomRadioButton m_radioTableRouteTool;

        /// <summary>
        /// ストアドプロシージャノード経由GroupBoxを取得または設定します。
        /// </summary>
        private GroupBox m_groupProcConnectionPath;

        /// <summary>
        /// ストアドプロシージャノード経由ユニットラジオボタンを取得または設定します。
        /// </summary>
        private CustomRadioButton m_radioProcRouteUnit;

        /// <summary>
        /// ストアドプロシージャノード経由フレームラジオボタンを取得または設定します。
        /// </summary>
        private CustomRadioButton m_radioProcRouteTool;

        /// <summary>
        /// ページ結果を取得または設定します。
        /// </summary>
        private PageResult m_workPageResult;

        /// <summary>
        /// データセットを取得または設定します。
        /// </summary>
        private DataSet m_dataSet;

        /// <summary>
        /// テーブルのDataTableを取得または設定します。
        /// </summary>
        private DataTable m_tableDBField;

        /// <summary>
        /// ストアドプロシージャDataTableを取得または設定します。
        /// </summary>
        private DataTable m_tableSPField;

        /// <summary>
        /// テーブルのDataViewを取得または設定します。
        /// </summary>
        private DataView m_viewDBField;

        /// <summary>
        /// ストアドプロシージャDataViewを取得または設定します。
        /// </summary>
        private DataView m_viewSPField;

        /// <summary>
        /// テーブルの表アシスト情報を取得または設定します。
        /// </summary>
        private CustomDataGridViewAssist m_gridAssistDBField;

        /// <summary>
        /// ストアドプロシージャの表アシスト情報を取得または設定します。
        /// </summary>
        private CustomDataGridViewAssist m_gridAssistSPField;

        /// <summary>
        /// テーブル接続が必要か否かを取得または設定します。
        /// </summary>
        private bool m_needConnectionDBTable;

        /// <summary>
        /// カラム情報の接続が必要か否かを取得または設定します。
        /// </summary>
        private bool m_needConnectionDBField;

        /// <summary>
        /// ストアドプロシージャ接続が必要か否かを取得または設定します。
        /// </summary>
        private bool m_needConnectionProcedure;

        /// <summary>
        /// キャッシュしているストアドプロシージャ名を取得または設定します。
        /// </summary>
        private string m_cacheProcedureName;

        /// <summary>
        /// 選択状態変更イベントフラグを取得または設定します。
        /// </summary>
        private bool m_ignoreSelectionChanged;

        /// <summary>
        /// 接続先変更イベントフラグを取得または設定します。
        /// </summary>
        private bool m_ignoreAccessServerChanged;

        /// <summary>
        /// テーブル型変更イベントフラグを取得または設定します。
        /// </summary>
        private bool m_ignoreAccessTableTypeChanged;

        /// <summary>
        /// <see cref="DataHelper"/> オブジェクトを取得または設定します。
        /// </summary>
        private DataHelper m_dataHelper;

        /// <summary>
        /// ロード処理を行ったか否かを取得または設定します。
        /// </summary>
        private bool m_loaded;

        /// <summary>
        /// チェック時にサーバIDを設定するか否かを取得または設定します。
        /// </summary>
        private bool m_useServerIDForCheck;

        /// <summary>
        /// チェック時に使用するサーバIDを取得または設定します。
        /// </summary>
        private ushort m_serverIDForCheck;

        /// <summary>
        /// 編集操作中か否かを取得または設定します。
        /// </summary>
        private bool m_editing;

        /// <summary>
        /// 貼り付け時エラーフラグを取得または設定します。
        /// </summary>
        private bool m_isPasteError;

        /// <summary>
        /// 以前のテーブルノード経由を取得または設定します。
        /// </summary>
        private ushort m_prevBrowseDBTableConnectionPath;

        /// <summary>
        /// 以前のカラムノード経由を取得または設定します。
        /// </summary>
        private ushort m_prevBrowseDBFieldConnectionPath;

        /// <summary>
        /// 以前のストアドプロシージャノード経由を取得または設定します。
        /// </summary>
        private ushort m_prevBrowseDBProcedureConnectionPath;

        /// <summary>
        /// 編集追加フラグを取得または設定します。
        /// </summary>
        private bool m_EditAddFlg;

        private bool m_GetInfoFlg;

        #endregion

        #region メソッド

        /// <summary>
        /// リソースをすべて解放します。
        /// </summary>
        /// <param name="disposing"><b>true</b> (Visual Basic の場合は True) はマネージ リソースを解放し、<b>false</b> (Visual Basic の場合は False) はアンマネージ リソースだけを解放します。</param>
        protected override void Dispose(bool disposing)
        {
            // Only release the data helper when disposing is true, because on the finalizer path
            // other managed objects may already have been finalized and must not be touched. The
            // null check makes a second Dispose call skip this block.
            if (disposing && (m_dataHelper != null))
            {
                // This is the only place in this class where the helper is released, so it stays
                // usable for the page's whole lifetime until disposal.
                m_dataHelper.Dispose();
                // Clearing the reference means a repeated Dispose call skips the helper instead of
                // disposing it twice. Any later use of m_dataHelper on this page will see null and
                // not a disposed object.
                m_dataHelper = null;
            }
            // The components container can be null when no container-owned components were
            // created, so it is checked separately from the data helper. It is also released only
            // on the disposing path.
            if (disposing && (components != null))
            {
                // Disposing the container releases every component registered in it together.
                components.Dispose();
            }
            // The base class is called last and on both paths, so PageControl and Control can
            // release their own resources, such as the window handle and child controls, after
            // this class has released its own.
            base.Dispose(disposing);
        }
        #endregion
    }
}
