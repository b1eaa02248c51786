/*
 * Routes field-list requests for a table either to the shared Server object or to the shared
 * UnitDiagnosis object, depending on connectionPath. It also exposes progress polling and abort
 * for the Server object. Both targets come from BusinessManager.Instance(), and their result flags
 * and DataSets are returned as produced.
 */
using System;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Process;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    /// <summary>
    /// DB項目名取得画面のインタフェースを提供します。
    /// </summary>
    static public class DBFieldNameFormIF
    {
        #region メソッド
        /// <summary>
        /// 画面に表示されているデータを返します。
        /// </summary>
        /// <param name="serverID">サーバID</param>
        /// <param name="tableName">テーブル名</param>
        /// <param name="isDbConnection">データベース接続先指定（True：接続テスト、False：Enableを見る）</param>
        /// <param name="connectionPath">接続先指定（1：サーバ、2：ユニット）</param>
        /// <param name="ds">表示されているデータ</param>
        /// <returns>画面に表示されているデータを返した場合はTrue、そうでない場合はFalse</returns>
        static public bool GetData(UInt16 serverID, String tableName, bool isDbConnection, UInt16 connectionPath, out DataSet ds)
        {
            bool retVal = false;
            ds = new DataSet();

            // Only the value 1 selects the server. The value 2 and any other value, including 0,
            // fall to the unit branch. connectionPath is still passed down, so the callee receives
            // it as well.
            if (1 == connectionPath)
            {
                Server server = BusinessManager.Instance().Server;
                // データ取得
                retVal = server.GetFieldList(serverID, tableName, isDbConnection, connectionPath, out ds);
            }
            else
            {
                UnitDiagnosis unitDiagnosis = BusinessManager.Instance().UnitDiagnosis;
                // serverID, tableName and isDbConnection are forwarded unchanged in both branches;
                // only the receiving object differs.
                retVal = unitDiagnosis.GetFieldList(serverID, tableName, isDbConnection, connectionPath, out ds);
            }

            return retVal;
        }
        /// <summary>
        /// 進行状況取得
        /// </summary>
        /// <param name="ds">データセット</param>
        /// <returns>True:成功 False:失敗</returns>
        static public bool GetServerProgress(out DataSet ds)
        {
            Server server = BusinessManager.Instance().Server;

            // Queries only the Server object, which is the one the connectionPath 1 branch of
            // GetData uses.
            return server.GetProgress(out ds);
        }
        /// <summary>
        /// サーバ動作中止
        /// </summary>
        /// <param name="ds">データセット</param>
        /// <returns>True:成功 False:失敗</returns>
        static public bool AbortServerAccess(out DataSet ds)
        {
            Server server = BusinessManager.Instance().Server;

            // Aborts through the same shared Server instance and returns its flag and DataSet.
            return server.AbortDataAccess(out ds);
        }

        #endregion
    }
}
