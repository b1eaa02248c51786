/*
 * Reads, replaces, validates and converts the tool add-in data held by the add-in manager, and
 * moves that data to and from CSV folders with one folder per RallevikID. Export reads the ONESHOT
 * data set. For each used RallevikID it builds a MappingList from the accessory and data-address
 * accessors, remaps its IDs with the project order tables, creates a folder and hands the list to
 * AddinAdapter. Import works on the NORMAL data set and needs a fixed call order: StartImportCSV
 * opens a transaction and clears the data, ImportCSV refills and checks it, then FinishImportCSV
 * commits or CancelImportCSV rolls back. The remaining methods validate settings, build setting
 * binaries and compare used add-ins with installed ones. Failures fill the errorInfo DataSet
 * through AddinError and return false, while user-facing import messages go to errorMsgList.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Data;
using GalleRex.MESInterfaceUnit.AddinLayer.Common;
using GalleRex.MESInterfaceUnit.AddinLayer.Process;
using GalleRex.MESInterfaceUnit.AddinLayer.AddinData;
using GalleRex.MESInterfaceUnit.AddinLayer.AddinInfo;
using GalleRex.AdvancedInformationModule.AddinInterface;
using GalleRex.MESInterfaceUnit.AddinLayer.Properties;

namespace GalleRex.MESInterfaceUnit.AddinLayer.AMInterface
{
    /// <summary>
    /// アドイン・データI/Fクラス
    /// </summary>
    public static class AMAddinDataIF
    {
        #region public メソッド

        /// <summary>
        /// プロジェクトツリー及びツリービューの空の取得
        /// </summary>
        /// <param name="toolAddinData">アドインデータ</param>
        public static void GetEmptyAddinData(out DataSet toolAddinData)
        {
            // Calls the static ToolAddinData.GetEmptyData instead of going through AddinManager,
            // so the returned DataSet does not depend on any data the manager has loaded.
            ToolAddinData.GetEmptyData(out toolAddinData);
        }

        /// <summary>
        /// アドインデータの取得
        /// </summary>
        /// <param name="toolAddinData">アドインデータ</param>
        /// <param name="use">アドインデータ使用用途</param>
        public static void GetAddinData(out DataSet toolAddinData, TAUse use)
        {
            // The use value picks which of the manager's ToolAddinData sets is read, for example
            // NORMAL for the edited project data or ONESHOT for export.
            AddinManager.Instance().ToolAddinData(use).GetData(out toolAddinData);
        }

        /// <summary>
        /// アドインデータの更新
        /// </summary>
        /// <param name="toolAddinData">アドインデータ</param>
        /// <param name="errorInfo">アドイン通信エラー取得情報</param>
        /// <param name="use">アドインデータ使用用途</param>
        /// <returns>処理結果</returns>
        public static bool SetAddinData(DataSet toolAddinData, ref DataSet errorInfo, TAUse use)
        {
            // The initial OK is overwritten by the SetData result on the next statement.
            AMResult res = AMResult.OK;
            // アドイン・移動情報更新
            res = AddinManager.Instance().ToolAddinData(use).SetData(toolAddinData);
            // Any result other than OK is reported the same way, as DAT_SETDATA_ERR with no add-in
            // detail. errorInfo is passed by ref so the AddinError helper can fill or replace the
            // caller's DataSet.
            if (AMResult.OK != res)
            {
                AddinError.CreateErrorInfoB(ref errorInfo, AddinError.Code.AMIF_AM_ERR, AddinError.SubCode.DAT_SETDATA_ERR, null);
                return false;
            }
            return true;
        }

        /// <summary>
        /// CSV出力
        /// </summary>
        /// <param name="rootDirPath">ルートディレクトリ</param>
        /// <param name="info">出力情報</param>
        /// <param name="errorInfo">エラー取得情報</param>
        /// <returns>出力結果</returns>
        public static bool ExportCSV(string rootDirPath, AMCSVExportInfo info, ref DataSet errorInfo)
        {
            // resultBool receives the AddinAdapter export result for each folder, and resultAMIF
            // receives the accessor results that build the mapping list.
            AMResult resultBool = AMResult.OK;
            AMResult resultAMIF = AMResult.OK;
            // ワーク用リストidList
            //idList   ：アドイン一覧の表示順判定用ワーク
            List<ushort> idList = null;
            // Filled by AddinAdapter.ExportCSV and passed on to the error info only when that
            // export fails.
            List<TAError> addinError = null;

            // Export always reads the ONESHOT data set. The caller cannot choose another set,
            // because this method takes no TAUse parameter.
            ToolAddinData nowAddinData = AddinManager.Instance().ToolAddinData(TAUse.ONESHOT);

            // アドイン一覧を表示順に取得
            resultAMIF = AccessoryAccessor.GetUsedRallevikIdList(nowAddinData, out idList);
            // If the list of used RallevikIDs cannot be read, the method fails before any folder
            // is created. An empty list makes the loop do nothing and the method returns true.
            if (AMResult.OK != resultAMIF)
            {
                AddinError.CreateErrorInfoB(ref errorInfo, AddinError.Code.AMIF_AM_ERR, AddinError.SubCode.DAT_EXCSV_GETID_ERR, null);
                return false;
            }

            // The loop stops at the first RallevikID that fails. Folders already written for earlier
            // RallevikIDs stay on disk.
            foreach (ushort rallevikID in idList)
            {
                // A new MappingList is built for each RallevikID, so accessory and data-address
                // entries from one add-in never reach another add-in's CSV. The accessory part is
                // filled first and the data-address part is added to the same list.
                MappingList mapInfo = new MappingList();

                // アドインデータからI/FバッファにCSV化に必要なアクセサリ情報を設定する
                resultAMIF = AccessoryAccessor.ToMappingInfo(nowAddinData, rallevikID, ref mapInfo);
                // Each mapping step has its own sub code, so errorInfo shows whether the accessory
                // part or the data-address part failed.
                if (AMResult.OK != resultAMIF)
                {
                    AddinError.CreateErrorInfoB(ref errorInfo, AddinError.Code.AMIF_AM_ERR, AddinError.SubCode.DAT_EXCSV_ACSMAP_ERR, null);
                    return false;
                }

                // アドインデータからI/FバッファにCSV化に必要なデータアドレス情報を設定する
                resultAMIF = DataAddressAccessor.ToMappingInfo(nowAddinData, rallevikID, ref mapInfo);
                if (AMResult.OK != resultAMIF)
                {
                    AddinError.CreateErrorInfoB(ref errorInfo, AddinError.Code.AMIF_AM_ERR, AddinError.SubCode.DAT_EXCSV_ADRMAP_ERR, null);
                    return false;
                }

                // CSVエクスポート用にリンク先/ユーザフレーム属性のAddressIDをDeviceTagID/ComponentIDに変換する。
                MappingList mappingListForCSVExport = ConvertMappingListForCSVExport(mapInfo, info, rallevikID);

                // フォルダ名生成
                string dirName = String.Format(CultureInfo.InvariantCulture, AMValue.CSVAddinFolder, rallevikID);
                // フォルダパス生成
                string dirPath = Path.Combine(rootDirPath, dirName);

                // フォルダの生成
                try
                {
                    // Directory.CreateDirectory succeeds without error when the folder already
                    // exists. Exporting again into the same root therefore reuses the existing
                    // folders and leaves file handling to AddinAdapter.
                    Directory.CreateDirectory(dirPath);
                }
                catch (IOException)
                {
                    //例外処理
                    AddinError.CreateErrorInfo(ref errorInfo, AddinError.Code.DAT_EXCSV_MKDIR_ERR, AddinError.SubCode.DAT_EXCSV_MKDIR_ERR, null);
                    // All five handlers report the same DAT_EXCSV_MKDIR_ERR code, so the caller
                    // cannot tell which exception occurred. The final catch (Exception) handles
                    // any type that the earlier handlers do not list.
                    return false;
                }
                catch (UnauthorizedAccessException)
                {
                    //例外処理
                    AddinError.CreateErrorInfo(ref errorInfo, AddinError.Code.DAT_EXCSV_MKDIR_ERR, AddinError.SubCode.DAT_EXCSV_MKDIR_ERR, null);
                    return false;
                }
                catch (ArgumentException)
                {
                    //例外処理
                    AddinError.CreateErrorInfo(ref errorInfo, AddinError.Code.DAT_EXCSV_MKDIR_ERR, AddinError.SubCode.DAT_EXCSV_MKDIR_ERR, null);
                    return false;
                }
                catch (NotSupportedException)
                {
                    //例外処理
                    AddinError.CreateErrorInfo(ref errorInfo, AddinError.Code.DAT_EXCSV_MKDIR_ERR, AddinError.SubCode.DAT_EXCSV_MKDIR_ERR, null);
                    return false;
                }
                catch (Exception)
                {
                    //例外処理
                    AddinError.CreateErrorInfo(ref errorInfo, AddinError.Code.DAT_EXCSV_MKDIR_ERR, AddinError.SubCode.DAT_EXCSV_MKDIR_ERR, null);
                    return false;
                }

                // CSVエクスポート処理
                resultBool = AddinAdapter.ExportCSV(rallevikID, mappingListForCSVExport, dirPath, out addinError);
                // An adapter failure is reported together with the RallevikID and the add-in's own
                // error list, so the message can name the failing add-in.
                if (AMResult.OK != resultBool)
                {
                    AddinError.CreateErrorInfo(ref errorInfo, AddinError.Code.DAT_EXCSV_OUT_ERR, AddinError.SubCode.DAT_EXCSV_OUT_ERR, rallevikID, addinError);
                    return false;
                }
            }
            // Reached only when every RallevikID was mapped, given a folder and exported.
            return true;
        }

        /// <summary>
        /// CSV出力のデータアドレスリンク先・ユーザフレーム属性情報を変換する（AddressID→DeviceTagID/ComponentID）
        /// </summary>
        /// <param name="inMappingList">変換前のアドインデータのマッピングリスト情報</param>
        /// <param name="info">出力情報</param>
        /// <param name="rallevikID">変換処理対象OpdID</param>
        /// <returns>変換後のアドインデータのマッピングリスト情報</returns>
        private static MappingList ConvertMappingListForCSVExport(MappingList inMappingList, AMCSVExportInfo info, ushort rallevikID)
        {
            // Builds a new list instead of changing inMappingList. Each DataAddressMap is a new
            // object that keeps its key, ParentKey and binary, and only its ID is remapped.
            // AccessoryMap values are added as the same instances under possibly new keys.
            MappingList outMappingList = new MappingList();
            outMappingList.SetAccessory(new SortedList<ushort, AccessoryMap>());
            outMappingList.SetDataAddress(new SortedList<uint, DataAddressMap>());

            // The indexer throws KeyNotFoundException if info has no entry for this rallevikID. The
            // caller must populate ProjectDataTagCompOrderList and ProjectDataDevOrderList for
            // every used RallevikID.
            Dictionary<Tuple<ushort, ushort>, ushort> projectDataTagCompOrderList = info.ProjectDataTagCompOrderList[rallevikID];

            // First pass: child entries only (ParentKey != 0). Parents are handled in the second
            // pass, so a child's lookup always reads its parent's unconverted ID from
            // inMappingList. Example: the parent at key 5 has ID 10 and the child at key 7 has
            // ParentKey 5 and ID 3. If the table maps (10,3) to 2, the child's ID becomes 2 and
            // its ParentKey stays 5.
            foreach (KeyValuePair<uint, DataAddressMap> element in inMappingList.DataAddress)
            {
                uint pkey = element.Key;
                DataAddressMap mapping = new DataAddressMap();

                // 変更されない変数を保持
                mapping.ParentKey = element.Value.ParentKey;
                // The original ID is the default, so an entry without a match in an order table is
                // exported unchanged.
                mapping.ID = element.Value.ID;
                mapping.SetSeparatedBinary(element.Value.GetSeparatedBinary());

                // 子要素の場合
                if (element.Value.ParentKey != 0)
                {
                    // 親から変換後のタグコードを取得して格納
                    ushort tagID = inMappingList.DataAddress[element.Value.ParentKey].ID;
                    // 子の変換後のコードを取得して格納
                    ushort compID = element.Value.ID;
                    // The (tag ID, component ID) pair is the lookup key. The parent entry must
                    // exist under ParentKey in the same list, otherwise the DataAddress indexer
                    // throws KeyNotFoundException.
                    Tuple<ushort, ushort> tagCompID = new Tuple<ushort, ushort>(tagID, compID);

                    if (projectDataTagCompOrderList.ContainsKey(tagCompID))
                    {
                        mapping.ID = projectDataTagCompOrderList[tagCompID];
                    }

                    // Keys come from the input SortedList and the two passes split the entries by
                    // ParentKey, so Add never receives a key twice.
                    outMappingList.DataAddress.Add(pkey, mapping);
                }
            }

            // Unlike the component and device tables, this tag order table is shared by all
            // RallevikIDs. Example: if it maps 10 to 1, a parent entry with ID 10 is exported with
            // ID 1.
            Dictionary<ushort, ushort> orderList = info.ProjectDataTagOrderList;
            foreach (KeyValuePair<uint, DataAddressMap> element in inMappingList.DataAddress)
            {
                uint pkey = element.Key;
                DataAddressMap mapping = new DataAddressMap();

                // 変更されない変数を保持
                mapping.ParentKey = element.Value.ParentKey;
                mapping.ID = element.Value.ID;
                mapping.SetSeparatedBinary(element.Value.GetSeparatedBinary());

                // 親要素の場合
                if (element.Value.ParentKey == 0)
                {
                    // 変換後のコードを取得して格納
                    ushort orgID = element.Value.ID;
                    if (orderList.ContainsKey(orgID))
                    {
                        mapping.ID = orderList[orgID];
                    }

                    // Parent entries keep their original keys, so the children added in the first
                    // pass still point at them through ParentKey.
                    outMappingList.DataAddress.Add(pkey, mapping);
                }
            }

            Dictionary<ushort, ushort> devOrderList = info.ProjectDataDevOrderList[rallevikID];
            // Accessory entries are re-keyed by device order rather than having a field changed. A
            // key with no entry in devOrderList keeps its value. If two old keys map to the same
            // new key, or a remapped key equals an unmapped one, SortedList.Add throws
            // ArgumentException.
            foreach (KeyValuePair<ushort, AccessoryMap> element in inMappingList.Accessory)
            {
                ushort newKey = element.Key;
                if (devOrderList.ContainsKey(element.Key))
                {
                    newKey = devOrderList[element.Key];
                }
                outMappingList.Accessory.Add(newKey, element.Value);
            }

            // The remapped list is used only for the CSV export. The add-in data and mapInfo keep
            // the original IDs.
            return outMappingList;
        }

        /// <summary>
        /// CSVインポート開始
        /// </summary>
        public static void StartImportCSV()
        {
            // The transaction is started before RemoveData, so the clearing belongs to the
            // transaction that FinishImportCSV commits or CancelImportCSV rolls back. ImportCSV
            // expects the NORMAL data to be empty and inside this transaction when it starts.
            AddinManager.Instance().ToolAddinData(TAUse.NORMAL).TransactionStart();
            AddinManager.Instance().ToolAddinData(TAUse.NORMAL).RemoveData();
        }

        /// <summary>
        /// CSVインポート
        /// </summary>
        /// <param name="info">入力情報</param>
        /// <param name="errorMsgList">エラー情報メッセージリスト</param>
        /// <param name="errorInfo">エラー取得情報</param>
        /// <returns>処理結果</returns>
        public static bool ImportCSV(AMCSVImportInfo info, out List<string> errorMsgList, ref DataSet errorInfo)
        {
            // Imports in stages: scan the folders, check that planned RallevikIDs have folders,
            // import and store each folder, then validate, check duplicates and update version
            // info. Errors at folder level are collected across all folders before the method
            // stops. Exceptions, missing add-ins and accessor failures stop it at once. The data
            // is left uncommitted in either case, and the caller must finish or cancel the
            // transaction.
            errorMsgList = new List<string>();
            AMResult resultBool = AMResult.OK;

            // フォルダスキャン
            SortedList<ushort, string> rallevikIdAndPathList;
            // rallevikIdAndPathList is sorted by RallevikID, which fixes the order in which
            // folders are imported.
            resultBool = ListupRallevikIdAndPath(info.RootDirPath, out rallevikIdAndPathList);
            if (AMResult.OK != resultBool)
            {
                // Too many add-in folders becomes a user message that states MaxAddinNum. Any
                // other scan failure, such as an unreadable root directory, becomes a
                // DAT_IMCSV_FILE_INFO_ERR entry in errorInfo.
                switch (resultBool)
                {
                    case AMResult.CSV_OVER_LIMIT:
                        if (errorMsgList != null)
                        {
                            errorMsgList.Add(string.Format(CultureInfo.InvariantCulture, Resources.CsvImportErrMsg_AddinNumOverLimit, AMValue.MaxAddinNum));
                        }
                        break;
                    default:
                        AddinError.CreateErrorInfo(
                            ref errorInfo,
                            AddinError.Code.DAT_IMCSV_FILE_INFO_ERR,
                            AddinError.SubCode.DAT_IMCSV_FILE_INFO_ERR,
                            null);
                        break;
                }
                return false;
            }

            // デバイス番号チェック。
            bool isSuccess = true;
            // Every RallevikID that the project plan expects must have a matching folder. Each missing
            // one reports every device of that RallevikID. The flag is set to false but the scan
            // continues, so all errors are gathered in one pass.
            foreach (KeyValuePair<ushort , List<ushort>> item in info.ProjectDataDevIDList)
            {
                // ProjectDataDevIDList maps each RallevikID in the project plan to the device IDs
                // it must contain.
                ushort rallevikID = item.Key;
                // アドインが存在していなかったら、
                if (!rallevikIdAndPathList.ContainsKey(rallevikID))
                {
                    // プランには存在しているのでチェック中止。
                    foreach(ushort devId in info.ProjectDataDevIDList[rallevikID])
                    {
                        // The same message format is used in CheckCSVPrimaryID, so a missing
                        // folder and a missing device in an existing folder look alike to the
                        // user.
                        errorMsgList.Add(string.Format(Resources.CsvImportErrMsg_TargetDeviceNoIncorrect, rallevikID, devId));
                    }
                    isSuccess = false;
                }
            }

            // Folders that match the naming pattern but are not in the plan are imported as well.
            // CheckCSVPrimaryID later removes their devices because the plan lists none for them.
            foreach (KeyValuePair<ushort, string> rallevikIdAndPath in rallevikIdAndPathList)
            {
                ushort rallevikID = rallevikIdAndPath.Key;
                string folderPath = rallevikIdAndPath.Value;

                // CSV文字インポート
                MappingList mappingListForSet;
                List<TAImportError> addinErrorList;
                // The adapter parses the folder's CSV files into mappingListForSet. On
                // ADDIN_ERROR, addinErrorList holds the line-level problems.
                resultBool = AddinAdapter.ImportCSV(rallevikID, folderPath, out mappingListForSet, out addinErrorList);
                // ADDIN_ERROR records messages and moves to the next folder, so the user sees the
                // problems of all folders in one run. ADDIN_EXCEPTION and NO_ADDIN end the whole
                // import. Any other result skips this folder without setting isSuccess to false.
                switch (resultBool)
                {
                    case AMResult.OK:
                        break;
                    case AMResult.ADDIN_ERROR:
                        CreateCSVImportErrorMsg(addinErrorList, ref errorMsgList);
                        isSuccess = false;
                        continue;
                    case AMResult.ADDIN_EXCEPTION:
                        AddinError.CreateErrorInfoB(ref errorInfo,
                                                          AddinError.Code.AMIF_TA_EXC,
                                                          AddinError.SubCode.DAT_IMCSV_EXC,
                                                          rallevikID,
                                                          null);
                        return false;
                    case AMResult.NO_ADDIN:
                        AddinError.CreateErrorInfo(ref errorInfo,
                                                          AddinError.Code.DAT_IMCSV_NO_ADDIN,
                                                          AddinError.SubCode.DAT_IMCSV_NO_ADDIN,
                                                          null);
                        return false;
                    default:
                        continue;
                }

                // バッファデータをアドインデータに反映（接続情報）
                resultBool = AccessoryAccessor.FromMappingInfo(AddinManager.Instance().ToolAddinData(TAUse.NORMAL), rallevikID, mappingListForSet);
                if (AMResult.OK != resultBool)
                {
                    AddinError.CreateErrorInfoB(ref errorInfo,
                                                AddinError.Code.AMIF_UNK_ERR,
                                                AddinError.SubCode.DAT_IMCSV_ACS_INFO_ERR,
                                                null);
                    return false;
                }

                // バッファデータをアドインデータに反映（データアドレス）
                bool isSucceedTagComp = CreateDataAddressInfo(info, rallevikID, ref errorMsgList, ref errorInfo);

                // CreateDataAddressInfo returns false both for add-in errors, which add messages,
                // and for structural or exception errors, which fill errorInfo. In both cases the
                // loop continues with the next folder.
                if(!isSucceedTagComp)
                {
                    isSuccess = false;
                }

                // This check also removes devices from the add-in data that the plan does not list
                // for this RallevikID, so it must run after FromMappingInfo has stored them.
                bool isSucceedDev = CheckCSVPrimaryID(info, rallevikID, ref errorMsgList, ref errorInfo);
                if (!isSucceedDev)
                {
                    isSuccess = false;
                }
            }

            // Validation, the duplicate check and the version update run only when every
            // folder-level step succeeded. Otherwise the caller gets false together with the
            // collected messages.
            if (!isSuccess)
            {
                return false;
            }

            // 妥当性チェック
            bool isSucceedValidateSettings = ValidateSettings(ref errorInfo, TAUse.NORMAL);
            // Validates every used RallevikID in the NORMAL data, including the devices just
            // imported.
            if (!isSucceedValidateSettings)
            {
                return false;
            }

            // 重複判定
            bool isDoubled = CheckDataAddressDuplication(info, ref errorMsgList, ref errorInfo);
            // isDoubled is true when no duplicate data address was found. On false, the duplicate
            // list has already been added to errorMsgList.
            if (!isDoubled)
            {
                return false;
            }

            // Version information is updated only after every check has passed. The data still is
            // not committed until FinishImportCSV.
            resultBool = AddinManager.Instance().UpdateVersionInfo(TAUse.NORMAL);
            if (AMResult.OK != resultBool)
            {
                AddinError.CreateErrorInfoB(ref errorInfo, AddinError.Code.AMIF_UNK_ERR, AddinError.SubCode.DAT_IMCSV_VER_INFO_ERR, null);
                return false;
            }

            return true;
        }

        /// <summary>
        /// CSVインポート終了
        /// </summary>
        public static void FinishImportCSV()
        {
            // Makes the cleared and reimported NORMAL data permanent. Call it only after ImportCSV
            // has returned true.
            AddinManager.Instance().ToolAddinData(TAUse.NORMAL).TransactionCommit();
        }

        /// <summary>
        /// CSVインポートキャンセル
        /// </summary>
        public static void CancelImportCSV()
        {
            // Discards the clearing and every change ImportCSV made inside the transaction opened
            // by StartImportCSV.
            AddinManager.Instance().ToolAddinData(TAUse.NORMAL).TransactionRollback();
        }

        /// <summary>
        /// rootディレクトリ直下をスキャンし、アドインがあるものはすべてOpdIDをキーに、ディレクトリパスを値にする。
        /// </summary>
        /// <param name="rootDirPath">rootディレクトリパス</param>
        /// <param name="rallevikIdAndPathList">復元したOpdIDとパスのリスト</param>
        /// <returns>変換結果</returns>
        private static AMResult ListupRallevikIdAndPath(string rootDirPath, out SortedList<ushort, string> rallevikIdAndPathList)
        {
            // Counts accepted folders only. Folders whose names do not match, or whose RallevikID
            // is out of range, leave it unchanged.
            ushort addinNum = 0;

            // ディレクトリパスとOpdIDのリスト
            rallevikIdAndPathList = new SortedList<ushort, string>();

            // The pattern must define a named group "rallevikID". ushort.Parse throws if the captured
            // text is not an unsigned 16-bit number, and this call is outside the try block.
            Regex reg = new Regex(AMValue.RegExAddinDir);
            //取得ディレクトリ情報
            DirectoryInfo rootDirInfo;
            //全ディレクトリ情報
            DirectoryInfo[] allDirInfoList;
            // Only errors from building the DirectoryInfo and listing its subfolders are turned
            // into NG. The scan covers the root's immediate subdirectories only, not nested ones.
            try
            {
                rootDirInfo = new DirectoryInfo(rootDirPath);
                allDirInfoList = rootDirInfo.GetDirectories();
            }
            catch (IOException)
            {
                return AMResult.NG;
            }
            catch (ArgumentException)
            {
                return AMResult.NG;
            }
            catch (System.Security.SecurityException)
            {
                return AMResult.NG;
            }
            catch (UnauthorizedAccessException)
            {
                return AMResult.NG;
            }
            foreach (DirectoryInfo dirInfo in allDirInfoList)
            {
                Match match = reg.Match(dirInfo.Name);
                if (match.Success)
                {
                    ushort rallevikID = ushort.Parse(match.Groups["rallevikID"].Value, CultureInfo.InvariantCulture);
                    // Folders that match the pattern but whose RallevikID is out of range are ignored
                    // silently and do not count toward the limit.
                    if (AMValue.RallevikIdMin <= rallevikID && AMValue.RallevikIdMax >= rallevikID)
                    {
                        // The limit is checked before Add, so exactly MaxAddinNum folders are
                        // accepted. If MaxAddinNum is N, the next in-range match after N folders
                        // returns CSV_OVER_LIMIT and leaves the list partly filled.
                        if (AMValue.MaxAddinNum <= addinNum)
                        {
                            return AMResult.CSV_OVER_LIMIT;
                        }
                        // The GetDirectories order is not guaranteed, but SortedList keeps the
                        // entries ordered by RallevikID. Two folder names that parse to the same RallevikID,
                        // for example with leading zeros, make Add throw.
                        rallevikIdAndPathList.Add(rallevikID, dirInfo.FullName);
                        addinNum++;
                    }
                }
            }
            // An empty result is still OK. ImportCSV then reports every planned RallevikID as
            // missing.
            return AMResult.OK;
        }

        /// <summary>
        /// CSV入力情報からエラーメッセージを生成する。
        /// </summary>
        /// <param name="addinErrorList">アドイン要因エラーリスト</param>
        /// <param name="errorMsgList">エラー情報メッセージリスト</param>
        private static void CreateCSVImportErrorMsg(List<TAImportError> addinErrorList, ref List<string> errorMsgList)
        {
            // Appends one message per error to errorMsgList and never clears it. The format
            // depends on how much location detail the error has.
            string errorMsg = string.Empty;

            foreach(TAImportError error in addinErrorList)
            {
                // A LineNumber of zero or less selects the format without a line number, whatever
                // ItemName contains. Otherwise an empty ItemName selects the four-field format,
                // and a full error uses the five-field format.
                if(0 >= error.LineNumber)
                {
                    errorMsg = string.Format(CultureInfo.InvariantCulture, Resources.CsvImportErrMsg_Info3_NoLineNumber, error.FileName, error.ID, error.SubMessage);
                }
                else if(String.IsNullOrEmpty(error.ItemName))
                {
                    errorMsg = string.Format(CultureInfo.InvariantCulture, Resources.CsvImportErrMsg_Info4_NoItemName, error.FileName, error.LineNumber, error.ID, error.SubMessage);
                }
                else
                {
                    errorMsg = string.Format(CultureInfo.InvariantCulture, Resources.CsvImportErrMsg_Info5_Full, error.FileName, error.LineNumber, error.ItemName, error.ID, error.SubMessage);
                }

                errorMsgList.Add(errorMsg);
            }
        }

        /// <summary>
        /// addressから整形したdataaddressdataを作成する。
        /// </summary>
        /// <param name="info">入力情報</param>
        /// <param name="rallevikID">RallevikID</param>
        /// <param name="errorMsgList">エラー情報メッセージリスト</param>
        /// <param name="errorInfo">エラー取得情報</param>
        /// <returns>処理結果</returns>
        private static bool CreateDataAddressInfo(AMCSVImportInfo info, ushort rallevikID, ref List<string> errorMsgList, ref DataSet errorInfo)
        {
            // 処理結果
            bool isSucceeded = true;
            // Reads every CMPNT row of the project data and keeps the components whose device type
            // belongs to this RallevikID. For each one it finds the tag row, asks the add-in for
            // the data-address binary and stores it with DataAddressAccessor.SetData. Add-in
            // errors become user messages and the loop goes on. Missing rows, add-in exceptions, a
            // missing add-in and SetData failures fill errorInfo and return false at once.
            AMResult resultBool = AMResult.NG;

            // The DEV, DEV_TAG and CMPNT tables of the project data are only read here. The add-in
            // data is written through nowAddinData.
            DataTable dtDev = info.ProjectData.Tables["DEV"];
            DataTable dtDevTag = info.ProjectData.Tables["DEV_TAG"];
            DataTable dtCmpnt = info.ProjectData.Tables["CMPNT"];
            ToolAddinData nowAddinData = AddinManager.Instance().ToolAddinData(TAUse.NORMAL);

            // ツールの種類を取得する
            string rallevikKindName = AddinInfoAccessor.GetKindName(AddinManager.Instance().ToolAddinInfo, rallevikID);

            // 親コンポーネント情報の追加
            foreach (DataRow rowAddress in dtCmpnt.Rows)
            {
                // Field<ushort> requires these columns to hold ushort values. Another stored type
                // makes the cast throw InvalidCastException.
                ushort devID = rowAddress.Field<ushort>("DEV_ID");
                ushort tagID = rowAddress.Field<ushort>("TG_ID");
                ushort cmpID = rowAddress.Field<ushort>("CMPNT_ID");

                // デバイス登録時はPBT/HMIでDEV_CODEが共通のため、デバイス区分を判別する
                DataRow[] rowDevList = dtDev.Select(string.Format("{0} = {1}", "DEV_ID", devID));
                // The DEV row is looked up before the device-type filter, so a component without a
                // DEV row aborts the call even when it belongs to another RallevikID.
                if (null == rowDevList || 0 == rowDevList.Length)
                {
                    AddinError.CreateErrorInfoB(ref errorInfo, AddinError.Code.AMIF_AM_ERR, AddinError.SubCode.ADR_REBUILD_NO_DEVROW, null);
                    return false;
                }

                // When several DEV rows share the DEV_ID, the first one is used.
                ushort devTypeCode = rowDevList[0].Field<ushort>("DEV_TYP_CD");

                // 現在のアドイン固有のデバイスタイプ以外は処理を行わない
                // 1つのCSV出力データ内に、PBT/HMIデバイス両方のタグデータが混在することを想定している。
                if (devTypeCode != (ushort)(rallevikID + AMValue.RallevikDeviceKindBase))
                {
                    // A single CSV data set can hold tags for devices of several add-ins, so each
                    // RallevikID keeps only its own device type. With a base B, RallevikID r
                    // accepts rows whose DEV_TYP_CD equals B + r; the sum is cast to ushort.
                    continue;
                }

                // The tag row is found by TG_ID alone, and the first match is used for the token.
                DataRow[] rowTagList = dtDevTag.Select(string.Format("{0} = {1}", "TG_ID", tagID));
                if (null == rowTagList || 0 == rowTagList.Length)
                {
                    AddinError.CreateErrorInfoB(ref errorInfo, AddinError.Code.AMIF_AM_ERR, AddinError.SubCode.ADR_REBUILD_NO_COMPROW, null);
                    return false;
                }
                DataRow tagRow = rowTagList[0];

                // The token combines the tag row and the component row into the input that
                // AddinAdapter needs to produce this component's binary.
                DeviceTagComponentToken token = DataAddressAccessor.CreateDeviceTagComponentToken(tagRow, rowAddress);

                // getbinary前処理、アドインデータからアドインバイト配枠作成。
                byte[] dataAddressBinary;
                List<TAError> addinError;
                resultBool = AddinAdapter.GetDataAddressBinary(rallevikID,
                                                               token,
                                                               out dataAddressBinary,
                                                               out addinError);
                if (AMResult.OK != resultBool)
                {
                    switch (resultBool)
                    {
                        case AMResult.ADDIN_ERROR:
                            // アドイン処理の結果
                            string dataAddressTagCompFilePathTagComp = Path.Combine(info.RootDirPath, AMValue.CsvFileNameTagComp);
                            // エラーメッセージの作成
                            string dataAddressIncorrectWithIds = string.Format(Resources.CsvImportErrMsg_DataAddressIncorrect,
                                                                                                    dataAddressTagCompFilePathTagComp,
                                                                                                    tagID,
                                                                                                    cmpID,
                                                                                                    rallevikKindName);
                            // The add-in's messages are appended directly after the formatted
                            // prefix and separated by single spaces. Example: messages "A" and "B"
                            // give prefix + "A B", with no trailing space.
                            for(int index = 0; index < addinError.Count; index++)
                            {
                                dataAddressIncorrectWithIds += addinError[index].Message;
                                // エラーメッセージへの置換終了
                                if(index < (addinError.Count - 1))
                                {
                                    // 配列の最後でない場合にスペースを挿入する
                                    dataAddressIncorrectWithIds += " ";
                                }
                            }
                            errorMsgList.Add(dataAddressIncorrectWithIds);

                            // 追加処理は行わない
                            isSucceeded = false;
                            // The component is not stored, but the loop goes on so that errors for
                            // later components are also reported.
                            break;
                        case AMResult.ADDIN_EXCEPTION:
                            AddinError.CreateErrorInfoB(ref errorInfo, AddinError.Code.AMIF_TA_EXC, AddinError.SubCode.ADR_REBUILD_GETBIN_EXC, rallevikID, addinError);
                            return false;
                        case AMResult.NO_ADDIN:
                            AddinError.CreateErrorInfoB(ref errorInfo, AddinError.Code.AMIF_AM_ERR, AddinError.SubCode.ADR_REBUILD_GETBIN_NOADDIN, null);
                            return false;
                    }
                }

                // The binary is stored only when the add-in returned OK. Any other result, whether
                // or not the switch above handled it, leaves this component out of the add-in
                // data.
                if (AMResult.OK == resultBool)
                {
                    // アドインデータ設定
                    resultBool = DataAddressAccessor.SetData(nowAddinData, tagID, cmpID, devID, dataAddressBinary);
                    if (AMResult.OK != resultBool)
                    {
                        AddinError.CreateErrorInfoB(ref errorInfo, AddinError.Code.AMIF_AM_ERR, AddinError.SubCode.ADR_REBUILD_SETBIN_ERR, null);
                        return false;
                    }
                }
            }

            // False here means at least one add-in error message was added to errorMsgList. The
            // other failures return earlier.
            return isSucceeded;
        }


        /// <summary>
        /// データアドレスの重複確認
        /// </summary>
        /// <param name="info">入力情報</param>
        /// <param name="errorMsgList">エラー情報メッセージリスト</param>
        /// <param name="errorInfo">エラー取得情報</param>
        /// <returns>処理結果</returns>
        private static bool CheckDataAddressDuplication(AMCSVImportInfo info, ref List<string> errorMsgList, ref DataSet errorInfo)
        {
            // 処理結果
            bool isSucceeded = true;
            // Checks every tag in the NORMAL data for components with duplicate data addresses.
            // All (tag, component) pairs are gathered first and reported in a single message.
            // Returns true when there are no duplicates.
            AMResult resultBool = AMResult.NG;
            TAUse type = TAUse.NORMAL;
            ToolAddinData nowAddinData = AddinManager.Instance().ToolAddinData(type);

            // 重複エラーのタグコメントIDのリスト
            List<Tuple<ushort, ushort>> listTagCompID = new List<Tuple<ushort, ushort>>();

            // アドインTagIDリスト
            List<ushort> addinTagIDData;
            resultBool = DataAddressAccessor.GetTagIDList(AddinManager.Instance().ToolAddinData(type), out addinTagIDData);
            // If the tag list cannot be read, no duplicate check runs and no user message is
            // added.
            if (AMResult.OK != resultBool)
            {
                AddinError.CreateErrorInfoB(ref errorInfo, AddinError.Code.AMIF_AM_ERR, AddinError.SubCode.DAT_CHKDUP_TAGID_ERR, null);
                    return false;
            }
            foreach (ushort tagID in addinTagIDData)
            {
                // タグコンポーネント重複確認
                bool isSucceededDoubled = AMDataAddressIF.CheckDuplication(tagID, out List<ushort> doubledCompIDList, ref errorInfo);

                // A failure inside CheckDuplication ends the check at once. Pairs already gathered
                // for earlier tags are then not reported.
                if (!isSucceededDoubled)
                {
                    return false;
                }

                if (0 < doubledCompIDList.Count)
                {
                    // 重複しているものがあった場合
                    foreach (ushort cmpID in doubledCompIDList)
                    {
                        Tuple<ushort, ushort> tagCompID = new Tuple<ushort, ushort>(tagID, cmpID);
                        // Tuple compares by value, so the same (tag, component) pair is listed
                        // once even if several tags' checks return it. Contains searches the list
                        // linearly.
                        if (!listTagCompID.Contains(tagCompID))
                        {
                            listTagCompID.Add(tagCompID);
                        }
                    }
                    isSucceeded = false;
                }
            }

            // エラーメッセージ作成（tagID, tagName, cmpID,cmpName）
            if (!isSucceeded)
            {
                // Builds the one combined message from all gathered pairs, so the user sees every
                // duplicate at once.
                MakeDuplicationError(info, listTagCompID, ref errorMsgList, ref errorInfo);
            }

            return isSucceeded;
        }

        /// <summary>
        /// tagCmpDupListからエラーメッセージを作成し、エラーメッセージリストに追加する。
        /// </summary>
        /// <param name="info">入力情報</param>
        /// <param name="listTagCompID">重複TAG/COMPのIDリスト</param>
        /// <param name="errorMsgList">エラー情報メッセージリスト</param>
        /// <param name="errorInfo">エラー取得情報</param>
        private static void MakeDuplicationError(AMCSVImportInfo info, List<Tuple<ushort, ushort>> listTagCompID, ref List<string> errorMsgList, ref DataSet errorInfo)
        {
            // Turns the duplicate pairs into one message: a header, then for each pair two line
            // breaks and a detail line with IDs and names. Names come from the project data and
            // stay empty unless exactly one row matches. Example: pair (4, 2) with one DEV_TAG row
            // for TG_ID 4 and one CMPNT row for TG_ID 4 and CMPNT_ID 2 gets both names filled.
            DataTable dtDevTag = info.ProjectData.Tables["DEV_TAG"];
            DataTable dtCmpnt = info.ProjectData.Tables["CMPNT"];

            // エラーメッセージ
            StringBuilder dataAddressDuplication = new StringBuilder();
            // 重複があった場合
            if (0 < listTagCompID.Count)
            {
                dataAddressDuplication.Append(Resources.CsvImportErrMsg_DataAddressDuplication1);

                foreach (Tuple<ushort, ushort> tagCompID in listTagCompID)
                {
                    // tagIDの取得とエラー項目の作成
                    ushort tadID = tagCompID.Item1;
                    string tagName = string.Empty;
                    DataRow[] tagRows = dtDevTag.Select(string.Format("{0}={1}", "TG_ID", tadID));
                    if((null != tagRows)
                      &&(1 == tagRows.Length))
                    {
                        tagName = tagRows[0]["TG_NM"].ToString();
                    }

                    // cmpIDの取得とエラー項目の作成
                    ushort cmpID = tagCompID.Item2;
                    string cmpName = string.Empty;
                    // Component IDs are looked up together with their tag ID, because the same
                    // CMPNT_ID can appear under several tags.
                    DataRow[] cmpRows = dtCmpnt.Select(string.Format("{0}={1} AND {2}={3}", "TG_ID", tadID, "CMPNT_ID", cmpID));
                    if ((null != cmpRows)
                      && (1 == cmpRows.Length))
                    {
                        // コンポーネント名の取得
                        cmpName = cmpRows[0]["CMPNT_NM"].ToString();
                    }

                    // The two AppendLine calls put a blank line before each detail entry,
                    // including the first one after the header.
                    dataAddressDuplication.AppendLine();
                    dataAddressDuplication.AppendLine();
                    dataAddressDuplication.Append(string.Format(Resources.CsvImportErrMsg_DataAddressDuplication2, tadID, tagName, cmpID, cmpName));
                }

                // エラーメッセージリストに追加
                errorMsgList.Add(dataAddressDuplication.ToString());
            }
        }

        /// <summary>
        /// CSVインポートで、RallevikID, devIDのチェック
        /// </summary>
        /// <param name="info">入力情報</param>
        /// <param name="rallevikID">RallevikID</param>
        /// <param name="errorMsgList">エラー情報メッセージリスト</param>
        /// <param name="errorInfo">エラー取得情報</param>
        /// <returns>処理結果</returns>
        private static bool CheckCSVPrimaryID(AMCSVImportInfo info, ushort rallevikID, ref List<string> errorMsgList, ref DataSet errorInfo)
        {
            // 処理結果
            bool isSucceeded = true;
            // Compares the devices of one RallevikID in the imported add-in data with the plan.
            // Planned devices that are missing are reported, and imported devices that are not
            // planned are removed. Returns false when any planned device is missing or an accessor
            // call fails.
            AMResult resultBool = AMResult.NG;
            ToolAddinData nowAddinData = AddinManager.Instance().ToolAddinData(TAUse.NORMAL);

            // オプションデバイスリストdevIDListRallevikAll追加
            List<ushort> devIDListRallevikAll;
            resultBool = AccessoryAccessor.GetDevIDListByRallevikID(nowAddinData, rallevikID, out devIDListRallevikAll);
            if (resultBool != AMResult.OK)
            {
                // If the device list cannot be read, the method returns before any comparison or
                // removal.
                return false;
            }

            // 最新プランのデバイスが、アドインのデバイスに存在するかをチェックする。
            if (info.ProjectDataDevIDList.ContainsKey(rallevikID))
            {
                // Each planned device that the imported data lacks adds one message, and checking
                // continues so that all of them are listed.
                foreach (ushort addinDevID in info.ProjectDataDevIDList[rallevikID])
                {
                    if (!devIDListRallevikAll.Contains(addinDevID))
                    {
                        // エラーメッセージを作成し、エラーリストに追加する。
                        errorMsgList.Add(string.Format(Resources.CsvImportErrMsg_TargetDeviceNoIncorrect, rallevikID, addinDevID));
                        isSucceeded = false;
                    }
                }
            }

            // Devices in the imported add-in data that the plan does not list for this RallevikID are
            // removed. If the plan has no entry for this RallevikID, all of them are removed.
            foreach (ushort devID in devIDListRallevikAll)
            {
                // プロジェクトデータに存在しないデバイスはアドインデータから削除する
                if (!info.ProjectDataDevIDList.ContainsKey(rallevikID)
                    || !info.ProjectDataDevIDList[rallevikID].Contains(devID))
                {
                    // The first removal that fails ends the method. Devices removed before it stay
                    // removed within the import transaction.
                    resultBool = AccessoryAccessor.RemoveData(nowAddinData, devID);
                    if (AMResult.OK != resultBool)
                    {
                        return false;
                    }
                }
            }

            // Removals run even when planned devices were missing, so the data is always reduced
            // to planned devices before the result is returned.
            return isSucceeded;
        }

        /// <summary>
        /// オプションIDとオプションパラメータ情報の取得
        /// </summary>
        /// <param name="rallevikSettingInfo">オプションIDとオプションパラメータ情報の取得</param>
        /// <param name="errorInfo">エラー取得情報</param>
        /// <param name="use">アドインデータ使用用途</param>
        /// <returns>取得結果</returns>
        public static bool GetRallevikSettingInfo(out SortedList<ushort, byte[]> rallevikSettingInfo, ref DataSet errorInfo, TAUse use)
        {
            // For each used RallevikID in the chosen data set, builds a MappingList, has the
            // add-in validate it, and then asks the add-in for the setting binary. The binary is
            // stored under the RallevikID. On the first failure the method returns false, and
            // rallevikSettingInfo keeps the entries added for earlier IDs.
            AMResult resultBool = AMResult.OK;
            // 現在使用しているオプションID一覧リストopdIDList追加
            List<ushort> rallevikIDList;
            resultBool = AccessoryAccessor.GetUsedRallevikIdList(AddinManager.Instance().ToolAddinData(use), out rallevikIDList);
            rallevikSettingInfo = new SortedList<ushort, byte[]>();
            foreach (ushort rallevikID in rallevikIDList)
            {
                MappingList mappingList = new MappingList();
                resultBool = AccessoryAccessor.ToMappingInfo(AddinManager.Instance().ToolAddinData(use), rallevikID, ref mappingList);
                if (AMResult.OK != resultBool)
                {
                    AddinError.CreateErrorInfoB(ref errorInfo, AddinError.Code.AMIF_AM_ERR, AddinError.SubCode.DAT_GETBIN_ACSMAP_ERR, null);
                    return false;
                }

                resultBool = DataAddressAccessor.ToMappingInfo(AddinManager.Instance().ToolAddinData(use), rallevikID, ref mappingList);
                if (AMResult.OK != resultBool)
                {
                    AddinError.CreateErrorInfoB(ref errorInfo, AddinError.Code.AMIF_AM_ERR, AddinError.SubCode.DAT_GETBIN_ADRMAP_ERR, null);
                    return false;
                }

                // Validation runs before the binary is built, so invalid settings never produce a
                // binary. Its errors use DAT_GETBIN_* sub codes, unlike the DAT_VALID_* codes used
                // by ValidateSettings.
                resultBool = AddinAdapter.ValidateSettings(rallevikID, mappingList, out List<TAError> addinError);
                if (AMResult.OK != resultBool)
                {
                    // A non-OK result that none of the cases matches adds nothing to errorInfo but
                    // still returns false.
                    switch (resultBool)
                    {
                        case AMResult.ADDIN_ERROR:
                            AddinError.CreateErrorInfo(ref errorInfo, AddinError.Code.DAT_GETBIN_ERR, AddinError.SubCode.DAT_GETBIN_VALID_ERR, rallevikID, addinError);
                            break;
                        case AMResult.ADDIN_EXCEPTION:
                            AddinError.CreateErrorInfoB(ref errorInfo, AddinError.Code.AMIF_TA_EXC, AddinError.SubCode.DAT_GETBIN_VALID_EXC, rallevikID, addinError);
                            break;
                        case AMResult.NO_ADDIN:
                            AddinError.CreateErrorInfoB(ref errorInfo, AddinError.Code.AMIF_AM_ERR, AddinError.SubCode.DAT_GETBIN_VALID_NOADDIN, null);
                            break;
                    }
                    return false;
                }

                // addinError was declared by the ValidateSettings call above and is reused here
                // for the binary request.
                resultBool = AddinAdapter.GetRallevikSettingInfo(rallevikID, mappingList, out byte[] info, out addinError);
                switch (resultBool)
                {
                    case AMResult.OK:
                        // rallevikSettingInfo is assigned before the loop and is never null here.
                        if (null != rallevikSettingInfo)
                        {
                            rallevikSettingInfo.Add(rallevikID, info);
                        }
                        break;
                    case AMResult.ADDIN_ERROR:
                        AddinError.CreateErrorInfo(ref errorInfo, AddinError.Code.DAT_GETBIN_ERR, AddinError.SubCode.DAT_GETBIN_ERR, rallevikID, addinError);
                        return false;
                    case AMResult.ADDIN_EXCEPTION:
                        AddinError.CreateErrorInfoB(ref errorInfo, AddinError.Code.AMIF_TA_EXC, AddinError.SubCode.DAT_GETBIN_EXC, rallevikID, addinError);
                        return false;
                    case AMResult.NO_ADDIN:
                        AddinError.CreateErrorInfoB(ref errorInfo, AddinError.Code.AMIF_AM_ERR, AddinError.SubCode.DAT_GETBIN_NOADDIN, null);
                        return false;
                    // Any result not listed above also ends the loop with false, without touching
                    // errorInfo.
                    default:
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// オプションパラメータ情報をバイナリに変換（NSC TEST向け）
        /// </summary>
        /// <param name="devID">デバイスID</param>
        /// <param name="rallevikSettingInfo">オプションパラメータ情報</param>
        /// <param name="errorInfo">エラー取得情報</param>
        /// <param name="use">アドインデータ使用用途</param>
        /// <returns>処理結果</returns>
        /// <remarks>
        /// 本関数はUNIT ICE機能では使用しないのでご注意ください。
        /// </remarks>
        public static bool GetRallevikSettingInfoForComTest(ushort devID, out byte[] rallevikSettingInfo, ref DataSet errorInfo, TAUse use)
        {
            // Builds the communication test binary for one device. It reads the device's separated
            // binary, takes its RallevikID from the device row, asks the add-in for the binary and
            // rejects a binary longer than ComTestBinLen.
            AMResult resultBool = AMResult.OK;
            ushort rallevikID = 0;
            // The out value is null on the paths that fail before the adapter call.
            rallevikSettingInfo = null;

            byte[] separatedBinary;
            resultBool = AccessoryAccessor.GetData(AddinManager.Instance().ToolAddinData(use), devID, out separatedBinary);
            if (resultBool != AMResult.OK)
            {
                AddinError.CreateErrorInfoB(ref errorInfo, AddinError.Code.AMIF_AM_ERR, AddinError.SubCode.DAT_GETBINCOM_SEPBIN_ERR, null);
                return false;
            }

            DataRow row;
            AccessoryAccessor.GetRow(AddinManager.Instance().ToolAddinData(use), devID, out row);
            if (resultBool != AMResult.OK)
            {
                AddinError.CreateErrorInfoB(ref errorInfo, AddinError.Code.AMIF_AM_ERR, AddinError.SubCode.DAT_GETBINCOM_OPDID_ERR, null);
                return false;
            }
            // RALLEVIK_ID must be stored as ushort for Field<ushort> to succeed. Its value chooses
            // which add-in builds the binary.
            rallevikID = row.Field<ushort>("RALLEVIK_ID");

            resultBool = AddinAdapter.GetRallevikSettingInfoForComTest(rallevikID, separatedBinary, out rallevikSettingInfo, out List<TAError> errorAddin);
            if (resultBool != AMResult.OK)
            {
                switch (resultBool)
                {
                    case AMResult.ADDIN_ERROR:
                        AddinError.CreateErrorInfo(ref errorInfo, AddinError.Code.DAT_GETBIN_ERR, AddinError.SubCode.DAT_GETBINCOM_ERR, rallevikID, errorAddin);
                        break;
                    case AMResult.ADDIN_EXCEPTION:
                        AddinError.CreateErrorInfoB(ref errorInfo, AddinError.Code.AMIF_TA_EXC, AddinError.SubCode.DAT_GETBINCOM_EXC, rallevikID, errorAddin);
                        break;
                    case AMResult.NO_ADDIN:
                        AddinError.CreateErrorInfoB(ref errorInfo, AddinError.Code.AMIF_AM_ERR, AddinError.SubCode.DAT_GETBINCOM_NOADDIN, null);
                        break;
                }
                // A non-OK result that none of the cases matches adds nothing to errorInfo but
                // still returns false.
                return false;
            }

            // バイナリが規定長を超えていたらNGとする
            if (AMValue.ComTestBinLen < rallevikSettingInfo.Length)
            {
                AddinError.CreateErrorInfoB(ref errorInfo, AddinError.Code.AMIF_AM_ERR, AddinError.SubCode.DAT_GETBINCOM_OVER_LEN, null);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 設定値妥当性確認
        /// </summary>
        /// <param name="errorInfo">エラー情報</param>
        /// <param name="use">アドインデータ使用用途</param>
        /// <returns>処理結果</returns>
        public static bool ValidateSettings(ref DataSet errorInfo, TAUse use)
        {
            // Runs the add-in's own validation over the accessory and data-address mapping of
            // every used RallevikID in the chosen data set. Stops at the first failure and returns
            // true when no RallevikID is in use. ImportCSV calls it with NORMAL after all folders
            // are stored.
            AMResult resultBool = AMResult.OK;
            // 現在使用しているオプションID一覧リストopdIDList追加
            List<ushort> rallevikIDList;
            resultBool = AccessoryAccessor.GetUsedRallevikIdList(AddinManager.Instance().ToolAddinData(use), out rallevikIDList);
            foreach (ushort rallevikID in rallevikIDList)
            {
                MappingList mappingList = new MappingList();
                resultBool = AccessoryAccessor.ToMappingInfo(AddinManager.Instance().ToolAddinData(use), rallevikID, ref mappingList);
                if (AMResult.OK != resultBool)
                {
                    AddinError.CreateErrorInfoB(ref errorInfo, AddinError.Code.AMIF_AM_ERR, AddinError.SubCode.DAT_VALID_ACSMAP_ERR, null);
                    return false;
                }

                resultBool = DataAddressAccessor.ToMappingInfo(AddinManager.Instance().ToolAddinData(use), rallevikID, ref mappingList);
                if (AMResult.OK != resultBool)
                {
                    AddinError.CreateErrorInfoB(ref errorInfo, AddinError.Code.AMIF_AM_ERR, AddinError.SubCode.DAT_VALID_ADRMAP_ERR, null);
                    return false;
                }

                resultBool = AddinAdapter.ValidateSettings(rallevikID, mappingList, out List<TAError> addinError);
                if (AMResult.OK != resultBool)
                {
                    // ADDIN_ERROR carries the add-in's error list through CreateErrorInfo.
                    // Exception and missing-add-in results use CreateErrorInfoB. Any other non-OK
                    // result returns false with no entry in errorInfo.
                    switch (resultBool)
                    {
                        case AMResult.ADDIN_ERROR:
                            AddinError.CreateErrorInfo(ref errorInfo, AddinError.Code.DAT_VALID_VALID_ERR, AddinError.SubCode.DAT_VALID_VALID_ERR, rallevikID, addinError);
                            break;
                        case AMResult.ADDIN_EXCEPTION:
                            AddinError.CreateErrorInfoB(ref errorInfo, AddinError.Code.AMIF_TA_EXC, AddinError.SubCode.DAT_VALID_VALID_EXC, rallevikID, addinError);
                            break;
                        case AMResult.NO_ADDIN:
                            AddinError.CreateErrorInfoB(ref errorInfo, AddinError.Code.AMIF_AM_ERR, AddinError.SubCode.DAT_VALID_VALID_NOADDIN, null);
                            break;
                    }
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// バージョン情報の取得
        /// </summary>
        /// <param name="versionInfo">オプションIDのバージョン情報</param>
        /// <param name="use">アドインデータ使用用途</param>
        /// <returns>バージョン情報取得結果</returns>
        public static bool GetVersionInfo(out DataTable versionInfo, TAUse use)
        {
            // Returns every version row of the chosen data set as a DataTable. This method takes
            // no errorInfo, so a failure is shown only by the false return value.
            AMResult resultBool = VersionInfoAccessor.GetAllData(AddinManager.Instance().ToolAddinData(use), out versionInfo);
            if (AMResult.OK != resultBool)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// インストールされているアドイン情報と使用しているアドイン情報の比較
        /// </summary>
        /// <param name="errorInfo">エラー情報</param>
        /// <param name="use">動作用途</param>
        /// <returns>比較結果</returns>
        public static bool CheckAddinsExist(ref DataSet errorInfo, TAUse use)
        {
            // Checks that every RallevikID used in the data has an installed add-in, and that the
            // saved RO_VER of each used add-in is not greater than the installed one. Missing
            // add-ins and version mismatches are gathered in separate lists and reported after the
            // loop.
            List<ushort> rallevikIDList;
            List<ushort> addedRallevikIDList;
            List<ushort> noAddinIDList = new List<ushort>();
            List<ushort> lowerVersionIDList = new List<ushort>();

            // Used IDs come from the tool add-in data for the given use, while installed IDs come
            // from ToolAddinInfo.
            AMResult resultBool = AccessoryAccessor.GetUsedRallevikIdList(AddinManager.Instance().ToolAddinData(use), out rallevikIDList);
            if (AMResult.OK != resultBool)
            {
                AddinError.CreateErrorInfoB(ref errorInfo, AddinError.Code.AMIF_AM_ERR, AddinError.SubCode.DAT_CHKADDIN_S_OPDID_ERR, null);
                return false;
            }

            resultBool = AddinInfoAccessor.GetAddedRallevikIdList(AddinManager.Instance().ToolAddinInfo, out addedRallevikIDList);
            if (AMResult.OK != resultBool)
            {
                AddinError.CreateErrorInfoB(ref errorInfo, AddinError.Code.AMIF_AM_ERR, AddinError.SubCode.DAT_CHKADDIN_A_OPDID_ERR, null);
                return false;
            }

            // Every used RallevikID is classified before any error is reported, so both lists are
            // complete. A missing add-in is reported ahead of a version mismatch.
            foreach (ushort rallevikID in rallevikIDList)
            {
                // 使用しているアドインがインストールされていない場合
                if (!addedRallevikIDList.Contains(rallevikID))
                {
                    noAddinIDList.Add(rallevikID);
                }
                // 使用しているアドインがインストールされている場合
                else
                {
                    // 情報登録テーブルからroVerを取得する
                    resultBool = VersionInfoAccessor.GetRow(AddinManager.Instance().ToolAddinData(use), rallevikID, out DataRow verInfo);
                    // A used and installed add-in must have a row in the saved version info.
                    // Without one the check fails at once.
                    if (AMResult.OK != resultBool)
                    {
                        AddinError.CreateErrorInfoB(ref errorInfo, AddinError.Code.AMIF_AM_ERR, AddinError.SubCode.DAT_CHKADDIN_S_VER_ERR, null);
                        return false;
                    }

                    // RO_VER must be stored as ushort in both tables for Field<ushort> to succeed.
                    ushort verInfoKeyROVer = verInfo.Field<ushort>("RO_VER");

                    // アドイン情報テーブルからroVerを取得する
                    resultBool = AddinInfoAccessor.GetRow(AddinManager.Instance().ToolAddinInfo, rallevikID, out DataRow addinInfo);
                    if (AMResult.OK != resultBool)
                    {
                        AddinError.CreateErrorInfoB(ref errorInfo, AddinError.Code.AMIF_AM_ERR, AddinError.SubCode.DAT_CHKADDIN_A_VER_ERR, null);
                        return false;
                    }

                    ushort addinInfoKeyROVer = addinInfo.Field<ushort>("RO_VER");

                    // インストールされているアドインより大きいバージョンの情報登録テーブルが保存されていた場合
                    if (verInfoKeyROVer > addinInfoKeyROVer)
                    {
                        // Example: a saved RO_VER of 3 with an installed RO_VER of 2 is listed.
                        // Equal versions, or a saved version lower than the installed one, pass.
                        lowerVersionIDList.Add(rallevikID);
                    }
                }
            }

            if (0 < noAddinIDList.Count)
            {
                // The whole ID list and the use value are passed on, so one error entry names all
                // missing add-ins. When any are missing, version mismatches are not reported.
                AddinError.CreateErrorInfo(ref errorInfo, AddinError.Code.DAT_CHKADDIN_NO_ADDIN, AddinError.SubCode.DAT_CHKADDIN_NO_ADDIN, noAddinIDList, use);
                return false;
            }

            if (0 < lowerVersionIDList.Count)
            {
                // Reached only when every used add-in is installed. All IDs whose saved version is
                // too new are reported together.
                AddinError.CreateErrorInfo(ref errorInfo, AddinError.Code.DAT_CHKADDIN_INV_VER, AddinError.SubCode.DAT_CHKADDIN_INV_VER, lowerVersionIDList, use);
                return false;
            }

            return true;
        }

        /// <summary>
        /// RALLEVIK_IDリストを取得
        /// </summary>
        /// <param name="use">アドインデータ使用用途</param>
        /// <param name="rallevikIDList">RALLEVIK_IDリスト</param>
        /// <returns>取得結果</returns>
        public static bool GetUsedRallevikIDList(TAUse use, out List<ushort> rallevikIDList)
        {
            // The empty list is replaced by the accessor's out value on the next call. If that
            // call fails, the caller gets whatever list the accessor assigned.
            rallevikIDList = new List<ushort>();
            AMResult resultBool = AMResult.OK;

            resultBool = AccessoryAccessor.GetUsedRallevikIdList(AddinManager.Instance().ToolAddinData(use), out rallevikIDList);
            // No errorInfo is available here, so a failure is shown only by the false return
            // value.
            if (AMResult.OK != resultBool)
            {
                return false;
            }

            return true;
        }

        #endregion
    }
}
