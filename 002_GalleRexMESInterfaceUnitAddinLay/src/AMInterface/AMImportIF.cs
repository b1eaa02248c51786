/*
 * Copies add-in data rows from the import tool add-in data into the normal tool add-in data,
 * giving them new IDs, and fills in data-address binaries for combined devices in a project.
 * ImportAccessory and ImportDataAddress read one row from the TAUse.IMPORT data and clone it. They
 * overwrite its key columns and write the clone to the TAUse.NORMAL data. SupplyLackOfAddinData
 * walks the project's device, tag and component tables and asks the add-in adapter for each
 * combined device's binary. StartEdit, FinishEdit and CancelEdit wrap a transaction around that
 * same normal data, so the import methods' writes land in whatever transaction they control.
 */
#region  Using directives

using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel.Composition;
using System.Windows.Forms;

// 20170716 BUG_0080 STEP2 CPUSpecificationInfo.xmlを静的に参照するよう変更 start
// 20170716 BUG_0080 STEP2 CPUSpecificationInfo.xmlを静的に参照するよう変更 end

using GalleRex.AdvancedInformationModule.AddinInterface;

using GalleRex.MESInterfaceUnit.AddinLayer.AddinData;

using GalleRex.MESInterfaceUnit.AddinLayer.Common;
using GalleRex.MESInterfaceUnit.CommonLayer;
using GalleRex.MESInterfaceUnit.AddinLayer.Process;

// 20170221 BUG_0059 表追加対応 start
// 20170221 BUG_0059 表追加対応 end

using VersionInfo = GalleRex.AdvancedInformationModule.AddinInterface.VersionInfo;

#endregion

namespace GalleRex.MESInterfaceUnit.AddinLayer.AMInterface
{
    /// <summary>
    /// アドインにプロジェクトデータインポートに必要なデータを要求する場合のインターフェイス。
    /// </summary>
    public static class AMImportIF
    {
        /// <summary>
        /// ツールアドインを読み込む。 (組合せデバイスエクスポート用)
        /// </summary>
        /// <param name="srcDevID">取代えて登録するCPUのデバイスID</param>
        ///<param name="dstDevID">置換え後のCPUのデバイスID</param>
        /// <param name="errorInfo">エラー情報を格納する為のDataSet</param>
        /// <returns></returns>
        public static bool ImportAccessory(ushort srcDevID, ushort dstDevID, ref DataSet errorInfo)
        {
            // The NG start value is always replaced by the GetRow result before it is tested.
            AMResult result = AMResult.NG;
            DataRow srcDataRow;
            //　アドインから取代え元のデータ操作に使う為のデータを取得する。
            result = AccessoryAccessor.GetRow(AddinManager.Instance().ToolAddinData(TAUse.IMPORT), srcDevID, out srcDataRow);
            if (result != AMResult.OK)
            {
                // On a read failure, an error entry with the accessory get sub code is added to
                // errorInfo and false is returned before anything is written to the normal add-in
                // data.
                AddinError.CreateErrorInfoB(ref errorInfo, AddinError.Code.AMIF_AM_ERR, AddinError.SubCode.IMP_ADDACS_GETERR, null);
                return false;
            }

            // 取出したデータ行をベースに置換え先の行を作成する
            DataRow destDataRow = srcDataRow.Table.NewRow();
            // NewRow gives a detached row with the source table's schema, so the import table is
            // not changed; copying ItemArray carries every column value across before the key is
            // replaced.
            destDataRow.ItemArray = srcDataRow.ItemArray;

            // 置換え先データで上書きする部分
            destDataRow["DEV_ID"] = dstDevID;

            // アドインに追加情報テーブルへ上書きデータを書込む
            result = AccessoryAccessor.SetRow(AddinManager.Instance().ToolAddinData(TAUse.NORMAL), destDataRow);
            if (result != AMResult.OK)
            {
                // A write failure is reported with the accessory set sub code; the cloned row has
                // not been stored.
                AddinError.CreateErrorInfoB(ref errorInfo, AddinError.Code.AMIF_AM_ERR, AddinError.SubCode.IMP_ADDACS_SETERR, null);
                return false;
            }
            // True means the row was read from import data and stored in normal data under
            // dstDevID.
            return true;
        }

        /// <summary>
        /// ツールアドインを読み込む。 (組合せデバイスエクスポート用)
        /// </summary>
        /// <param name="srcTagID">取代えて登録する設定器タグのタグID</param>
        ///<param name="srcCompID">取代えて登録す部品のコンポーネントID</param>
        ///<param name="dstTagID">置換え後の設定器タグのタグID</param>
        ///<param name="dstCompID">置換え後の部品のコンポーネントID</param>
        ///<param name="dstDevID">置換え後のデバイスID</param>
        /// <param name="errorInfo">エラー情報を格納する為のDataSet</param>
        /// <returns></returns>
        public static bool ImportDataAddress(ushort srcTagID, ushort srcCompID, ushort dstTagID, ushort dstCompID, ushort dstDevID, ref DataSet errorInfo)
        {
            // Same read, clone and write pattern as ImportAccessory, but the source row is keyed
            // by tag and component ID.
            AMResult result = AMResult.NG;
            DataRow srcDataRow;
            // アドインから取代え元のデータ操作に使う為のデータを取得する。
            result = DataAddressAccessor.GetRow(AddinManager.Instance().ToolAddinData(TAUse.IMPORT)
                                                      , srcTagID, srcCompID, out srcDataRow);
            if (result != AMResult.OK)
            {
                // Failing to find or read the source row stops the method with the data-address
                // get sub code.
                AddinError.CreateErrorInfoB(ref errorInfo, AddinError.Code.AMIF_AM_ERR, AddinError.SubCode.IMP_ADDADR_GETERR, null);
                return false;
            }

            // 取出したデータ行をベースに置換え先の行を作成する
            DataRow destDataRow = srcDataRow.Table.NewRow();
            destDataRow.ItemArray = srcDataRow.ItemArray;

            // 置換え先データで上書きする部分
            destDataRow["TAG_ID"] = dstTagID;
            // All three keys are replaced, e.g. a row for tag 5, component 2 is stored again as
            // dstTagID, dstCompID, dstDevID with its other columns unchanged.
            destDataRow["COMP_ID"] = dstCompID;
            destDataRow["DEV_ID"] = dstDevID;

            // アドインに追加情報テーブルへ上書きデータを書込む
            result = DataAddressAccessor.SetRow(AddinManager.Instance().ToolAddinData(TAUse.NORMAL), destDataRow);
            if (result != AMResult.OK)
            {
                // A failed write is reported with the data-address set sub code.
                AddinError.CreateErrorInfoB(ref errorInfo, AddinError.Code.AMIF_AM_ERR, AddinError.SubCode.IMP_ADDADR_SETERR, null);
                return false;
            }
            // Success means the cloned row was handed to the normal add-in data.
            return true;
        }

        /// <summary>
        /// ツールアドインを読み込む。(組合せエクスポートでの置換えマップ数よりも、
        /// エクスポートデバイス数が多い場合に使う。)
        /// </summary>
        /// <param name="projectData">プロジェクトデータ</param>
        /// <param name="errorInfo">エラー情報を格納する為のDataSe</param>
        /// <returns></returns>
        public static bool SupplyLackOfAddinData(DataSet projectData, ref DataSet errorInfo)
        {
            // Each adapter and accessor call below overwrites this value before it is tested.
            AMResult result = AMResult.NG;

            // Columns read below: DEV_ID and DEV_TYP_CD from DEV, TG_ID from DEV_TAG, and DEV_ID,
            // TG_ID and CMPNT_ID from CMPNT.
            DataTable devTbl = projectData.Tables["DEV"];
            DataTable tagTbl = projectData.Tables["DEV_TAG"];
            DataTable cmpTbl = projectData.Tables["CMPNT"];

            // 生成したツールアドインをデバイスだけたくさん持っているプロジェクトに入れる時は
            // 通常ツールアドインをいれる。
            ToolAddinData toolAddin = AddinManager.Instance().ToolAddinData(TAUse.NORMAL);

            // Maps each combined device ID to its type offset; the offset, not the raw type code,
            // is later passed to the adapter.
            Dictionary<ushort, ushort> devIdToTypIdx = new Dictionary<ushort, ushort>();
            foreach (DataRow dr in devTbl.Rows)
            {
                // デバイスID
                ushort devId = dr.Field<ushort>("DEV_ID");
                // デバイス種別コード
                ushort devTyp = dr.Field<ushort>("DEV_TYP_CD");

                // Only devices whose type code lies in the inclusive range
                // RallevikDeviceKindBase..RallevikDeviceKindMax count as combined devices; the stored value
                // is the offset from the base, e.g. a type code of base + 3 is kept as 3.
                if (AMValue.RallevikDeviceKindBase <= devTyp && devTyp <= AMValue.RallevikDeviceKindMax)
                {
                    ushort idx = (ushort)(devTyp - AMValue.RallevikDeviceKindBase);
                    // If a device ID appears twice, only the first row's offset is kept.
                    if (!devIdToTypIdx.ContainsKey(devId))
                    {
                        devIdToTypIdx.Add(devId, idx);
                    }
                }
            }
            // Second pass: only components whose DEV_ID was recorded as a combined device are
            // processed; other components are skipped.
            foreach (DataRow dr in cmpTbl.Rows)
            {
                // 組合せデバイスに属する部品なら
                ushort devId = dr.Field<ushort>("DEV_ID");
                if (devIdToTypIdx.ContainsKey(devId))
                {
                    // 組合せデバイスの設置情報を持ち出す際に必要な情報を取り出す
                    ushort tagId = dr.Field<ushort>("TG_ID");
                    ushort cmpId = dr.Field<ushort>("CMPNT_ID");

                    // タグIDに紐付くタグ情報を出す
                    DataRow[] tagRows = tagTbl.Select(String.Format("{0} = {1}", "TG_ID", tagId));
                    if(tagRows == null || tagRows.Length == 0)
                    {
                        // A component whose tag ID has no tag row ends the whole method with
                        // false.
                        AddinError.CreateErrorInfoB(ref errorInfo, AddinError.Code.AMIF_AM_ERR, AddinError.SubCode.IMP_SUPPLY_NO_COMPROW, null);
                        return false;
                    }
                    // When several tag rows match, only the first is used.
                    DataRow tagRow = tagRows[0];

                    // The token combines the tag row and the component row as the source for the
                    // adapter's binary.
                    DeviceTagComponentToken getDataSource = DataAddressAccessor.CreateDeviceTagComponentToken(tagRow, dr);
                    // アドインを生成し、そのデバイスのCPU設置情報を手に入れる
                    ushort targetDevTyp = devIdToTypIdx[devId];
                    byte[] binary ;
                    List<TAError> addinError;
                    // The adapter receives the type offset and returns the binary plus its own
                    // error list; that list is not copied into errorInfo.
                    result = AddinAdapter.GetDataAddressBinary(targetDevTyp, getDataSource, out binary, out addinError);
                    if (result != AMResult.OK)
                    {
                        AddinError.CreateErrorInfoB(ref errorInfo, AddinError.Code.AMIF_AM_ERR, AddinError.SubCode.IMP_SUPPLY_GETBIN_ERR, null);
                        return false;
                    }
                    // アドインに返ってきたデータを対象に情報を戻す
					result = DataAddressAccessor.SetData(toolAddin, tagId, cmpId, devId, binary);
                    if (result != AMResult.OK)
                    {
                        // Returning here leaves writes from earlier components in the normal data;
                        // rolling back needs CancelEdit.
                        AddinError.CreateErrorInfoB(ref errorInfo, AddinError.Code.AMIF_AM_ERR, AddinError.SubCode.IMP_SUPPLY_SETBIN_ERR, null);
                        return false;
                    }
                }
            }
            // Also true when the project has no combined devices or no matching components.
            return true;
        }

        /// <summary>
        /// アドインデータ編集のトランザクション開始
        /// </summary>
        public static void StartEdit()
        {
            // Opens a transaction on the normal add-in data, which the import methods write to.
            AddinManager.Instance().ToolAddinData(TAUse.NORMAL).TransactionStart();
        }
        /// <summary>
        /// アドインデータ編集の完了
        /// </summary>
        public static void FinishEdit()
        {
            // Version info is updated first, while the transaction is still open, then the changes
            // are committed.
            AddinManager.Instance().UpdateVersionInfo(TAUse.NORMAL);
            AddinManager.Instance().ToolAddinData(TAUse.NORMAL).TransactionCommit();
        }
        /// <summary>
        /// アドインデータ編集の取消し
        /// </summary>
        public static void CancelEdit()
        {
            // Discards changes made to the normal add-in data since the transaction started.
            AddinManager.Instance().ToolAddinData(TAUse.NORMAL).TransactionRollback();
        }
    }
}
