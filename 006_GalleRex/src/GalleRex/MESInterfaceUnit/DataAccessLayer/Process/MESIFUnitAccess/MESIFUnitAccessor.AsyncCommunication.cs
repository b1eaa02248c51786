/*
 * Holds the state that one asynchronous exchange with the Controller carries between the threads
 * listed in the class remarks. This state is the status, progress text and value, retry count,
 * processing mode, and two flags: one for an in-flight progress request and one for a sent
 * disconnect request. The nested delegate type describes a handler that turns the Controller's
 * response bytes into the next AsyncStatus.
 */
namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    /// <summary>
    /// MES IF ユニットアクセサクラス
    /// </summary>
    /// <remarks>
    /// 通常（非同期）処理：ThreadController以降は非同期処理
    /// 　[発火用スレッド]    StartCommunication
    /// 
    ///       ↓
    /// 　[Web MainThread]⇔[Controller動作スレッド]
    /// 
    ///       ↓（状態監視、タイムアウト、レスポンス処理を実施）
    /// 　[GetProgress用スレッド]
    /// 　[現在設定中プロジェクト取得用スレッド]
    /// 　[接続解除用スレッド]
    /// </remarks>
    internal partial class MESIFUnitAccessor
    {

        #region 情報クラス
        /// <summary>
        /// 非同期情報クラス
        /// </summary>
        internal class AsyncCommunication
        {
            /// <summary>通信ステータス</summary>
            internal AsyncStatus status { get; set; }
            /// <summary>プログレス情報（WEB表示用テキスト）</summary>
            internal string progressInfo  { get; set; }
            /// <summary>プログレス値</summary>
            internal ushort progress { get; set; }
            /// <summary>リトライ回数</summary>
            internal ushort retryCount { get; set; }
            /// <summary>処理モード情報</summary>
            internal ProcessModeInfo mode { get; set; }
            /// <summary>進捗取得処理実行中FLG</summary>
            internal bool doGetProgress { get; set; }
            /// <summary>接続解除開始要求を送信済みか</summary>
            internal bool doRecconect { get; set; }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            internal AsyncCommunication()
            {
                // A new exchange starts IN_PROGRESS with empty progress text and zero progress, so
                // readers never see null progress text.
                this.status = AsyncStatus.IN_PROGRESS;
                this.progressInfo = "";
                this.progress = 0;
                // The retry count starts at 3, not 0.
                this.retryCount = 3;
                this.doGetProgress = false;
                this.doRecconect = false;
            }
        }
        #endregion

        #region デリゲート
        /// <summary>
        /// Controller送信後のレスポンス処理用デリゲート
        /// </summary>
        /// <param name="receiveBytes">Controllerからのレスポンス</param>
        /// <returns>受信処理結果</returns>
        private delegate AsyncStatus DelegateResponseProcess(byte[] receiveBytes);
        #endregion

    }
}
