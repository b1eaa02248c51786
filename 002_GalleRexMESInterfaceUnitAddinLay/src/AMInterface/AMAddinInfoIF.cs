/*
 * Wraps the AddinManager singleton for callers that add, remove and query add-ins. Each failing
 * AMResult becomes a false return plus an error record written through an AddinError helper into
 * the caller's DataSet; success paths add no record. Adding runs in two steps: PrepareAddAddin
 * checks a directory and reports the localized product name and RALLEVIK ID, then AddAddin
 * installs from that directory. Removing mirrors this with CheckAddinExist and then RemoveAddin,
 * keyed by RALLEVIK ID. The remaining methods read data and flags held by the singleton from
 * AddinManager.Instance(), which is the only state these static methods share.
 */
using System;
using System.Collections.Generic;
using CommonInterface = GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface.LanguageInfoDataIf;
using IFCommon = GalleRex.MESInterfaceUnit.AddinLayer.Common;
using IFInfo = GalleRex.MESInterfaceUnit.AddinLayer.AddinInfo;
using GalleRex.MESInterfaceUnit.AddinLayer.Common;
using GalleRex.MESInterfaceUnit.AddinLayer.Process;
using System.Diagnostics.CodeAnalysis;
using System.Data;
using Microsoft.Win32;
using System.Security.Principal;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Security.AccessControl;

namespace GalleRex.MESInterfaceUnit.AddinLayer.AMInterface
{
    /// <summary>
    /// Addin管理I/F(追加情報)
    /// </summary>
    public static class AMAddinInfoIF
    {
        /// <summary>
        /// Addin追加前確認 (アドイン登録時のみ使用)
        /// </summary>
        /// <param name="dirPath">追加するAddinのパス(実行ディレクトリまで絶対パス指定)</param>
        /// <param name="rallevikKindName">Addin製品名</param>
        /// <param name="rallevikID">OPDID</param>
        /// <param name="errorInfo">エラーコード(OKの時エラー情報なし)</param>
        /// <returns>結果</returns>
        public static bool PrepareAddAddin(string dirPath, out string rallevikKindName, out UInt16 rallevikID, ref DataSet errorInfo)
        {
            AMResult result = AMResult.OK;
            // Both out parameters get values before the call because C# requires them on every
            // return path. On failure the caller therefore receives an empty name and ID 0.
            rallevikKindName = String.Empty;
            rallevikID = 0;

            // Filled by AddinManager.PrepareAddAddin and read below only after the result is OK.
            AddinContextInfo addinInfo;
            // Addin追加前確認
            result = AddinManager.PrepareAddAddin(dirPath, out addinInfo);
            if (result != AMResult.OK)
            {
                // Each known pre-check failure maps to the same Code that AddAddin uses for that
                // failure, paired with a PREADD SubCode so the record shows it came from the
                // pre-check. Results not listed here, such as ADD_OVER_LIMIT or
                // ADD_ALREADY_INSTALLED, fall through to default.
                switch (result)
                {
                    // Addinコンポーネント読み込みエラー
                    case AMResult.ADD_COMPONENT_ERROR:
                        AddinError.CreateErrorInfo(
                            ref errorInfo,
                            AddinError.Code.INF_ADD_COMP_ERR,
                            AddinError.SubCode.INF_PREADD_COMP_ERR);
                        break;
                    // 入出力エラー
                    case AMResult.ADD_IO_ERROR:
                        AddinError.CreateErrorInfo(
                            ref errorInfo,
                            AddinError.Code.INF_ADD_FILEIO_ERR,
                            AddinError.SubCode.INF_PREADD_FILEIO_ERR);

                        break;
                    // アドインコンテキスト取得エラー
                    case AMResult.ADD_CONTEXT_ERROR:
                        AddinError.CreateErrorInfo(
                            ref errorInfo,
                            AddinError.Code.INF_ADD_CONTEXT_ERR,
                            AddinError.SubCode.INF_PREADD_CONTEXT_ERR);
                        break;
                    // バージョンエラー
                    case AMResult.ADD_VERSION_ERROR:
                        AddinError.CreateErrorInfo(
                            ref errorInfo,
                            AddinError.Code.INF_ADD_VERSION_ERR,
                            AddinError.SubCode.INF_PREADD_VERSION_ERR);
                        break;
                    // ProFace破損
                    case AMResult.ADD_BROKEN_DLL_ERROR:
                        AddinError.CreateErrorInfo(
                            ref errorInfo,
                            AddinError.Code.INF_ADD_BROKEN_DLL,
                            AddinError.SubCode.INF_PREADD_BROKEN_DLL);
                        break;
                    // その他
                    default:
                        // The catch-all goes through CreateErrorInfoB with the generic AMIF_AM_ERR
                        // code, as the default cases of the other methods here do. Only the
                        // SubCode tells the calls apart.
                        AddinError.CreateErrorInfoB(
                            ref errorInfo,
                            AddinError.Code.AMIF_AM_ERR,
                            AddinError.SubCode.INF_PREADD_OTHER_ERR);
                        break;
                }
                // Returns after exactly one error record has been created, so the name and ID keep
                // their empty and zero defaults.
                return false;
            }
            // Only the exact string "ja-JP" selects the Japanese product name. Any other culture
            // name, for example "en-US", gets the English name.
            if (CommonInterface.GetCultureName().Equals(@"ja-JP"))
            {
                rallevikKindName = addinInfo.kindNameJP;
            }
            else
            {
                rallevikKindName = addinInfo.kindNameEN;
            }
            // The ID comes from the same context as the name, so both describe the checked
            // directory.
            rallevikID = addinInfo.rallevikID;
            return true;
        }

        /// <summary>
        /// Addin追加
        /// </summary>
        /// <param name="dirPath">追加するAddinのパス(実行ディレクトリまで絶対パス指定)</param>
        /// <param name="errorInfo">エラーコード(OKの時エラー情報なし)</param>
        /// <returns>【OK】正常終了 【NG】エラー発生</returns>
        public static bool AddAddin(string dirPath, ref DataSet errorInfo)
        {
            AMResult result = AMResult.OK;
            AddinContextInfo addinInfo;
            // AddinManager does the actual install and reports its outcome as an AMResult together
            // with the context it read.
            result = AddinManager.AddAddin(dirPath, out addinInfo);
            // The name is resolved before the result is checked, using the same culture rule as
            // PrepareAddAddin, so it is ready for the copy-failure record below.
            string rallevikKindName = string.Empty;
            if (CommonInterface.GetCultureName().Equals(@"ja-JP"))
            {
                rallevikKindName = addinInfo.kindNameJP;
            }
            else
            {
                rallevikKindName = addinInfo.kindNameEN;
            }
            if (result != AMResult.OK)
            {
                // The ADD_ALREADY_INSTALLED record carries the RALLEVIK ID and the ADD_COPY_FAILED
                // record carries the localized product name, so those two cases depend on
                // addinInfo being filled in for those results.
                switch (result)
                {
                    // 上限超過
                    case AMResult.ADD_OVER_LIMIT:
                        // Unlike the other install errors, the over-limit case has no PREADD
                        // counterpart in PrepareAddAddin, so only AddAddin reports it.
                        AddinError.CreateErrorInfo(
                            ref errorInfo,
                            AddinError.Code.INF_ADD_OVERLIMIT,
                            AddinError.SubCode.INF_ADD_OVERLIMIT);
                        break;
                    // Addinコンポーネント読み込みエラー
                    case AMResult.ADD_COMPONENT_ERROR:
                        AddinError.CreateErrorInfo(
                            ref errorInfo,
                            AddinError.Code.INF_ADD_COMP_ERR,
                            AddinError.SubCode.INF_ADD_COMP_ERR);
                        break;
                    // 入出力エラー
                    case AMResult.ADD_IO_ERROR:
                        AddinError.CreateErrorInfo(
                            ref errorInfo,
                            AddinError.Code.INF_ADD_FILEIO_ERR,
                            AddinError.SubCode.INF_ADD_FILEIO_ERR);

                        break;
                    // アドインコンテキスト取得エラー
                    case AMResult.ADD_CONTEXT_ERROR:
                        AddinError.CreateErrorInfo(
                            ref errorInfo,
                            AddinError.Code.INF_ADD_CONTEXT_ERR,
                            AddinError.SubCode.INF_ADD_CONTEXT_ERR);

                        break;
                    // バージョンエラー
                    case AMResult.ADD_VERSION_ERROR:
                        AddinError.CreateErrorInfo(
                            ref errorInfo,
                            AddinError.Code.INF_ADD_VERSION_ERR,
                            AddinError.SubCode.INF_ADD_VERSION_ERR);

                        break;
                    // ProFace破損
                    case AMResult.ADD_BROKEN_DLL_ERROR:
                        AddinError.CreateErrorInfo(
                            ref errorInfo,
                            AddinError.Code.INF_ADD_BROKEN_DLL,
                            AddinError.SubCode.INF_ADD_BROKEN_DLL);
                        break;
                    // インストール済み
                    case AMResult.ADD_ALREADY_INSTALLED:
                        AddinError.CreateErrorInfo(
                            ref errorInfo,
                            AddinError.Code.INF_ADD_INSTALLED,
                            AddinError.SubCode.INF_ADD_INSTALLED,
                            addinInfo.rallevikID);
                        break;
                    // Registry未登録(Addin一覧情報テーブル登録チェック)
                    case AMResult.ADD_NO_REGISTRY:
                        AddinError.CreateErrorInfo(
                            ref errorInfo,
                            AddinError.Code.INF_ADD_NO_REGISTRY,
                            AddinError.SubCode.INF_ADD_NO_REGISTRY);
                        break;
                    // Addinコピーエラー
                    case AMResult.ADD_COPY_FAILED:
                        // CreateErrorInfoNoSup takes its extra values as a string array. Here the
                        // array holds a single element, the product name chosen above.
                        AddinError.CreateErrorInfoNoSup(
                            ref errorInfo,
                            AddinError.Code.INF_ADD_COPY_ERR,
                            AddinError.SubCode.INF_ADD_COPY_ERR,
                            new string[] { rallevikKindName });
                        break;
                    // 情報登録エラー
                    case AMResult.ADD_INFO_FAILED:
                        // An information-registration failure shares the generic AMIF_AM_ERR code
                        // with the default case. Only its INF_ADD_INFO_ERR SubCode distinguishes
                        // it.
                        AddinError.CreateErrorInfoB(
                            ref errorInfo,
                            AddinError.Code.AMIF_AM_ERR,
                            AddinError.SubCode.INF_ADD_INFO_ERR);
                        break;
                    // その他
                    default:
                        AddinError.CreateErrorInfoB(
                            ref errorInfo,
                            AddinError.Code.AMIF_AM_ERR,
                            AddinError.SubCode.INF_ADD_OTHER_ERR);
                        break;
                }
                // One error record has been added for whichever result occurred before false is
                // returned.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Addin削除前確認
        /// </summary>
        /// <param name="rallevikID">OPDID</param>
        /// <param name="errorInfo">エラーコード(OKの時エラー情報なし)</param>
        /// <returns>【true】存在確認OK 【false】存在確認NG</returns>
        public static bool CheckAddinExist(UInt16 rallevikID, ref DataSet errorInfo)
        {
            AMResult result = AMResult.OK;
            // Checks that the add-in can be removed without removing anything. Its three specific
            // results use PREREM SubCodes, while RemoveAddin reports the same results with REMOVE
            // SubCodes.
            result = AddinManager.CheckAddinExist(rallevikID);
            if (result != AMResult.OK)
            {
                switch (result)
                {
                    // ファイル不存在
                    case AMResult.REMOVE_NO_TARGET:
                        // Missing-target and missing-folder records include the RALLEVIK ID; the
                        // registry case does not.
                        AddinError.CreateErrorInfo(
                            ref errorInfo,
                            AddinError.Code.INF_REMOVE_NO_TARGET,
                            AddinError.SubCode.INF_PREREM_NO_TARGET,
                            rallevikID);
                        break;
                    // Registry未登録
                    case AMResult.REMOVE_NO_REGISTRY:
                        AddinError.CreateErrorInfo(
                            ref errorInfo,
                            AddinError.Code.INF_REMOVE_NO_REGISTRY,
                            AddinError.SubCode.INF_PREREM_NO_REGISTRY);
                        break;
                    // フォルダ不存在
                    case AMResult.REMOVE_NO_FOLDER:
                        AddinError.CreateErrorInfo(
                            ref errorInfo,
                            AddinError.Code.INF_REMOVE_NO_FOLDER,
                            AddinError.SubCode.INF_PREREM_NO_FOLDER,
                            rallevikID);
                        break;
                    // その他
                    default:
                        AddinError.CreateErrorInfoB(
                            ref errorInfo,
                            AddinError.Code.AMIF_AM_ERR,
                            AddinError.SubCode.INF_PREREM_OTHER_ERR);
                        break;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Addin削除
        /// </summary>
        /// <param name="rallevikID">OPDID</param>
        /// <param name="errorInfo">エラーコード(OKの時エラー情報なし)</param>
        /// <returns>【true】正常終了 【false】エラー発生</returns>
        public static bool RemoveAddin(UInt16 rallevikID, ref DataSet errorInfo)
        {
            AMResult result = AMResult.OK;
            // Performs the removal. Besides the three results CheckAddinExist can report, it can
            // also fail because the add-in table could not be read or because of missing
            // permissions.
            result = AddinManager.RemoveAddin(rallevikID);
            if (result != AMResult.OK)
            {
                switch (result)
                {
                    // 対象不存在
                    case AMResult.REMOVE_NO_TARGET:
                        AddinError.CreateErrorInfo(
                            ref errorInfo,
                            AddinError.Code.INF_REMOVE_NO_TARGET,
                            AddinError.SubCode.INF_REMOVE_NO_TARGET,
                            rallevikID);
                        break;
                    // Registry未登録
                    case AMResult.REMOVE_NO_REGISTRY:
                        AddinError.CreateErrorInfo(
                            ref errorInfo,
                            AddinError.Code.INF_REMOVE_NO_REGISTRY,
                            AddinError.SubCode.INF_REMOVE_NO_REGISTRY);
                        break;
                    // フォルダ不存在
                    case AMResult.REMOVE_NO_FOLDER:
                        AddinError.CreateErrorInfo(
                            ref errorInfo,
                            AddinError.Code.INF_REMOVE_NO_FOLDER,
                            AddinError.SubCode.INF_REMOVE_NO_FOLDER,
                            rallevikID);
                        break;
                    // Addinテーブルを参照できなかった
                    case AMResult.REMOVE_NO_INFO:
                        // The table-read failure records the RALLEVIK ID, like the target and
                        // folder cases.
                        AddinError.CreateErrorInfo(
                            ref errorInfo,
                            AddinError.Code.INF_REMOVE_NO_INFO,
                            AddinError.SubCode.INF_REMOVE_NO_INFO,
                            rallevikID);
                        break;
                    // 権限エラー
                    case AMResult.REMOVE_NO_AUTH:
                        // The permission failure also carries the RALLEVIK ID so the record names
                        // which add-in could not be removed.
                        AddinError.CreateErrorInfo(
                            ref errorInfo,
                            AddinError.Code.INF_REMOVE_NO_AUTH,
                            AddinError.SubCode.INF_REMOVE_NO_AUTH,
                            rallevikID);
                        break;
                    // その他
                    default:
                        AddinError.CreateErrorInfoB(
                            ref errorInfo,
                            AddinError.Code.AMIF_AM_ERR,
                            AddinError.SubCode.INF_REMOVE_OTHER_ERR);
                        break;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Addin情報取得
        /// </summary>
        /// <param name="addinInfo">Addin情報(観測日報対象Addin、観測設定対象Addin等の判断にはKIND_CODEを用いる)</param>
        /// <returns>【true】正常終了 【false】エラー発生</returns>
        public static bool GetAddinInfo(out DataTable addinInfo)
        {
            AMResult result = AMResult.OK;
            // Reads every row of the singleton's ToolAddinInfo into the out table. Any non-OK
            // result becomes false with no error record, since this method takes no DataSet.
            result = IFInfo.AddinInfoAccessor.GetAllData(AddinManager.Instance().ToolAddinInfo, out addinInfo);
            if (result != AMResult.OK)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 規定数を超えるAddinが格納されているかどうかを返します
        /// </summary>
        /// <returns>【true】超えている 【false】超えていない</returns>
        public static bool IsStoredAddinNumOver()
        {
            AddinManager instance = AddinManager.Instance();
            // The flag is read from the singleton; this method does not compute or refresh it.
            return instance.IsStoredAddinNumOver;
        }

        /// <summary>
        /// 指定したツールAddinが内部で使用されているかどうかを返します
        /// </summary>
        /// <param name="use">内部での使用目的</param>
        /// <returns>【true】内部で使用されている 【false】内部で使用されていない</returns>
        public static bool IsUsedToolAddin(IFCommon.TAUse use)
        {
            // Stays false unless the list read below contains at least one ID.
            bool isUsed = false;
            List<UInt16> rallevikIdList;
            AMResult result = AMResult.OK;
            // Addinを使用するかどうかはOPDIDを元にRegistryから判断するため、
            // マウントされていないRegistoryはAddinファイルが存在していても参照できない
            // ⇒マウントされていないAddin情報を取得できるAccessメソッドで判断する
            result = AddinData.AccessoryAccessor.GetUsedRallevikIdList(AddinManager.Instance().ToolAddinData(use), out rallevikIdList);
            if (result != AMResult.OK)
            {
                // A failed read also returns false, so callers cannot tell "not used" from "could
                // not be determined".
                return false;
            }
            // Any used RALLEVIK ID at all counts as in use; an empty list means not used.
            if (0 < rallevikIdList.Count)
            {
                isUsed = true;
            }
            return isUsed;
        }

        /// <summary>
        /// 指定したツールAddinが内部で使用されているかどうかを返します
        /// </summary>
        /// <param name="rallevikID">Addin用製品識別コード</param>
        /// <param name="use">内部での使用目的</param>
        /// <returns>【true】内部で使用されている 【false】内部で使用されていない</returns>
        public static bool IsUsedToolAddin(UInt16 rallevikID, IFCommon.TAUse use)
        {
            bool isUsed = false;
            List<UInt16> rallevikIdList;
            AMResult result = AMResult.OK;
            // Addinを使用するかどうかはOPDIDを元にRegistryから判断するため、
            // マウントされていないRegistoryはAddinファイルが存在していても参照できない
            // ⇒マウントされていないAddin情報を取得できるAccessメソッドで判断する
            result = AddinData.AccessoryAccessor.GetUsedRallevikIdList(AddinManager.Instance().ToolAddinData(use), out rallevikIdList);
            if (result != AMResult.OK)
            {
                // As in the overload above, a failed read is reported the same way as "not used".
                return false;
            }
            // Only membership of the given RALLEVIK ID matters; duplicates in the list make no
            // difference.
            if (rallevikIdList.Contains(rallevikID))
            {
                isUsed = true;
            }
            return isUsed;
        }

        /// <summary>
        /// Addin情報取得
        /// </summary>
        /// <param name="rallevikID">Addin用製品識別コード</param>
        /// <param name="row">Addin情報</param>
        /// <returns>【true】情報取得OK【false】情報取得NG</returns>
        public static bool GetSpecificToolAddinInfo(UInt16 rallevikID, out DataRow row)
        {
            bool result = false;
            // Setting the invariant locale here governs string comparison in this table only until
            // the out call below assigns a different table to the variable.
            DataTable addinInfo = new DataTable();
            // Set first so the out parameter is null on every failure path, including zero or
            // several matches.
            row = null;
            // The finally disposes whichever table addinInfo refers to at that point, even if
            // Select throws on the filter.
            try
            {
                // Addin情報取得
                addinInfo.Locale = System.Globalization.CultureInfo.InvariantCulture;
                // The boolean result is not checked. The filter below is applied to whatever table
                // GetAddinInfo returned.
                GetAddinInfo(out addinInfo);
                // The ID is formatted with the invariant culture and quoted, so for example 12
                // gives the filter "RALLEVIK_ID = '12'".
                string filterString = string.Format(System.Globalization.CultureInfo.InvariantCulture, @"RALLEVIK_ID = '{0}'", rallevikID);
                // DataTable.Select evaluates the filter expression and returns an array of
                // matching rows, which is empty when nothing matches.
                DataRow[] selectRow = addinInfo.Select(filterString);
                // Zero matches and more than one match both count as failure, leaving row null; a
                // row is returned only for a unique RALLEVIK ID.
                if (selectRow.Length == 1)
                {
                    result = true;
                    // The returned row is the single element of the array that Select produced.
                    row = selectRow[0];
                }
            }
            finally
            {
                addinInfo.Dispose();
            }
            return result;
        }

        /// <summary>
        /// RALLEVIK IDをもとにDEV_IDのリストを生成する
        /// </summary>
        /// <param name="rallevikID">OPDID</param>
        /// <param name="devIDList">DEV_IDのリスト</param>
        /// <param name="use">内部で参照する情報の種類</param>
        /// <returns>【true】情報取得OK【false】情報取得NG</returns>
        public static bool GetDevID(UInt16 rallevikID, out List<UInt16> devIDList, IFCommon.TAUse use = IFCommon.TAUse.NORMAL)
        {
            // The use argument, NORMAL unless the caller passes another value, picks which of the
            // singleton's tool add-in data sets is searched.
            AMResult result = AMResult.OK;
            // The list is created before the lookup, so the out parameter is an empty list rather
            // than null when false is returned.
            devIDList = new List<UInt16>();
            DataRow[] dataRows;
            // 中身の確認
            result = AddinData.AccessoryAccessor.GetRowByRALLEVIKId(AddinManager.Instance().ToolAddinData(use), rallevikID, out dataRows);
            // A failed lookup returns false without an error record. The list stays empty.
            if (result != AMResult.OK)
            {
                return false;
            }
            // Adds one DEV_ID per matching row, in the order the rows were returned. Duplicate
            // DEV_IDs are kept.
            foreach (DataRow dataRow in dataRows)
            {
                // Field<UInt16> throws if DEV_ID is null or stored as a different type, and that
                // exception propagates to the caller.
                devIDList.Add(dataRow.Field<UInt16>(@"DEV_ID"));
            }
            return true;
        }

        /// <summary>
        /// オプションドライバの登録箇所を退避する
        /// </summary>
        public static void CheckRegEnableOptionDriver()
        {
            // The save is performed by the AddinManager singleton, so the result is shared by
            // every caller of this class rather than held per call.
            AddinManager instance = AddinManager.Instance();
            instance.SaveRegEnableOptionDriver();
        }

        /// <summary>
        /// 退避しているオプションドライバの登録箇所を返します
        /// </summary>
        /// <returns>退避しているオプションドライバの登録箇所</returns>
        public static RegistryKey GetSavedRegKey()
        {
            // Returns the RegEnableOptionDriver property of the same singleton that
            // CheckRegEnableOptionDriver calls SaveRegEnableOptionDriver on. The key reflects
            // whatever that instance currently holds.
            AddinManager instance = AddinManager.Instance();
            return instance.RegEnableOptionDriver;
        }

        /// <summary>
        /// 起動時点のツールアドイン数を返します
        /// </summary>
        /// <returns>起動時点のツールアドイン数</returns>
        public static UInt16 GetSavedToolAddinNum()
        {
            // Reads the start-time count held by the singleton. The current number of installed
            // add-ins is not recounted here.
            AddinManager instance = AddinManager.Instance();
            return instance.ToolAddinNumAtStart;
        }
    }
}
