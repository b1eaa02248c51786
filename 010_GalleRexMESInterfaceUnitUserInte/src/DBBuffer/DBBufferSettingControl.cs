/*
 * A settings page that hosts two DB buffer configuration panels, one per tab, and coordinates
 * loading, validating, committing or discarding their edits through BLInterface.DBBufferFormIF.
 * EnterPage initializes the business data, enters each child panel and picks the visible tab from
 * pageData.Order. The OK and Cancel buttons and the Esc key record a result in m_workPageResult
 * and then request a page change. CanLeavePage passes that result to the children and flushes
 * their views to data. It then either validates and commits on OK, or asks for confirmation and
 * cancels. m_pageList holds the two panels in tab order, and CheckSetting relies on its indexes
 * matching the tab indexes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using RM = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources;
using RW = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages;
using BLInterface = GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.DBBuffer
{
  /// <summary>
  /// DBバッファ設定ページクラスです。
  /// </summary>
  public partial class DBBufferSettingControl : PageControl
  {
    #region フィールド（プライベート変数）
    /// <summary>
    /// 処理結果
    /// </summary>
    private PageResult m_workPageResult;

    /// <summary>
    /// 変更有り無し
    /// </summary>
    private bool m_editing;

    /// <summary>
    /// ページリスト
    /// </summary>
    private List<PageControl> m_pageList = new List<PageControl>();

    #endregion

    #region コンストラクタ
    /// <summary>
    /// DBバッファ設定ページクラスのコンストラクタです。
    /// </summary>
    public DBBufferSettingControl()
    {
      this.InitializeComponent();

      // Initialize must run after InitializeComponent because it uses the designer-created buttons
      // and panels, which are null before that.
      this.Initialize();
    }

    #endregion

    #region メソッド

    #region Initializeメソッド

    /// <summary>
    /// DBバッファ設定ページの初期設定を行います。
    /// </summary>
    private void Initialize()
    {
      this.AcceptButton = m_buttonOK;
      this.CancelButton = m_buttonCancel;

      // This assignment goes through the FormKeyList property, so both child panels get the same
      // new list in place of the null the designer set.
      FormKeyList = new List<FormKeys>();

      // The order of addition must match the tab page order, because CheckSetting indexes this
      // list with m_tabControl.SelectedIndex.
      m_pageList.Add(m_dbBufferConfigControl1);
      m_pageList.Add(m_dbBufferConfigControl2);
    }

    #endregion

    #region LoadResourceの実装

    /// <summary>
    /// リソースのロード。
    /// </summary>
    public override void LoadResource()
    {
      System.Resources.ResourceManager manager = RM.ResourceManager;
      ResourceHelper.LoadResource(manager, this);
    }

    #endregion

    #region EnterPageメソッドの実装

    /// <summary>
    /// ページに入った時に呼ばれます。
    /// </summary>
    /// <param name="pageData">遷移元から渡されるデータ</param>
    public override void EnterPage(PageData pageData) 
    {
      DataSet dataSet;
      // Business data is initialized before any child panel is entered.
      BLInterface.DBBufferFormIF.Init(out dataSet);

      foreach (PageControl page in m_pageList)
      {
        page.EnterPage(null);		// タブを押下させる先だし
      }

      // 画面表示設定
      if ((2 == pageData.Order))
      {
        // pageData must not be null, since Order is read directly. Order 2 selects the second tab
        // and Order 1 the first; any other value keeps the tab that was already selected.
        m_tabControl.SelectedTab = m_tabPageDBBuffer2;
      }
      else if ((1 == pageData.Order))
      {
        m_tabControl.SelectedTab = m_tabPageDBBuffer1;
      }

      m_editing = false;
      // Clearing the result means a page that has just been entered has no pending OK or Cancel.
      m_workPageResult = PageResult.None;
    }

    #endregion
 
    #region ReEnterPageメソッドの実装

    /// <summary>
    /// ページをもう一度入った時に呼ばれます。
    /// </summary>
    /// <param name="pageData">遷移元から渡されるデータ</param>
    public override void ReEnterPage(PageData pageData)
    {
      // Re-entry repeats the full entry, including a fresh Init of the business data and a new
      // EnterPage on both panels.
      this.EnterPage(pageData);
    }

    #endregion

    #region CancelPageメソッドの実装

    /// <summary>
    /// ページを閉じことせずに入力編集データを破棄して、データをロードし直します。
    /// </summary>
    public override void CancelPage() 
    {
        // Only the business layer discards its edits here; the child panels are not reloaded by
        // this call.
        BLInterface.DBBufferFormIF.Cancel();
    }

    #endregion

    #region CanLeavePageメソッドの実装

    /// <summary>
    /// ページを閉じようとした時に呼ばれます。
    /// </summary>
    /// <param name="pageData">遷移元から渡されるデータ</param>
    public override bool CanLeavePage(PageData pageData)
    {
      // バルーンを隠す
      this.HideBalloon();

      bool canLeavePageOK = true;	// 遷移OKフラグ

      foreach (PageControl page in m_pageList) 
      {
          // Each child panel receives the pending result before the flush and the checks run.
          page.PageResult = m_workPageResult;	
      }
      // The flush comes before the decision, so validation and commit see the values currently on
      // screen.
      ViewToDataAll();

      // Any result other than OK goes through the cancel path, including None when the page is
      // left by other navigation.
      if (PageResult.OK == m_workPageResult)
      {
          canLeavePageOK = this.CanLeavePageOK();
      }
      else
      {
          canLeavePageOK = this.CanLeavePageCancel(pageData);
      }

      // 遷移NG
      if (canLeavePageOK == false)
      {
        // Resetting to None on refusal means a later leave attempt that is not started by OK or
        // Cancel takes the cancel path again instead of reusing the old result.
        m_workPageResult = PageResult.None;
      }

      return canLeavePageOK;
    }

    /// <summary>
    /// ページに設定されるデータ一覧を返します。
    /// </summary>
    /// <returns></returns>
    public override List<PageControl> GetPageData()
    {
        // This returns the live list, not a copy.
        return m_pageList;
    }

    /// <summary>
    /// 画面情報をデータに反映します。
    /// </summary>
    public override void FlushData()
    {
        ViewToDataAll();
    }
    /// <summary>
    /// 各画面コントロールに情報を反映します。
    /// </summary>
    public override void LoadData()
    {
        DataToViewAll();
    }
    #endregion

    #region LeavePageメソッドの実装

    /// <summary>
    /// 確認でOKが押された場合のページ遷移。
    /// </summary>
    /// <returns></returns>
    private bool CanLeavePageOK()
    {
        bool isCanPageLeave = this.CheckSetting();
        if (isCanPageLeave)
        {
            DataSet dataSet;
            // Commit receives the DataSet read back with argument 0. Nothing is committed when
            // CheckSetting fails.
            BLInterface.DBBufferFormIF.GetData((ushort)0, out dataSet);
            BLInterface.DBBufferFormIF.Commit(dataSet);
        }

        return isCanPageLeave;
    }
        /// <summary>
        /// 入力チェック処理
        /// </summary>
        /// <returns>入力チェック結果</returns>
    private bool CheckSetting()
    {
        bool isCheckOK = true;
        // The visible tab is checked first, so its errors are shown without switching tabs.
        // Example: with index 0 selected and passing, and index 1 failing, the loop selects tab 1,
        // focuses its control, stops, and false is returned.
        bool canLeavePage = m_pageList[m_tabControl.SelectedIndex].CanLeavePage(null);
        if (canLeavePage)
        {
            for (int i = 0; i < m_pageList.Count; i++)
            {
                //アクティブなページは除くチェック
                if (i != m_tabControl.SelectedIndex)
                {
                    canLeavePage = m_pageList[i].CanLeavePage(null);
                    if (canLeavePage == false)
                    {
                        m_tabControl.SelectedIndex = i;
                        m_pageList[i].SelectControlFocus();
                        break;
                    }
                }
            }
        }
        // Because the loop breaks on the first failure, canLeavePage is false exactly when some
        // panel refused.
        if (canLeavePage == false)
        {
            isCheckOK = false;
        }
        return isCheckOK;
    }

    ///<summary>
    /// 画面情報をデータに反映します。
    /// </summary>
    private void ViewToDataAll()
    {
        for (int i = 0; i < m_pageList.Count; i++)
        {
            // Entries that are not DBBufferConfigControl are skipped; both entries added in
            // Initialize pass this check.
            if (m_pageList[i] is DBBufferConfigControl)
            {
                DBBufferConfigControl page = (DBBufferConfigControl)m_pageList[i];
                page.FlushData();
            }
        }
    }
    ///<summary>
    /// グリッドにデータを反映します。
    /// </summary>
    private void DataToViewAll()
    {
        for (int i = 0; i < m_pageList.Count; i++)
        {
            if (m_pageList[i] is DBBufferConfigControl)
            {
                DBBufferConfigControl page = (DBBufferConfigControl)m_pageList[i];
                // The reverse of ViewToDataAll: each panel reloads its view from the data, in list
                // order.
                page.LoadData();
            }
        }
    }

    #endregion

    #region CanLeavePageCancelの実装

    /// <summary>
    /// キャンセルボタンが押された場合のページ遷移。
    /// </summary>
    /// <param name="pageData">遷移元から渡されるデータ</param>
    /// <returns></returns>
    private bool CanLeavePageCancel(PageData pageData)
    {
        bool canLeavePageCancel = true; // 遷移OKフラグ

        foreach (PageControl page in m_pageList) 
        {
            // The results are ignored, so each panel runs its own leave handling without being
            // able to block a cancel.
            page.CanLeavePage(null);
        }

        // 戻るボタン/OPRT-901ボタン/OPRT-902ボタンイベント
        if ((pageData == null) || (PageReason.Cancel != pageData.Reason))
        {
            // 編集中フラグ
            bool isEditing = this.IsEditing();
            // The prompt appears only when pageData is null or its Reason is not Cancel, and only
            // if something was edited. The dialog's default button is the second one, so pressing
            // Enter keeps the user on the page.
            if (isEditing)
            {
                // 変更を確定するか
                string message = RW.DBBufferSettingControl_ConfirmCancel;
                DialogResult dialogResult = MessageHelper.ShowConfirm(this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                if (DialogResult.OK != dialogResult)
                {
                    // NG
                    canLeavePageCancel = false;
                }
            }
        }

        if (canLeavePageCancel)
        {
            // Every approved cancel discards the business-layer edits, even when nothing was
            // edited.
            BLInterface.DBBufferFormIF.Cancel();
        }

        return canLeavePageCancel;
    }
    #endregion

    #region LeavePageメソッドの実装

    /// <summary>
    /// ページを閉じる時に呼ばれます。
    /// </summary>
    /// <param name="pageData">遷移元から渡されるデータ</param>      
    public override void LeavePage(PageData pageData) 
    {
      foreach (PageControl page in m_pageList)
      {
          page.LeavePage(null);	
      }

      // The page's PageResult is published only after both children have left.
      this.PageResult = m_workPageResult;
    }
    #endregion

    #region IsEditingメソッドの実装

    /// <summary>
    /// ページに内容が編集されているかどうかを返します。
    /// </summary>
    public override bool IsEditing()
    {
        bool isEditing = m_dbBufferConfigControl1.IsEditing();
        bool isEditing2 = m_dbBufferConfigControl2.IsEditing();
        // The non-short-circuit | evaluates all four sources every time, so both panels and the
        // business layer are always queried.
        return m_editing | isEditing | isEditing2
            | BLInterface.DBBufferFormIF.IsUpdatedTransactionData();
    }
    #endregion

    #endregion

    #region イベント

    #region 確定ボタン押下

    /// <summary>
    /// 確定ボタン押下。
    /// </summary>
    /// <param name="sender">イベント発生元</param>
    /// <param name="e">イベントデータを格納しているEventArgs</param>
    private void ClickButtonOK(object sender, EventArgs e)
    {
        // 処理結果をOKにする
        m_workPageResult = PageResult.OK;

        // ページ遷移完了イベントを発生させる
        OnPageClosed(EventArgs.Empty);

        // ページを変更する
        PageData pageData = new PageData(PageCategory.Home, (ushort)2);
        // m_workPageResult is set before ChangePage because CanLeavePage reads it to choose
        // between commit and cancel.
        this.ChangePage(pageData);
    }

    #endregion

    #region キャンセルボタン押下

    /// <summary>
    /// キャンセルボタン押下。
    /// </summary>
    /// <param name="sender">イベント発生元</param>
    /// <param name="e">イベントデータを格納しているEventArgs</param>
    private void ClickButtonCancel(object sender, EventArgs e)
    {
        this.ChangePageCancel();
    }

    /// <summary>
    /// ページキャンセル時のページ遷移処理
    /// </summary>
    private void ChangePageCancel()
    {
        // 処理結果をキャンセルにする
        m_workPageResult = PageResult.Cancel;

        // ページ遷移完了イベントを発生させる
        OnPageClosed(EventArgs.Empty);

        // ページを変更する
        PageData pageData = new PageData(PageCategory.Home, (ushort)2);
        // Esc reaches this path as well, so both cancel routes set the same result and navigate to
        // the same destination as OK.
        this.ChangePage(pageData);
    }

    #endregion

    #region ESCキー押下
    /// <summary>
    /// 呼び出し元からのESCキー押下通知メソッド
    /// </summary>
    public override void ParentKeyDownEsc()
    {
        // キャンセルボタンのイベントを呼び出す
        this.ChangePageCancel();
    }
    #endregion

    #region パネル設定を取得・設定するプロパティ
    /// <summary>
    /// パネル設定を取得・設定します。
    /// </summary>
    public List<FormKeys> FormKeyList
    {
        get
        {
            // Only the first panel is read; the setter keeps both panels pointing to the same
            // list, so either would give the same value.
            return m_dbBufferConfigControl1.FormKeyList;
        }
        set
        {
            m_dbBufferConfigControl1.FormKeyList = value;
            m_dbBufferConfigControl2.FormKeyList = value;
        }
    }

    #endregion

    #region タブが押下された
    /// <summary>
    /// ClickTabControl
    /// </summary>
    /// <param name="sender">イベント発生元</param>
    /// <param name="e">イベントデータを格納しているEventArgs</param>
    private void ClickTabControl(object sender, EventArgs e)
    {
        // A click anywhere on the tab control hides the balloons of both panels, not only the one
        // being left.
        m_dbBufferConfigControl1.HideBalloon();
        m_dbBufferConfigControl2.HideBalloon();  
    }

    #endregion

    #region バルーンを表示するイベント
    /// <summary>
    /// バルーンの表示フラグの切替を行います。
    /// </summary>
    public override void SwitchShowBalloon()
    {
        // Each panel toggles its own flag independently, so the two may end up out of step if they
        // started different.
        m_dbBufferConfigControl1.SwitchShowBalloon();
        m_dbBufferConfigControl2.SwitchShowBalloon();
    }

    /// <summary>
    /// バルーンの表示フラグを非表示にします。
    /// </summary>
    public override void HideBalloon()
    {
        m_dbBufferConfigControl1.HideBalloon();
        m_dbBufferConfigControl2.HideBalloon();
    }

    #endregion

  #endregion
    }
}
