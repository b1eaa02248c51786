/*
 * Static bridge between the device list screen and the project data. `GetData` reads device rows
 * through `DevicesHelper`, reshapes them into a table built from the `ACCESS_DEVICES` definition,
 * and returns a copy of it inside a new `DataSet`. `SetData` finds the same table by name in the
 * screen's `DataSet` and writes it inside a project-data transaction. Only after a successful
 * commit does it refresh the project's last-updated date. `CheckDeviceDelete` hands off to
 * `CommonCheckIF`.
 */
using System.Data;

using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Process;


using System.Data.OleDb;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    /// <summary>
    /// デバイス一覧画面インターフェースクラス
    /// </summary>
    static public class DeviceListFormIF
    {
        #region 公開メソッド

        /// <summary>
        /// データ取得
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        static public bool GetData(out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

            DevicesHelper devicesHelper = new DevicesHelper( projectDataManager );

            DataTable retDataTable = new DataTable();
            DataTable devicesTable = new DataTable();

            // テーブル取得
            devicesHelper.GetDeviceData( out retDataTable );
            
            // テーブル定義生成
            Common.TableDefinition.CreateDataTable( (ushort)Common.DefinitionID.ACCESS_DEVICES, 
                                                    DefinitionObjects.AccessDevicesTableDefinition.TABLE_NAME, 
                                                    out devicesTable );

            // `devicesTable` is passed by ref, so the table added below is whatever
            // `CommonConvert` leaves in that variable.
            BLInterfaceHelper.CommonConvert( retDataTable, ref devicesTable );

            // A copy is added so the returned `DataSet` holds its own table instance rather than
            // the one the conversion worked on.
            ds.Tables.Add( devicesTable.Copy() );

            // The result is `true` on every path that gets this far; problems in the helpers can
            // only surface as exceptions.
            return true;
        }

        /// <summary>
        /// データ登録
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        static public bool SetData( DataSet ds )
        {
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

            DevicesHelper devicesHelper = new DevicesHelper( projectDataManager );

            ProjectDataHelper projectDataHelper = new ProjectDataHelper( projectDataManager );

            // The transaction starts before the table lookup and the write, so everything
            // `SetDeviceData` changes is committed or rolled back as one unit.
            projectDataManager.BeginProjectDataTransaction();

            // The indexer returns `null` if the caller's `DataSet` has no table with this name;
            // that `null` is then handed to `SetDeviceData`.
            DataTable srcTable = ds.Tables[ DefinitionObjects.AccessDevicesTableDefinition.TABLE_NAME];
            
            // データ登録
            devicesHelper.SetDeviceData( srcTable );

            bool bRet;
            projectDataManager.CommitProjectDataTransaction( out bRet );
            
            // The last-updated date is touched only when the commit reported success. The method
            // still returns `true` either way, so callers cannot see a failed commit from the
            // return value.
            if ( bRet )
            {
                // これまでのすべてのUPDATE文のプロジェクトデータの最終更新日時を取得して、最新のものを
                // プロジェクト概要テーブルの最終更新日時に格納する
                projectDataHelper.SetLastUpdatedDate();
            }

            return true;
        }

        /// <summary>
        /// デバイス削除チェック
        /// </summary>
        /// <param name="deviceIDArray"></param>
        /// <param name="ds"></param>
        /// <returns></returns>
        static public bool CheckDeviceDelete( ushort[] deviceIDArray,
            out DataSet ds )
        {
            // Forwards both the device IDs and the out `DataSet` unchanged.
            return CommonCheckIF.CheckDeviceDelete( deviceIDArray,
                                                    out ds );
        }
        #endregion
    }
}
