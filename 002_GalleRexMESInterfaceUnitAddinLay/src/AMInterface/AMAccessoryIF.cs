/*
 * Exposes add-in accessory operations as static calls that return bool and write any failure into
 * the caller's error DataSet. Stored accessory rows are read and written through AccessoryAccessor
 * on the tool add-in data chosen by TAUse. Controls, byte blobs, images, icons and summaries come
 * from the add-in itself through AddinAdapter. Device type IDs arrive in display form, offset by
 * AMValue.RallevikDeviceKindBase, and are shifted back before they reach the add-in. Edits are
 * wrapped by StartEdit and then FinishEdit or CancelEdit on the same TAUse, and the three
 * optimizer methods share one AccessoryOptimizer instance.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.AdvancedInformationModule.AddinInterface;
using GalleRex.MESInterfaceUnit.AddinLayer.AddinData;
using GalleRex.MESInterfaceUnit.AddinLayer.AddinInfo;
using GalleRex.MESInterfaceUnit.AddinLayer.Common;
using GalleRex.MESInterfaceUnit.AddinLayer.Process;
using System.Data;
using System;

namespace GalleRex.MESInterfaceUnit.AddinLayer.AMInterface
{


    public static class AMAccessoryIF
    {

        /// <summary>
        /// 画面部品取得
        /// </summary>
        /// <param name="devID">デバイスID</param>
        /// <param name="devTypeID">デバイスタイプID (表示用に変換されているので変換後のIDでくること)</param>
        /// <param name="controlList">(Out) コントローラリスト</param>
        /// <param name="errorInfo">エラー情報(In/Out)</param>
        public static bool GetControl( UInt16 devID,
                                       UInt16 devTypeID,
                                       out List<UserControl> controlList,
                                       ref DataSet errorInfo )
        {
            // Display IDs are the add-in ID plus RallevikDeviceKindBase, as built in
            // AddItemsComboDeviceType; the subtraction below undoes that, so with a base of 1000 a
            // devTypeID of 1005 reaches the add-in as 5.
            var ret = AMResult.OK;
            var row = null as DataRow;
            var data = null as Byte[];
            var errs = null as List<TAError>;

            // TABが想定するサイズに逆変換
            var rallevikID = (UInt16)(devTypeID - AMValue.RallevikDeviceKindBase);

            // データを取得
            ret = AccessoryAccessor.GetRow( AddinManager.Instance().ToolAddinData( TAUse.NORMAL ), devID, out row );
            // If the row lookup fails, data stays null and the add-in is still asked for its
            // controls; the lookup result is not reported, because ret is overwritten by the next
            // call.
            if( ret == AMResult.OK )
            {
                var rallevikIdValue = row.Field<UInt16>( "RALLEVIK_ID" );
                // Stored bytes are passed on only when the device's saved add-in ID equals the
                // requested one; after a device type change the blob written by another add-in is
                // not handed over, and data stays null.
                if( rallevikIdValue == rallevikID )
                {
                    data = row.Field<Byte[]>( "DATA" );
                }
            }

            // コントローラを取得
            ret = AddinAdapter.GetAccessorySettingControl( rallevikID, data, out controlList, out errs );
            if( ret != AMResult.OK )
            {
                // Only the three listed codes fill errorInfo, and only the first two carry the
                // add-in's error list; any other non-OK result returns false with errorInfo left
                // as it was.
                switch( ret )
                {
                    case AMResult.ADDIN_ERROR      :
                        AddinError.CreateErrorInfoB( ref errorInfo,
                                                     AddinError.Code.AMIF_TA_ERR, AddinError.SubCode.ACS_GETCONT_ERR,
                                                     rallevikID, errs );
                        break;
                    case AMResult.ADDIN_EXCEPTION  :
                        AddinError.CreateErrorInfoB( ref errorInfo,
                                                     AddinError.Code.AMIF_TA_EXC, AddinError.SubCode.ACS_GETCONT_EXC,
                                                     rallevikID, errs );
                        break;
                    case AMResult.NO_ADDIN         :
                        AddinError.CreateErrorInfoB( ref errorInfo,
                                                     AddinError.Code.AMIF_AM_ERR, AddinError.SubCode.ACS_GETCONT_NOADDIN );
                        break;
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// GUIコントローラよりデータ更新
        /// </summary>
        /// <param name="devID">デバイスID</param>
        /// <param name="devTypeID">デバイスタイプID (表示用に変換されているので変換後のIDでくること)</param>
        /// <param name="controlList">GUIコントローラ(AddinMain->GetAccessorySettingControl()にて生成したもの)</param>
        /// <param name="errorInfo">エラー情報(In/Out)</param>
        public static bool SetData( UInt16 devID,
                                    UInt16 devTypeID,
                                    List<UserControl> controlList,
                                    ref DataSet errorInfo )
        {
            var ret = AMResult.OK;

            // TABが想定するサイズに逆変換
            var rallevikID = (UInt16)(devTypeID - AMValue.RallevikDeviceKindBase);

            // データを取得
            var data = null as Byte[];
            var errs = null as List<TAError>;
            // The add-in turns the controls it built in GetControl back into a byte blob, and errs
            // carries its own error list into the error info.
            ret = AddinAdapter.GetAccessoryBinary( rallevikID, controlList, out data, out errs );
            if( ret != AMResult.OK )
            {
                AddinError.CreateErrorInfo( ref errorInfo,
                                            AddinError.Code.ACS_SETDATA_GET_ERR, AddinError.SubCode.ACS_SETDATA_GET_ERR,
                                            rallevikID, errs );
                return false;
            }

            // データを設定
            ret = AccessoryAccessor.SetData( AddinManager.Instance().ToolAddinData( TAUse.NORMAL ), devID, rallevikID, data );
            if( ret != AMResult.OK )
            {
                AddinError.CreateErrorInfoB( ref errorInfo,
                                             AddinError.Code.AMIF_AM_ERR, AddinError.SubCode.ACS_SETDATA_SET_ERR );
                return false;
            }

            return true;
        }

        /// <summary>
        /// アクセサリデータのコピー
        /// </summary>
        /// <param name="srcDevID">コピー元デバイスID</param>
        /// <param name="dstDevID">コピー先デバイスID</param>
        public static bool CopyData( UInt16 srcDevID,
                                     UInt16 dstDevID,
                                     ref DataSet errorInfo )
        {
            // Copies the stored accessory row of srcDevID to dstDevID in the NORMAL data; every
            // failure maps to the same single error code.
            var ret = AccessoryAccessor.CopyData( AddinManager.Instance().ToolAddinData( TAUse.NORMAL ), srcDevID, dstDevID );
            if( ret != AMResult.OK )
            {
                AddinError.CreateErrorInfoB( ref errorInfo,
                                             AddinError.Code.AMIF_AM_ERR, AddinError.SubCode.ACS_COPYDATA_ERR );
                return false;
            }

            return true;
        }

        /// <summary>
        /// アクセサリデータの削除
        /// </summary>
        /// <param name="devID">デバイスID</param>
        public static bool RemoveData( UInt16 devID,
                                       ref DataSet errorInfo )
        {
            var ret = AccessoryAccessor.RemoveData( AddinManager.Instance().ToolAddinData( TAUse.NORMAL ), devID );
            if( ret != AMResult.OK )
            {
                AddinError.CreateErrorInfoB( ref errorInfo,
                                             AddinError.Code.AMIF_AM_ERR, AddinError.SubCode.ACS_REMOVEDATA_ERR );
                return false;
            }
            // Version info is refreshed only after a successful removal.
            AddinManager.Instance().UpdateVersionInfo( TAUse.NORMAL );

            return true;
        }

        /// <summary>
        /// ProjectManagerで保持するデバイスタイプConboボックス向けの一覧に対して、使用可能なアドインの情報を追加する
        /// </summary>
        public static bool AddItemsComboDeviceType( ref Tuple<UInt16, String, String>[] items )
        {
            // Works on a list copy because an array has a fixed size; the caller's entries keep
            // their order, add-in entries are appended after them, and the ref array is replaced
            // at the end.
            var items2 = new List<Tuple<UInt16, String, String>>( items );

            var table = null as DataTable;
            AddinInfoAccessor.GetAllData( AddinManager.Instance().ToolAddinInfo, out table );
            foreach( DataRow row in table.Rows )
            {
                // The unboxing cast needs STT stored as UInt16, which the ADDIN schema declares.
                var stt = (UInt16)row["STT"];

                // 無効状態のアドインはコンボボックスに表示しない
                if( AMInstallState.Disable != stt )
                {
                    // Each entry is (display device type, DEV_NM, empty string); the device type
                    // adds RallevikDeviceKindBase to the add-in ID, the inverse of the subtraction
                    // in GetControl, SetData, GetImage and GetIcon.
                    items2.Add(
                              Tuple.Create(
                                          (UInt16)( row.Field<UInt16>( "RALLEVIK_ID" ) + AMValue.RallevikDeviceKindBase ),
                                          row["DEV_NM"].ToString(),
                                          String.Empty
                                          )
                              );
                }
            }

            items = items2.ToArray();

            // There is no failure path, so the method returns true whenever it completes.
            return true;
        }

        /// <summary>
        /// アドイン情報からデバイスタイプに対応する画像(16x16)を取得する
        /// </summary>
        /// <param name="devTypeID">デバイスタイプID (表示用に変換されているので変換後のIDでくること)</param>
        /// <param name="image">(Out) 画像 (アドイン情報なければnull)</param>
        /// <param name="errorInfo">エラー情報(In/Out)</param>
        public static bool GetImage( UInt16 devTypeID,
                                     out Image image,
                                     ref DataSet errorInfo )
        {
            var ret = AMResult.OK;

            // 画像はnullがあり得るので初期化
            image = null;

            // TABが想定するサイズに逆変換
            var rallevikID = (UInt16)(devTypeID - AMValue.RallevikDeviceKindBase);

            ret = AddinAdapter.GetAccessoryImage( rallevikID, out image );
            if( ret != AMResult.OK )
            {
                // Same code mapping as in GetControl but without an add-in error list; other
                // non-OK codes return false without error info.
                switch( ret )
                {
                    case AMResult.ADDIN_ERROR      :
                        AddinError.CreateErrorInfoB( ref errorInfo,
                                                     AddinError.Code.AMIF_TA_ERR, AddinError.SubCode.ACS_GETIMAGE_ERR,
                                                     rallevikID );
                        break;
                    case AMResult.ADDIN_EXCEPTION  :
                        AddinError.CreateErrorInfoB( ref errorInfo,
                                                     AddinError.Code.AMIF_TA_EXC, AddinError.SubCode.ACS_GETIMAGE_EXC,
                                                     rallevikID );
                        break;
                    case AMResult.NO_ADDIN         :
                        AddinError.CreateErrorInfoB( ref errorInfo,
                                                     AddinError.Code.AMIF_AM_ERR, AddinError.SubCode.ACS_GETIMAGE_NOADDIN );
                        break;
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// アドイン情報からデバイスタイプに対応するアイコン(16x16)を取得する
        /// </summary>
        /// <param name="devTypeID">デバイスタイプID (表示用に変換されているので変換後のIDでくること)</param>
        /// <param name="icon">(Out) アイコン (アドイン情報なければnull)</param>
        /// <param name="errorInfo">エラー情報(In/Out)</param>
        public static bool GetIcon( UInt16 devTypeID,
                                    out Icon icon,
                                    ref DataSet errorInfo )
        {
            var ret = AMResult.OK;

            // 画像はnullがあり得るので初期化
            icon = null;

            // TABが想定するサイズに逆変換
            var rallevikID = (UInt16)(devTypeID - AMValue.RallevikDeviceKindBase);

            ret = AddinAdapter.GetAccessoryIcon( rallevikID, out icon );
            if( ret != AMResult.OK )
            {
                // Same mapping as GetImage, with the icon sub-codes.
                switch( ret )
                {
                    case AMResult.ADDIN_ERROR      :
                        AddinError.CreateErrorInfoB( ref errorInfo,
                                                     AddinError.Code.AMIF_TA_ERR, AddinError.SubCode.ACS_GETICON_ERR,
                                                     rallevikID );
                        break;
                    case AMResult.ADDIN_EXCEPTION  :
                        AddinError.CreateErrorInfoB( ref errorInfo,
                                                     AddinError.Code.AMIF_TA_EXC, AddinError.SubCode.ACS_GETICON_EXC,
                                                     rallevikID );
                        break;
                    case AMResult.NO_ADDIN         :
                        AddinError.CreateErrorInfoB( ref errorInfo,
                                                     AddinError.Code.AMIF_AM_ERR, AddinError.SubCode.ACS_GETICON_NOADDIN );
                        break;
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// デバイスID指定で通信ルートを取得する
        /// </summary>
        public static bool GetCommunicationRoute( UInt16 devID,
                                                  out string routeStr )
        {
            var ret = AMResult.OK;

            // routeStr keeps this default on every false return, so callers can show it without
            // checking the result.
            routeStr = AMValue.NotSetString;

            var row = null as DataRow;
            ret = AccessoryAccessor.GetRow( AddinManager.Instance().ToolAddinData( TAUse.NORMAL ), devID, out row );
            if( ret != AMResult.OK )
            {
                return false;
            }

            var errs = null as List<TAError>;

            var rallevikId = row.Field<UInt16>( "RALLEVIK_ID" );
            // The summaries call takes a list of blobs, so a one-element list is built and only
            // the first summary is read.
            var dataList = new List<Byte[]>();

            var data = row.Field<Byte[]>( "DATA" );
            dataList.Add( data );

            var summaries = null as List<AccessorySummary>;
            ret = AddinAdapter.GetAccessorySummaries( rallevikId, dataList, out summaries, out errs );
            // An empty summary list counts as failure and is checked before summaries[0] is
            // indexed.
            if( ret != AMResult.OK || summaries.Count == 0 )
            {
                return false;
            }
            else if( summaries[0].CommunicationRoute == null )  // OPDで未定義の場合、デフォルト表記とする
            {
                routeStr = AMValue.NotSetString;
            }
            else
            {
                routeStr = summaries[0].CommunicationRoute;
            }

            return true;
        }

        /// <summary>
        /// 指定したデバイスが所属するOPD IDを取得する
        /// </summary>
        public static bool GetRallevikID( UInt16 devID,
                                     out UInt16 rallevikID,
                                     TAUse use )
        {
            var ret = AMResult.OK;

            // rallevikID stays 0 whenever no row is found for devID.
            rallevikID = 0;

            var row = null as DataRow;
            // Unlike the other lookups here, the data set is chosen by use, so it can read the
            // ONESHOT copy as well as NORMAL.
            ret = AccessoryAccessor.GetRow( AddinManager.Instance().ToolAddinData( use ), devID, out row );
            if( ret != AMResult.OK )
            {
                return false;
            }

            rallevikID = row.Field<UInt16>( "RALLEVIK_ID" );

            return true;
        }

        /// <summary>
        /// DB 編集開始
        /// </summary>
        public static void StartEdit( TAUse use = TAUse.NORMAL )
        {
            // Each TAUse has its own tool add-in data, so StartEdit, FinishEdit and CancelEdit
            // must be given the same use to act on one transaction.
            AddinManager.Instance().ToolAddinData( use ).TransactionStart();
        }

        /// <summary>
        /// DB 編集終了
        /// </summary>
        public static void FinishEdit( TAUse use = TAUse.NORMAL )
        {
            // Version info is updated before TransactionCommit, while the edit opened by StartEdit
            // is still open.
            AddinManager.Instance().UpdateVersionInfo( use );
            AddinManager.Instance().ToolAddinData( use ).TransactionCommit();
        }

        /// <summary>
        /// DB 編集のキャンセル
        /// </summary>
        public static void CancelEdit( TAUse use = TAUse.NORMAL )
        {
            AddinManager.Instance().ToolAddinData( use ).TransactionRollback();
        }

        /// <summary>
        /// データ最適化開始
        /// </summary>
        /// <param name="isOneShot">オンライン操作前ならtrue</param>
        public static void InitializeOptimize( bool isOneShot = false )
        {
            // オンライン操作が行われる前か
            AccessoryOptimizer.OneShotFlag = isOneShot;
            // OneShotFlag is static and is set first, so Initialize already sees the new value.
            AccessoryOptimizer.Instance().Initialize();
        }

        /// <summary>
        /// デバイスID変更履歴追加
        /// </summary>
        /// <param name="preDevID">変更前デバイスID</param>
        /// <param name="newDevID">変更後デバイスID</param>
        public static void ChangeDeviceID( UInt16 preDevID, UInt16 newDevID )
        {
            UInt16 rallevikID = 0;
            // An ID change is recorded only for a device that has an accessory row in the NORMAL
            // data; any other device is skipped without notice.
            var ret = GetRallevikID( preDevID, out rallevikID, TAUse.NORMAL );
            if( ret )
            {
                AccessoryOptimizer.Instance().KeepChangeDevIDInfo( preDevID, newDevID );
            }
        }

        /// <summary>
        /// データ最適化開始
        /// </summary>
        public static bool OptimizeData()
        {
            // Runs SetData on the same optimizer instance that InitializeOptimize reset and
            // ChangeDeviceID fed, and returns its result unchanged.
            var ret = AccessoryOptimizer.Instance().SetData();

            return ret;
        }
    }


}
