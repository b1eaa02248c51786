/*
 * Static entry points for the stored-procedure query screen. Procedure-list and parameter requests
 * go to one of two back ends chosen by `connectionPath`: the shared `Server`, or the per-unit
 * `UnitDiagnosis`. Progress and abort requests always go to `Server`. Each back end is fetched
 * from `BusinessManager.Instance()` on every call, so this class keeps no state. Each method
 * returns its result through an out `DataSet` and returns the back end's bool as-is.
 */
using System.Data;

using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Process;


using System.Data.OleDb;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    /// <summary>
    /// DBストアードプロシージャ問合せ画面のインタフェースクラス
    /// </summary>
    static public class DBStoredProcedureFormIF
    {
        #region 公開メソッド

        /// <summary>
        /// ストアドプロシージャ名の取得
        /// </summary>
        /// <param name="serverID">サーバID</param>
        /// <param name="ds">クエリ結果であるストアドプロシージャ名一覧</param>
        static public bool GetStoredName(ushort serverID, bool isDbConnection, ushort connectionPath, out DataSet ds)
        {
            bool bRet = false;
            // The empty `DataSet` is only an initial value: the called `GetProcedureList` must
            // assign its own out parameter, which replaces it.
            ds = new DataSet();

            // 接続経路として、共通サーバを指定した場合
            if (((ushort)ExecuteMode.ServerDefault) == connectionPath)
            {
                Server server = BusinessManager.Instance().Server;
                bRet = server.GetProcedureList(serverID, isDbConnection, connectionPath, out ds);
            }
            // 接続経路として、ユニット個別を指定した場合
            else
            {
                UnitDiagnosis unitDiagnosis = BusinessManager.Instance().UnitDiagnosis;
                bRet = unitDiagnosis.GetProcedureList(serverID, isDbConnection, connectionPath, out ds);
            }
            return bRet;
            
        }

        /// <summary>
        /// ストアドプロシージャのパラメータ情報の取得
        /// </summary>
        /// <param name="serverID">サーバID</param>
        /// <param name="storedProcedureName">ストアドプロシージャ名</param>
        /// <param name="ds">クエリ結果であるストアドプロシージャのパラメータ情報</param>
        static public bool GetStoredParameter(ushort serverID, string storedProcedureName, 
            bool isDbConnection, ushort connectionPath, out DataSet ds)
        {
            bool bRet = false;
            ds = new DataSet();

            // 接続経路：サーバの場合
            if (((ushort)ExecuteMode.ServerDefault) == connectionPath)
            {
                Server server = BusinessManager.Instance().Server;
                bRet = server.GetProcedureArgs(serverID, storedProcedureName, isDbConnection, connectionPath, out ds);
            }
            // 接続経路：ユニット個別の場合
            else
            {
                UnitDiagnosis unitDiagnosis = BusinessManager.Instance().UnitDiagnosis;
                bRet = unitDiagnosis.GetProcedureArgs(serverID, storedProcedureName, isDbConnection, connectionPath, out ds);
            }

            return bRet;
        }

        /// <summary>
        /// 進捗状況の取得
        /// </summary>
        /// <param name="ds">クエリ結果である進捗状況</param>
        static public bool GetServerProgress(out DataSet ds)
        {
            // No connection-path choice is made here, so progress is read from `Server` even when
            // the previous query went through `UnitDiagnosis`.
            Server server = BusinessManager.Instance().Server;
            return server.GetProgress(out ds);
        }

        /// <summary>
        /// 進捗中断
        /// </summary>
        /// <param name="ds">ret_valueの列に戻ってきたQuery文が存在する進捗状況</param>
        static public bool AbortServerAccess(out DataSet ds)
        {
            // The abort goes to `Server` as well, and the returned `DataSet` comes straight from
            // `AbortDataAccess`.
            Server server = BusinessManager.Instance().Server;
            return server.AbortDataAccess(out ds);
        }
        #endregion
    }
}
