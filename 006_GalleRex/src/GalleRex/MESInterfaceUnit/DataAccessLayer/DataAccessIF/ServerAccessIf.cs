/*
 * Offers four database catalogue queries (tables, fields, procedures, procedure parameters)
 * against a configured server, all built the same way. Each public method first claims server
 * access from DataAccessManager, bails out with 1 if that fails, and wraps the server info, an
 * optional name and the caller's result sets in a ServerAccessHelper. Its private worker obtains a
 * ServerAccessor, releases the accessor used last, connects, runs the query and completes the
 * access. A result of 1 with DoRetry set triggers one second attempt on cleared result tables. On
 * 0 the row count is returned through total, and access is released.
 */
using System;
using System.Data;

using GalleRex.MESInterfaceUnit.DataAccessLayer.Common;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ServerAccess;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.DataAccessIF
{
    public static class ServerAccessIf
    {
        public static ushort GetTableList(DataSet      serverInfo,
                                          out int      total,
                                          ref DataSet  results,
                                          ref DataSet  errorInfo)
        {
            // total is only set from the result table on success, so on any failure it stays 0.
            total = 0;

            // A return of 1 means access could not be claimed, so the call ends before any helper
            // or connection is made.
            UInt16 ret = DataAccessManager.Instance.RequestServerAccess();
            if (1 == ret)
            {
                return 1;
            }

            ServerAccessHelper h = new ServerAccessHelper(ACCESS_TYPE.GET_TABLES, serverInfo, null, results, errorInfo);

            ret = GetTableListProc(ref h);
            // Only one retry is made, and the result and error tables are cleared first so rows
            // from the failed attempt are not mixed with the retry's rows.
            if((1 == ret) && (true == h.DoRetry))
            {
                h.DoRetry = false;
                h.DbTables.Clear();
                h.ErrorInfo.Clear();
                
                ret = GetTableListProc(ref h);
            }

            if (0 == ret)
            {
                total = h.DbTables.Rows.Count;
            }

            // Access is released on both success and failure once it has been claimed and the
            // query path has run.
            DataAccessManager.Instance.RequestServerAccessCompleted();

            return ret;
        }

        public static ushort GetFieldList(DataSet      serverInfo,
                                          string       tableName,
                                          out int      total,
                                          ref DataSet  results,
                                          ref DataSet  errorInfo)
        {
            total = 0;

            UInt16 ret = DataAccessManager.Instance.RequestServerAccess();
            if (1 == ret)
            {
                return 1;
            }

            // The table name is carried in the helper so the accessor can query that table's
            // fields.
            ServerAccessHelper h = new ServerAccessHelper(ACCESS_TYPE.GET_FIELDS, serverInfo, tableName, results, errorInfo);


            ret = GetFieldListProc(ref h);
            if((1 == ret) && (true == h.DoRetry))
            {
                h.DoRetry = false;
                h.DbFields.Clear();
                h.ErrorInfo.Clear();
                
                ret = GetFieldListProc(ref h);
            }

            if (0 == ret)
            {
                total = h.DbFields.Rows.Count;
            }

            DataAccessManager.Instance.RequestServerAccessCompleted();

            return ret;
        }

        public static ushort GetProcList(DataSet      serverInfo,
                                         out int      total,
                                         ref DataSet  results,
                                         ref DataSet  errorInfo)
        {
            total = 0;

            UInt16 ret = DataAccessManager.Instance.RequestServerAccess();
            if (1 == ret)
            {
                return 1;
            }

            // The procedure list needs no name, so null is passed just as for the table list.
            ServerAccessHelper h = new ServerAccessHelper(ACCESS_TYPE.GET_PROCS, serverInfo, null, results, errorInfo);

            ret = GetProcListProc(ref h);
            if((1 == ret) && (true == h.DoRetry))
            {
                h.DoRetry = false;
                h.DbProcedures.Clear();
                h.ErrorInfo.Clear();
                
                ret = GetProcListProc(ref h);
            }

            if (0 == ret)
            {
                total = h.DbProcedures.Rows.Count;
            }

            DataAccessManager.Instance.RequestServerAccessCompleted();

            return ret;
        }

        public static ushort GetProcParamList(DataSet      serverInfo,
                                              string       procedureName,
                                              out int      total,
                                              ref DataSet  results,
                                              ref DataSet  errorInfo)
        {
            total = 0;

            UInt16 ret = 0;

            ret = DataAccessManager.Instance.RequestServerAccess();
            if (1 == ret)
            {
                return 1;
            }

            // The procedure name is carried in the helper so the accessor can list that
            // procedure's parameters.
            ServerAccessHelper h = new ServerAccessHelper(ACCESS_TYPE.GET_PARAMS, serverInfo, procedureName, results, errorInfo);

            ret = GetProcParamListProc(ref h);
            if((1 == ret) && (true == h.DoRetry))
            {
                h.DoRetry = false;
                h.DbParameters.Clear();
                h.ErrorInfo.Clear();
                
                ret = GetProcParamListProc(ref h);
            }

            if (0 == ret)
            {
                total = h.DbParameters.Rows.Count;
            }

            DataAccessManager.Instance.RequestServerAccessCompleted();

            return ret;
        }

        /// <summary>
        /// The accessor used last is disconnected first unless it already reports DISCONNECT, so at
        /// most one of the two connections stays open; an accessor that is already connected is
        /// reused and gives 0.
        /// </summary>
        private static UInt16 ConnectDB(ServerAccessor connect,
                                        ServerAccessor disconnect)
        {
            // 使用済みのコネクション解放
            if (null != disconnect)
            {
                if (ConnectStatus.DISCONNECT != disconnect.MeslibStatus)
                {
                    disconnect.DisconnectServer();
                }
            }

            disconnect = null;

            UInt16 ret = 0;

            // 要求されたコネクションに接続
            if (ConnectStatus.CONNECT != connect.MeslibStatus)
            {
                ret = connect.ConnectServer();
            }

            return ret;
        }

        private static UInt16 GetTableListProc(ref ServerAccessHelper helper)
        {
            ServerAccessManager m = DataAccessManager.Instance.ServerAccessManager;

            ServerAccessor g;
            UInt16 ret = 0;

            // A return of 1 means no accessor was granted, so neither connecting nor
            // CompleteDBServerAccess happens.
            ret = m.RequestDBServerAccess(ref helper, out g);
            if (1 == ret)
            {
                return 1;
            }

            // DBアクセスクラス取得
            ret = ConnectDB(g, m.PastAccessor);
            // The query runs only when connecting did not return 1; otherwise the 1 is returned,
            // which lets the caller retry.
            if (1 != ret)
            {
                ret = g.GetTableList();
            }
            // Completion runs whether the connection or the query succeeded or failed, pairing
            // every granted RequestDBServerAccess.
            m.CompleteDBServerAccess(ref helper);

            return ret;
        }

        private static UInt16 GetFieldListProc(ref ServerAccessHelper helper)
        {
            ServerAccessManager m = DataAccessManager.Instance.ServerAccessManager;

            ServerAccessor g;
            UInt16 ret = 0;

            ret = m.RequestDBServerAccess(ref helper, out g);
            if (1 == ret)
            {
                return 1;
            }

            // DBアクセスクラス取得
            ret = ConnectDB(g, m.PastAccessor);
            if (1 != ret)
            {
                // Runs the field query on the connected accessor, under the same
                // connect-then-complete pattern as the table list.
                ret = g.GetFieldList();
            }
            m.CompleteDBServerAccess(ref helper);

            return ret;
        }

        private static UInt16 GetProcListProc(ref ServerAccessHelper helper)
        {
            ServerAccessManager m = DataAccessManager.Instance.ServerAccessManager;

            ServerAccessor g;
            UInt16 ret = 0;

            ret = m.RequestDBServerAccess(ref helper, out g);
            if (1 == ret)
            {
                return 1;
            }

            // DBアクセスクラス取得
            ret = ConnectDB(g, m.PastAccessor);
            if (1 != ret)
            {
                // Runs the procedure query on the connected accessor, under the same
                // connect-then-complete pattern.
                ret = g.GetProcList();
            }
            m.CompleteDBServerAccess(ref helper);

            return ret;
        }

        private static UInt16 GetProcParamListProc(ref ServerAccessHelper helper)
        {
            ServerAccessManager m = DataAccessManager.Instance.ServerAccessManager;

            ServerAccessor g;
            UInt16 ret = 0;

            ret = m.RequestDBServerAccess(ref helper, out g);
            if (1 == ret)
            {
                return 1;
            }

            // DBアクセスクラス取得
            ret = ConnectDB(g, m.PastAccessor);
            if (1 != ret)
            {
                // Runs the parameter query on the connected accessor, under the same
                // connect-then-complete pattern.
                ret = g.GetProcParamList();
            }
            m.CompleteDBServerAccess(ref helper);

            return ret;
        }
    }
}
