/*
 * Drives a MES interface library through a BackgroundWorker-based request cycle to connect to a
 * database server and read its table, field, stored-procedure and parameter catalogs. Each
 * operation marshals an argument structure into CoTaskMem blocks and hands it to AsyncProcess with
 * two handlers: a DoWork handler that calls the library, and a completion handler that turns the
 * outcome into ServerProcessControl.status. AsyncProcess polls that shared status until it changes
 * or Helper.ServerTimeout runs down. ConnectServer must succeed first, since it sets the poll
 * budget and the server version that the later calls use. Each list operation gets a record count
 * from the library and then calls GetRecords, which fetches the records in batches and hands them
 * to Helper.SetRecords; failures are written to the helper through DataAccessError.
 */
using System;
using CLRWrapperMESIFLIB;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Common;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Process.Utility;
using static GalleRex.MESInterfaceUnit.DataAccessLayer.Values.CM;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ServerAccess
{
    /// <summary>
    /// サーバアクセッサ
    /// </summary>
    internal class ServerAccessor
    {
        #region メンバ
        /// <summary>
        /// サーバアクセス用から呼び出し元ロジックで使用する情報
        /// </summary>
        internal ServerAccessHelper Helper { get; set; }
        /// <summary>
        /// 進捗
        /// </summary>
        internal ushort Progress { get; set; }
        /// <summary>
        /// MESIFLIB
        /// </summary>
        private MESIFLib Meslib { get; set; }
        /// <summary>
        /// DB接続状況
        /// </summary>
        internal ConnectStatus MeslibStatus;
        /// <summary>
        /// タイムアウト(s)
        /// </summary>
        internal int DBAccessTimeout { get; set; }
        /// <summary>
        /// 非同期通信の制御用DTO
        /// </summary>
        private AsyncCommunication ServerProcessControl;
        /// <summary>
        /// MES接続情報Ptr
        /// </summary>
        private IntPtr MESHandlePtr { get; set; }
        #region ODBC
        /// <summary>
        /// Unmanaged block holding the marshalled ODBC connection info; allocated by ConnectServer,
        /// read back after a successful connect, and freed and reset to zero only by
        /// DisconnectServer.
        /// </summary>
        private IntPtr OdbcInfoPtr;
        #endregion
        /// <summary>
        /// データベースバージョン
        /// </summary>
        internal ushort DbcVersion { get; set; }
        /// <summary>
        /// アクセス種別ごとの結果取得拒否エラー
        /// </summary>
        private Dictionary<ACCESS_TYPE, ERR_SV> ACCESSTYPE2ERR_DENY = new Dictionary<ACCESS_TYPE, ERR_SV>
        {
            { ACCESS_TYPE.GET_TABLES, ERR_SV.DB_GETTABLE_FAILED_DENY },
            { ACCESS_TYPE.GET_FIELDS, ERR_SV.DB_GETFIELD_FAILED_DENY },
            { ACCESS_TYPE.GET_PROCS, ERR_SV.DB_GETPROC_FAILED_DENY },
            { ACCESS_TYPE.GET_PARAMS, ERR_SV.DB_GETPARAM_FAILED_DENY }
        };
        /// <summary>
        /// アクセス種別ごとの結果取得不明エラー
        /// </summary>
        private Dictionary<ACCESS_TYPE, ERR_SV> ACCESSTYPE2ERR_UNKNOWN = new Dictionary<ACCESS_TYPE, ERR_SV>
        {
            { ACCESS_TYPE.GET_TABLES, ERR_SV.DB_GETTABLE_FAILED_UNKNOWN },
            { ACCESS_TYPE.GET_FIELDS, ERR_SV.DB_GETFIELD_FAILED_UNKNOWN },
            { ACCESS_TYPE.GET_PROCS, ERR_SV.DB_GETPROC_FAILED_UNKNOWN },
            { ACCESS_TYPE.GET_PARAMS, ERR_SV.DB_GETPARAM_FAILED_UNKNOWN }
        };
        /// <summary>
        /// アクセス種別ごとの結果構造体
        /// </summary>
        private Dictionary<ACCESS_TYPE, Type> ACCESSTYPE2STRUCT = new Dictionary<ACCESS_TYPE, Type>
        {
            { ACCESS_TYPE.GET_TABLES, typeof(GetTableResult) },
            { ACCESS_TYPE.GET_FIELDS, typeof(GetFieldResult) },
            { ACCESS_TYPE.GET_PROCS, typeof(GetProcResult) },
            { ACCESS_TYPE.GET_PARAMS, typeof(GetProcParamResult) }
        };
        #endregion

        #region メソッド
        #region コンストラクタ・デストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal ServerAccessor(ref ServerAccessHelper helper)
        {
            // The helper carries the caller's inputs (access type, names, DB type) and receives
            // both the records and the error info written by every handler below.
            this.Helper = helper;
            // Shared status slot: completion handlers write its status on completion and
            // AsyncProcess polls it, so this one instance links every request to the polling loop.
            this.ServerProcessControl = new AsyncCommunication();
            // The handle block is sized for MESHandleInfo and handed to the library for its
            // lifetime; only the finalizer frees it.
            MESHandlePtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(MESHandleInfo)));
            // The library instance keeps using MESHandlePtr, so the block must outlive this
            // object's use of Meslib.
            this.Meslib = new MESIFLib(MESHandlePtr);
        }
        /// <summary>
        /// デストラクタ
        /// </summary>
        ~ServerAccessor()
        {
            // Disconnecting needs both the helper and the library object; if either is null, only
            // the handle block is released.
            if (this.Helper != null && this.Meslib != null)
            {
                // Skips the library disconnect when a handler or an earlier call has already
                // marked the connection closed.
                if (ConnectStatus.DISCONNECT != this.MeslibStatus)
                {
                    this.DisconnectServer();
                }
            }
            // The handle is freed after the disconnect so the library never sees a released handle
            // while it is still connected.
            if (IntPtr.Zero != MESHandlePtr)
            {
                Marshal.FreeCoTaskMem(MESHandlePtr);
            }
        }
        #endregion
#region 非同期
        /// <summary>
        /// 非同期処理結果
        /// </summary>
        internal enum AsyncResult
        {
            /// <summary>
            /// Result codes pairing request and record failures for each catalog kind; in this
            /// class the operations report plain 0, 1 or 2 values instead.
            /// </summary>
            SUCCESS = 0,                // 正常終了
            TCP_OPEN_ERROR = 1,         // TCPコネクト異常
            DB_CONNECT_ERROR = 2,       // DB接続異常
            DB_GET_TABLE_REQ_ERROR = 3,     // テーブル取得要求異常
            DB_GET_TABLE_RCD_ERROR = 4,     // テーブル取得データ異常
            DB_GET_FIELD_REQ_ERROR = 5,     // フィールド取得要求異常
            DB_GET_FIELD_RCD_ERROR = 6,     // フィールド取得データ異常
            DB_GET_PROC_REQ_ERROR = 7,      // ストアド取得要求異常
            DB_GET_PROC_RCD_ERROR = 8,      // ストアド取得データ異常
            DB_GET_PARAM_REQ_ERROR = 9,     // パラメータ取得要求異常
            DB_GET_PARAM_RCD_ERROR = 10,    // パラメータ取得データ異常
        }
        /// <summary>
        /// 非同期処理状態
        /// </summary>
        internal enum AsyncStatus
        {
            /// <summary>
            /// Values of ServerProcessControl.status; every value except IN_PROGRESS makes
            /// AsyncProcess react, and it resets the status to IN_PROGRESS before returning.
            /// </summary>
            IN_PROGRESS = 0,        // 実行中
            SUCCESS_COMPLETED = 1,  // 正常終了
            ERROR_COMPLETED = 2,    // 異常終了
            CANCELED = 3,           // 中断
            RETRY = 4,              // リトライ
        }
        /// <summary>
        /// 非同期通信用情報
        /// </summary>
        internal class AsyncCommunication
        {
            /// <summary>
            /// 処理実行状況
            /// </summary>
            internal AsyncStatus status { get; set; }
            /// <summary>
            /// 実行結果
            /// </summary>
            internal AsyncResult result;
            /// <summary>
            /// エラーコード
            /// </summary>
            internal ulong errorCode;
            /// <summary>
            /// 進捗情報
            /// </summary>
            internal string progressInfo { get; set; }
            /// <summary>
            /// 進捗
            /// </summary>
            internal ushort progress { get; set; }
            /// <summary>
            /// リトライ回数
            /// </summary>
            internal ushort retryCount { get; set; }
            /// <summary>
            /// 処理中のデータ
            /// </summary>
            internal object data { get; set; }
            /// <summary>
            /// 開放フラグ
            /// </summary>
            internal bool doDisconnect { get; set; }
            ///<summary>
            /// コンストラクタ
            ///</summary>
            internal AsyncCommunication()
            {
                // Starts in IN_PROGRESS so a freshly created slot is treated by AsyncProcess as
                // still waiting.
                this.status = AsyncStatus.IN_PROGRESS;
                this.progressInfo = "";
                this.progress = 0;
                // Default of three; only status is read or written by ServerAccessor itself.
                this.retryCount = 3;
                this.doDisconnect = false;
            }
        }
        #endregion
        #region サーバ接続・切断処理
        /// <summary>
        /// サーバ切断処理
        /// </summary>
        /// <returns></returns>
        internal ushort DisconnectServer()
        {
            // Returns 0 when the library reports GF_NORMAL and 1 for any other code; the ODBC
            // block is released either way.
            ushort rc = 0;

            // Marked closed before calling the library so that the completion handlers and the
            // finalizer, which test this flag, do not disconnect a second time.
            this.MeslibStatus = ConnectStatus.DISCONNECT;
            uint retErr = Meslib.DisconnectServer();

            //Unmanaged memoryの開放
            if (IntPtr.Zero != OdbcInfoPtr)
            {
                // The ODBC block stays allocated for the whole connection and is released only
                // here.
                Marshal.FreeCoTaskMem(OdbcInfoPtr);
                // Reset to zero so a repeat call, for example from the finalizer after a handler
                // already disconnected, does not free the block twice.
                OdbcInfoPtr = IntPtr.Zero;
            }

            if ((uint)MESIF_ERR.GF_NORMAL != retErr)
            {
                rc = 1;
            }

            return rc;
        }
        /// <summary>
        /// 非同期処理
        /// </summary>
        /// <param name="arg"></param>
        /// <param name="doWork"></param>
        /// <param name="runWorkerCompleted"></param>
        /// <returns></returns>
        internal ushort AsyncProcess(object arg, DoWorkEventHandler doWork, RunWorkerCompletedEventHandler runWorkerCompleted)
        {
            // One worker per call, disposed when the method leaves; the same worker is restarted
            // on RETRY, so a retried request reuses its handlers and argument.
            using (var worker = new BackgroundWorker
            {
                WorkerReportsProgress = true,
                WorkerSupportsCancellation = true
            })
            {
                // Cleared before starting so a status left over from an earlier request cannot end
                // this poll at once.
                ServerProcessControl.status = AsyncStatus.IN_PROGRESS;

                worker.DoWork += doWork;
                worker.RunWorkerCompleted += runWorkerCompleted;
                // Percentages reported by a worker are copied into Progress through this handler.
                worker.ProgressChanged += ServerAccess_ProgressChanged;
                worker.RunWorkerAsync(arg);
                // Helper.ServerTimeout is a count of poll turns shared with the caller and
                // decremented in place, so it is not refilled between calls; ConnectServer sets it
                // from DBAccessTimeout. For example, a budget of 450 allows about 450 waits of 100
                // ms, roughly 45 seconds.
                while (Helper.ServerTimeout > 0)
                {
                    // The status is written by the completion handlers, so the loop reacts only
                    // after RunWorkerCompleted has run for the current request.
                    switch (ServerProcessControl.status)
                    {
                        case AsyncStatus.SUCCESS_COMPLETED:
                            ServerProcessControl.status = AsyncStatus.IN_PROGRESS;
                            // 0 means success; the status is set back to IN_PROGRESS first so the
                            // next request starts clean.
                            return 0;
                        case AsyncStatus.CANCELED:
                            ServerProcessControl.status = AsyncStatus.IN_PROGRESS;
                            // 2 signals cancellation, distinct from error 1.
                            return 2;
                        case AsyncStatus.ERROR_COMPLETED:
                            ServerProcessControl.status = AsyncStatus.IN_PROGRESS;
                            return 1;
                        // Waits briefly and starts the same worker again with the same argument,
                        // consuming a poll turn like any other pass.
                        case AsyncStatus.RETRY:
                            Thread.Sleep(100);
                            ServerProcessControl.status = AsyncStatus.IN_PROGRESS;
                            worker.RunWorkerAsync(arg);
                            break;
                        default:
                            // Still running: each wait of 100 ms uses one unit of
                            // Helper.ServerTimeout.
                            Thread.Sleep(100);

                            // A global abort request is turned into a cancellation request; the
                            // DoWork handlers notice it only after their library call returns, and
                            // then the loop sees CANCELED.
                            if (DataAccessManager.Instance.MESIFUnitAccessManager.IsAbort)
                            {
                                worker.CancelAsync();
                            }
                            break;
                    }
                    // Every pass, including the RETRY restart, costs one unit of the budget.
                    Helper.ServerTimeout--;
                }
                // Budget spent while the worker may still be inside the library call; cancellation
                // is only requested, never forced.
                if (worker.IsBusy)
                {
                    worker.CancelAsync(); 
                }
            }

            // Running out of budget records the connect-timeout error whichever operation was
            // running, and the method returns 1.
            DataAccessError.CreateErrorInfo(Helper, ERR_SV.DB_CONNECT_FAILED_TIMEOUT);
            return 1;
        }
#endregion
        #region サーバ接続処理
        /// <summary>
        /// サーバ接続
        /// </summary>
        /// <returns></returns>
        internal ushort ConnectServer()
        {
            ushort rc;

            // Allocated here and kept after the call: the library receives this pointer and the
            // block is read back below, so it is released only in DisconnectServer.
            OdbcInfoPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(ConnectInfoODBC)));
            // The helper's ODBC settings are copied into unmanaged memory; fDeleteOld is false
            // because the block is new.
            Marshal.StructureToPtr(Helper.GetODBCConnectionInfo(), OdbcInfoPtr, false);

            // The pointer itself is the worker argument; ConnectServer_DoWork casts it back to
            // IntPtr.
            rc = AsyncProcess(OdbcInfoPtr, ConnectServer_DoWork, ConnectServer_RunWorkerCompleted);
            if (rc == 0)
            {
                // Reads the block back after the call so the timeout and server version stored in
                // it are taken from the structure as it stands after the connect.
                ConnectInfoODBC ConnectInfo = (ConnectInfoODBC)Marshal.PtrToStructure(OdbcInfoPtr, typeof(ConnectInfoODBC));
                ushort ADD_TIME = 15;
                // Poll budget in turns of about 100 ms: the DB timeout plus a margin of 15, times
                // 10. For example, lDBTimeout 30 gives (30 + 15) * 10 = 450 turns.
                DBAccessTimeout = (ConnectInfo.lDBTimeout + ADD_TIME) * 10;
                // Replaces the remaining poll budget so every later request starts from this full
                // value.
                Helper.ServerTimeout = DBAccessTimeout;
                // Stored for GetRecords, where a version of 10 or more switches MySQL field reads
                // to the charset layout.
                DbcVersion = ConnectInfo.usSrvSWVer;
            }
            // Passes through AsyncProcess's code: 0 success, 1 error or timeout, 2 cancelled.
            return rc;
        }
        /// <summary>
        /// サーバ接続用処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void ConnectServer_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker w = sender as BackgroundWorker;
            IntPtr ptr = (IntPtr)e.Argument;
            // Blocking library call on the worker thread; e.Result holds the raw library code for
            // the completion handler.
            e.Result = Meslib.ConnectServer(ptr);
            // Marked connected whatever the code, so that on failure the completion handler's
            // DISCONNECT test still leads to DisconnectServer and the ODBC block is freed.
            MeslibStatus = ConnectStatus.CONNECT;

            // Cancellation can only be noticed after the blocking call has returned.
            if (w.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {
                uint ret = (uint)e.Result;
                if ((uint)MESIF_ERR.GF_NORMAL != ret)
                {
                    // Records the denial with the library's code; the completion handler then sets
                    // ERROR_COMPLETED from the same code.
                    DataAccessError.CreateErrorInfo(Helper, ERR_SV.DB_CONNECT_FAILED_DENY, ret);
                }
            }
        }
        /// <summary>
        /// サーバ接続用処理完了ハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConnectServer_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            AsyncStatus status = AsyncStatus.IN_PROGRESS;
            // A DoWork exception shows up here as e.Error; e.Result is not read in that case.
            if (e.Error != null) // 正常終了しているか
            {
                status = AsyncStatus.ERROR_COMPLETED;
                DataAccessError.CreateErrorInfo(Helper, ERR_SV.DB_CONNECT_FAILED_UNKNOWN);
            }
            else if (e.Cancelled)
            {
                // Checked before reading e.Result, which BackgroundWorker does not allow reading
                // for a cancelled run.
                status = AsyncStatus.CANCELED;
            }
            else
            {
                status = AsyncStatus.SUCCESS_COMPLETED;
                uint ret = (uint)e.Result;
                // A non-normal library code turns success into failure; the denial error info was
                // already written by ConnectServer_DoWork.
                if ((uint)MESIF_ERR.GF_NORMAL != ret)
                {
                    status = AsyncStatus.ERROR_COMPLETED;
                }
            }
            // Every outcome other than success, whether an exception, a cancellation or a refused
            // connect, closes the connection.
            if (AsyncStatus.SUCCESS_COMPLETED != status)
            {
                if (ConnectStatus.DISCONNECT != MeslibStatus)
                {
                    // Set before DisconnectServer, which sets it again; either way the flag is
                    // closed before the library call.
                    MeslibStatus = ConnectStatus.DISCONNECT;
                    DisconnectServer();
                }
            }

            // Published last so AsyncProcess sees the final status only after any disconnect has
            // finished.
            ServerProcessControl.status = status;
        }
        #endregion
        #region テーブル情報取得処理
        /// <summary>
        /// テーブル情報取得
        /// </summary>
        /// <returns></returns>
        internal ushort GetTableList()
        {
            ushort rc;

            //アンマネージメモリー確保用サイズ取得&確保
            IntPtr IO_PARAM_Ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(GetTableListArgumentInfo)));

            //メソッドの実引数に渡す構造体変数を初期化
            GetTableListArgumentInfo Arg = new GetTableListArgumentInfo();
            // Unmanaged int cell the library fills with the number of table records; read back
            // after the call.
            Arg.plRecSize = Marshal.AllocCoTaskMem(sizeof(int));
            // Second int cell, for the DB version; it is allocated and freed here but its value is
            // not read.
            Arg.plDBVersion = Marshal.AllocCoTaskMem(sizeof(int));
            // The structure, now holding both cell pointers, is copied into the block passed to
            // the worker.
            Marshal.StructureToPtr(Arg, IO_PARAM_Ptr, false);

            rc = AsyncProcess(IO_PARAM_Ptr, GetTableList_DoWork, GetTableList_RunWorkerCompleted);

            if (rc == 0)
            {
                // Read back from the block rather than reusing Arg, so any pointer the library
                // changed there is used for the count and for freeing.
                Arg = (GetTableListArgumentInfo)Marshal.PtrToStructure(IO_PARAM_Ptr, typeof(GetTableListArgumentInfo));
                // Total number of table records the server reports; it is used as the batch limit
                // in GetRecords.
                int AllRecNum = Marshal.ReadInt32(Arg.plRecSize);

                //Unmanaged memoryの開放
                FreeCoTaskMem(new List<IntPtr>
                {
                    Arg.plDBVersion,
                    Arg.plRecSize,
                    IO_PARAM_Ptr
                });

                // A count of zero or less is treated as an error for tables, and GetRecords is not
                // called.
                if (0 >= AllRecNum)
                {
                    //エラー情報作成
                    DataAccessError.CreateErrorInfo(Helper, ERR_SV.DB_GETTABLE_FAILED_NO_RECORD);
                    return 1;
                }

                // The record fetch uses Helper.AccessType, which is expected to be GET_TABLES for
                // this path.
                rc = GetRecords(AllRecNum);
            }
            return rc;
        }
        /// <summary>
        /// テーブル情報取得用処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void GetTableList_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker w = (BackgroundWorker)sender;
            IntPtr ptr = (IntPtr)e.Argument;
            // Sends the table list request with the marshalled argument block and keeps the raw
            // library code as the worker result.
            e.Result = Meslib.SendGetTableListRequest(ptr);
            if (w.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {
                uint ret = (uint)e.Result;
                if ((uint)MESIF_ERR.GF_NORMAL != ret)
                {
                    // The request-denied error carries the library's code; the completion handler
                    // decides whether to disconnect.
                    DataAccessError.CreateErrorInfo(Helper, ERR_SV.DB_GETTABLE_REQ_FAILED_DENY, ret);
                }
            }
        }
        /// <summary>
        /// テーブル情報取得用処理完了ハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GetTableList_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Unlike the connect and record handlers, an exception or a cancellation here leaves
            // the connection open; only the codes listed below close it.
            AsyncStatus status = AsyncStatus.IN_PROGRESS;
            if (e.Error != null) // 正常終了しているか
            {
                status = AsyncStatus.ERROR_COMPLETED;
                DataAccessError.CreateErrorInfo(Helper, ERR_SV.DB_GETTABLE_REQ_FAILED_UNKNOWN);
            }
            else if (e.Cancelled)
            {
                status = AsyncStatus.CANCELED;
            }
            else
            {
                status = AsyncStatus.SUCCESS_COMPLETED;
                uint ret = (uint)e.Result;
                if ((uint)MESIF_ERR.GF_NORMAL != ret)
                {
                    status = AsyncStatus.ERROR_COMPLETED;
                    // Any non-normal code asks the caller to retry through the helper, whether or
                    // not the connection is closed.
                    Helper.DoRetry = true;
                    switch (ret)
                    {
                        // The listed library codes close the connection; any other failure code
                        // keeps it open for a retry.
                        case 1092269074:
                        case 1092269088:
                        case 1092269126:
                        case 1092269127:
                        case 1092269155:
                        case 1092269156:
                        case 1092269177:
                        case 1092269196:
                        case 1092269200:
                        case 1092599568:
                            MeslibStatus = ConnectStatus.DISCONNECT;
                            DisconnectServer();
                            break;
                        default:
                            break;
                    }
                }
            }

            // Published last so AsyncProcess reads the final status only after any disconnect.
            ServerProcessControl.status = status;
        }
        #endregion
        #region フィールド情報取得処理
        /// <summary>
        /// フィールド情報取得
        /// </summary>
        /// <returns></returns>
        internal ushort GetFieldList()
        {
            // DB接続時の情報を参照し、引き継がれた場合に設定する
            Helper.DbcVersion = this.DbcVersion;

            // Block for the field list request; it is freed together with the record-count cell
            // once the call succeeds.
            IntPtr IOParamPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(GetFieldListArgumentInfo)));

            GetFieldListArgumentInfo Arg = new GetFieldListArgumentInfo();
            // The table name is sent null-terminated to the library.
            Arg.pwchTableName = Helper.DbTableName + '\0';
            // Length in UTF-16 bytes including the terminator. For example, "ABC" gives 6 + 2 = 8.
            Arg.lTableNameLen = Encoding.Unicode.GetByteCount(Helper.DbTableName) + sizeof(char);
            // Int cell the library fills with the number of fields; this request has no DB version
            // cell.
            Arg.plRecSize = Marshal.AllocCoTaskMem(sizeof(int));
            Marshal.StructureToPtr(Arg, IOParamPtr, false);

            ushort rc = AsyncProcess(IOParamPtr, GetFieldList_DoWork, GetFieldList_RunWorkerCompleted);
            if (rc == 0)
            {
                // Read back from the block to get the record-count cell pointer after the call.
                Arg = (GetFieldListArgumentInfo)Marshal.PtrToStructure(IOParamPtr, typeof(GetFieldListArgumentInfo));
                int AllRecNum = Marshal.ReadInt32(Arg.plRecSize);

                //Unmanaged memoryの開放
                FreeCoTaskMem(new List<IntPtr>
                {
                    Arg.plRecSize,
                    IOParamPtr
                });

                // Zero fields or fewer is an error, as with tables, and GetRecords is not called.
                if (0 >= AllRecNum)
                {
                    //フィールド情報が0件の場合はエラーとする。
                    DataAccessError.CreateErrorInfo(Helper, ERR_SV.DB_GETFIELD_FAILED_NO_RECORD);
                    return 1;
                }

                // Batched record fetch; on MySQL with version 10 or more the charset layout is
                // used, chosen from Helper.AccessType and DbcVersion.
                rc = GetRecords(AllRecNum);
            }

            return rc;
        }
        /// <summary>
        /// フィールド情報取得用処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void GetFieldList_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker w = (BackgroundWorker)sender;
            IntPtr ptr = (IntPtr)e.Argument;
            // Sends the field list request; the raw code goes to the completion handler through
            // e.Result.
            e.Result = Meslib.SendGetFieldListRequest(ptr);
            if (w.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {
                uint ret = (uint)e.Result;
                if ((uint)MESIF_ERR.GF_NORMAL != ret)
                {
                    // Only records the denial; the completion status is derived again from the
                    // same code.
                    DataAccessError.CreateErrorInfo(Helper, ERR_SV.DB_GETFIELD_REQ_FAILED_DENY, ret);
                }
            }
        }
        /// <summary>
        /// フィールド情報取得用処理完了ハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GetFieldList_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception or a cancellation leaves the connection open; only the listed codes
            // close it.
            AsyncStatus status = AsyncStatus.IN_PROGRESS;
            if (e.Error != null) // 正常終了しているか
            {
                status = AsyncStatus.ERROR_COMPLETED;
                DataAccessError.CreateErrorInfo(Helper, ERR_SV.DB_GETFIELD_REQ_FAILED_UNKNOWN);
            }
            else if (e.Cancelled)
            {
                status = AsyncStatus.CANCELED;
            }
            else
            {
                status = AsyncStatus.SUCCESS_COMPLETED;
                uint ret = (uint)e.Result;
                if ((uint)MESIF_ERR.GF_NORMAL != ret)
                {
                    status = AsyncStatus.ERROR_COMPLETED;
                    // The helper is asked to retry on every non-normal code.
                    Helper.DoRetry = true;
                    switch (ret)
                    {
                        // Codes for which the connection is closed; other failure codes keep it.
                        case 1091902240:
                        case 1092272146:
                        case 1092272160:
                        case 1092272198:
                        case 1092272199:
                        case 1092272227:
                        case 1092272228:
                        case 1092272249:
                        case 1092272269:
                        case 1092272273:
                            MeslibStatus = ConnectStatus.DISCONNECT;
                            DisconnectServer();
                            break;
                        default:
                            break;
                    }
                }
            }

            ServerProcessControl.status = status;
        }
        #endregion
        #region 手続き情報取得処理
        /// <summary>
        /// 手続き情報取得
        /// </summary>
        /// <returns></returns>
        internal ushort GetProcList()
        {
            ushort rc;

            //アンマネージメモリー確保用サイズ取得&確保
            IntPtr IO_PARAM_Ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(GetProcListArgumentInfo)));

            //メソッドの実引数に渡す構造体変数を初期化
            GetProcListArgumentInfo Arg = new GetProcListArgumentInfo();
            // Int cell filled by the library with the number of stored procedures.
            Arg.plRecSize = Marshal.AllocCoTaskMem(sizeof(int));
            // DB version cell, allocated and freed with the others and not read here.
            Arg.plDBVersion = Marshal.AllocCoTaskMem(sizeof(int));
            Marshal.StructureToPtr(Arg, IO_PARAM_Ptr, false);

            // Same request cycle as the table list: the argument block pointer is the worker
            // argument.
            rc = AsyncProcess(IO_PARAM_Ptr, GetProcList_DoWork, GetProcList_RunWorkerCompleted);

            if (rc == 0)
            {
                // Read back so the count cell is taken from the block as the library left it.
                Arg = (GetProcListArgumentInfo)Marshal.PtrToStructure(IO_PARAM_Ptr, typeof(GetProcListArgumentInfo));
                int AllRecNum = Marshal.ReadInt32(Arg.plRecSize);

                //Unmanaged memoryの開放
                FreeCoTaskMem(new List<IntPtr>
                {
                    Arg.plDBVersion,
                    Arg.plRecSize,
                    IO_PARAM_Ptr
                });

                // Zero procedures or fewer is an error and skips GetRecords.
                if (0 >= AllRecNum)
                {
                    //エラー情報作成
                    DataAccessError.CreateErrorInfo(Helper, ERR_SV.DB_GETPROC_FAILED_NO_RECORD);
                    return 1;
                }

                // The fetch uses Helper.AccessType, expected to be GET_PROCS here.
                rc = GetRecords(AllRecNum);
            }
            return rc;
        }
        /// <summary>
        /// 手続き情報取得用処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void GetProcList_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker w = (BackgroundWorker)sender;
            IntPtr ptr = (IntPtr)e.Argument;
            // Sends the stored-procedure list request and keeps the raw code for the completion
            // handler.
            e.Result = Meslib.SendGetProcListRequest(ptr);
            if (w.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {
                uint ret = (uint)e.Result;
                if ((uint)MESIF_ERR.GF_NORMAL != ret)
                {
                    // Denial error with the library code; status is decided in the completion
                    // handler.
                    DataAccessError.CreateErrorInfo(Helper, ERR_SV.DB_GETPROC_REQ_FAILED_DENY, ret);
                }
            }
        }
        /// <summary>
        /// 手続き情報取得用処理完了ハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GetProcList_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception or a cancellation leaves the connection open; only the listed codes
            // close it.
            AsyncStatus status = AsyncStatus.IN_PROGRESS;
            if (e.Error != null) // 正常終了しているか
            {
                status = AsyncStatus.ERROR_COMPLETED;
                DataAccessError.CreateErrorInfo(Helper, ERR_SV.DB_GETPROC_REQ_FAILED_UNKNOWN);
            }
            else if (e.Cancelled)
            {
                status = AsyncStatus.CANCELED;
            }
            else
            {
                status = AsyncStatus.SUCCESS_COMPLETED;
                uint ret = (uint)e.Result;
                if ((uint)MESIF_ERR.GF_NORMAL != ret)
                {
                    status = AsyncStatus.ERROR_COMPLETED;
                    // Any non-normal code sets the helper's retry flag.
                    Helper.DoRetry = true;
                    switch (ret)
                    {
                        // Codes for which the connection is closed; any other failure code keeps
                        // it open.
                        case 1092269586:
                        case 1092269600:
                        case 1092269638:
                        case 1092269639:
                        case 1092269667:
                        case 1092269668:
                        case 1092269689:
                        case 1092269708:
                        case 1092269728:
                        case 1092599600:
                            MeslibStatus = ConnectStatus.DISCONNECT;
                            DisconnectServer();
                            break;
                        default:
                            break;
                    }
                }
            }

            ServerProcessControl.status = status;
        }
        #endregion
        #region 型情報取得処理
        /// <summary>
        /// 型情報取得
        /// </summary>
        /// <returns></returns>
        internal ushort GetProcParamList()
        {
            // Block for the parameter list request; it is freed after a successful call together
            // with the two cells.
            IntPtr IO_PARAM_Ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(GetProcParamListArgumentInfo)));

            //メソッドの実引数に渡す構造体変数を初期化
            string procname = Helper.DbProcedureName + '\0';
            GetProcParamListArgumentInfo Arg = new GetProcParamListArgumentInfo();
            // procname already ends in a null character, so the library receives a terminated
            // string.
            Arg.pwchProcName = procname;
            // Because procname includes the terminator, the UTF-16 byte count already covers it.
            // For example, "P1" plus the terminator is 3 characters, or 6 bytes; this matches the
            // field list's count of name bytes plus sizeof(char).
            Arg.lProcNameLen = Encoding.Unicode.GetByteCount(procname);
            // Int cell for the number of parameters returned by the library.
            Arg.plRecSize = Marshal.AllocCoTaskMem(sizeof(int));
            Arg.plDBVersion = Marshal.AllocCoTaskMem(sizeof(int));
            Marshal.StructureToPtr(Arg, IO_PARAM_Ptr, false);

            // Same request cycle as the other lists, with the parameter-specific handlers.
            ushort rc = AsyncProcess(IO_PARAM_Ptr, GetProcParamList_DoWork, GetProcParamList_RunWorkerCompleted);

            if (rc == 0)
            {
                // Read back to reach the count cell after the library call.
                Arg = (GetProcParamListArgumentInfo)Marshal.PtrToStructure(IO_PARAM_Ptr, typeof(GetProcParamListArgumentInfo));
                // Number of parameters the server reports for the procedure.
                int AllRecNum = Marshal.ReadInt32(Arg.plRecSize);

                //Unmanaged memoryの開放
                FreeCoTaskMem(new List<IntPtr>
                {
                    Arg.plDBVersion,
                    Arg.plRecSize,
                    IO_PARAM_Ptr
                });

                // Unlike the other lists, a procedure with no parameters is a success, returned as
                // 0 without calling GetRecords.
                if (0 >= AllRecNum)
                {
                    //パラメータ無しは正常とする
                    return 0;
                }

                // GetRecords then checks length overflow and missing entries, both specific to
                // GET_PARAMS.
                rc = GetRecords(AllRecNum);
            }

            return rc;
        }
        /// <summary>
        /// 型情報取得用処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void GetProcParamList_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker w = (BackgroundWorker)sender;
            IntPtr ptr = (IntPtr)e.Argument;
            // Sends the parameter list request; the raw code is the worker result.
            e.Result = Meslib.SendGetParamListRequest(ptr);
            if (w.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {
                uint ret = (uint)e.Result;
                if ((uint)MESIF_ERR.GF_NORMAL != ret)
                {
                    // Records the denial with the library code; the handler derives the status
                    // from the same code.
                    DataAccessError.CreateErrorInfo(Helper, ERR_SV.DB_GETPARAM_REQ_FAILED_DENY, ret);
                }
            }
        }
        /// <summary>
        /// 型情報取得用処理完了ハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GetProcParamList_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception or a cancellation leaves the connection open; only the listed codes
            // close it.
            AsyncStatus status = AsyncStatus.IN_PROGRESS;
            if (e.Error != null) // 正常終了しているか
            {
                status = AsyncStatus.ERROR_COMPLETED;
                DataAccessError.CreateErrorInfo(Helper, ERR_SV.DB_GETPARAM_REQ_FAILED_UNKNOWN);
            }
            else if (e.Cancelled)
            {
                status = AsyncStatus.CANCELED;
            }
            else
            {
                status = AsyncStatus.SUCCESS_COMPLETED;
                uint ret = (uint)e.Result;
                if ((uint)MESIF_ERR.GF_NORMAL != ret)
                {
                    status = AsyncStatus.ERROR_COMPLETED;
                    // Every non-normal code asks the helper to retry.
                    Helper.DoRetry = true;
                    switch (ret)
                    {
                        // Codes for which the connection is closed; other failure codes keep it.
                        case 1091902272:
                        case 1092272402:
                        case 1092272416:
                        case 1092272454:
                        case 1092272455:
                        case 1092272483:
                        case 1092272484:
                        case 1092272505:
                        case 1092272525:
                        case 1092272545:
                            MeslibStatus = ConnectStatus.DISCONNECT;
                            DisconnectServer();
                            break;
                        default:
                            break;
                    }
                }
            }

            ServerProcessControl.status = status;
        }
        #endregion
        /// <summary>
        /// 結果取得処理
        /// </summary>
        /// <returns></returns>
        private ushort GetRecords(int AllRecordNum)
        {
            // FieldsのMYSQLのみの追加対応
            var datatype_pair = MESIF.ACCESSTYPE2DATATYPE[Helper.AccessType];
            // Byte size of one record in the data buffer, used below to cap how many records fit.
            int columsize = datatype_pair.Item1;
            // Byte table describing the record layout; its length is the column count sent to the
            // library.
            byte[] datatypechar = datatype_pair.Item2;
            // The same three-part test appears in GetRecords_DoWork, where it selects
            // GetFieldResult2; the two must stay in step so the buffer layout matches the struct
            // used to read it.
            if (10 <= DbcVersion
                && MESIF_DB.MYSQL == Helper.DbType
                && ACCESS_TYPE.GET_FIELDS == Helper.AccessType)
            {
                columsize = MESIF.GET_FIELDS_CHARACTERSET_SIZE;
                datatypechar = MESIF.GET_FIELDS_CHARSET_DATABYTES;
            }

            // プロパティ情報用メモリ確保
            IntPtr datatypeptr = Marshal.AllocCoTaskMem(datatypechar.Length);
            //新たに確保したプロパティ情報用メモリにバイト配列を書込み
            Marshal.Copy(datatypechar, 0, datatypeptr, datatypechar.Length);

            //GetRecords用構造体のフィールドに指定するポインタを取得
            const int DATA_BUF_SIZE = 65536;
            // 64 KiB receive buffer for one batch; GetRecords_DoWork copies exactly this many
            // bytes out of it.
            IntPtr databufptr = Marshal.AllocCoTaskMem(DATA_BUF_SIZE);
            // Argument block passed to the library on every batch call; the same pointer is reused
            // for each batch.
            IntPtr IOParamPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(GetRecordsArgumentInfo)));

            int MAX_COLUM_SIZE_BYTES = 256;
            // Caps the batch so that the column count times the records stays within 256. For
            // example, 8 columns give 256 / 8 = 32 records.
            int recordsize_1 = Math.Min(AllRecordNum, MAX_COLUM_SIZE_BYTES / datatypechar.Length);
            // Caps the batch so records of columsize bytes fit the buffer. For example, 1024 bytes
            // give 65536 / 1024 = 64 records.
            int recordsize_2 = DATA_BUF_SIZE / columsize;
            // Smallest of the three limits. For example, 500 records with the caps above give
            // min(500, 32, 64) = 32 records per call.
            int recordsize = Math.Min(Math.Min(AllRecordNum, recordsize_1), recordsize_2);

            GetRecordsArgumentInfo Arg = new GetRecordsArgumentInfo();
            Arg.lRecordSize = recordsize;
            // Column count taken from the byte table length, not from columsize.
            Arg.lColumSize = datatypechar.Length;
            Arg.puchDataType = datatypeptr;
            Arg.pvDataBuf = databufptr;
            Arg.lDataBufLen = DATA_BUF_SIZE;
            // Copied once; the worker passes this same block to every batch call and reads results
            // back from it.
            Marshal.StructureToPtr(Arg, IOParamPtr, false);

            // UnmanagedMemoryの開放リストに登録しておく
            List<IntPtr> UnmanagedMemoryList = new List<IntPtr>
            {
                datatypeptr,
                databufptr,
                IOParamPtr
            };

            // The tuple gives the worker the total count, the batch size and the argument block.
            ushort rc = AsyncProcess(new Tuple<int, int, IntPtr>(AllRecordNum, recordsize, IOParamPtr), GetRecords_DoWork, GetRecords_RunWorkerCompleted);

            // 確保したUnmanagedMemoryは開放しておく
            // When the poll budget ran out the worker may still be inside the library call, so the
            // blocks are kept in that case.
            if (Helper.ServerTimeout > 0)
            {
                // Released in one pass only when budget remains, as the comment above says.
                FreeCoTaskMem(UnmanagedMemoryList);
            }
            // The AsyncProcess code: 0 success, 1 error or timeout, 2 cancelled.
            return rc;
        }
        #region 結果取得処理
        /// <summary>
        /// 結果取得用処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void GetRecords_DoWork(object sender, DoWorkEventArgs e)
        {
            // Must equal the buffer size allocated in GetRecords, since the whole buffer is copied
            // each batch.
            const int DATA_BUF_SIZE = 65536;
            BackgroundWorker w = (BackgroundWorker)sender;
            // Unpacks the tuple built in GetRecords; a different argument type would make param
            // null.
            var param = e.Argument as Tuple<int, int, IntPtr>;
            var AllRecordNum = param.Item1;
            var recordSize = param.Item2;
            IntPtr ptr = param.Item3;

            var rc = AsyncStatus.SUCCESS_COMPLETED;
            // Starts as success so a loop that runs out, or ends through the OVER_RECORD break,
            // reports success.
            e.Result = rc;
            // Counts the remaining records down by the batch size, one library call per pass. For
            // example, 500 records in batches of 32 give 16 calls: 500, 468, and so on down to 20.
            for (int recordIndex = AllRecordNum; 0 < recordIndex; recordIndex -= recordSize)
            {
                // Each call uses the same argument block; the batch contents come back in the data
                // buffer and in lRecordDataSize.
                uint ret = Meslib.GetRecords(ptr);
                // Cancellation is noticed only between library calls, and records already stored
                // in the helper stay there.
                if (w.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                if ((uint)MESIF_ERR.GF_NORMAL != ret)
                {
                    // The denial error is chosen by access type; a type missing from
                    // ACCESSTYPE2ERR_DENY would throw KeyNotFoundException and reach the handler
                    // as e.Error.
                    DataAccessError.CreateErrorInfo(Helper, ACCESSTYPE2ERR_DENY[Helper.AccessType], ret);
                    e.Result = AsyncStatus.ERROR_COMPLETED;
                    // Sets the retry flag and stops; the completion handler then disconnects.
                    Helper.DoRetry = true;
                    return;
                }
                MESIF_GetRecordsResult:
                ;
                // lRecordDataSize in this read-back gives how many bytes of the buffer hold this
                // batch.
                GetRecordsArgumentInfo ResultRet = (GetRecordsArgumentInfo)Marshal.PtrToStructure(ptr, typeof(GetRecordsArgumentInfo));

                //読込件数分の情報が返却されるので送受信のバイト配列をStuct化してリストに登録する
                List<object> GetResultList = new List<object>();
                byte[] DirectData = new byte[DATA_BUF_SIZE];
                // Copies the whole buffer, but only the first lRecordDataSize bytes are converted
                // below.
                Marshal.Copy(ResultRet.pvDataBuf, DirectData, 0, DATA_BUF_SIZE);

                // FieldsのMYSQLのみの追加対応
                List<object> tempResult;
                if (10 <= DbcVersion
                    && MESIF_DB.MYSQL == Helper.DbType
                    && ACCESS_TYPE.GET_FIELDS == Helper.AccessType)
                {
                    // MySQL field reads with server version 10 or more use the charset layout
                    // prepared in GetRecords.
                    Marshaller.BytesToStructList(typeof(GetFieldResult2), DirectData, 0, ResultRet.lRecordDataSize, out tempResult);
                }
                else
                {
                    // Otherwise the struct type comes from ACCESSTYPE2STRUCT for the current
                    // access type.
                    Marshaller.BytesToStructList(ACCESSTYPE2STRUCT[Helper.AccessType], DirectData, 0, ResultRet.lRecordDataSize, out tempResult);
                }

                GetResultList.AddRange(tempResult);
                // Five result slots that SetRecords fills; two of them are tested below through
                // DB_RESULT_INDEX.
                DB_ERR[] dBResults = new DB_ERR[] { 0, 0, 0, 0, 0 };
                // Records from every batch go to the helper, so a failure in a later batch leaves
                // the earlier ones stored.
                Helper.SetRecords(GetResultList, ref dBResults);

                // A non-S_OK overflow result ends the fetch early for tables, fields and
                // procedures, while keeping the success result.
                if (DB_ERR.S_OK != dBResults[(int)DB_RESULT_INDEX.OVER_RECORD])
                {
                    if (ACCESS_TYPE.GET_PARAMS != Helper.AccessType)
                    {
                        // Leaves the loop with e.Result still SUCCESS_COMPLETED, so the remaining
                        // batches are not requested.
                        break;
                    }

                    // パラメータ取得の場合にはDB保存時のオーバーは長さオーバー
                    DataAccessError.CreateErrorInfo(Helper, ERR_SV.DB_GETPARAM_FAILED_OVER_RECORD);

                    e.Result = AsyncStatus.ERROR_COMPLETED;
                    return;
                }

                // A list shortage counts only for parameter reads and is ignored for the other
                // access types.
                if (DB_ERR.S_OK != dBResults[(int)DB_RESULT_INDEX.NOT_ENOUGH_LIST] && ACCESS_TYPE.GET_PARAMS == Helper.AccessType)
                {
                    DataAccessError.CreateErrorInfo(Helper, ERR_SV.DB_GETPARAM_FAILED_NOT_ENOUGH);
                    e.Result = AsyncStatus.ERROR_COMPLETED;
                    return;
                }
            }
        }
        /// <summary>
        /// 結果取得用処理完了ハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GetRecords_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        { 
            // Unlike the list handlers, every non-success outcome here, whether an exception, a
            // cancellation or an error result, closes the connection.
            AsyncStatus status = AsyncStatus.IN_PROGRESS;
            if (null != e.Error) // 正常終了しているか
            {
                status = AsyncStatus.ERROR_COMPLETED;
                // The unknown error is looked up by access type in ACCESSTYPE2ERR_UNKNOWN.
                DataAccessError.CreateErrorInfo(Helper, ACCESSTYPE2ERR_UNKNOWN[Helper.AccessType]);
            }
            else if (e.Cancelled)
            {
                // Checked before reading e.Result, which is not readable for a cancelled run.
                status = AsyncStatus.CANCELED;
            }
            else
            {
                // The worker stored an AsyncStatus, not a library code, in e.Result, so it is used
                // directly.
                status = (AsyncStatus)e.Result;
                #region 復帰1
                if (AsyncStatus.SUCCESS_COMPLETED == status)
                {
                    // Checks that the helper's table received rows; GET_PARAMS has no case, so
                    // empty parameter lists pass.
                    switch (Helper.AccessType)
                    {
                        case ACCESS_TYPE.GET_TABLES:
                            // If no rows were stored, the no-record error info is written but the
                            // status stays SUCCESS_COMPLETED, so AsyncProcess still returns 0.
                            if (0 >= Helper.DbTables.Rows.Count)
                            {
                                DataAccessError.CreateErrorInfo(Helper, ERR_SV.DB_GETTABLE_FAILED_NO_RECORD);
                            }
                            break;
                        case ACCESS_TYPE.GET_FIELDS:
                            if (0 >= Helper.DbFields.Rows.Count)
                            {
                                DataAccessError.CreateErrorInfo(Helper, ERR_SV.DB_GETFIELD_FAILED_NO_RECORD);
                            }
                            break;
                        case ACCESS_TYPE.GET_PROCS:
                            if (0 >= Helper.DbProcedures.Rows.Count)
                            {
                                DataAccessError.CreateErrorInfo(Helper, ERR_SV.DB_GETPROC_FAILED_NO_RECORD);
                            }
                            break;
                    }
                }
                #endregion
            }
            // Any failure or cancellation closes the connection unless it is already marked
            // closed.
            if (AsyncStatus.SUCCESS_COMPLETED != status)
            {
                if (ConnectStatus.DISCONNECT != MeslibStatus)
                {
                    MeslibStatus = ConnectStatus.DISCONNECT;
                    DisconnectServer();
                }
            }

            // Published after any disconnect so the polling loop sees the final state.
            ServerProcessControl.status = status;
        }
        #endregion
        #region 進捗変更処理

        #region 進捗変更処理完了ハンドラ
        /// <summary>
        /// サーバ情報受信 進捗変更完了ハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ServerAccess_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Keeps the latest reported percentage for callers reading Progress.
            Progress = (ushort)e.ProgressPercentage;
            string info = (string)e.UserState;
        }
        #endregion
        #endregion
        #region ユーティリティ
        /// <summary>
        /// アンマネージメモリブロックを開放する
        /// </summary>
        /// <param name="list"></param>
        private void FreeCoTaskMem(List<IntPtr> list)
        {
            // Frees the blocks in list order; callers pass only blocks they allocated with
            // AllocCoTaskMem.
            foreach (var p in list)
            {
                Marshal.FreeCoTaskMem(p);
            }
        }
        #endregion
        #endregion
    }
}
