/*
 * Manages the tool plug-ins as one shared instance. Loading copies the installed plug-in folders
 * from the add-in folder under the registry install path into a temporary folder for this thread,
 * then checks each folder's context XML, versions and DLL. Each accepted folder is recorded in the
 * install info and composed with MEF into an import list, and that list is then keyed by each
 * plug-in's own ID. Static helpers check, install (copy in as disabled) or uninstall (delete the
 * folders and mark the row disabled) a plug-in package. Four ToolAddinData sets hold working data
 * for normal, import, diagnosis and one-shot work, chosen by TAUse. LoadAddins has to run before
 * Dll or SetLanguageInfo can reach any plug-in, because only it fills the list and the dictionary.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;
using GalleRex.AdvancedInformationModule.AddinInterface;
using GalleRex.MESInterfaceUnit.AddinLayer.Common;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition;
using GalleRex.MESInterfaceUnit.AddinLayer.AddinInfo;
using GalleRex.MESInterfaceUnit.AddinLayer.AddinData;
using System.ComponentModel.Composition.Primitives;
using System.IO;
using System.Globalization;
using System.Reflection;
using Microsoft.Win32;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface;
using System.Text;
using System.Linq;
using GalleRex.MESInterfaceUnit.CommonLayer.Common;

namespace GalleRex.MESInterfaceUnit.AddinLayer.Process
{
    /// <summary>
    /// 追加機能(Addin)のマネージャです。
    /// </summary>
    /// Singletonクラスです。
    internal class AddinManager : IDisposable
    {
        /// <summary>
        /// 追加機能(Addin)のリスト
        /// </summary>
        /// <remarks>
        /// 不定数の要素を持つインスタンスのフィールドにImportattributeを指定してください
        /// </remarks>
        [ImportMany]
        private List<IToolAddin> m_addinList;

        /// <summary>
        /// Addin選択ダイアログで使用する辞書
        /// </summary>
        private Dictionary<UInt16, IToolAddin> m_addinDictionary;

        /// <summary>
        /// 追加機能(Addin)の数が最大に達したかどうか
        /// </summary>
        private bool m_isStoredAddinNumOver;

        /// <summary>
        /// <para>追加機能(Addin)で使用する情報群</para>
        /// <para>通常処理(CM_開始APIから切断まで)で一時的に使用する情報</para>
        /// </summary>
        private AddinData.ToolAddinData m_toolAddinData;

        /// <summary>
        /// <para>追加機能(Addin)で使用する情報群</para>
        /// <para>インポート処理(CM_プログラムインポートAPIから切断まで)で一時的に使用する情報</para>
        /// </summary>
        private AddinData.ToolAddinData m_toolAddinDataImportSrc;

        /// <summary>
        /// <para>追加機能(Addin)で使用する情報群</para>
        /// <para>診断処理(診断開始M_から診断終了M_まで)で一時的に使用する情報</para>
        /// </summary>
        private AddinData.ToolAddinData m_toolAddinDataDiagnosis;

        /// <summary>
        /// <para>追加機能(Addin)で使用する情報群</para>
        /// <para>単発要求処理(M_からM_まで)で一時的に使用する情報</para>
        /// </summary>
        private AddinData.ToolAddinData m_toolAddinDataOneshot;

        /// <summary>
        /// 追加機能(Addinのインストール情報
        /// </summary>
        /// <remarks>
        /// レジストリからCU LA起動時に取得する
        /// </remarks>
        private ToolAddinInfo m_toolAddinInfo;

        /// <summary>
        /// Addinドライバの有効/無効設定のレジストリ(CU LA起動時)
        /// </summary>
        /// <remarks>
        /// レジストリからCU LA起動時に取得する
        /// </remarks>
        private RegistryKey m_regEnableOptionDriver;

        /// <summary>
        /// Addinの有効個数(CU LA起動時)
        /// </summary>
        private UInt16 m_toolAddinNumAtStart;

        #region singletonに必要なメンバ

        /// <summary>
        /// Singletonのインスタンス
        /// </summary>
        private static AddinManager s_instance = new AddinManager();

        /// <summary>
        /// 追加機能(Addin)の数が最大に達したかどうか
        /// </summary>
        internal bool IsStoredAddinNumOver { get { return m_isStoredAddinNumOver; } }

        /// <summary>
        /// 追加機能(Addin)のインストール情報
        /// </summary>
        internal ToolAddinInfo ToolAddinInfo { get { return m_toolAddinInfo; } }

        /// <summary>
        /// Addinドライバの有効/無効設定のレジストリ(CU LA起動時)
        /// </summary>
        public RegistryKey RegEnableOptionDriver { get { return m_regEnableOptionDriver; } }

        /// <summary>
        /// Addinの有効個数(CU LA起動時)
        /// </summary>
        public UInt16 ToolAddinNumAtStart { get { return m_toolAddinNumAtStart; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal AddinManager()
        {
            // Starts empty. ComposeParts in LoadAddins fills it through the ImportMany attribute
            // on the field.
            this.m_addinList = new List<IToolAddin>();
            this.m_addinDictionary = new Dictionary<UInt16, IToolAddin>();
            this.m_isStoredAddinNumOver = false;
            // The install info is created and initialized once, when the static instance is built.
            // Every later reader, including the static helpers, reaches this object through
            // Instance().
            this.m_toolAddinInfo = new ToolAddinInfo();
            this.m_toolAddinInfo.Initialize();
            // Stays null until SaveRegEnableOptionDriver runs.
            this.m_regEnableOptionDriver = null;
            this.m_toolAddinNumAtStart = 0;
            // Gives every data set an initialized object, so ToolAddinData never hands out null.
            this.IntializeAddinData();
        }

        /// <summary>
        /// 後始末処理
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // Only the managed path does work. With disposing false, nothing is released.
            if (disposing)
            {
                m_toolAddinInfo.Dispose();
            }
        }

        /// <summary>
        /// 解放処理
        /// </summary>
        public void Dispose()
        {
            // Runs the managed cleanup, then stops the finalizer from running it again.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// <para>インスタンス生成</para>
        /// </summary>
        internal static AddinManager Instance()
        {
            // Always returns the object built by the static field initializer. All callers share
            // its list, dictionary, install info and data sets.
            return s_instance;
        }
        #endregion singletonに必要なメンバ

        /// <summary>
        /// <para>情報群初期化</para>
        /// </summary>
        internal void IntializeAddinData()
        {
            // Replaces each set with a new initialized object. References that callers obtained
            // from ToolAddinData earlier keep pointing at the old objects.
            this.m_toolAddinData = new AddinData.ToolAddinData();
            this.m_toolAddinData.Initialize();
            this.m_toolAddinDataImportSrc = new AddinData.ToolAddinData();
            this.m_toolAddinDataImportSrc.Initialize();
            this.m_toolAddinDataDiagnosis = new AddinData.ToolAddinData();
            this.m_toolAddinDataDiagnosis.Initialize();
            this.m_toolAddinDataOneshot = new AddinData.ToolAddinData();
            this.m_toolAddinDataOneshot.Initialize();
        }

        /// <summary>
        /// <para>情報群 取得</para>
        /// </summary>
        /// <param name="use">取得する情報群のデータ種類</param>
        /// <returns><para>ツールAddIn情報群</para></returns>
        internal AddinData.ToolAddinData ToolAddinData(TAUse use = TAUse.NORMAL)
        {
            // Maps the use to one of the four sets. A value not listed here falls back to the
            // normal set, just like the default argument.
            switch (use)
            {
                case TAUse.NORMAL:
                    return this.m_toolAddinData;
                case TAUse.IMPORT:
                    return this.m_toolAddinDataImportSrc;
                case TAUse.DIAGNOSIS:
                    return this.m_toolAddinDataDiagnosis;
                case TAUse.ONESHOT:
                    return this.m_toolAddinDataOneshot;
                default:
                    return this.m_toolAddinData;
            }
        }

        /// <summary>
        /// 開発ツールAddinの読み込み
        /// </summary>
        /// <returns>処理結果</returns>
        internal AMResult LoadAddins(out bool versionFailed)
        {
            // The result is NO_REGISTRY when the temporary copy fails, NO_FILE when the copy
            // cannot be listed, LOAD_FAILED when composition throws, and MAKE_DIC_FAILED when two
            // plug-ins report one ID. Folders that fail a check are skipped rather than failing
            // the call.
            AMResult ret = AMResult.OK;
            string addinFolderPath;
            AddinContextInfo contextInfo = null;
            // Set before any early return, so the out value is always defined. It becomes true
            // when at least one folder is skipped for a version mismatch.
            versionFailed = false;

            // Addinフォルダ以下のすべてのAddinフォルダを対象
            ret = CopyAddinsToTempDir(out addinFolderPath);
            // Every failure of the copy step is reported as NO_REGISTRY, including a failed
            // directory creation or file copy.
            if (ret != AMResult.OK)
            {
                return AMResult.NO_REGISTRY;
            }

            // Holds one DirectoryCatalog per accepted folder. The using block disposes it after
            // the container has been disposed in the finally below.
            using (var aggregateCatalog = new AggregateCatalog())
            {
                var subDirectoryNames = new string[] { };
                try
                {
                    // Each subfolder of the temporary folder is one plug-in. The temporary folder
                    // is recreated before copying, so it holds only folders that carry the cfg
                    // suffix.
                    subDirectoryNames = Directory.GetDirectories(addinFolderPath);
                }
                catch (IOException)
                {
                    // No folder has been registered at this point, so a listing failure leaves the
                    // install info unchanged.
                    return AMResult.NO_FILE;
                }
                catch (ArgumentException)
                {
                    return AMResult.NO_FILE;
                }
                catch (System.Security.SecurityException)
                {
                    return AMResult.NO_FILE;
                }
                catch (UnauthorizedAccessException)
                {
                    return AMResult.NO_FILE;
                }

                foreach (var subDirectoryName in subDirectoryNames)
                {
                    //Addinに必要なファイル(DLL, XML)が格納されているかチェックする
                    ret = CheckAddinComponent(subDirectoryName);
                    // ret is overwritten on every pass, so a skipped folder does not change the
                    // final result.
                    if (ret != AMResult.OK)
                    {
                        continue;
                    }

                    // ADDINコンテキストファイルを読み込む
                    string contextPath = Path.Combine(subDirectoryName, AMValue.ContextFileName);
                    // A folder whose context file is unreadable or invalid is skipped, even if its
                    // DLL exists.
                    ret = GetContextInfo(contextPath, out contextInfo);
                    if (ret != AMResult.OK)
                    {
                        continue;
                    }

                    //読込対象AddinがInstall済みの場合はスキップ
                    var isExist = AddinInfoAccessor.CheckAddinExist(AddinManager.Instance().ToolAddinInfo, contextInfo.rallevikID);
                    // A folder whose RALLEVIK ID is already registered is skipped. SetData below
                    // registers each accepted plug-in, so if two folders in one pass carry the
                    // same ID, only the first one reaches the catalog.
                    if (isExist == true)
                    {
                        continue;
                    }

                    // exVer must match exactly. rmesopdVer may be equal or lower: if the supported
                    // value were 3, a plug-in declaring 2 or 3 passes and one declaring 4 is
                    // skipped.
                    if (contextInfo.exVer != AMValue.ExVersion)
                    {
                        versionFailed = true;
                        continue;
                    }

                    if (contextInfo.rmesopdVer > AMValue.RmesRallevikVersion)
                    {
                        versionFailed = true;
                        continue;
                    }

                    //Addin-DLLパス生成
                    string dllPath = Path.Combine(subDirectoryName, AMValue.DllFileName);
                    // A DLL that fails the context info's own check is skipped before it counts
                    // toward the limit.
                    ret = contextInfo.CheckDll(dllPath);

                    if (ret != AMResult.OK)
                    {
                        continue;
                    }

                    // The count includes entries already in the install info plus those added
                    // earlier in this loop.
                    UInt16 addinNum = AddinInfoAccessor.GetAddinNum(AddinManager.Instance().ToolAddinInfo);
                    if (AMValue.MaxAddinNum <= addinNum)
                    {
                        // Once the limit is reached, the loop stops, and folders later in the
                        // listing are not examined. The flag stays set for the life of the
                        // instance.
                        m_isStoredAddinNumOver = true;
                        break;
                    }

                    // Registered as Enable before composition, so Dll can return it once it is in
                    // the dictionary. A folder that SetData rejects is never added to the catalog.
                    ret = AddinInfoAccessor.SetData(AddinManager.Instance().ToolAddinInfo, contextInfo, AMInstallState.Enable);
                    if (ret != AMResult.OK)
                    {
                        continue;
                    }

                    //DLLがあるディレクトリからライブラリをロードするよう設定
                    aggregateCatalog.Catalogs.Add(new DirectoryCatalog(subDirectoryName));
                }

                // Composes over all accepted folders at once. One faulty plug-in therefore fails
                // the whole load.
                var container = new CompositionContainer(aggregateCatalog);
                try
                {
                    // 合成の実行(不定個数のパーツを使いたいクラスを合成する)
                    AttributedModelServices.ComposeParts(container, this);
                }
                catch (ReflectionTypeLoadException)
                {
                    // Each composition failure applies RemoveAllData to the install info that the
                    // loop wrote into, then reports LOAD_FAILED.
                    AddinInfoAccessor.RemoveAllData(this.m_toolAddinInfo);
                    return AMResult.LOAD_FAILED;
                }
                catch (ChangeRejectedException)
                {
                    AddinInfoAccessor.RemoveAllData(this.m_toolAddinInfo);
                    return AMResult.LOAD_FAILED;
                }
                catch (CompositionException)
                {
                    AddinInfoAccessor.RemoveAllData(this.m_toolAddinInfo);
                    return AMResult.LOAD_FAILED;
                }
                catch (ImportCardinalityMismatchException)
                {
                    AddinInfoAccessor.RemoveAllData(this.m_toolAddinInfo);
                    return AMResult.LOAD_FAILED;
                }
                finally
                {
                    // Runs on both success and failure, before the catalog is disposed by the
                    // using block.
                    container.Dispose();
                }
            }

            // A duplicate ID returns MAKE_DIC_FAILED. The install info rows written above are kept
            // in that case.
            ret = MakeDictionary();
            if (ret != AMResult.OK)
            {
                return ret;
            }

            foreach (var key in this.m_addinDictionary)
            {
                // Stores, under the plug-in's own ID, the device type name that the plug-in
                // reports in the install info.
                AddinInfoAccessor.SetDeviceKindName(AddinManager.Instance().ToolAddinInfo, key.Key, key.Value.AccessoryIF.DeviceTypeName);

                DataRow row;
                // When no install row exists for that ID, the plug-in keeps whatever
                // TestDataAddrName it already had.
                var retGetRow = AddinInfoAccessor.GetRow(AddinManager.Instance().ToolAddinInfo, key.Key, out row);
                if (retGetRow == AMResult.OK)
                {
                    //Addinに読み取り専用で伝達
                    key.Value.CommonIF.TestDataAddrName = row["CM_TST_ADR"].ToString();
                }
            }
            // Returned even when versionFailed is true or folders were skipped. Callers check the
            // out flag and IsStoredAddinNumOver separately.
            return AMResult.OK;
        }

        /// <summary>
        /// <para>Addin情報群初期化</para>
        /// <para>Addin-DLL読込時に呼ぶ</para>
        /// </summary>
        /// <returns></returns>
        internal AMResult MakeDictionary()
        {
            // Cleared first, so calling this again rebuilds the dictionary instead of adding to
            // it.
            this.m_addinDictionary.Clear();
            try
            {
                foreach (var _all in this.m_addinList)
                {
                    // The key is the RALLEVIK ID reported by the plug-in itself, not the one in its
                    // context file. Two plug-ins reporting the same ID raise ArgumentException.
                    // The entries added before the duplicate stay in the dictionary.
                    this.m_addinDictionary.Add(_all.CommonIF.RallevikID, _all);
                }
            }
            catch (ArgumentException)
            {
                return AMResult.MAKE_DIC_FAILED;
            }
            // Every composed plug-in is now reachable by the ID it reported.
            return AMResult.OK;
        }

        /// <summary>
        /// Addin-DLLインスタンス取込
        /// </summary>
        /// <param name="rallevikId">RALLEVIK ID</param>
        /// <returns>読込対象Addin-DLLのインスタンス</returns>
        internal IToolAddin Dll(UInt16 rallevikId)
        {
            // A plug-in is returned only when it was composed and its install state is Enable.
            // AddAddin registers new packages as Disable, so they are not returned here.
            if (this.m_addinDictionary.ContainsKey(rallevikId) == true)
            {
                // The state is read as a UInt16 and compared with AMInstallState.Enable.
                UInt16 installState = AddinInfoAccessor.GetAddinUsable(AddinManager.Instance().ToolAddinInfo, rallevikId);
                if (AMInstallState.Enable == installState)
                {
                    return this.m_addinDictionary[rallevikId];
                }

                // Disabled and unknown IDs both give null, so the caller cannot tell the two
                // apart.
                return null;
            }
            return null;
        }

        /// <summary>
        /// <para>インストール可否の確認</para>
        /// </summary>
        /// <param name="folderPath">インストール対象のフォルダパス</param>
        /// <param name="contextInfo">コンテキスト情報</param>
        /// <returns>確認結果</returns>
        internal static AMResult PrepareAddAddin(string folderPath, out AddinContextInfo contextInfo)
        {
            // Runs the same checks as AddAddin, but without the limit, duplicate, copy and
            // registration steps, so a package can be validated before it is installed.
            // contextInfo stays filled when a later check fails after parsing.
            contextInfo = null;

            string rallevikName;
            AMResult ret;

            //ファイル名からOPD名を取得
            ret = GetRallevikNameFromRootPath(folderPath, out rallevikName);
            // The package must hold a folder named name plus cfg suffix and a sibling folder with
            // the bare name. Any naming failure becomes ADD_COMPONENT_ERROR.
            if (ret != AMResult.OK)
            {
                return AMResult.ADD_COMPONENT_ERROR;
            }

            // Addinに必要なファイルが格納されているかチェックする
            string cfgDirPath = Path.Combine(folderPath, rallevikName + AMValue.CfgSuffix);
            // The context file and the DLL are expected inside the suffixed folder, not in the
            // bare one.
            ret = CheckAddinComponent(cfgDirPath);
            if (ret != AMResult.OK)
            {
                return AMResult.ADD_COMPONENT_ERROR;
            }

            // ADDINコンテキストファイルを読の込む
            string contextPath = Path.Combine(folderPath, rallevikName + AMValue.CfgSuffix, AMValue.ContextFileName);
            ret = GetContextInfo(contextPath, out contextInfo);
            // Read failures and content failures are told apart. IO_ERROR maps to ADD_IO_ERROR,
            // and any other failure maps to ADD_CONTEXT_ERROR.
            if (AMResult.IO_ERROR == ret)
            {
                return AMResult.ADD_IO_ERROR;
            }

            if (ret != AMResult.OK)
            {
                return AMResult.ADD_CONTEXT_ERROR;
            }

            //バージョンチェック
            if (contextInfo.exVer != AMValue.ExVersion)
            {
                return AMResult.ADD_VERSION_ERROR;
            }

            // Same version rule as LoadAddins: exact exVer and a rmesopdVer no higher than the
            // supported value.
            if (contextInfo.rmesopdVer > AMValue.RmesRallevikVersion)
            {
                return AMResult.ADD_VERSION_ERROR;
            }

            // Addin読込
            string dllPath = Path.Combine(folderPath, rallevikName + AMValue.CfgSuffix, AMValue.DllFileName);
            ret = contextInfo.CheckDll(dllPath);
            if (ret != AMResult.OK)
            {
                // The package's DLL is checked against the context info it was just read from.
                return AMResult.ADD_BROKEN_DLL_ERROR;
            }

            return AMResult.OK;
        }

        /// <summary>
        /// <para>Addinインストール</para>
        /// </summary>
        /// <param name="folderPath">インストール対象のフォルダパス</param>
        /// <param name="contextInfo">コンテキスト情報</param>
        /// <returns>インストール結果</returns>
        internal static AMResult AddAddin(string folderPath, out AddinContextInfo contextInfo)
        {
            // The checks run in this order: limit, folder naming, files, context, versions, DLL,
            // duplicate ID, add-in folder, copy, registration. A failure returns a specific ADD_
            // code.
            contextInfo = null;

            string rallevikName;
            AMResult ret;

            //Addinアップロード数が上限数を超えていないかチェック
            UInt16 addinNum = AddinInfoAccessor.GetAddinNum(AddinManager.Instance().ToolAddinInfo);
            // Checked first, so a full install table rejects the package before any file is read.
            if (AMValue.MaxAddinNum <= addinNum)
            {
                return AMResult.ADD_OVER_LIMIT;
            }

            //ファイル名からOPD名を取得
            ret = GetRallevikNameFromRootPath(folderPath, out rallevikName);
            if (ret != AMResult.OK)
            {
                return AMResult.ADD_COMPONENT_ERROR;
            }

            // Addinに必要なファイルが格納されているかチェックする
            string cfgDirPath = Path.Combine(folderPath, rallevikName + AMValue.CfgSuffix);
            ret = CheckAddinComponent(cfgDirPath);
            if (ret != AMResult.OK)
            {
                return AMResult.ADD_COMPONENT_ERROR;
            }

            // ADDINコンテキストファイルを読の込む
            string contextPath = Path.Combine(folderPath, rallevikName + AMValue.CfgSuffix, AMValue.ContextFileName);
            ret = GetContextInfo(contextPath, out contextInfo);
            if (AMResult.IO_ERROR == ret)
            {
                return AMResult.ADD_IO_ERROR;
            }

            if (ret != AMResult.OK)
            {
                return AMResult.ADD_CONTEXT_ERROR;
            }

            //バージョンチェック
            if (contextInfo.exVer != AMValue.ExVersion)
            {
                return AMResult.ADD_VERSION_ERROR;
            }

            if (contextInfo.rmesopdVer > AMValue.RmesRallevikVersion)
            {
                return AMResult.ADD_VERSION_ERROR;
            }

            // Addin読込
            string dllPath = Path.Combine(folderPath, rallevikName + AMValue.CfgSuffix, AMValue.DllFileName);
            ret = contextInfo.CheckDll(dllPath);
            if (ret != AMResult.OK)
            {
                return AMResult.ADD_BROKEN_DLL_ERROR;
            }

            // The duplicate check has to wait until the context file is read, because the RALLEVIK ID
            // comes from that file and not from the folder name.
            bool isExist = AddinInfoAccessor.CheckAddinExist(AddinManager.Instance().ToolAddinInfo, contextInfo.rallevikID);
            if (isExist == true)
            {
                return AMResult.ADD_ALREADY_INSTALLED;
            }

            //Infoファイル(レジストリ)格納フォルダ
            string addinFolderPath;
            // The target is the add-in folder under the install path from the registry. That is
            // also the folder LoadAddins copies from.
            ret = GetAddinFolderPath(out addinFolderPath);
            if (ret != AMResult.OK)
            {
                return AMResult.ADD_NO_REGISTRY;
            }

            // Copies the package into the add-in folder. RemoveAddin later looks there for folders
            // named by the formatted ID, with and without the cfg suffix.
            bool isSuccessCopy = FileOperationIf.CopyDirectory(folderPath, addinFolderPath);
            if (isSuccessCopy == false)
            {
                return AMResult.ADD_COPY_FAILED;
            }

            // Registered as Disable, so Dll returns null for this ID even after a reload composes
            // it.
            ret = AddinInfoAccessor.SetData(AddinManager.Instance().ToolAddinInfo, contextInfo, AMInstallState.Disable);
            if (ret != AMResult.OK)
            {
                return AMResult.ADD_INFO_FAILED;
            }

            return AMResult.OK;
        }

        /// <summary>
        /// <para>RALLEVIK IDが一致するAddinがインストール済みで、そのフォルダが存在するか確認する</para>
        /// </summary>
        /// <param name="rallevikID">Addin ID</param>
        /// <returns>確認結果</returns>
        internal static AMResult CheckAddinExist(ushort rallevikID)
        {
            // Runs the checks of RemoveAddin without deleting anything, and returns the same
            // REMOVE_ codes.
            AMResult ret = AMResult.OK;
            bool isExist = AddinInfoAccessor.CheckAddinExist(AddinManager.Instance().ToolAddinInfo, rallevikID);
            if (isExist == false)
            {
                // The ID is not in the install info.
                return AMResult.REMOVE_NO_TARGET;
            }

            string addinFolderPath;
            //Infoファイル(レジストリ)格納フォルダ
            ret = GetAddinFolderPath(out addinFolderPath);
            if (ret != AMResult.OK)
            {
                // The install path could not be read from the registry.
                return AMResult.REMOVE_NO_REGISTRY;
            }

            //削除するaddin情報の確認
            string addinRallevikUnzipFolderPath = Path.Combine(addinFolderPath, rallevikID.ToString(AMValue.RallevikIdDirNameFormat, System.Globalization.CultureInfo.InvariantCulture) + AMValue.CfgSuffix);

            // Looks for the same suffixed folder that RemoveAddin deletes: the ID formatted with
            // RallevikIdDirNameFormat plus the cfg suffix.
            if (Directory.Exists(addinRallevikUnzipFolderPath) == false)
            {
                return AMResult.REMOVE_NO_FOLDER;
            }

            // The ID is registered and its suffixed folder exists.
            return AMResult.OK;
        }

        /// <summary>
        /// Addin アンインストール
        /// </summary>
        /// <param name="rallevikID">RALLEVIK ID</param>
        /// <returns>アンインストール結果</returns>
        internal static AMResult RemoveAddin(ushort rallevikID)
        {
            // Deletes the suffixed folder, then the bare ID folder, then marks the install row
            // Disable. The row is kept and only its STT column changes.
            AMResult ret = AMResult.OK;
            bool isExist = AddinInfoAccessor.CheckAddinExist(AddinManager.Instance().ToolAddinInfo, rallevikID);
            if (isExist == false)
            {
                return AMResult.REMOVE_NO_TARGET;
            }

            string addinFolderPath;
            //Infoファイル(レジストリ)格納フォルダ
            ret = GetAddinFolderPath(out addinFolderPath);
            if (ret != AMResult.OK)
            {
                return AMResult.REMOVE_NO_REGISTRY;
            }

            //削除するaddin情報の確認
            string addinRallevikUnzipFolderPath = Path.Combine(addinFolderPath, rallevikID.ToString(AMValue.RallevikIdDirNameFormat, System.Globalization.CultureInfo.InvariantCulture));
            // The bare folder and the suffixed one sit side by side under the add-in folder,
            // matching the package layout that GetRallevikNameFromRootPath expects.
            string addinRallevikFolderPath = addinRallevikUnzipFolderPath + AMValue.CfgSuffix;

            if (Directory.Exists(addinRallevikFolderPath) == false)
            {
                return AMResult.REMOVE_NO_FOLDER;
            }

            //削除するaddinフォルダの削除024-1543
            bool isSuccessDeleteFolder = FileOperationIf.DeleteDirectory(addinRallevikFolderPath);
            // A suffixed folder that cannot be deleted stops the removal here, before the bare
            // folder or the row is touched.
            if (isSuccessDeleteFolder == false)
            {
                return AMResult.REMOVE_NO_AUTH;
            }

            //addinフォルダ一時フォルダの削除修正No.131693
            FileOperationIf.DeleteDirectory(addinRallevikUnzipFolderPath);

            // Both folders have already been deleted when this lookup runs. A missing row
            // therefore returns REMOVE_NO_INFO with the files gone.
            DataRow row;
            ret = AddinInfoAccessor.GetRow(AddinManager.Instance().ToolAddinInfo, rallevikID, out row);
            if (ret != AMResult.OK)
            {
                return AMResult.REMOVE_NO_INFO;
            }
            // Marks the row with the Disable state. Dll returns null for a Disable row.
            row["STT"] = AMInstallState.Disable;
            return AMResult.OK;
        }

        /// <summary>
        /// OPDパスからOPD名を取得する
        /// </summary>
        /// <param name="rallevikRootPath">OPDルートパス</param>
        /// <param name="rallevikName">OPD名</param>
        /// <returns></returns>
        internal static AMResult GetRallevikNameFromRootPath(string rallevikRootPath, out string rallevikName)
        {
            //戻りの初期化
            rallevikName = null;

            //フォルダ一覧格納リスト化
            var folderList = new List<string>();

            //指定パス以下のフォルダ一覧取得
            var tmpFolderList = new string[] { };
            // The name is taken from the first subfolder, in GetDirectories order, whose name ends
            // with the cfg suffix, compared case-insensitively. Later suffixed folders are
            // ignored.
            try
            {
                tmpFolderList = Directory.GetDirectories(rallevikRootPath);
            }
            catch (IOException)
            {
                // A listing failure of any kind gives NG, and the out name stays null.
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

            //指定パス以下のフォルダを探索
            foreach (var folderPath in tmpFolderList)
            {
                //フォルダ(ファイル)名抜き出し
                var folderName = Path.GetFileName(folderPath);

                //指定拡張子で終わるフォルダの場合　かつ　既に認識済みのフォルダがない場合は認識済みにする
                if (folderName.EndsWith(AMValue.CfgSuffix, System.StringComparison.OrdinalIgnoreCase) && string.IsNullOrEmpty(rallevikName))
                {
                    //アドインID取得
                    rallevikName = folderName.Substring(0, folderName.Length - AMValue.CfgSuffix.Length);
                }

                //フォルダ一覧に追加
                folderList.Add(folderName);
            }

            //認識済みのフォルダがない場合はNG
            if (string.IsNullOrEmpty(rallevikName))
            {
                // No usable suffixed folder was found. A folder named only the suffix gives an
                // empty name, which leaves the slot open for a later suffixed folder. If none
                // follows, the result is NG.
                return AMResult.NG;
            }

            //拡張子をはずしたフォルダがなかったらNG
            var retContains = folderList.Contains(rallevikName);
            // The bare-name sibling must also exist, compared with default string equality. For
            // example, folders "ABC" and "ABC" plus suffix give "ABC", while "abc" would not
            // match.
            if (retContains == false)
            {
                return AMResult.NG;
            }

            // rallevikName is the suffixed folder's name with the suffix cut off.
            return AMResult.OK;
        }

        /// <summary>
        /// OPDパスからインストールファイル一覧を取得する
        /// </summary>
        /// <param name="rallevikRootPath">OPDルートパス</param>
        /// <param name="rallevikFiles">インストールファイル一覧</param>
        /// <returns></returns>
        internal static AMResult GetInstallFilesFromRootPath(string rallevikRootPath, out List<string> rallevikFiles)
        {
            // The list starts empty, so an error return still hands back an empty list rather than
            // null.
            AMResult ret = AMResult.OK;
            rallevikFiles = new List<string>();

            //OPD名取得
            string rallevikName;
            // A naming failure is passed through as NG.
            ret = GetRallevikNameFromRootPath(rallevikRootPath, out rallevikName);
            if (ret != AMResult.OK)
            {
                return ret;
            }

            //OPD名のディレクトリパス生成
            string rallevikPath = Path.Combine(rallevikRootPath, rallevikName);

            //OPDディレクトリからファイル一覧取得
            string[] rallevikFilePath = Directory.GetFiles(rallevikPath);

            //開始位置をルート位置とする
            foreach (var filePath in rallevikFilePath)
            {
                // This cuts off rallevikPath plus one separator, leaving bare file names. For example,
                // "C:\p\ABC\a.dll" under "C:\p\ABC" gives "a.dll". Only top-level files are
                // listed.
                var file = filePath.Substring((rallevikPath.Length + 1), filePath.Length - (rallevikPath.Length + 1));
                // Names are collected in the order that Directory.GetFiles returns them.
                rallevikFiles.Add(file);
            }

            // Returns the files found in the bare-name folder, not in the suffixed one.
            return AMResult.OK;
        }

        /// <summary>
        /// レジストリに指定されているAddinフォルダを取得
        /// </summary>
        /// <param name="addinFolderPath">Addinフォルダのパス</param>
        /// <returns>取得結果</returns>
        private static AMResult GetAddinFolderPath(out string addinFolderPath)
        {
            // Starts as an empty string, so every failure hands back an empty path.
            addinFolderPath = string.Empty;

            string subKey;

            //OS判定
            bool isX64OperatingSystem = Environment.Is64BitOperatingSystem;
            // The registry path is chosen by the bitness of the operating system, not of the
            // running process.
            if (isX64OperatingSystem)
            {
                //64bit
                subKey = CommonLayerConst.RegKeyPath64;
            }
            else
            {
                //32bit
                subKey = CommonLayerConst.RegKeyPath;
            }

            string installFolderPath;

            //①レジストリからセットアップ先フォルダパスを取得
            RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(subKey);

            // A missing key under LocalMachine gives NO_REGISTRY.
            if (key == null)
            {
                return AMResult.NO_REGISTRY;
            }

            //値の読み込み
            installFolderPath = (string)key.GetValue(CommonLayerConst.RegInstallPath);
            // A missing or empty install path value also gives NO_REGISTRY.
            if (string.IsNullOrEmpty(installFolderPath))
            {
                return AMResult.NO_REGISTRY;
            }

            key.Close();

            //②Addinフォルダ(レジストリから取得したルートディレクトリ＋Addinフォルダ名)
            addinFolderPath = Path.Combine(installFolderPath, AMValue.AddinFolderName);

            // The add-in folder is the install path joined with AddinFolderName.
            return AMResult.OK;
        }

        /// <summary>
        /// Addinに必要なファイル(コンテキストファイル、DLL)の存在確認。
        /// </summary>
        /// <param name="cfgDirPath"></param>
        /// <returns></returns>
        private static AMResult CheckAddinComponent(string cfgDirPath)
        {
            //定義ファイル(xml)チェック
            string contextPath = Path.Combine(cfgDirPath, AMValue.ContextFileName);
            // Only checks that the file exists; its content is checked later by GetContextInfo.
            if (System.IO.File.Exists(contextPath) == false)
            {
                return AMResult.NG;
            }

            //dllファイルチェック
            string dllPath = Path.Combine(cfgDirPath, AMValue.DllFileName);
            // Both files use fixed names, so every plug-in folder has the same two file names.
            if (System.IO.File.Exists(dllPath) == false)
            {
                return AMResult.NG;
            }

            // Used on package folders before install and on temporary copies during load.
            return AMResult.OK;
        }

        /// <summary>
        /// Addinコンテキストファイルの取得。
        /// </summary>
        /// <param name="contextPath"></param>
        /// <param name="contextInfo"></param>
        /// <returns></returns>
        private static AMResult GetContextInfo(string contextPath, out AddinContextInfo contextInfo)
        {
            // Works in three stages: file existence, required-element check, then deserialization
            // and content check. Each stage runs only if the one before it passed.
            AMResult ret = AMResult.OK;
            contextInfo = null;
            // A missing file gives NG, not IO_ERROR, so install callers report it as
            // ADD_CONTEXT_ERROR.
            if (!File.Exists(contextPath))
            {
                ret = AMResult.NG;
            }
            else
            {
                // Required elements are checked before deserialization, so a file that lacks them
                // never reaches XmlSerializer.
                ret = AddinContextInfo.CheckRequiredElements(contextPath);

                if (ret == AMResult.OK)
                {
                    var xmlserializer = new XmlSerializer(typeof(AddinContextInfo));

                    try
                    {
                        //「UTF-8」(BOMなし)ファイルのみOKにする
                        using (var reader = new StreamReader(contextPath, new UTF8Encoding(false)))
                        {
                            // Decodes the file as UTF-8. XmlSerializer throws
                            // InvalidOperationException on malformed XML, which is caught below as
                            // NG.
                            contextInfo = (AddinContextInfo)xmlserializer.Deserialize(reader);
                        }

                        // The content check's result becomes the return value. On failure,
                        // contextInfo still holds the parsed object.
                        ret = contextInfo.CheckContextInfo();
                    }
                    catch (IOException)
                    {
                        // Access failures return IO_ERROR, which the install paths map to
                        // ADD_IO_ERROR.
                        ret = AMResult.IO_ERROR;
                    }
                    catch (UnauthorizedAccessException)
                    {
                        ret = AMResult.IO_ERROR;
                    }
                    catch (NotSupportedException)
                    {
                        // Format and argument failures return NG.
                        ret = AMResult.NG;
                    }
                    catch (InvalidOperationException)
                    {
                        ret = AMResult.NG;
                    }
                    catch (ArgumentException)
                    {
                        ret = AMResult.NG;
                    }
                    catch (Exception)
                    {
                        // Any other exception also returns NG, so this method does not throw.
                        ret = AMResult.NG;
                    }
                }
            }
            // OK only when the file exists, has the required elements, deserializes and passes
            // CheckContextInfo.
            return ret;
        }

        /// <summary>
        /// 使用Addinのバージョン情報の更新
        /// </summary>
        internal AMResult UpdateVersionInfo(TAUse use = TAUse.NORMAL)
        {
            // Rebuilds the version table of the chosen set for the IDs used in its accessory info.
            // Installed plug-ins supply fresh values, and IDs that are not installed keep the
            // values stored earlier.
            AMResult ret = AMResult.OK;
            List<UInt16> rallevikIds;


            //アクセサリ情報から使用OPD IDを取得する
            ret = AccessoryAccessor.GetUsedRallevikIdList(ToolAddinData(use), out rallevikIds);
            // No ID list means nothing is cleared, and NG is returned.
            if (ret != AMResult.OK)
            {
                return AMResult.NG;
            }

            //バージョン情報の初期化
            DataTable storedVersionInfo;
            // The snapshot is taken before RemoveAllData, because the loop below looks up old rows
            // in it after the table is cleared.
            VersionInfoAccessor.GetAllData(ToolAddinData(use), out storedVersionInfo);
            ret = VersionInfoAccessor.RemoveAllData(ToolAddinData(use));
            if (ret != AMResult.OK)
            {
                // If clearing fails, nothing is added and the old version rows are left as they
                // were.
                return AMResult.NG;
            }

            //バージョン情報の登録
            foreach (UInt16 rallevikId in rallevikIds)
            {
                DataRow addinRow;
                // The install info row comes first. An ID found there always takes fresh values,
                // even when a stored row exists.
                if (AddinInfoAccessor.GetRow(this.m_toolAddinInfo, rallevikId, out addinRow) != AMResult.OK)
                {
                    // An add-in that is not installed keeps the version row stored with the data.
                    addinRow = storedVersionInfo.Rows.Find(rallevikId);
                    // With neither an install row nor a stored row, that ID gets no version entry
                    // at all.
                    if (addinRow == null)
                    {
                        continue;
                    }
                }
                // The version fields are read as UInt16 and the names as strings from the install
                // info row, or the stored row, for each ID.
                UInt16 swVer = addinRow.Field<UInt16>("SW_VER");
                UInt16 sbVer = addinRow.Field<UInt16>("SB_VER");
                UInt16 roVer = addinRow.Field<UInt16>("RO_VER");
                string devNm = addinRow.Field<string>("DEV_NM");
                string pdNmJp = addinRow.Field<string>("PD_NM_JP");
                string pdNmEn = addinRow.Field<string>("PD_NM_EN");
                string pub = addinRow.Field<string>("PUB");
                string mdl = addinRow.Field<string>("MDL");
                // One row is written per used ID, in the order the accessory list gives.
                VersionInfoAccessor.SetData(ToolAddinData(use), rallevikId, swVer, sbVer, roVer, devNm, pdNmJp, pdNmEn, pub, mdl);
            }
            // OK even when some IDs were skipped for lack of any version source.
            return AMResult.OK;
        }

        /// <summary>
        /// 追加機能(Addin)を実行する前にAddinファイルを他のスレッドに漏洩しないような一時フォルダにコピーする
        /// </summary>
        /// <param name="tempDirPath">Addin読み込み成功時は一時フォルダパス、失敗時は文字列長さ0の文字列が入る</param>
        public static AMResult CopyAddinsToTempDir(out string tempDirPath)
        {
            // Starts empty so a registry failure hands back an empty path. Later failures return
            // with the path already set.
            tempDirPath = string.Empty;

            // Addinフォルダパスを取得
            string addinFolderPath;
            // Every registry failure is reported as NO_REGISTRY.
            AMResult ret = GetAddinFolderPath(out addinFolderPath);
            if (ret != AMResult.OK)
            {
                return AMResult.NO_REGISTRY;
            }

            // プロセス/スレッド間で排他制御を行うために一プロセス内で使用する識別番号取得
            int mutexId = MutexInfoDataIf.GetMutexId();
            // 一時フォルダパス :ローカルフォルダ\ADDIN_TEMP\<当該スレッド固有のID>
            tempDirPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), AMValue.AddinTempFolderPath, mutexId.ToString());

            // フォルダ削除
            FileOperationIf.DeleteDirectory(tempDirPath);

            // The temporary folder is named by the mutex ID from MutexInfoDataIf and is deleted
            // before being recreated, so files from an earlier run are not left behind.
            try
            {
                // Addin格納フォルダ作成、一時フォルダ作成
                if (Directory.Exists(addinFolderPath) == false)
                {
                    // Created when missing, so a first run with no plug-ins installed still yields
                    // an empty folder to enumerate.
                    Directory.CreateDirectory(addinFolderPath);
                }

                // Recreates the folder that was just deleted.
                Directory.CreateDirectory(tempDirPath);
            }
            catch(IOException)
            {
                // All creation failures map to NG.
                return AMResult.NG;
            }
            catch (ArgumentException)
            {
                return AMResult.NG;
            }
            catch (UnauthorizedAccessException)
            {
                return AMResult.NG;
            }
            catch (NotSupportedException)
            {
                return AMResult.NG;
            }
            catch (Exception)
            {
                return AMResult.NG;
            }

            // A partial copy failure also maps to NG. LoadAddins then reports that as NO_REGISTRY.
            ret = CopyAddinsToTempDirSub(addinFolderPath, tempDirPath);
            if (ret != AMResult.OK)
            {
                return AMResult.NG;
            }

            return AMResult.OK;
        }

        /// <summary>
        /// Addin格納フォルダから一時フォルダへのAddinファイルのコピー処理
        /// </summary>
        /// <param name="addinFolderPath"></param>
        /// <param name="tempDirPath"></param>
        public static AMResult CopyAddinsToTempDirSub(string addinFolderPath, string tempDirPath)
        {
            // Copies only the add-in folder's subfolders whose names end with the cfg suffix. Bare
            // ID folders are not copied.
            try
            {
                // Addin格納フォルダからAddinファイルを取り出して一時フォルダにコピー
                var directories = Directory.EnumerateDirectories(addinFolderPath, "*" + AMValue.CfgSuffix);
                foreach (var directory in directories)
                {
                    var dir = new DirectoryInfo(directory);

                    var tempAddinPath = Path.Combine(tempDirPath, dir.Name);
                    // Kept when it already exists, so copying into it again merges files.
                    if (Directory.Exists(tempAddinPath) == false)
                    {
                        Directory.CreateDirectory(tempAddinPath);
                    }

                    var files = dir.EnumerateFiles();
                    foreach (var file in files)
                    {
                        var tempFilePath = Path.Combine(tempAddinPath, file.Name);
                        // Overwrite is on, so files from an earlier copy are replaced rather than
                        // causing an error.
                        file.CopyTo(tempFilePath, true);
                    }

                    var subDirs = dir.EnumerateDirectories();
                    foreach (var subDir in subDirs)
                    {
                        //出力対象フォルダの場合のみ実行
                        if (!AMValue.NotCopiedDirs.Contains(subDir.Name))
                        {
                            var tmpSubDirPath = Path.Combine(tempAddinPath, subDir.Name);
                            // Nested folders are copied whole, except names listed in
                            // NotCopiedDirs.
                            var isSuccessCopy = FileOperationIf.CopyDirectory(subDir.FullName, tmpSubDirPath);
                            if (isSuccessCopy == false)
                            {
                                // Returns at the first failed subfolder, leaving what was already
                                // copied in place.
                                return AMResult.NG;
                            }
                        }

                    }
                }
            }
            catch (Exception)
            {
                // Any exception during enumeration or copying returns NG.
                return AMResult.NG;
            }
            // Every suffixed plug-in folder was copied.
            return AMResult.OK;
        }

        /// <summary>
        /// 言語情報を設定
        /// </summary>
        public AMResult SetLanguageInfo()
        {
            // 言語コードはカルチャ名の先頭2文字とする(取得できない場合は英語)
            string languageCode = "en";
            // The first two characters are used as given, so a name such as "ja-JP" gives "ja".
            string cultureName = LanguageInfoDataIf.GetCultureName();
            // An empty or one-character culture name keeps "en".
            if (2 <= cultureName.Length)
            {
                languageCode = cultureName.Substring(0, 2);
            }

            // Only composed plug-ins receive the code, so calling this before LoadAddins has no
            // effect.
            foreach (var all in m_addinList)
            {
                //Addinに読み取り専用で伝達
                all.CommonIF.LanguageCode = languageCode;
            }

            // Always returns OK.
            return AMResult.OK;
        }

        /// <summary>
        /// <para>データ複製</para>
        /// <para>ツールAddIn情報群を指定された情報群から指定された情報群へ複製します。</para>
        /// <para>現在はImportOnlineMeasuredValue専用。</para>
        /// </summary>
        /// <param name="srcUse">コピー元データ種類</param>
        /// <param name="dstUse">コピー先データ種類</param>
        /// <returns>複製結果</returns>
        public AMResult CopyToolAddinData(TAUse srcUse, TAUse dstUse)
        {
            // Copies the whole DataSet from one set into another through GetData and SetData.
            // Naming the same use for both passes the set's own data back to it.
            AMResult ret = AMResult.NG;
            var srcData = this.ToolAddinData(srcUse);
            DataSet srcDataSet;
            var dstData = this.ToolAddinData(dstUse);

            // The return value of GetData is not checked.
            srcData.GetData(out srcDataSet);
            ret = dstData.SetData(srcDataSet);

            // The result is whatever SetData on the destination returns.
            return ret;
        }

        /// <summary>
        /// Addinフォルダオープン可否
        /// </summary>
        public AMResult CheckExistAddinFolder()
        {
            // Reports NG when the add-in folder cannot be resolved or does not exist.
            AMResult ret = AMResult.OK;

            string addinPath = string.Empty;
            // On failure the path stays empty. Directory.Exists returns false for an empty string,
            // so the result is NG.
            AddinManager.GetAddinFolderPath(out addinPath);

            if (false == System.IO.Directory.Exists(addinPath))
            {
                ret = AMResult.NG;
            }

            // OK only when the add-in folder from the registry exists.
            return ret;
        }

        /// <summary>
        /// Stores the install info's current count, which ToolAddinNumAtStart returns until this is
        /// called again.
        /// </summary>
        public void SaveToolAddinNum()
        {
            this.m_toolAddinNumAtStart = AddinInfoAccessor.GetAddinNum(AddinManager.Instance().ToolAddinInfo);
        }

        /// <summary>
        /// Keeps the key object for the option driver setting, chosen by operating system bitness.
        /// </summary>
        public void SaveRegEnableOptionDriver()
        {
            string regKey; // 有効判定レジストリのパス
            // The same bitness test as GetAddinFolderPath, but it picks a path from AMValue.
            if (Environment.Is64BitOperatingSystem)
            {
                regKey = AMValue.RegKeyOptionDriverPath64;
            }
            else
            {
                regKey = AMValue.RegKeyOptionDriverPath;
            }

            // AddinDriverの有効/無効設定取得
            this.m_regEnableOptionDriver = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(regKey);
            // When the key exists it is closed right away, and the field keeps the closed key
            // object. When it is missing, the field is null.
            if (null != this.m_regEnableOptionDriver)
            {
                this.m_regEnableOptionDriver.Close();
            }
        }
    }
}
