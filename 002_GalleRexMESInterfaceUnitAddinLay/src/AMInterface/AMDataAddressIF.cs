/*
 * Exposes static entry points through which the host edits, stores and checks data address
 * settings for device tags and components. Requests that need device knowledge turn devTypeID into
 * a plug-in ID and go through AddinAdapter. Storage requests call DataAddressAccessor on
 * AddinManager.Instance().ToolAddinData(TAUse.NORMAL) with no plug-in involved. Each bool method
 * turns a non-OK AMResult into an entry in the caller's errorInfo DataSet and returns false.
 * StartEdit, FinishEdit and CancelEdit drive a transaction on that shared data, and the Change
 * methods feed DataAddressOptimizer, which InitializeOptimize sets up and OptimizeData runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel.Composition;
using GalleRex.MESInterfaceUnit.AddinLayer.AddinInfo;
using GalleRex.MESInterfaceUnit.AddinLayer.AddinData;
using GalleRex.MESInterfaceUnit.AddinLayer.Common;
using GalleRex.MESInterfaceUnit.AddinLayer.Process;
using GalleRex.AdvancedInformationModule.AddinInterface;

namespace GalleRex.MESInterfaceUnit.AddinLayer.AMInterface
{
    /// <summary>
    /// mcDataAddress編集ツールアドイン　インタフェース
    /// </summary>
    public static class AMDataAddressIF
    {
        /// <summary>
        /// データアドレス編集UIを取得
        /// </summary>
        /// <param name="devTypeID">機種種類ID</param>
        /// <param name="dataAddressName">データアドレス文字列</param>
        /// <param name="controlList">UserControlへの参照</param>
        /// <param name="errorInfo">エラー情報（INPUT/OUTPUT引数）</param>
        /// <returns>正常に終了した場合：true／エラーが発生した場合：false</returns>
        public static bool GetControl(ushort devTypeID, string dataAddressName, out List<UserControl> controlList, ref DataSet errorInfo)
        {
            AMResult result = AMResult.OK;

            // 機種種類IDからツールアドイン種類IDを求める
            ushort rallevik = (ushort)(devTypeID - AMValue.RallevikDeviceKindBase);

            // The plug-in ID comes from subtracting AMValue.RallevikDeviceKindBase from devTypeID in 16
            // bits. For example, devTypeID = RallevikDeviceKindBase + 3 gives 3. If devTypeID is below
            // the base, an unchecked cast wraps to a large value instead of failing. The same
            // derivation is repeated in every method that takes devTypeID.
            result = AddinAdapter.GetDataAddressControl(rallevik, dataAddressName, out controlList);
            // Any result other than OK makes the method return false. The switch fills errorInfo
            // only for the three failure kinds it names. Any other non-OK value matches no case,
            // so the method returns false with errorInfo unchanged. The same holds for every
            // switch below.
            if (result != AMResult.OK)
            {
                switch (result)
                {
                    // For ADDIN_ERROR, the command-specific code pair and the plug-in ID go
                    // through CreateErrorInfo. GetDataAddressControl yields no message list, so
                    // none is attached, unlike the other adapter calls in this class.
                    case AMResult.ADDIN_ERROR:
                        AddinError.CreateErrorInfo(
                            ref errorInfo,
                            AddinError.Code.ADR_GETCONT_ERR,
                            AddinError.SubCode.ADR_GETCONT_ERR,
                            rallevik);
                        break;
                    // ADDIN_EXCEPTION uses the shared AMIF_TA_EXC code with a per-command subcode
                    // through CreateErrorInfoB, and still carries the plug-in ID.
                    case AMResult.ADDIN_EXCEPTION:
                        AddinError.CreateErrorInfoB(
                            ref errorInfo,
                            AddinError.Code.AMIF_TA_EXC,
                            AddinError.SubCode.ADR_GETCONT_EXC,
                            rallevik);
                        break;
                    // NO_ADDIN records only AMIF_AM_ERR and a subcode. The plug-in ID is not
                    // passed, so the entry does not say which ID had no plug-in.
                    case AMResult.NO_ADDIN:
                        AddinError.CreateErrorInfoB(
                            ref errorInfo,
                            AddinError.Code.AMIF_AM_ERR,
                            AddinError.SubCode.ADR_GETCONT_NOADDIN);
                        break;
                }
                // controlList keeps whatever the adapter assigned before it failed, so callers
                // should go by the false return rather than by the list.
                return false;
            }

            return true;
        }

        /// <summary>
        /// データアドレス情報を取得
        /// </summary>
        /// <param name="devTypeID">機種種類ID</param>
        /// <param name="controlList">編集済みUserControlへの参照</param>
        /// <param name="dataAddressName">編集されたデータアドレス文字列</param>
        /// <param name="errorInfo">エラー情報（INPUT/OUTPUT引数）</param>
        /// <returns>正常に終了した場合：true／エラーが発生した場合：false</returns>
        public static bool GetDataAddressInfo(ushort devTypeID, List<UserControl> controlList, out string dataAddressName, ref DataSet errorInfo)
        {
            AMResult result = AMResult.OK;
            List<TAError> messageList;

            // 機種種類IDからツールアドイン種類IDを求める
            ushort rallevik = (ushort)(devTypeID - AMValue.RallevikDeviceKindBase);

            // Reads the controls back into one address string, the reverse direction of GetControl
            // according to the parameter docs. messageList holds the plug-in's messages, which are
            // attached to the entry on ADDIN_ERROR and ADDIN_EXCEPTION.
            result = AddinAdapter.GetDataAddressName(rallevik, controlList, out dataAddressName, out messageList);
            if (result != AMResult.OK)
            {
                switch (result)
                {
                    case AMResult.ADDIN_ERROR:
                        AddinError.CreateErrorInfo(
                            ref errorInfo,
                            AddinError.Code.ADR_GETINFO_ERR,
                            AddinError.SubCode.ADR_GETINFO_ERR,
                            rallevik,
                            messageList);
                        break;
                    case AMResult.ADDIN_EXCEPTION:
                        AddinError.CreateErrorInfoB(
                            ref errorInfo,
                            AddinError.Code.AMIF_TA_EXC,
                            AddinError.SubCode.ADR_GETINFO_EXC,
                            rallevik,
                            messageList);
                        break;
                    case AMResult.NO_ADDIN:
                        AddinError.CreateErrorInfoB(
                            ref errorInfo,
                            AddinError.Code.AMIF_AM_ERR,
                            AddinError.SubCode.ADR_GETINFO_NOADDIN);
                        break;
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// データアドレス情報をデバイステーブルに設定
        /// </summary>
        /// <param name="devTypeID">機種種類ID</param>
        /// <param name="tagID">データタグID</param>
        /// <param name="compID">コンポーネントID</param>
        /// <param name="devID">デバイスID</param>
        /// <param name="tagCompToken">データタグ－コンポーネント単位の情報</param>
        /// <param name="errorInfo">エラー情報（INPUT/OUTPUT引数）</param>
        /// <returns>正常に終了した場合：true／エラーが発生した場合：false</returns>
        public static bool SetData(ushort devTypeID, ushort tagID, ushort compID, ushort devID, DeviceTagComponentToken tagCompToken, ref DataSet errorInfo)
        {
            AMResult result = AMResult.OK;
            // binary links the two phases below: the plug-in fills it from the token, and the
            // accessor then stores it without interpreting it.
            byte[] binary;
            List<TAError> messageList;

            // 機種種類IDからツールアドイン種類IDを求める
            ushort rallevik = (ushort)(devTypeID - AMValue.RallevikDeviceKindBase);

            // Binaryを取得
            result = AddinAdapter.GetDataAddressBinary(rallevik, tagCompToken, out binary, out messageList);
            // Phase one: the plug-in encodes tagCompToken as bytes. On failure the method returns
            // before DataAddressAccessor.SetData is reached, so nothing is written to the table.
            if (result != AMResult.OK)
            {
                switch (result)
                {
                    case AMResult.ADDIN_ERROR:
                        AddinError.CreateErrorInfo(
                            ref errorInfo,
                            AddinError.Code.ADR_SETDATA_GET_ERR,
                            AddinError.SubCode.ADR_SETDATA_GET_ERR,
                            rallevik,
                            messageList);
                        break;
                    case AMResult.ADDIN_EXCEPTION:
                        AddinError.CreateErrorInfoB(
                            ref errorInfo,
                            AddinError.Code.AMIF_TA_EXC,
                            AddinError.SubCode.ADR_SETDATA_GET_EXC,
                            rallevik,
                            messageList);
                        break;
                    case AMResult.NO_ADDIN:
                        AddinError.CreateErrorInfoB(
                            ref errorInfo,
                            AddinError.Code.AMIF_AM_ERR,
                            AddinError.SubCode.ADR_SETDATA_GET_NOADDIN);
                        break;
                }
                return false;
            }

            // アドイン知識を使わずにDataTableへ設定
            result = DataAddressAccessor.SetData(AddinManager.Instance().ToolAddinData(TAUse.NORMAL), tagID, compID, devID, binary);
            // Phase two stores binary for tagID, compID and devID in the NORMAL data. No plug-in
            // is involved, so only AMIF_AM_ERR with the SETDATA_SET subcode is recorded. This
            // keeps storage failures apart from the SETDATA_GET codes of phase one.
            if (result != AMResult.OK)
            {
                AddinError.CreateErrorInfoB(
                    ref errorInfo,
                    AddinError.Code.AMIF_AM_ERR,
                    AddinError.SubCode.ADR_SETDATA_SET_ERR);
                return false;
            }

            return true;
        }

        /// <summary>
        /// データアドレス情報リストを取得
        /// </summary>
        /// <param name="devTypeID">機種種類ID</param>
        /// <param name="tagCompToken">データタグ－コンポーネント単位の情報</param>
        /// <param name="dataAddrNames">編集されたデータアドレス文字列リスト</param>
        /// <param name="errorInfo">エラー情報（INPUT/OUTPUT引数）</param>
        /// <returns>正常に終了した場合：true／エラーが発生した場合：false</returns>
        public static bool GetDataAddressNameList(ushort devTypeID, DeviceTagComponentToken tagCompToken, out DataAddressName dataAddrNames, ref DataSet errorInfo)
        {
            AMResult result = AMResult.OK;
            List<TAError> messageList;

            // 機種種類IDからツールアドイン種類IDを求める
            ushort rallevik = (ushort)(devTypeID - AMValue.RallevikDeviceKindBase);

            // Asks the plug-in for the address strings of one tag-component pair. The result comes
            // back as a DataAddressName object, not as a plain list.
            result = AddinAdapter.GetDataAddressNames(rallevik, tagCompToken, out dataAddrNames, out messageList);
            if (result != AMResult.OK)
            {
                switch (result)
                {
                    case AMResult.ADDIN_ERROR:
                        AddinError.CreateErrorInfo(
                            ref errorInfo,
                            AddinError.Code.ADR_GETNAME_ERR,
                            AddinError.SubCode.ADR_GETNAME_ERR,
                            rallevik,
                            messageList);
                        break;
                    case AMResult.ADDIN_EXCEPTION:
                        AddinError.CreateErrorInfoB(
                            ref errorInfo,
                            AddinError.Code.AMIF_TA_EXC,
                            AddinError.SubCode.ADR_GETNAME_EXC,
                            rallevik,
                            messageList);
                        break;
                    case AMResult.NO_ADDIN:
                        AddinError.CreateErrorInfoB(
                            ref errorInfo,
                            AddinError.Code.AMIF_AM_ERR,
                            AddinError.SubCode.ADR_GETNAME_NOADDIN);
                        break;
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// データアドレス情報リストを取得(配列機種用)
        /// </summary>
        /// <param name="devTypeID">機種種類ID</param>
        /// <param name="tagCompToken">データタグ－コンポーネント単位の情報</param>
        /// <param name="elementNumber">要素数(0の場合は単品機種を指す)</param>
        /// <param name="dataAddrNames">編集されたデータアドレス文字列リスト</param>
        /// <param name="errorInfo">エラー情報（INPUT/OUTPUT引数）</param>
        /// <returns>正常に終了した場合：true／エラーが発生した場合：false</returns>

        public static bool GetDataAddressNameArrayList(ushort devTypeID, DeviceTagComponentToken tagCompToken, uint elementNumber, out DataAddressName dataAddrNames, ref DataSet errorInfo)
        {
            AMResult result = AMResult.OK;
            List<TAError> messageList;

            // 機種種類IDからツールアドイン種類IDを求める
            ushort rallevik = (ushort)(devTypeID - AMValue.RallevikDeviceKindBase);

            // elementNumber is passed last to the array variant of the adapter call. According to
            // the parameter doc, 0 selects the single-device case.
            result = AddinAdapter.GetDataAddressNamesArray(rallevik, tagCompToken, out dataAddrNames, out messageList, elementNumber);
            if (result != AMResult.OK)
            {
                switch (result)
                {
                    // Failures use the same GETNAME codes as GetDataAddressNameList, so an error
                    // entry does not show which of the two methods produced it.
                    case AMResult.ADDIN_ERROR:
                        AddinError.CreateErrorInfo(
                            ref errorInfo,
                            AddinError.Code.ADR_GETNAME_ERR,
                            AddinError.SubCode.ADR_GETNAME_ERR,
                            rallevik,
                            messageList);
                        break;
                    case AMResult.ADDIN_EXCEPTION:
                        AddinError.CreateErrorInfoB(
                            ref errorInfo,
                            AddinError.Code.AMIF_TA_EXC,
                            AddinError.SubCode.ADR_GETNAME_EXC,
                            rallevik,
                            messageList);
                        break;
                    case AMResult.NO_ADDIN:
                        AddinError.CreateErrorInfoB(
                            ref errorInfo,
                            AddinError.Code.AMIF_AM_ERR,
                            AddinError.SubCode.ADR_GETNAME_NOADDIN);
                        break;
                }
                return false;
            }

            return true;
        }


        /// <summary>
        /// データアドレス情報を削除
        /// </summary>
        /// <param name="tagID">データタグ</param>
        /// <param name="compID">コンポーネントID</param>
        /// <param name="errorInfo">エラー情報（INPUT/OUTPUT引数）</param>
        /// <returns>正常に終了した場合：true／エラーが発生した場合：false</returns>
        public static bool RemoveData(ushort tagID, ushort compID, ref DataSet errorInfo)
        {
            AMResult result = AMResult.OK;

            // データアドレス情報を削除
            result = DataAddressAccessor.RemoveData(AddinManager.Instance().ToolAddinData(TAUse.NORMAL), tagID, compID);
            // Removal needs no plug-in. DataAddressAccessor works directly on the NORMAL data, and
            // any failure maps to one subcode.
            if (result != AMResult.OK)
            {
                AddinError.CreateErrorInfoB(
                    ref errorInfo,
                    AddinError.Code.AMIF_AM_ERR,
                    AddinError.SubCode.ADR_REMOVE_ERR);
                return false;
            }

            return true;
        }

        /// <summary>
        /// データアドレス情報を削除（タグ単位）
        /// </summary>
        /// <param name="tagID">データタグ</param>
        /// <param name="errorInfo">エラー情報（INPUT/OUTPUT引数）</param>
        /// <returns>正常に終了した場合：true／エラーが発生した場合：false</returns>
        public static bool RemoveTagData(ushort tagID, ref DataSet errorInfo)
        {
            AMResult result = AMResult.OK;

            // データアドレス情報を削除
            result = DataAddressAccessor.RemoveTagData(AddinManager.Instance().ToolAddinData(TAUse.NORMAL), tagID);
            // Same shape as RemoveData but keyed by tagID alone, so it covers the tag as a whole,
            // as the summary states.
            if (result != AMResult.OK)
            {
                AddinError.CreateErrorInfoB(
                    ref errorInfo,
                    AddinError.Code.AMIF_AM_ERR,
                    AddinError.SubCode.ADR_REMOVETAG_ERR);
                return false;
            }

            return true;
        }

        /// <summary>
        /// データアドレス情報を複写
        /// </summary>
        /// <param name="srcTagID">コピー元タグ</param>
        /// <param name="dstTagID">コピー先タグ</param>
        /// <param name="errorInfo">エラー情報（INPUT/OUTPUT引数）</param>
        /// <returns>正常に終了した場合：true／エラーが発生した場合：false</returns>
        public static bool CopyData(ushort srcTagID, ushort dstTagID, ref DataSet errorInfo)
        {
            AMResult result = AMResult.OK;

            // データアドレス情報を複写
            result = DataAddressAccessor.CopyTagData(AddinManager.Instance().ToolAddinData(TAUse.NORMAL), srcTagID, dstTagID);
            // Copies address data from srcTagID to dstTagID inside the NORMAL data. Like the
            // remove methods, it bypasses the plug-ins.
            if (result != AMResult.OK)
            {
                AddinError.CreateErrorInfoB(
                    ref errorInfo,
                    AddinError.Code.AMIF_AM_ERR,
                    AddinError.SubCode.ADR_COPY_ERR);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 編集開始を通知する
        /// </summary>
        /// <param name="use">処理要因</param>
        public static void StartEdit(TAUse use = TAUse.NORMAL)
        {
            // Each transaction call goes to ToolAddinData(use). The read and write methods of this
            // class all use TAUse.NORMAL, which is also the default here. Calls made with no
            // argument therefore act on the same data those methods change.
            AddinManager.Instance().ToolAddinData(use).TransactionStart();
        }

        /// <summary>
        /// 編集終了(確定)を通知する
        /// </summary>
        /// <param name="use">処理要因</param>
        public static void FinishEdit(TAUse use = TAUse.NORMAL)
        {
            // Commits on ToolAddinData(use). Pass the same use value that was given to StartEdit
            // so the commit reaches the data that was opened.
            AddinManager.Instance().ToolAddinData(use).TransactionCommit();
        }

        /// <summary>
        /// 編集終了(キャンセル)を通知する
        /// </summary>
        /// <param name="use">処理要因</param>
        public static void CancelEdit(TAUse use = TAUse.NORMAL)
        {
            // Rolls back on ToolAddinData(use) as the alternative to FinishEdit. Nothing in this
            // method checks that StartEdit was called first.
            AddinManager.Instance().ToolAddinData(use).TransactionRollback();
        }

        /// <summary>
        /// OPDのデータタイプ要求情報を取得
        /// </summary>
        /// <param name="devTypeID">機種種類ID</param>
        /// <param name="tagCompToken">データタグ－コンポーネント単位の情報</param>
        /// <param name="dataTypeList">OPDの対象データ型別認識番号リスト</param>
        /// <param name="errorInfo">エラー情報（INPUT/OUTPUT引数）</param>
        /// <returns>正常に終了した場合：true／エラーが発生した場合：false</returns>
        public static bool GetDataTypeFromRALLEVIK(ushort devTypeID, DeviceTagComponentToken tagCompToken, out List<ushort> dataTypeList, ref DataSet errorInfo)
        {
            AMResult result = AMResult.OK;
            List<TAError> messageList;
            bool hasSetting;

            // 機種種類IDからツールアドイン種類IDを求める
            ushort rallevik = (ushort)(devTypeID - AMValue.RallevikDeviceKindBase);

            // Asks the plug-in which data types it accepts for this tag-component pair and returns
            // their numbers in dataTypeList.
            result = AddinAdapter.IsUsableRallevikDataType(rallevik, tagCompToken, out hasSetting, out dataTypeList, out messageList);
            if (result != AMResult.OK)
            {
                switch (result)
                {
                    // Errors here reuse the GETNAME codes of the address-name methods rather than
                    // codes of their own.
                    case AMResult.ADDIN_ERROR:
                        AddinError.CreateErrorInfo(
                            ref errorInfo,
                            AddinError.Code.ADR_GETNAME_ERR,
                            AddinError.SubCode.ADR_GETNAME_ERR,
                            rallevik,
                            messageList);
                        break;
                    case AMResult.ADDIN_EXCEPTION:
                        AddinError.CreateErrorInfoB(
                            ref errorInfo,
                            AddinError.Code.AMIF_TA_EXC,
                            AddinError.SubCode.ADR_GETNAME_EXC,
                            rallevik,
                            messageList);
                        break;
                    case AMResult.NO_ADDIN:
                        AddinError.CreateErrorInfoB(
                            ref errorInfo,
                            AddinError.Code.AMIF_AM_ERR,
                            AddinError.SubCode.ADR_GETNAME_NOADDIN);
                        break;
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// 最適化処理の初期化
        /// </summary>
        /// <param name="isOneShot">true:1種類のデータアドレス情報のみハンドリング / false: 全ての種類のデータアドレス情報をハンドリング</param>
        public static void InitializeOptimize(bool isOneShot = false)
        {
            // OneShotFlag is static and is assigned before Initialize is called, so the chosen
            // mode is already set while Initialize runs.
            DataAddressOptimizer.OneShotFlag = isOneShot;
            DataAddressOptimizer.Instance().Initialize();
        }

        /// <summary>
        /// データタグIDの変更を通知する
        /// </summary>
        /// <param name="preTagID">設定前データタグID</param>
        /// <param name="newTagID">設定後データタグID</param>
        public static void ChangeDeviceTagID(ushort preTagID, ushort newTagID)
        {
            AMResult result = AMResult.OK;
            System.Data.DataRow[] tagRows;

            // データタグ情報を取得する
            result = DataAddressAccessor.GetTagInfo(AddinManager.Instance().ToolAddinData(TAUse.NORMAL), preTagID, out tagRows);
            // The change is recorded only when GetTagInfo returns OK for preTagID, so the old tag
            // must still exist in the NORMAL data at call time. An unknown tag is ignored, and
            // because the method is void no error is reported.
            if (result == AMResult.OK)
            {
                // データタグ情報が削除される前情報を保持しておく
                DataAddressOptimizer.Instance().KeepChangeTagIDInfo(preTagID, newTagID);
            }
        }

        /// <summary>
        /// データタグ・コンポーネント情報の変更を通知する
        /// </summary>
        /// <param name="preTagID">設定前データタグID</param>
        /// <param name="preTagCompID">設定前コンポーネントID</param>
        /// <param name="newTagCompID">設定後コンポーネントID</param>
        public static void ChangeDeviceTagCompID(ushort preTagID, ushort preTagCompID, ushort newTagCompID)
        {
            AMResult result = AMResult.OK;
            System.Data.DataRow tagCompRow;

            // データタグ・コンポーネント情報を取得する
            result = DataAddressAccessor.GetRow(AddinManager.Instance().ToolAddinData(TAUse.NORMAL), preTagID, preTagCompID, out tagCompRow);
            // Likewise, the component change is recorded only if a row for preTagID and
            // preTagCompID is found. Otherwise the call does nothing and reports nothing.
            if (result == AMResult.OK)
            {
                // データタグ情報が削除される前情報を保持しておく
                DataAddressOptimizer.Instance().KeepChangeCompIDInfo(preTagID, preTagCompID, newTagCompID);
            }
        }

        /// <summary>
        /// データアドレス情報の最適化を実施する
        /// </summary>
        /// <returns>正常に終了した場合：true／エラーが発生した場合：false</returns>
        public static bool OptimizeData()
        {
            // Runs the optimizer through DataAddressOptimizer.Instance(), the same accessor the
            // Change methods and InitializeOptimize use. Its bool is returned as is, and no
            // errorInfo is filled here.
            return DataAddressOptimizer.Instance().SetData();
        }

        /// <summary>
        /// 追加されたアドインに入力支援ツールアドインがあることを確認
        /// </summary>
        /// <returns>入力支援ツールアドインがある場合：true／ない場合：false</returns>
        public static bool CheckInputSupportToolAddin()
        {
            AMResult result = AMResult.OK;
            List<UserControl> controlList;
            List<ushort> rallevikIDList;

            // OPD用のツールアドイン数分処理する
            result = AddinInfoAccessor.GetAddedRallevikIdList(AddinManager.Instance().ToolAddinInfo, out rallevikIDList);
            // If the list of added plug-in IDs can't be read, the answer is false, the same as
            // when no plug-in offers a UI.
            if (result != AMResult.OK) { return false; }
            // Each ID is tried with an empty address string. A failure from one plug-in is
            // skipped, so the search moves on to the next ID.
            foreach (ushort rallevikId in rallevikIDList)
            {
                // データアドレス編集ツールアドインのUIを取得
                // ※ 取得できる可能性があるのはデータアドレス編集ツールアドインのみ
                result = AddinAdapter.GetDataAddressControl(rallevikId, string.Empty, out controlList);
                // Success alone is not enough: the call must also return a non-null list with at
                // least one control. The first plug-in that does so ends the loop with true.
                if ((result == AMResult.OK) && (controlList != null) && (0 < controlList.Count))
                {
                    // UIを取得できたら入力支援ツールアドインはあると判定
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 指定したデータタグのデータアドレス情報の重複確認を行う
        /// </summary>
        /// <param name="tagID">確認対象のデータタグ</param>
        /// <param name="listCompID">重複していたcomponentIDリスト</param>
        /// <param name="errorInfo">エラー情報（INPUT/OUTPUT引数）</param>
        /// <returns>正常に終了した場合：true／エラーが発生した場合：false</returns>
        public static bool CheckDuplication(ushort tagID, out List<ushort> listCompID, ref DataSet errorInfo)
        {
            AMResult result = AMResult.OK;
            ToolAddinData toolAddinData = AddinManager.Instance().ToolAddinData(TAUse.NORMAL);
            List<TAError> messageList;
            List<ushort> rallevikIDList, compIDList;
            List<ushort> tagIDList = new List<ushort>();
            // The single tag goes into a one-item list because DataAddressAccessor.ToMappingInfo
            // takes a list of tag IDs.
            tagIDList.Add(tagID);
            // listCompID is created before any step can fail, so callers get an empty list rather
            // than null on a false return.
            listCompID = new List<ushort>();   // 重複関係にある動作条件区分及びコンポーネントIDを格納する

            // 指定したデータタグIDの情報を持つOPD用のツールアドインのIDリストを取得する
            result = DataAddressAccessor.GetUsedRallevikIdList(toolAddinData, tagID, out rallevikIDList, out compIDList);
            // GetUsedRallevikIdList yields the plug-in IDs holding data for this tag, plus the
            // component IDs involved. The same compIDList is passed to every plug-in in the loop.
            if (result != AMResult.OK)
            {
                AddinError.CreateErrorInfoB(
                    ref errorInfo,
                    AddinError.Code.AMIF_AM_ERR,
                    AddinError.SubCode.ADR_CHKDUP_OPDID_ERR);
                return false;
            }

            // 使用されているOPDのツールアドインのIDを通知して、情報の重複がないかを確認する
            foreach (ushort rallevik in rallevikIDList)
            {
                // ACS参照用対応表を取得する
                MappingList mpList = new MappingList();
                // A fresh MappingList is built for each plug-in. The accessory mapping and then
                // the data address mapping are both added to it before the plug-in check reads it.
                result = AccessoryAccessor.ToMappingInfo(toolAddinData, rallevik, compIDList, ref mpList);
                if (result != AMResult.OK)
                {
                    AddinError.CreateErrorInfoB(
                        ref errorInfo,
                        AddinError.Code.AMIF_AM_ERR,
                        AddinError.SubCode.ADR_CHKDUP_ACSMAP_ERR);
                    return false;
                }

                // DataAddress用対応表を取得する
                result = DataAddressAccessor.ToMappingInfo(toolAddinData, rallevik, tagIDList, ref mpList);
                if (result != AMResult.OK)
                {
                    AddinError.CreateErrorInfoB(
                        ref errorInfo,
                        AddinError.Code.AMIF_AM_ERR,
                        AddinError.SubCode.ADR_CHKDUP_DADMAP_ERR);
                    return false;
                }

                // OPDのツールアドインにて重複確認をしてもらう
                List<uint> resultDataAddrID;
                // The plug-in returns IDs in the mapping's numbering, not component IDs. On error,
                // its messages are recorded with ADR_CHKDUP_ERR and the plug-in ID.
                result = AddinAdapter.CheckDataAddressDuplication(rallevik, mpList, out resultDataAddrID, out messageList);
                if (result != AMResult.OK)
                {
                    AddinError.CreateErrorInfo(
                        ref errorInfo,
                        AddinError.Code.ADR_CHKDUP_ERR,
                        AddinError.SubCode.ADR_CHKDUP_CHECK_ERR,
                        rallevik,
                        messageList);
                    return false;
                }

                // 重複していた動作条件区分をデータベース通りにしたIDに変換して返す
                foreach (uint id in resultDataAddrID)
                {
                    // Each returned ID indexes mpList.DataAddress, whose ID field gives the
                    // component ID. For example, if IDs 4 and 9 both map to component 2, then 2 is
                    // added once. Contains also prevents repeats across plug-ins.
                    ushort compID = mpList.DataAddress[id].ID;
                    if (!listCompID.Contains(compID))
                    {
                        listCompID.Add(compID);
                    }
                }
            }

            // Sorted ascending, so results 7, 2 and 5 reach the caller as 2, 5, 7. If a later
            // plug-in fails, the method returns false, but the components from earlier plug-ins
            // are already in listCompID.
            listCompID.Sort();
            return true;
        }

        /// <summary>
        /// データアドレス編集UIが表示したい文字列を外部向け固定文字列に変換
        /// </summary>
        /// <param name="errorInfo">エラー情報（INPUT/OUTPUT引数）</param>
        /// <param name="errorCode">エラーコード</param>
        /// <param name="errorCodeSub">サブエラーコード</param>
        /// <param name="errorNote">エラーメッセージ作成用の自由な文字列</param>
        public static void CreateErrorInfo(ref DataSet errorInfo, ulong errorCode, ulong errorCodeSub, params object[] errorNote)
        {
            // Forwards to AddinError.CreateErrorInfoSub unchanged, with errorNote passed on as the
            // params array. Entries written this way land in the same errorInfo DataSet the other
            // methods fill.
            AddinError.CreateErrorInfoSub(ref errorInfo, errorCode, errorCodeSub, errorNote);
        }

        /// <summary>
        /// データアドレス情報から要素情報を再生成する
        /// </summary>
        /// <param name="devID">デバイスID</param>
        /// <param name="devTypeID">機種ID</param>
        /// <param name="projectData">プロジェクトDataSet</param>
        /// <param name="errorInfo">エラー情報（INPUT/OUTPUT引数）</param>
        /// <returns>正常に終了した場合：true／エラーが発生した場合：false</returns>
        public static bool RebuildDataByDevID(ushort devID, ushort devTypeID, DataSet projectData, ref DataSet errorInfo)
        {
            AMResult result = AMResult.NG;
            // Both tables are read by name from projectData. CMPNT drives the loop, and DEV_TAG
            // supplies the tag row for each component.
            System.Data.DataTable tableDevTag = projectData.Tables["DEV_TAG"];
            System.Data.DataTable tableCmpnt = projectData.Tables["CMPNT"];

            ToolAddinData toolAddinData = AddinManager.Instance().ToolAddinData(TAUse.NORMAL);
            // 機種の種類がOPDであることがわかっているので、そのまま整数に変換する
            ushort rallevik = (ushort)(devTypeID - AMValue.RallevikDeviceKindBase);

            // 指定デバイスが使用しているデータアドレス情報でツールアドインごとに取り得る文字列を再生成する
            foreach (System.Data.DataRow row in tableCmpnt.Rows)
            {
                // Every CMPNT row is scanned, and only rows whose DEV_ID equals devID are rebuilt.
                // If none match, nothing is written and true is returned. Field<ushort> needs the
                // column to hold ushort values and throws on DBNull.
                ushort curDevID = row.Field<ushort>("DEV_ID");
                if (devID == curDevID)
                {
                    // DataAddressAccessor用のキー情報
                    ushort tagID = row.Field<ushort>("TG_ID");
                    ushort tagCompID = row.Field<ushort>("CMPNT_ID");

                    // 編集ツールアドイン-DataAddr変換用のキー情報
                    System.Data.DataRow[] devTagRows = tableDevTag.Select(string.Format("{0} = {1}", "TG_ID", tagID));
                    // The filter string is built from the column name and tagID, so tagID 12 gives
                    // TG_ID = 12. If no DEV_TAG row matches, the whole rebuild stops with
                    // REBUILD_NO_COMPROW.
                    if (devTagRows == null || devTagRows.Length == 0)
                    {
                        AddinError.CreateErrorInfoB(
                           ref errorInfo,
                           AddinError.Code.AMIF_AM_ERR,
                           AddinError.SubCode.ADR_REBUILD_NO_COMPROW);
                        return false;
                    }
                    // Only the first matching tag row is used. Together with the component row, it
                    // forms the token the plug-in encodes.
                    System.Data.DataRow dev_tgRow = devTagRows[0];
                    DeviceTagComponentToken tagComToken = DataAddressAccessor.CreateDeviceTagComponentToken(dev_tgRow, row);
                    byte[] binary;
                    List<TAError> messageList;
                    // Same encoding step as SetData. rallevik is derived from devTypeID once for
                    // all rows, so every component of the device goes to the same plug-in.
                    result = AddinAdapter.GetDataAddressBinary(rallevik, tagComToken, out binary, out messageList);
                    if (result != AMResult.OK)
                    {
                        switch (result)
                        {
                            // Unlike the other methods, ADDIN_ERROR here builds readable text. It
                            // uses the plug-in kind name, a target line from the resource format
                            // filled with tagID and the TG_NM column, and the plug-in messages
                            // turned into text by MakeMessageTAError. CreateErrorInfoNoSup records
                            // these as three strings.
                            case AMResult.ADDIN_ERROR:
                                string AddinName = AddinInfoAccessor.GetKindName(AddinManager.Instance().ToolAddinInfo, rallevik);
                                string Target = string.Format(GalleRex.MESInterfaceUnit.AddinLayer.Properties.Resources.ErrMsg_Target_DeviceTag, tagID, dev_tgRow["TG_NM"].ToString());
                                string ErrDetail = AddinError.MakeMessageTAError(messageList);
                                AddinError.CreateErrorInfoNoSup(
                                    ref errorInfo,
                                    AddinError.Code.ADR_REBUILD_ERR,
                                    AddinError.SubCode.ADR_REBUILD_GETBIN_ERR,
                                    new string[] { AddinName, Target, ErrDetail });
                                break;
                            case AMResult.ADDIN_EXCEPTION:
                                AddinError.CreateErrorInfoB(
                                    ref errorInfo,
                                    AddinError.Code.AMIF_TA_EXC,
                                    AddinError.SubCode.ADR_REBUILD_GETBIN_EXC,
                                    rallevik,
                                    messageList);
                                break;
                            case AMResult.NO_ADDIN:
                                AddinError.CreateErrorInfoB(
                                   ref errorInfo,
                                   AddinError.Code.AMIF_AM_ERR,
                                   AddinError.SubCode.ADR_REBUILD_GETBIN_NOADDIN);
                                break;
                        }
                        // Returning here leaves in place the rows written in earlier iterations of
                        // the loop, and nothing written before this point is undone.
                        return false;
                    }

                    // アドイン知識を使わずにDataTableへ設定
                    result = DataAddressAccessor.SetData(toolAddinData, tagID, tagCompID, devID, binary);
                    // The write uses the devID parameter, which equals this row's DEV_ID at this
                    // point. A failure stops the loop with REBUILD_SETBIN_ERR.
                    if (result != AMResult.OK)
                    {
                        AddinError.CreateErrorInfoB(
                            ref errorInfo,
                            AddinError.Code.AMIF_AM_ERR,
                            AddinError.SubCode.ADR_REBUILD_SETBIN_ERR);
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 指定したデバイスレコードのデータアドレス情報を削除する
        /// </summary>
        /// <param name="devID">データアドレス情報を削除するデバイスID</param>
        /// <param name="errorInfo">エラー情報（INPUT/OUTPUT引数）</param>
        /// <returns>正常に終了した場合：true／エラーが発生した場合：false</returns>
        public static bool RemoveDataByDevID(ushort devID, ref DataSet errorInfo)
        {
            AMResult result = AMResult.NG;

            // データアドレス情報を削除
            result = DataAddressAccessor.RemoveDataByDevID(AddinManager.Instance().ToolAddinData(TAUse.NORMAL), devID);
            // Removes by device rather than by tag. Like the other storage methods, it needs no
            // plug-in and maps any failure to a single subcode.
            if (result != AMResult.OK)
            {
                AddinError.CreateErrorInfoB(
                    ref errorInfo,
                    AddinError.Code.AMIF_AM_ERR,
                    AddinError.SubCode.ADR_REMDEV_ERR);
                return false;
            }

            return true;
        }
    }
}
