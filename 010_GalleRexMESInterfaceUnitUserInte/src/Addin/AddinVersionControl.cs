/*
 * Shows a four-row table of add-in details in a read-only virtual-mode grid: the access device or
 * product name, the model, the software version and the publisher. The constructor builds a
 * two-column DataTable and a DataView over it. On each EnterPage, four blank rows are appended and
 * DataToView fills them from AMAddinInfoIF.GetAddinInfo, picking the entry whose RALLEVIK_ID
 * equals m_rallevikID. The OPDid setter in the designer part sets that ID, so it must be set
 * before EnterPage. Because the grid is in VirtualMode, it holds no data of its own:
 * CellValueNeeded reads each cell from the view by row index, and Invalidate makes the grid ask
 * again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;
using GalleRex.MESInterfaceUnit.AddinLayer.Common;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;
using CommonInterface = GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Addin
{
    /// <summary>
    /// アドイン情報表示コントロール。
    /// </summary>
    public partial class AddinVersionControl : PageControl
    {
        #region Constant
        /// <summary>
        /// アドイン情報表示エレメント件数。
        /// </summary>
        private const ushort AddinVersionElementCount = 4;

        /// <summary>
        ///  アクセスデバイス表示行.
        /// </summary>
        private const ushort AccessDeviceElementRowNum = 0;

        /// <summary>
        ///  型名表示行.
        /// </summary>
        private const ushort ModelNameElementRowNum = 1;

        /// <summary>
        ///  ソフトウェアバージョン表示行.
        /// </summary>
        private const ushort SoftwareVersionElementRowNum = 2;

        /// <summary>
        /// Publisher表示行.
        /// </summary>
        private const ushort PublisherElementRowNum = 3;

        /// <summary> Publisherの行高の初期値 </summary>
        private const ushort PublisherElementRowHight = 42;
        #endregion

        #region Member
        /// <summary>
        /// アドイン情報Table変数.
        /// </summary>
        private DataTable m_tableAddinsVersionList;

        /// <summary>
        /// アドイン情報View変数.
        /// </summary>
        private DataView m_viewAddinsVersionList;
        
        /// <summary>
        /// 表示対象のOPD ID
        /// </summary>
        ushort m_rallevikID = 0;
        #endregion

        #region Constructor and Destractor Methods
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public AddinVersionControl()
        {
            // InitializeComponent must run first, because Initialize uses the grid and the columns
            // it creates.
            this.InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// 初期化。
        /// </summary>
        private void Initialize()
        {
            //----- キャンセルボタンの指定 -----
            this.CancelButton = this.m_buttonClose;

            //----- DataPropertyNameの指定 -----
            this.m_columnElementItem.DataPropertyName = "ITEM";
            // These DataPropertyName strings are also used as the DataTable column names below,
            // and CellValueNeeded looks values up through them, so the two must stay identical.
            this.m_columnElementContent.DataPropertyName = "VER_CNTNT";

            //----- テーブルの定義 -----
            this.m_tableAddinsVersionList = new DataTable();
            // Both table columns are strings. The version is formatted to text before it is
            // stored, not after.
            this.m_tableAddinsVersionList.Columns.Add(this.m_columnElementItem.DataPropertyName, typeof(string));
            this.m_tableAddinsVersionList.Columns.Add(this.m_columnElementContent.DataPropertyName, typeof(string));

            //----- ビューの定義 -----
            this.m_viewAddinsVersionList = new DataView(this.m_tableAddinsVersionList);

            //----- テーブルに紐付くコントロールの初期表示サイズ指定 -----
            this.m_addinVersionDataGridView.RowCount = AddinVersionElementCount;
            // The designer sets MuitiLineEnable to false; it is switched on here, together with
            // cell wrapping, so long texts such as the publisher can span lines.
            this.m_addinVersionDataGridView.MuitiLineEnable = true;
            this.m_addinVersionDataGridView.DefaultCellStyle.WrapMode = DataGridViewTriState.True;            
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// リソース読込。
        /// </summary>
        public override void LoadResource()
        {
            // Resourceから文言を回収
            ResourceManager tResMan = Properties.Resources.ResourceManager;
            // Two resource sets are applied in turn to the same control, the general one first and
            // the RALLEVIK-specific one second.
            ResourceHelper.LoadResource(tResMan, this);

            // ResourceForOPDから文言を回収
            tResMan = Properties.ResourcesForRALLEVIK.ResourceManager;
            ResourceHelper.LoadResource(tResMan, this);
        }
        #endregion

        #region Override Methods
        /// <summary>
        /// 画面表示時処理。
        /// </summary>
        /// <param name="pageData">ページ遷移情報。</param>
        public override void EnterPage(PageData pageData)
        {
            // The rows must exist first, because DataToView only overwrites rows already in the
            // table and never adds any.
            CreateDataTriggerList();
            DataToView();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// アドイン情報リスト作成。
        /// </summary>
        private void CreateDataTriggerList()
        {
            // This adds four blank rows on every call, whatever the table already holds. Only the
            // first four are filled and shown, since the grid's RowCount is fixed at 4.
            for (int i = 0; i < AddinVersionElementCount; i++)
            {
                // データ挿入
                this.m_tableAddinsVersionList.Rows.Add();
            }
        }

        #region Events
        /// <summary>
        /// 「閉じる」ボタン押下時イベント。
        /// </summary>
        /// <param name="sender">イベント発行者。</param>
        /// <param name="e">イベント引数クラス。</param>
        private void ClickButtonClose(System.Object sender, EventArgs e)
        {
            // m_buttonClose is also set as CancelButton in Initialize, so both paths end here.
            OnPageClosed(EventArgs.Empty);
        }

        /// <summary>
        /// 情報選択画面画面ビューに対応するテーブルの値を設定します。
        /// </summary>
        /// <param name="sender">イベント発行者。</param>
        /// <param name="e">イベント引数クラス。</param>
        private void CellValueNeededUnitInformationDataGridView(object sender, DataGridViewCellValueEventArgs e)
        {
            // The grid always reports four rows, but the view is empty until EnterPage runs.
            // Requests for rows the view lacks leave e.Value unset, so the cell shows blank.
            if (this.m_viewAddinsVersionList.Count > e.RowIndex)
            {
                DataRowView tRowView = this.m_viewAddinsVersionList[e.RowIndex];
                DataRow tRow = tRowView.Row;
                // The grid column's DataPropertyName selects the table column; for example, column
                // index 1 maps to "VER_CNTNT".
                e.Value = tRow[this.m_addinVersionDataGridView.Columns[e.ColumnIndex].DataPropertyName];
                
                // The row height is set from inside the value callback, so it takes effect the
                // first time row 3 is drawn with data behind it.
                if(PublisherElementRowNum == e.RowIndex && e.Value != null)
                {
                    // 3行目(Publisherの初期)は行高を変更する
                         this.m_addinVersionDataGridView.Rows[PublisherElementRowNum].Height
                             = PublisherElementRowHight;
                }
                
            }
        }
        #endregion

        #region Data Method
        /// <summary>
        /// データ取得。
        /// </summary>
        private void DataToView()
        {
            // ----- 項目情報 -----
            List<string> tListItem = new List<string>();
            // The order of these four labels must match the row constants 0 to 3 and the order in
            // which values are added to tListItemContent below.
            tListItem.Add(Properties.ResourcesForRALLEVIK.AddinVersionControl_m_rowElementAccessDevice_CellValue);
            tListItem.Add(Properties.ResourcesForRALLEVIK.AddinVersionControl_m_rowElementModelName_CellValue);
            tListItem.Add(Properties.ResourcesForRALLEVIK.AddinVersionControl_m_rowElementSoftwareVersion_CellValue);
            tListItem.Add(Properties.ResourcesForRALLEVIK.AddinVersionControl_m_rowElementPublisher_CellValue);
            
            // ----- 表示内容情報 -----
            List<string> tListItemContent = new List<string>();
            
            // アドイン情報取り出し
            DataTable tDataTable = new DataTable();
            // The out argument replaces the DataTable created on the line above. When the call
            // returns false, every row shows AMValue.NotSetString.
            bool tGetRet = AMAddinInfoIF.GetAddinInfo(out tDataTable);
            if(true == tGetRet)
            {
                // RALLEVIK_IDは1つしか存在しないはずだが、
                // USと違いOPD_IDがKeyではないのでSelectで対応する。
                DataRow [] tDataRow = tDataTable.Select(string.Format("{0} = {1}", "RALLEVIK_ID", m_rallevikID));
                // The filter is built from the ID; for example, m_rallevikID = 5 gives
                // "RALLEVIK_ID = 5". If several rows match, only the first is used.
                if( 0 < tDataRow.Length)
                {
                    DataRow tFirstRow = tDataRow[0];
                    // 製品名を回収
                    // カルチャが日本語のときは日本語名を他は英語名を取得する。
                    if (true == CommonInterface.LanguageInfoDataIf.GetCultureName().Equals("ja-JP"))
                    {
                        // The culture test is an exact string match, so only "ja-JP" uses
                        // PD_NM_JP; any other culture, such as "en-US", uses PD_NM_EN.
                        if(tFirstRow.IsNull("PD_NM_JP") == false)
                        {
                            tListItemContent.Add(tFirstRow["PD_NM_JP"].ToString());
                        }
                        else
                        {
                          tListItemContent.Add(AMValue.NotSetString);  
                        }
                    }
                    else
                    {
                        if (tFirstRow.IsNull("PD_NM_EN") == false)
                        {
                            tListItemContent.Add(tFirstRow["PD_NM_EN"].ToString());
                        }
                        else
                        {
                            tListItemContent.Add(AMValue.NotSetString);
                        }
                    }
                    
                    // 型名を回収
                    if(tFirstRow.IsNull("MDL") == false)
                    {
                        tListItemContent.Add(tFirstRow["MDL"].ToString());
                    }
                    else
                    {
                        tListItemContent.Add(AMValue.NotSetString);
                    }

                    // Versionを回収
                    // ラベル部と同様に"00"表記にする
                    if(tFirstRow.IsNull("SW_VER") == false)
                    {
                        ushort tValue = 0;
                        // This is an unboxing cast, so the SW_VER column must hold a ushort; any
                        // other stored type throws InvalidCastException.
                        tValue = (ushort)tFirstRow["SW_VER"];
                        // The "00" format pads to at least two digits: 3 becomes "03", 12 stays
                        // "12", and 105 stays "105".
                        tListItemContent.Add(tValue.ToString( "00" ));
                    }
                    else
                    {
                       tListItemContent.Add(AMValue.NotSetString); 
                    }

                    // Publisherを回収
                    if(tFirstRow.IsNull("PUB") == false)
                    {
                        tListItemContent.Add(tFirstRow["PUB"].ToString());
                    }
                    else
                    {
                       tListItemContent.Add(AMValue.NotSetString); 
                    }

                }
                else
                {   // RALLEVIK_IDが存在しなかった場合も全項目になしをセットする
                    // All four placeholders are added so the content list always has four entries,
                    // the same count as tListItem, which keeps the indexing at the copy loop in
                    // range.
                    tListItemContent.Add(AMValue.NotSetString);
                    tListItemContent.Add(AMValue.NotSetString);
                    tListItemContent.Add(AMValue.NotSetString);
                    tListItemContent.Add(AMValue.NotSetString);
                }
            }
            else
            {   // GetAddinInfoがFALSEを返した場合も全項目になしをセットする
                // Same as above: four entries keep both lists the same length.
                tListItemContent.Add(AMValue.NotSetString);
                tListItemContent.Add(AMValue.NotSetString);
                tListItemContent.Add(AMValue.NotSetString);
                tListItemContent.Add(AMValue.NotSetString);
            }
            
            
            {
                // 最終的なデータテーブルに値をセットし直しています。
                int tRowCouner = 0; //!< 列目カウンタ
                // The table can hold more than four rows after EnterPage has run several times, so
                // the counter stops the copy after the rows the grid shows.
                foreach (DataRow row in this.m_tableAddinsVersionList.Rows)
                {
                    // 4件以上は入れれないので終了します
                    if (tRowCouner >= AddinVersionElementCount)
                    {
                        break;
                    }
                    
                    // 紐づいてしまってるコントロールなので改めて値を入れます
                    row.ItemArray = new object[]{tListItem.ToArray()[tRowCouner],tListItemContent.ToArray()[tRowCouner]};
                    tRowCouner++;
                }
                
            }
            // コントロールを再描画する
            m_addinVersionDataGridView.Invalidate();
        }
        #endregion
        #endregion
    }
}
