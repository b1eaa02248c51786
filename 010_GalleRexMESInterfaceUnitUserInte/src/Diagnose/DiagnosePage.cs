/*
 * Serves as the shared base for diagnosis pages: LoadPageData repeatedly calls the page's own
 * EnterPage until it sets IsSuccessLoadData, and between attempts offers the connection settings
 * dialog whenever CommonConnectionReconnected is set. The reconnect flag is shared upward, because
 * its setter copies each new value into ParentDiagnosePage and so on up the chain.
 * SetCommonConnectionReconnected derives that flag from a data set's connection-failure message.
 * Dispose releases the view monitor helper once, and SetDataGridViewRowCount resizes a grid to a
 * table while keeping the selected cell where it can.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Online;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
	/// <summary>
	/// 診断共通化対応
	/// 診断画面用のベースクラス
	/// </summary>
	public class DiagnosePage : PageControl, IPageControl
	{
		#region [メンバ変数]
		/// <summary>共通コネクション再接続ありフラグ</summary>
		private bool m_connectionReconnected = false;

		/// <summary>診断エラー情報格納用</summary>
		protected DataSet m_ErrorInfo;

		/// <summary>リソース破棄済みフラグ</summary>
		private bool disposed;

		#region ビューモニタ
		// ビューモニタ
		internal MonitorAssist m_monitorAssist = null;

		// ビューモニタ状態
		internal bool m_monitorStatus;
		#endregion ビューモニタ
		#endregion メンバ変数

		#region プロパティ
		/// <summary>
		/// 診断画面の初回起動フラグを取得、設定します。
		/// </summary>
		internal bool IsFirstDiagnoseConnection { get; set; }

		/// <summary>
		/// 診断画面が初期の画面設定まで完了したかを示すフラグを取得、設定します。
		/// </summary>
		internal bool IsSuccessLoadData { get; set; }

		/// <summary>
		/// 接続先IDを取得、設定します。
		/// </summary>
		public ushort ConnectionID { get; set; }
		#endregion プロパティ

		/// <summary>
		/// 診断ユニット管理画面クラスのインスタンスを初期化します。
		/// </summary>
		public DiagnosePage()
		{
			// The backing field is written directly rather than through the property, so nothing
			// is copied to a parent page here; ParentDiagnosePage is still null at this point
			// anyway.
			m_connectionReconnected = false;
            // 初回起動フラグを初期化。
            IsSuccessLoadData = false;
		}

		/// <summary>
		/// リソースを破棄します。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は <c>true</c>、破棄しない場合は <c>false</c>。</param>
		/// <remarks>
		/// ユーザにより明示的に呼び出されるのではなく、自動的にコールされます。
		/// ユーザは Close メソッドを呼ぶことでオブジェクトを閉じます。
		/// </remarks>
		protected override void Dispose(bool disposing)
		{
			// A second Dispose call returns here, so the monitor helper and the base control are
			// not disposed twice.
			if (disposed)
			{
				return;
			}

			if (disposing)
			{
				#region ビューモニタ
				// monitorAssist のDispose
                if (m_monitorAssist != null)
				{
                    m_monitorAssist.Dispose();
                    // Cleared so later code that checks for null sees the helper as gone.
                    m_monitorAssist = null;
				}
				#endregion ビューモニタ
			}

			disposed = true;

			base.Dispose(disposing);
		}
		
		#region IPageControl
		/// <summary>
		/// ページを抜けられるか判定します（呼び出し元がページデータでなければ null として扱います）。
		/// </summary>
		bool IPageControl.CanLeavePage(object sender)
		{
			// The cast with as gives null for any sender that is not a PageData, so the typed
			// overload always receives either page data or null.
			return CanLeavePage(sender as PageData);
		}

		/// <summary>
		/// ページを抜ける処理を行います。
		/// </summary>
		void IPageControl.LeavePage(object sender)
		{
			LeavePage(sender as PageData);
		}
		#endregion

		#region 起動用画面移動関連の共通化
		/// <summary>
		/// 各画面情報の取得を行い、成功した場合 True を返します。
		/// </summary>
		/// <param name="owner">所有者</param>
		public virtual bool LoadPageData(ContainerControl owner)
		{
			// 戻り値を初期化。
            bool bRet = false;
			
			// 処理を継続するかのフラグを初期化。
			bool bContinue = true;

			// 処理が成功するか、再接続を中止するまで繰り返し。
			while (bContinue)
			{
				// 各画面で定義した個別処理を実行。
                EnterPage(null);
				
				// 個別処理で成功を返した。
				if (IsSuccessLoadData)
				{
					// Clearing the flag on success also clears it on every parent page through the
					// setter, so a stale reconnect request cannot trigger a retry later.
					CommonConnectionReconnected = false;
					bRet = true;
					bContinue = false;
				}
				
				// 個別処理で再接続が実行された場合。
                else if (CommonConnectionReconnected)
				{
					// 再接続失敗で Cancel を返した場合
                    bool bReconRet = OnlineCommon.ShowConnectionSetting(owner, true);
                    // When the dialog returns true, the flag stays set and the loop runs EnterPage
                    // again. For example, a failed read followed by a confirmed dialog and then a
                    // successful read ends with a return value of true on the second pass.
                    if (!bReconRet)
					{
						CommonConnectionReconnected = false;
						bContinue = false;
					}
				}
				// 個別処理で再接続が実行されなかった場合。
				else
				{
					// 処理を終了。
					bContinue = false;
				}
			}
			
			// The result is false if EnterPage neither succeeded nor asked for a reconnect, or if
			// the user cancelled the dialog.
			return bRet;
		}
		#endregion 起動用画面移動関連の共通化

		
		
        /// <summary>
        /// 親画面のページ
        /// </summary>
        public DiagnosePage ParentDiagnosePage { get; set; }

        /// <summary>
        /// 共通コネクション再接続ありフラグを取得、設定します。
        /// </summary>
        public bool CommonConnectionReconnected
        {
            // 内部フラグを取得。
            get
            {
                return m_connectionReconnected;
            }

            // 内部フラグを設定。
            set
            {
                // 内部フラグを設定。
                m_connectionReconnected = value;

                // 親画面のフラグも設定。
                if (ParentDiagnosePage != null)
                {
                    // Going through the parent's setter makes the value travel up the whole chain
                    // of parents, not just one level.
                    ParentDiagnosePage.CommonConnectionReconnected = m_connectionReconnected;
                }
            }
        }

        /// <summary>
        /// 取得したデータセットから、共通コネクション再接続を行う判定を行います。
        /// </summary>
        /// <param name="ds">データセット。</param>
        /// <returns>True:再接続必要。／False:再接続不要。</returns>
        public bool SetCommonConnectionReconnected(DataSet ds)
        {
            // 共通コネクション再接続なしフラグで初期化
            CommonConnectionReconnected = false;

            // DataAccessLayerMessage クラスから、接続失敗情報を取得
            GalleRex.MESInterfaceUnit.DataAccessLayer.Common.DataAccessLayerMessage data = DataAccessLayerMessage.GetMessage(ds);

            // データがnullでない場合
            if (data != null)
            {
                // 接続失敗情報が取得されている場合
                if (data.IsConnectionFailed)
                {
                    // 共通コネクション再接続ありフラグを立てる
                    CommonConnectionReconnected = true;
                }
            }

            // 共通コネクション再接続フラグを返却
            return CommonConnectionReconnected;
        }


        /// <summary>
        /// ビューモニタ機能
        /// </summary>
        /// <param name="monitor"></param>
        public void SetMonitorStatus(bool monitor)
        {
            m_monitorStatus = monitor;
        }
        /// <summary>
        /// Only returns the value stored by SetMonitorStatus; this class does not act on it.
        /// </summary>
        public bool GetMonitorStatus()
        {
            return m_monitorStatus;
        }

        #region ビューモニタ
        /// <summary>
        /// ビューモニタ動作のための前処理
        /// </summary>
        internal virtual void SetViewMonitor()
        {
            // 試験的にオーバーライドしない場合は、空実装とする。
        }

        /// <summary>
        /// 画面に情報を反映します。
        /// </summary>
        /// <param name="ds">画面上のデータグリッドに反映させるデータセット。</param>
        internal virtual void SetView(DataSet ds)
        {

        }

        /// <summary>
        /// 画面の定められた領域をモニタ表示します。
        /// </summary>
        internal virtual void MonitorStart()
        {
        }

        /// <summary>
        /// 画面の定められた領域の表示を停止します。
        /// </summary>
        internal virtual void MonitorStop(bool withDialog)
        {
        }
        #endregion ビューモニタ

        /// <summary>
        /// データグリッドの表示行数を設定します。
        /// </summary>
        /// <param name="view">対象グリッドコントロール</param>
        /// <param name="dt">更新データテーブル</param>
        internal virtual void SetDataGridViewRowCount(CustomDataGridView view, DataTable dt)
        {
            // The current cell is read before Rows.Clear and the RowCount change, because both can
            // drop the current cell.
            DataGridViewCell curCell = view.CurrentCell;
            bool hasCurCell = (curCell != null);

            int columnIndex = 1;        // デフォルトは呼出し元画面の開始セルに合わせて1
            int selectRowIndex = 0;     // デフォルト 0 はグリッドの先頭行
            if (hasCurCell)
            {
                columnIndex = curCell.ColumnIndex;
                selectRowIndex = curCell.RowIndex;

				// データ削減により選択中の行の位置にデータがなくなっている場合でも、新たな最終行に選択を移す。
				if (curCell.RowIndex > dt.Rows.Count - 1)
				{
					// Example: the selected row is 7 and the new table has 5 rows, so the
					// selection moves to row 4. An empty table gives -1 here, and the selection is
					// then not restored.
					selectRowIndex = dt.Rows.Count - 1;
				}
            }

            // 表示行数が、データの行数より小さい。　＝　行数(データ件数)が減っている場合。
            if (view.RowCount > dt.Rows.Count)
            {
                // 表示行数が大きい常設ビューを減らす度にリドローで遅くなるので、
                // Clear で全部消す形に変更
                view.Rows.Clear();
            }

            // データセットの行数を設定。
            view.RowCount = dt.Rows.Count;

            // 選択を設定した行の先頭列に戻す。
            if (hasCurCell && selectRowIndex >= 0)
            {
                // The selection is restored only if there was a current cell and the target row is
                // not negative, using the column that was selected before.
                view.CurrentCell = view[columnIndex, selectRowIndex];
            }
        }
    }
}
