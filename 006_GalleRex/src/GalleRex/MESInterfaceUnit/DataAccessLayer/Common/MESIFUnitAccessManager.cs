/*
 * Tracks one shared unit connection and serialises access to it through a three-state machine.
 * RequestStartUnitAccess records the requesting helper. CompleteStartUnitAccess moves from
 * DISCONNECT to CONNECT and keeps the unit info and client. RequestSendMessage and
 * RequestEndUnitAccess give each request an accessor on that client and move to EXECREQ, with
 * AccessCount counting the requests. CompleteSendMessage returns to CONNECT when the count reaches
 * zero, and CompleteEndUnitAccess resets everything to DISCONNECT. AbortProcess disconnects the
 * current helper, first waiting while a YMODEM read is current.
 */
using DataAccessLayerMessage = GalleRex.MESInterfaceUnit.DataAccessLayer.Common.DataAccessLayerMessage;
using GalleRex.MESInterfaceUnit.DataAccessLayer.DataAccessIF;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Values;
using System;
using System.Threading;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Common
{
    internal class MESIFUnitAccessManager
    {
        /// <summary>
        /// DISCONNECT means no unit is recorded, CONNECT means connected and idle, and EXECREQ is
        /// set while a send or end request is outstanding.
        /// </summary>
        internal enum MESIfUnitAccessStatus
        {
            DISCONNECT,
            CONNECT,
            EXECREQ,
        }

        #region local property
        /// <summary>
        /// オリジナルユニット・アクセス回数
        /// </summary>
        private int AccessCount { get; set; }
        /// <summary>
        /// ユニット
        /// </summary>
        private UnitAccessInfo Unit { get; set; }
        /// <summary>
        /// ユニットアクセス状態
        /// </summary>
        private MESIfUnitAccessStatus Status { get; set; }
        #endregion

        #region 外部プロパティ
        /// <summary>
        /// 中断実行フラグ
        /// </summary>
        internal bool IsAbort { get; set; }
        /// <summary>
        /// 進捗
        /// </summary>
        internal ushort Progress { get; set; }
        /// <summary>
        /// 現在の要求ヘルパオブジェクト
        /// </summary>
        internal MESIFUnitAccessHelper CurrentHelper { get; set; }
        /// <summary>
        /// オリジナルユニット・unitManageClient
        /// </summary>
        internal static UnitManageClient CurrentUMClient { get; set; }
        #endregion

        /// <summary>
        /// 初期化
        /// </summary>
        /// <returns></returns>
        internal ushort Initialize()
        {
            // Only the status and count are reset here; CurrentHelper, Unit and IsAbort keep their
            // values.
            Status = MESIfUnitAccessStatus.DISCONNECT;
            AccessCount = 0;
            return (ushort)CM.RESULT.NORMAL;
        }

        /// <summary>
        /// 進捗取得
        /// </summary>
        /// <returns>Progress進捗</returns>
        internal ushort GetProgress()
        {
            return Progress;
        }

        /// <summary>
        /// 処理中断
        /// </summary>
        /// <param name="isAbort">中断フラグ</param>
        /// <returns>result</returns>
        internal ushort AbortProcess(bool isAbort)
        {
            // The flag is stored even when false, but only true triggers a disconnect.
            IsAbort = isAbort;
            if (this.IsAbort == true)
            {
                // Any current helper other than a YMODEM read is disconnected at once on the
                // calling thread. Otherwise, including when there is no current helper,
                // DisconnectAction runs on a thread-pool thread via the delegate's BeginInvoke, so
                // this call returns without waiting.
                if (this.CurrentHelper != null && this.CurrentHelper.AccessType != IfID.MU_READ_FOR_TELESOPED_ON_YMODEM)
                {
                    MESIFUnitAccessIf.DisconnectUnit(this.CurrentHelper);
                }
                else
                {
                    (new Action(this.DisconnectAction)).BeginInvoke(o => { }, null);
                }
            }
            return (ushort)CM.RESULT.NORMAL;
        }

        private void DisconnectAction()
        {
            // Polls every 100 ms until the YMODEM read is no longer the current helper, for
            // example after CompleteEndUnitAccess clears it. The wait has no time limit.
            while (this.CurrentHelper != null && this.CurrentHelper.AccessType == IfID.MU_READ_FOR_TELESOPED_ON_YMODEM)
            {
                Thread.Sleep(100);
            }
            // Disconnects only if the state is CONNECT once the wait ends; in DISCONNECT or
            // EXECREQ nothing is done.
            if (this.Status == MESIfUnitAccessStatus.CONNECT)
            {
                MESIFUnitAccessIf.DisconnectUnit(this.CurrentHelper);
            }
            return;
        }

        /// <summary>
        /// ユニットアクセス開始要求
        /// </summary>
        /// <param name="helper">helper</param>
        /// <param name="accessor">accessor</param>
        /// <returns>result</returns>
        internal ushort RequestStartUnitAccess(ref MESIFUnitAccessHelper helper, out MESIFUnitAccessor accessor)
        {
            // An accessor built from the caller's helper is returned even on the error path.
            accessor = new MESIFUnitAccessor(helper);
            lock (thislock)
            {
                // Under thislock, decides whether this helper may start: a new connection from
                // DISCONNECT, a takeover from CONNECT, or a refusal while a request is executing.
                switch (this.Status)
                {
                    case MESIfUnitAccessStatus.DISCONNECT:
                        CurrentHelper = helper;
                        break;
                    case MESIfUnitAccessStatus.CONNECT:
                        //接続中に別ヘルパの接続要求がきた場合、現在の接続状態を解除する
                        if (!helper.Equals(CurrentHelper))
                        {
                            // A different helper, judged by Equals, arriving while connected
                            // forces the old connection closed and sets the state back to
                            // DISCONNECT. This lets the new helper's CompleteStartUnitAccess reach
                            // CONNECT. The same helper leaves everything unchanged.
                            ForceDissconnect(CurrentHelper);
                            this.CurrentHelper = helper;
                            this.Status = MESIfUnitAccessStatus.DISCONNECT;
                        }
                        break;
                    // In EXECREQ, error info is attached to the helper and the start is refused.
                    case MESIfUnitAccessStatus.EXECREQ:
                    default:
                        //ERR_MU_CONNECT_FAILED_EXECREQUEST(54020)
                        //D:ﾕﾆｯﾄ接続要求が失敗しました。もう一度実行してください。
                        DataAccessError.CreateErrorInfo(helper, CM.ERR_MU.CONNECT_FAILED_EXECREQUEST);
                        return (ushort)CM.RESULT.ERROR;
                }
            }
            return (ushort)CM.RESULT.NORMAL;
        }
        /// <summary>
        /// 強制切断
        /// </summary>
        /// <param name="helper"></param>
        private void ForceDissconnect(MESIFUnitAccessHelper helper)
        {
            // Builds a one-off accessor on CurrentHelper and discards any exception from the
            // disconnect, so a failed close does not stop the new helper's start.
            var dissMESIFUnitAccessor = new MESIFUnitAccessor(CurrentHelper);
            try
            {
                dissMESIFUnitAccessor.DissconnectUnit();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// ユニットアクセス開始要求完了通知
        /// </summary>
        /// <param name="helper">helper</param>
        /// <param name="accessor">accessor</param>
        internal void CompleteStartUnitAccess(ref MESIFUnitAccessHelper helper, ref MESIFUnitAccessor accessor)
        {
            lock (thislock)
            {
                switch (this.Status)
                {
                    // Only the DISCONNECT state records the unit and client; a completion in any
                    // other state changes nothing.
                    case MESIfUnitAccessStatus.DISCONNECT:
                        this.Unit = helper.Unit;
                        this.Status = MESIfUnitAccessStatus.CONNECT;
                        // The client is kept in a static property so that later send and end
                        // requests build their accessors on the same connection.
                        CurrentUMClient = accessor.UMClient;
                        break;
                    case MESIfUnitAccessStatus.CONNECT:
                        //[もともと、ここに来ることはない]
                        break;
                    case MESIfUnitAccessStatus.EXECREQ:
                        //[もともと、ここに来ることはない]
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// ユニットアクセス終了
        /// </summary>
        /// <param name="helper">helper</param>
        /// <param name="accessor">accessor</param>
        internal ushort RequestEndUnitAccess(ref MESIFUnitAccessHelper helper, out MESIFUnitAccessor accessor)
        {
            accessor = new MESIFUnitAccessor(helper);
            lock (thislock)
            {
                switch (this.Status)
                {
                    // An end request without a connection fails with a not-connected error, and
                    // the accessor stays the one built from the caller's helper.
                    case MESIfUnitAccessStatus.DISCONNECT:
                        //ユニットと遮断されている為データ引渡しできない
                        //ERR_MU_NOT_CONNECTION(54010)
                        //D:ﾕﾆｯﾄ未接続エラーが発生しました。
                        DataAccessError.CreateErrorInfo(helper, CM.ERR_MU.NOT_CONNECTION);
                        return (ushort)CM.RESULT.ERROR;

                    case MESIfUnitAccessStatus.CONNECT:
                    case MESIfUnitAccessStatus.EXECREQ:
                    default:
                        // The request takes the connection info of the helper that opened the
                        // connection and gets an accessor on the stored client, so it reuses the
                        // open connection. It also receives the shared Unit.
                        helper.UnitConnectInfo = this.CurrentHelper.UnitConnectInfo;
                        accessor = new MESIFUnitAccessor(helper, CurrentUMClient);
                        // Each send or end request raises AccessCount by one; CompleteSendMessage
                        // lowers it and CompleteEndUnitAccess resets it.
                        ++this.AccessCount;
                        helper.Unit = this.Unit;
                        this.Status = MESIfUnitAccessStatus.EXECREQ;
                        break;
                }
            }
            return (ushort)CM.RESULT.NORMAL;
        }

        /// <summary>
        /// ユニットアクセス終了要求完了通知
        /// </summary>
        /// <param name="helper">アクセスヘルパ</param>
        /// <param name="accessor">ユニットアクセスアクセサクラス</param>
        internal void CompleteEndUnitAccess(ref MESIFUnitAccessHelper helper, ref MESIFUnitAccessor accessor)
        {
            lock (thislock)
            {
                // Runs in any state and returns the manager to DISCONNECT; AccessCount goes to
                // zero even if sends have not completed.
                this.CurrentHelper = null;
                this.Unit = new UnitAccessInfo();
                this.AccessCount = 0;
                this.Status = MESIfUnitAccessStatus.DISCONNECT;
            }
        }

        /// <summary>
        /// 	ユニット情報未確定時のメッセージ送信要求
        /// </summary>
        /// <param name="helper">アクセスヘルパ</param>
        /// <param name="accessor">ユニットアクセスアクセサクラス</param>
        /// <returns>実行結果</returns>
        internal ushort RequestSendMessage(ref MESIFUnitAccessHelper helper, out MESIFUnitAccessor accessor)
        {
            // The accessor stays null in DISCONNECT, so callers get null together with the error
            // result.
            accessor = null;
            lock (thislock)
            {
                switch (this.Status)
                {
                    // Besides the not-connected error, a connection-failed message is added to the
                    // helper's error info.
                    case MESIfUnitAccessStatus.DISCONNECT:
                        //ユニットと遮断されている為データ引渡しできない
                        //ERR_MU_NOT_CONNECTION(54010)
                        //D:ﾕﾆｯﾄ未接続エラーが発生しました。
                        DataAccessError.CreateErrorInfo(helper, CM.ERR_MU.NOT_CONNECTION);
                        //ERR_MU_IS_CONNECTION_FAILED(25108)
                        //W3:ユニットへの接続が失敗しました。
                        //・入力した「IPアドレス」の確認
                        //・準備ツール,ユニットへの接続，ケーブルを確認後、再試行してください！
                        DataAccessLayerMessage.CreateDataAccessLayerMessage(helper.ErrorInfo, DataAccessLayerMessage.MSG.IsConnectionFailed);
                        return (ushort)CM.RESULT.ERROR;

                    case MESIfUnitAccessStatus.CONNECT:
                    case MESIfUnitAccessStatus.EXECREQ:
                    default:
                        helper.UnitConnectInfo = this.CurrentHelper.UnitConnectInfo;
                        accessor = new MESIFUnitAccessor(helper, CurrentUMClient);
                        ++this.AccessCount;
                        helper.Unit = this.Unit;
                        this.Status = MESIfUnitAccessStatus.EXECREQ;
                        break;
                }
            }
            return (ushort)CM.RESULT.NORMAL;
        }

        /// <summary>
        /// メッセージ送信要求完了通知
        /// </summary>
        /// <param name="helper">アクセスヘルパ</param>
        /// <param name="accessor">ユニットアクセスアクセサクラス</param>
        internal void CompleteSendMessage(ref MESIFUnitAccessHelper helper, ref MESIFUnitAccessor accessor)
        {
            lock (thislock)
            {
                switch (this.Status)
                {
                    case MESIfUnitAccessStatus.EXECREQ:
                        // With two sends in flight, AccessCount is 2. The first completion leaves
                        // 1 and keeps EXECREQ, and the second gives 0 and returns to CONNECT. The
                        // test is <=, so a count already at or below zero also returns to CONNECT.
                        --this.AccessCount;
                        if (0 >= this.AccessCount)
                        {
                            this.Status = MESIfUnitAccessStatus.CONNECT;
                        }
                        // Results of a verification or oneshot-prepare exchange are copied from
                        // the helper into the shared Unit, so later requests receive them through
                        // helper.Unit.
                        switch (helper.AccessType)
                        {
                            //   :if_id:ユニット確認の場合：受信メッセージから型名称、型名称、型År、OS1Bverを取り出し
                            case IfID.VERIFY_FOR_CONNECT:
                                this.Unit.VerificationInfo = helper.Unit.VerificationInfo;
                                break;
                            case IfID.WRITE_ONESHOT_PROJ_READY:
                                this.Unit.OneshotPrepareID = helper.Unit.OneshotPrepareID;
                                break;
                        }
                        break;
                    case MESIfUnitAccessStatus.DISCONNECT:
                        //[もともと、ここに来ることはない]
                        break;
                    // A completion in CONNECT leaves the count and state unchanged.
                    case MESIfUnitAccessStatus.CONNECT:
                        //[Disconnect用のCompltion処理]
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// ユニット情報参照要求
        /// </summary>
        /// <param name="helper">アクセスヘルパ</param>
        /// <param name="accessor">ユニットアクセスアクセサクラス</param>
        internal ushort RequestUnitLookup(ref MESIFUnitAccessHelper helper, out MESIFUnitAccessor accessor)
        {
            // Lookup and confirm only create an accessor on the caller's helper, and their
            // completions set it back to idle. Neither touches the connection state or
            // AccessCount.
            accessor = new MESIFUnitAccessor(helper);
            return (ushort)CM.RESULT.NORMAL;
        }
        /// <summary>
        /// ユニット情報参照完了通知
        /// </summary>
        /// <param name="helper">アクセスヘルパ</param>
        /// <param name="accessor">ユニットアクセスアクセサクラス</param>
        internal void CompleteUnitLookup(ref MESIFUnitAccessHelper helper, ref MESIFUnitAccessor accessor)
        {
            accessor.CurrentProcRequest = ProcRequest.MESIF_REQ_PROC_IDLE;
            return;
        }

        /// <summary>
        /// ユニット確認要求
        /// </summary>
        /// <param name="helper">アクセスヘルパ</param>
        /// <param name="accessor">ユニットアクセスアクセサクラス</param>
        internal ushort RequestUnitConfirm(ref MESIFUnitAccessHelper helper, out MESIFUnitAccessor accessor)
        {
            accessor = new MESIFUnitAccessor(helper);
            return (ushort)CM.RESULT.NORMAL;
        }

        /// <summary>
        /// ユニット確認完了通知
        /// </summary>
        /// <param name="helper">アクセスヘルパ</param>
        /// <param name="accessor">ユニットアクセスアクセサクラス</param>
        internal void CompleteUnitConfirm(ref MESIFUnitAccessHelper helper, ref MESIFUnitAccessor accessor)
        {
            accessor.CurrentProcRequest = ProcRequest.MESIF_REQ_PROC_IDLE;
            return;
        }

        /// <summary>
        /// This is the lock object shared by the Request and Complete methods that read or change
        /// Status, CurrentHelper, Unit and AccessCount.
        /// </summary>
        private object thislock = new object();
    }
}
