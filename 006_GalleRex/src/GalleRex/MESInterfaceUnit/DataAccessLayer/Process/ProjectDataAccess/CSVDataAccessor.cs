/*
 * Moves project data between the in-memory project DataSet and a directory of CSV files, and hands
 * the results to the add-in layer through AMAddinDataIF. Import runs EngineCSVImport over the
 * directory and maps its result code to error info. Only on success does it pass the loaded
 * DataSet to the add-in, together with device and tag/component ID lists grouped by RALLEVIK ID,
 * inside a Start, Import, then Finish-or-Cancel sequence. Export runs EngineCSVExport first and,
 * only on success, gives the add-in per-RALLEVIK order tables (ID to ODR) built by the private
 * LINQ helpers. The public methods return ushort result codes and record failure details in the
 * caller's errorInfo DataSet, and the private Table and Column classes fix the names the helpers
 * read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Data;

using GalleRex.MESInterfaceUnit.CommonLayer.Common;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Common;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Values;
using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;
using GalleRex.MESInterfaceUnit.AddinLayer.Common;

using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport;
using static DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVErrorDefine;

///<summary>
///IDataAccess_CSVデータアクセス処理クラス
/// </summary>
namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>
    ///IDataAccess_CSVデータアクセス処理クラス
    /// </summary>
    public class CSVDataAccessor : DataAccessor, IDataAccessToFile
    {
        private delegate ushort GetCsvListCallback(
            out List<SortedList<ushort, string>> csvList,
            ref DataSet errorInfo);

        /// <summary>
        /// CSVファイルの存在チェック処理を行います。
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <param name="dirPath">ディレクトリパス</param>
        /// <param name="errorInfo">例外情報</param>
        /// <returns>処理結果</returns>
        public ushort CheckFileExist(string fileName, string dirPath, ref DataSet errorInfo)
        {
            DataAccessError.CreateErrorInfo(ref errorInfo, 20479, 813301961);

            return 255;
        }

        /// <summary>
        /// ファイル数チェック処理を行います。
        /// </summary>
        /// <param name="dirPath">ディレクトリパス</param>
        /// <param name="errorInfo">例外情報</param>
        /// <returns>処理結果</returns>
        public ushort CheckDirEmpty(string dirPath, ref DataSet errorInfo)
        {
            // Result codes are 2 when the directory does not exist, CM.Result.NG when its file
            // list cannot be read, 1 when it holds no files, and ret (0) when at least one file is
            // present.
            ushort ret = 0;

            // ディレクトリが存在するかどうかをチェックする
            DirectoryInfo dir = new DirectoryInfo(dirPath);
            // A missing directory returns early without adding any error info, so the caller must
            // interpret code 2 by itself.
            if (!dir.Exists)
            {
                return 2;
            }

            // 指定したディレクトリ配下にファイルが存在しているかどうかをチェック
            FileInfo[] files;
            try
            {
                // GetFiles lists only the files directly inside dirPath, not those in
                // subdirectories, so a folder that holds only subfolders counts as empty and
                // yields 1.
                files = dir.GetFiles();
            }
            catch (UnauthorizedAccessException)
            {
                // Only UnauthorizedAccessException is turned into error info here; any other
                // exception from GetFiles reaches the caller.
                DataAccessError.CreateErrorInfo(
                    ref errorInfo,
                    DataAccessError.ERR_NUM_FILE_ACCESS_ERROD,
                    813302260,
                    null,
                    null,
                    string.Empty);
                return CM.Result.NG;
            }

            if (files.Length == 0)
            {
                return 1;
            }

            return ret;
        }

        /// <summary>
        /// ファイルからデータを読み込む処理をします
        /// </summary>
        /// <param name="dataHelper">DataHelper</param>
        /// <param name="errorInfo">errorInfo</param>
        /// <returns>処理結果</returns>
        public ushort ReadFromFile(DataHelper dataHelper, ref DataSet errorInfo)
        {
            // Starts as NG and becomes OK only for the OK and COLUMN_SKIP_EXTENTION import
            // results; the add-in step below can turn it back to NG.
            ushort ret = CM.Result.NG;

            // プロジェクトデータを取得(読み込むためにロードする)
            DataSet projectData = null;
            // projectData is filled here and then shared: the import engine works on it, and the
            // same instance is later given to the add-in and to the ID-list helpers.
            dataHelper.GetProjectData(ref projectData , ref errorInfo);

            // CSV読み込みのインスタンス
            EngineCSVImport import = new EngineCSVImport(projectData);

            // 読み込み処理
            CheckBase.Result checkRet = import.Start(dataHelper.DirPath);

            // Warnings are read from the CSVImErrorManager singleton, so they reflect whatever
            // that shared manager collected. They change the result only when the import itself
            // returned OK: OK with 2 warnings becomes COLUMN_SKIP_EXTENTION, while a failure with
            // warnings keeps its failure code.
            if ((CheckBase.Result.OK == checkRet) &&
                (0 < CSVImErrorManager.Instance.GetWarningCount()))
            {
                // 軽微なエラーがあったら、拡張列がスキップしたことを知らせる
                checkRet = CheckBase.Result.COLUMN_SKIP_EXTENTION;
            }

            // Each failure result adds its own error number to errorInfo with the same trailing
            // arguments while ret stays NG; only the two success-like results set ret to OK.
            switch (checkRet)
            {
                // 処理が成功した場合
                case CheckBase.Result.OK:
                    ret = CM.Result.OK;
                    break;
                // Reached either directly from the engine or through the warning promotion above.
                // The caller gets OK plus a column-skip entry in errorInfo, so an OK result does
                // not mean errorInfo is empty.
                case CheckBase.Result.COLUMN_SKIP_EXTENTION:
                    // 警告扱いとし、処理は正常終了とする
                    ret = CM.Result.OK;

                    // 拡張列スキップ
                    DataAccessError.CreateErrorInfo(
                        ref errorInfo,
                        DataAccessError.ERR_NUM_CSV_COLUMN_SKIP,
                        813302260,
                        null,
                        null,
                        string.Empty);
                    break;
                case CheckBase.Result.DIR_NOT_EXIST_FAILED:
                    DataAccessError.CreateErrorInfo(
                        ref errorInfo,
                        DataAccessError.ERR_NUM_CSV_DIR_NOTEXIST,
                        813302260,
                        null,
                        null,
                        string.Empty);
                    break;
                case CheckBase.Result.FILE_ITEM_PRECHECK_FAILED:
                    DataAccessError.CreateErrorInfo(
                        ref errorInfo,
                        DataAccessError.ERR_NUM_CSV_FILEITEM_PRECHECK,
                        813302260,
                        null,
                        null,
                        string.Empty);
                    break;
                case CheckBase.Result.FILE_ITEM_FAILED:
                    DataAccessError.CreateErrorInfo(
                        ref errorInfo,
                        DataAccessError.ERR_NUM_CSV_FILEITEM_ERRER,
                        813302260,
                        null,
                        null,
                        string.Empty);
                    break;
                case CheckBase.Result.SETTING_AREA_FAILED:
                    DataAccessError.CreateErrorInfo(
                        ref errorInfo,
                        DataAccessError.ERR_NUM_CSV_SETTINGAREA_ERROR,
                        813302260,
                        null,
                        null,
                        string.Empty);
                    break;
                case CheckBase.Result.INVALID_DATA_FAILED:
                    DataAccessError.CreateErrorInfo(
                        ref errorInfo,
                        DataAccessError.ERR_NUM_CSV_DATA_ERROR,
                        813302260,
                        null,
                        null,
                        string.Empty);
                    break;
                case CheckBase.Result.PROJECT_NOT_EXIST:
                    DataAccessError.CreateErrorInfo(
                        ref errorInfo,
                        DataAccessError.ERR_NUM_CSV_NOTEXIST,
                        813302260,
                        null,
                        null,
                        string.Empty);
                    break;
                case CheckBase.Result.PROJECT_COMPONENT_FAILED:
                    DataAccessError.CreateErrorInfo(
                        ref errorInfo,
                        DataAccessError.ERR_NUM_CSV_PROJECT_ERROR,
                        813302260,
                        null,
                        null,
                        string.Empty);
                    break;
                case CheckBase.Result.FILE_COMPONENT_FAILED:
                    DataAccessError.CreateErrorInfo(
                        ref errorInfo,
                        DataAccessError.ERR_NUM_CSV_FILE_ERROR,
                        813302260,
                        null,
                        null,
                        string.Empty);
                    break;
                // ファイルのアクセス権がない場合のエラー
                case CheckBase.Result.FILE_AUTH_FAILED:
                    DataAccessError.CreateErrorInfo(
                        ref errorInfo,
                        DataAccessError.ERR_NUM_FILE_ACCESS_ERROD,
                        813302260,
                        null,
                        null,
                        string.Empty);
                    break;
                // ドライブがなくなった場合のエラー
                case CheckBase.Result.DRIVE_EXHAUSTED:
                    DataAccessError.CreateErrorInfo(
                        ref errorInfo,
                        17182,
                        813302260,
                        null,
                        null,
                        string.Empty);
                    break;
                // 上記以外の場合
                case CheckBase.Result.UNKNOWN_FAILED:
                // Any engine result not listed above lands here and is reported as the unknown CSV
                // error.
                default:
                    DataAccessError.CreateErrorInfo(
                        ref errorInfo,
                        DataAccessError.ERR_NUM_CSV_UNKNOW_ERROR,
                        813302260,
                        null,
                        null,
                        string.Empty);
                    break;

                // A cancelled import records nothing and leaves ret at NG, so the caller sees NG
                // with no new error entry and the add-in is not called.
                case CheckBase.Result.CANCEL:
                    // 取消の場合は何もしない。
                    break;
            }

            // 取り込みに成功した場合はAMPを呼ぶ。
            if (ret == CM.Result.OK)
            {
                // The add-in receives the same DataSet the engine filled, plus lists derived from
                // it: device IDs and (TG_ID, CMPNT_ID) pairs grouped by RALLEVIK ID, where the IDs
                // come from the device type codes in the project itself.
                AMCSVImportInfo importInfo = new AMCSVImportInfo();
                importInfo.RootDirPath = dataHelper.DirPath;
                importInfo.ProjectData = projectData;
                importInfo.ProjectDataDevIDList = GetDevIDListUsingRallevik(ref projectData);
                importInfo.ProjectDataTagIDList = GetTagIDListUsingRallevik(ref projectData);

                // StartImportCSV precedes ImportCSV, and each path through the branch below then
                // calls exactly one of CancelImportCSV or FinishImportCSV, chosen by the ImportCSV
                // result.
                AMAddinDataIF.StartImportCSV();
                List<string> warnningMsgList;
                bool amRet = AMAddinDataIF.ImportCSV(importInfo, out warnningMsgList, ref errorInfo);

                if (!amRet)
                {
                    // When the add-in failed but left no ERROR_INFO rows, a generic CSV data error
                    // is added so that a failed import still carries at least one error entry.
                    if (!errorInfo.Tables.Contains("ERROR_INFO") ||
                        (errorInfo.Tables["ERROR_INFO"].Rows.Count == 0))
                    {
                        // 念のため、KZ110204エラー(AM汎用エラー)出力
                        DataAccessError.CreateErrorInfo(
                            ref errorInfo,
                            DataAccessError.ERR_NUM_CSV_DATA_ERROR,
                            813302260,
                            null,
                            null,
                            string.Empty);
                    }

                    // AMログがあった場合は、この情報をTableに登録
                    if (0 < warnningMsgList.Count)
                    {
                        // Add-in warning messages go into a separate CSVAMLOG table with a single
                        // LOG_TEXT column, one row per message in list order, and the table is
                        // created only when there is at least one message.
                        DataTable amLogTable = new DataTable("CSVAMLOG");
                        DataColumn amLogColumn = amLogTable.Columns.Add(Column.LOG_TEXT, typeof(string));

                        foreach (string warningMsg in warnningMsgList)
                        {
                            DataRow newRow = amLogTable.NewRow();
                            newRow.SetField(amLogColumn, warningMsg);
                            amLogTable.Rows.Add(newRow);
                        }

                        // DataSet.Tables.Add rejects a table whose name is already present, so
                        // errorInfo must not already hold a CSVAMLOG table when this runs.
                        errorInfo.Tables.Add(amLogTable);
                    }

                    // Cancel runs after the error info is complete, and ret is forced to NG even
                    // though the CSV engine part succeeded.
                    AMAddinDataIF.CancelImportCSV();

                    ret = CM.Result.NG;
                }
                else
                {
                    // Only the path where both the engine and the add-in succeeded finishes the
                    // session.
                    AMAddinDataIF.FinishImportCSV();
                }
            }

            return ret;
        }

        #region CSV取込時IFのCreateWriteData()/ReadFromFile()に使用するユーティリティメソッド
        /// <summary>
        /// AMP用のOPD IDユーザ定義通信用デバイスのリストを作成します。
        /// </summary>
        /// <param name="projectData">プロジェクトデータ</param>
        /// <returns>ユーザ定義通信用OPDのデバイスのリスト</returns>
        private static Dictionary<ushort, Dictionary<ushort, ushort>>
            GetDevOrderListUsingRallevik(ref DataSet projectData)
        {
            // Used by WriteToFile to map each RALLEVIK ID reported by the add-in to a DEV_ID to
            // ODR dictionary. The outer dictionary stays empty when projectData is null or has no
            // device table.
            Dictionary<ushort, Dictionary<ushort, ushort>> list =
                new Dictionary<ushort, Dictionary<ushort, ushort>>();

            if ((null != projectData) &&
                (projectData.Tables.Contains(Table.DEV)))
            {
                DataTable deviceTable = projectData.Tables[Table.DEV];
                List<ushort> rallevikIDList;
                // Unlike the import side, the RALLEVIK IDs here come from the add-in layer rather than
                // from the device types in projectData, so an ID with no matching devices still
                // gets an empty inner dictionary.
                AMAddinDataIF.GetUsedRallevikIDList(TAUse.CsvImport, out rallevikIDList);

                foreach (ushort rallevikID in rallevikIDList)
                {
                    Dictionary<ushort, ushort> deviceList = new Dictionary<ushort, ushort>();
                    // The inner dictionary is registered before it is filled, so every add-in ID
                    // gets an entry; Dictionary.Add would throw if the add-in list repeated an ID.
                    list.Add(rallevikID, deviceList);

                    // Devices belong to an RALLEVIK when their type code equals rallevikID plus
                    // RallevikDeviceKindBase; they are keyed by DEV_ID with their ODR as value, in
                    // ascending DEV_ID order.
                    var rallevikDevList = deviceTable.AsEnumerable()
                        .Where(dev => (ushort)dev[Column.DEV_TYP_CD]
                            == rallevikID + AMValue.RallevikDeviceKindBase)
                        .OrderBy(dev => dev[Column.DEV_ID])
                        .Select(dev => new KeyValuePair<ushort, ushort>(
                            dev.Field<ushort>(Column.DEV_ID),
                            dev.Field<ushort>(Column.ODR)));
                    // Take RALLEVIK ID 2 with devices of type code base+2, DEV_ID 7 (ODR 1) and
                    // DEV_ID 3 (ODR 0): the inner dictionary becomes {3:0, 7:1}. The (ushort)
                    // casts unbox the cell values, so the type-code column must hold ushort
                    // values, and a repeated DEV_ID would make Add throw.
                    foreach (KeyValuePair<ushort, ushort> devPair in rallevikDevList)
                    {
                        deviceList.Add(devPair.Key, devPair.Value);
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// AMP用のタグの並び順のリストを作成します。
        /// </summary>
        /// <param name="projectData">プロジェクトデータ</param>
        /// <returns>タグの並び順のリスト</returns>
        private static Dictionary<ushort, ushort> GetTagOrderListUsingRallevik(ref DataSet projectData)
        {
            // Unlike the device and component helpers, this one is not grouped by RALLEVIK: every
            // row of the tag table contributes TG_ID to ODR, sorted by TG_ID, and a missing tag
            // table gives an empty dictionary.
            Dictionary<ushort, ushort> list = new Dictionary<ushort, ushort>();

            if ((null != projectData) &&
                (projectData.Tables.Contains(Table.DEV_TAG)))
            {
                DataTable deviceTagTable = projectData.Tables[Table.DEV_TAG];

                var tagList = deviceTagTable.AsEnumerable()
                    .OrderBy(tag => tag[Column.TG_ID])
                    .Select(tag => new KeyValuePair<ushort, ushort>(
                        tag.Field<ushort>(Column.TG_ID),
                        tag.Field<ushort>(Column.ODR)));
                // The ODR column name is shared with the device table, so the tag table must carry
                // a column of that same name; a TG_ID appearing twice would make Add throw.
                foreach (KeyValuePair<ushort, ushort> tagPair in tagList)
                {
                    list.Add(tagPair.Key, tagPair.Value);
                }
            }

            return list;
        }

        /// <summary>
        /// AMP用のOPD ID別のTag/Compの並び順のリストを作成します。
        /// </summary>
        /// <param name="projectData">プロジェクトデータ</param>
        /// <returns>RALLEVIK ID別のTag/Compの並び順のリスト</returns>
        private static Dictionary<ushort, Dictionary<Tuple<ushort, ushort>, ushort>>
            GetTagCompOrderListUsingRallevik(ref DataSet projectData)
        {
            // Maps each add-in RALLEVIK ID to a (TG_ID, CMPNT_ID) to ODR dictionary for the
            // components of devices of that kind. It needs both the device and the component
            // tables; otherwise the result is empty.
            Dictionary<ushort, Dictionary<Tuple<ushort, ushort>, ushort>> list =
                new Dictionary<ushort, Dictionary<Tuple<ushort, ushort>, ushort>>();

            if ((null != projectData) &&
                (projectData.Tables.Contains(Table.DEV)) &&
                (projectData.Tables.Contains(Table.CMPNT)))
            {
                DataTable deviceTable = projectData.Tables[Table.DEV];
                DataTable componentTable = projectData.Tables[Table.CMPNT];
                List<ushort> rallevikIDList;
                // As in GetDevOrderListUsingRallevik, the IDs come from the add-in, so an ID whose
                // devices have no components still gets an empty inner dictionary.
                AMAddinDataIF.GetUsedRallevikIDList(TAUse.CsvImport, out rallevikIDList);

                foreach (ushort rallevikID in rallevikIDList)
                {
                    Dictionary<Tuple<ushort, ushort>, ushort> tagCompList =
                        new Dictionary<Tuple<ushort, ushort>, ushort>();
                    list.Add(rallevikID, tagCompList);

                    // Each component row is joined to its device by DEV_ID. The key selectors
                    // return boxed objects, which the default comparer matches by value, so equal
                    // ushort IDs pair up, and components whose DEV_ID matches no device drop out.
                    // The ODR value is read from the component row (c.tag), not from the device.
                    var tagCompRallevikList =
                        componentTable.AsEnumerable()
                        .Join(deviceTable.AsEnumerable(),
                            tagComp => tagComp[Column.DEV_ID],
                            dev => dev[Column.DEV_ID],
                            (tag, dev) =>
                            new
                            {
                                tag = tag,
                                dev = dev
                            })
                        .Where(c => (ushort)c.dev[Column.DEV_TYP_CD]
                            == rallevikID + AMValue.RallevikDeviceKindBase)
                        .OrderBy(c => c.tag[Column.TG_ID]).ThenBy(c => c.tag[Column.CMPNT_ID])
                        .Select(c => new KeyValuePair<Tuple<ushort, ushort>, ushort>(
                            new Tuple<ushort, ushort>(
                            c.tag.Field<ushort>(Column.TG_ID),
                            c.tag.Field<ushort>(Column.CMPNT_ID)),
                            c.tag.Field<ushort>(Column.ODR)));
                    foreach (KeyValuePair<Tuple<ushort, ushort>, ushort> tagComp
                        in tagCompRallevikList)
                    {
                        // The key is the (TG_ID, CMPNT_ID) pair; Tuple compares by value, so a
                        // repeated pair within one RALLEVIK makes Add throw.
                        tagCompList.Add(tagComp.Key, tagComp.Value);
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// IDファイルに含まれるENTのOPD ID一覧を、昇順に格納したListを返します
        /// </summary>
        /// <param name="projectData">IDファイルのDataSet</param>
        /// <param name="rallevikIDList">rallevikIDList</param>
        private static void GetRallevikIDListInProjectData(
            ref DataSet projectData, out List<ushort> rallevikIDList)
        {
            // The list is created before any check, so callers always get a non-null list, which
            // is empty when there is no device table.
            rallevikIDList = new List<ushort>();

            if ((null != projectData) &&
                projectData.Tables.Contains(Table.DEV))
            {
                DataTable deviceTable = projectData.Tables[Table.DEV];

                // Only type codes from RallevikDeviceKindBase to RallevikDeviceKindMax inclusive count as
                // RALLEVIK devices; other device kinds are left out.
                var rallevikIDOrder = deviceTable.AsEnumerable()
                    .Where(dev =>
                        dev.Field<ushort>(Column.DEV_TYP_CD)
                        >= AMValue.RallevikDeviceKindBase &&
                        dev.Field<ushort>(Column.DEV_TYP_CD)
                        <= AMValue.RallevikDeviceKindMax)
                    .OrderBy(dev => dev[Column.DEV_TYP_CD])
                    .Select(dev => dev.Field<ushort>(Column.DEV_TYP_CD));

                // Each device type code in the range is counted once, so a project with several
                // devices of one kind yields a single RALLEVIK ID; the ID is the type code minus
                // RallevikDeviceKindBase, e.g. a code of base+3 gives RALLEVIK ID 3, listed in ascending
                // order.
                foreach (int rallevikID in rallevikIDOrder.Distinct())
                {
                    // The subtraction cannot go below zero because the filter kept only codes at
                    // or above RallevikDeviceKindBase.
                    rallevikIDList.Add((ushort)(rallevikID - AMValue.RallevikDeviceKindBase));
                }
            }
        }

        /// <summary>
        /// AMP用のOPD ID別のデバイスのリストを作成します。
        /// </summary>
        /// <param name="projectData">プロジェクトデータ</param>
        /// <returns>RALLEVIK ID別のデバイスのリスト</returns>
        private static Dictionary<ushort, List<ushort>> GetDevIDListUsingRallevik(
            ref DataSet projectData)
        {
            // Used by ReadFromFile. Unlike the export-side helpers, the RALLEVIK IDs come from the
            // project's own device type codes, so every key has at least one device.
            Dictionary<ushort, List<ushort>> list = new Dictionary<ushort, List<ushort>>();

            if ((null != projectData) &&
                (projectData.Tables.Contains(Table.DEV)))
            {
                DataTable deviceTable = projectData.Tables[Table.DEV];
                List<ushort> rallevikIDList;
                GetRallevikIDListInProjectData(ref projectData, out rallevikIDList);

                foreach (ushort rallevikID in rallevikIDList)
                {
                    List<ushort> deviceList = new List<ushort>();
                    list.Add(rallevikID, deviceList);

                    var rallevikDevList = deviceTable.AsEnumerable()
                        .Where(dev => (ushort)dev[Column.DEV_TYP_CD]
                            == rallevikID + AMValue.RallevikDeviceKindBase)
                        .OrderBy(dev => dev[Column.DEV_ID])
                        .Select(dev => dev.Field<ushort>(Column.DEV_ID));
                    // Devices with type codes base+1, base+1 and base+4 and DEV_IDs 9, 5 and 2
                    // give {1:[5, 9], 4:[2]}.
                    foreach (ushort dev in rallevikDevList)
                    {
                        deviceList.Add(dev);
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// AMP用のOPD ID別のテンプレートデバイスのTagComp情報のリストを作成します。
        /// </summary>
        /// <param name="projectData">プロジェクトデータ</param>
        /// <returns>RALLEVIK ID別の種別設定デバイスのTag/Comp情報のリスト</returns>
        private static Dictionary<ushort, List<Tuple<ushort, ushort>>> GetTagIDListUsingRallevik(
            ref DataSet projectData)
        {
            // Uses the same join and ordering as GetTagCompOrderListUsingRallevik, but is keyed by
            // project-derived RALLEVIK IDs and produces only the (TG_ID, CMPNT_ID) pairs, without
            // ODR.
            Dictionary<ushort, List<Tuple<ushort, ushort>>> list =
                new Dictionary<ushort, List<Tuple<ushort, ushort>>>();

            if ((null != projectData) &&
                (projectData.Tables.Contains(Table.DEV)) &&
                (projectData.Tables.Contains(Table.CMPNT)))
            {
                DataTable deviceTable = projectData.Tables[Table.DEV];
                DataTable tagCompTable = projectData.Tables[Table.CMPNT];
                List<ushort> rallevikIDList;
                GetRallevikIDListInProjectData(ref projectData, out rallevikIDList);

                foreach (ushort rallevikID in rallevikIDList)
                {
                    List<Tuple<ushort, ushort>> tagCompList =
                        new List<Tuple<ushort, ushort>>();
                    list.Add(rallevikID, tagCompList);

                    var tagCompRallevikList =
                        tagCompTable.AsEnumerable()
                        .Join(deviceTable.AsEnumerable(),
                            tagComp => tagComp[Column.DEV_ID],
                            dev => dev[Column.DEV_ID],
                            (tag, dev) =>
                            new
                            {
                                tag = tag,
                                dev = dev
                            })
                        .Where(c => (ushort)c.dev[Column.DEV_TYP_CD]
                            == rallevikID + AMValue.RallevikDeviceKindBase)
                        .OrderBy(c => c.tag[Column.TG_ID]).ThenBy(c => c.tag[Column.CMPNT_ID])
                        .Select(c => new Tuple<ushort, ushort>(
                            c.tag.Field<ushort>(Column.TG_ID),
                            c.tag.Field<ushort>(Column.CMPNT_ID)));
                    // A List accepts repeated pairs, so, unlike the order dictionary, a duplicate
                    // (TG_ID, CMPNT_ID) stays in the result twice; a RALLEVIK ID whose devices
                    // have no components keeps an empty list.
                    foreach (Tuple<ushort, ushort> tagComp in tagCompRallevikList)
                    {
                        tagCompList.Add(tagComp);
                    }
                }
            }

            return list;
        }

        # endregion

        /// <summary>
        /// ファイルデータを書き込みます。
        /// </summary>
        /// <param name="dataHelper">プロジェクトファイルアクセス用DataHelper</param>
        /// <param name="errorInfo">例外情報</param>
        /// <returns>処理結果</returns>
        public ushort CreateWriteData(DataHelper dataHelper, ref DataSet errorInfo)
        {
            // 設定内容チェック
            byte majorVer, minorVer;
            // Nothing is written to disk here; the method only decides whether the add-in settings
            // are validated, based on the project data version.
            dataHelper.GetProjectDataVersion(out majorVer, out minorVer, ref errorInfo);
            // byte.Parse throws if the major-version string is not a number from 0 to 255.
            // Validation runs only when the project's major version is at or above the CSV
            // function's major version: with a required 2, project major 3 validates, while
            // project major 1 skips straight to OK.
            if (byte.Parse(DataVersion.GetMajorVersion(
                               DataVersion.FunctionNo.CSV_FUNC_VERSION))
                <= majorVer)
            {
                bool isValid = AMAddinDataIF.ValidateSettings(
                                   ref errorInfo, TAUse.CsvImport);
                if (!isValid)
                {
                    // ValidateSettings receives errorInfo by ref, so any details it adds reach the
                    // caller along with this NG.
                    return CM.Result.NG;
                }
            }

            return CM.Result.OK;
        }

        /// <summary>
        /// CSVファイルへ書き込みます。
        /// </summary>
        /// <param name="dataHelper">プロジェクトファイルアクセス用DataHelper</param>
        /// <param name="errorInfo">例外情報</param>
        /// <returns>処理結果</returns>
        public ushort WriteToFile(DataHelper dataHelper, ref DataSet errorInfo)
        {
            // Starts as NG, and only the OK export result sets it to OK; every other export result
            // adds one error entry through the shorter CreateErrorInfo overload.
            ushort ret = CM.Result.NG;

            // プロジェクトデータを取得
            DataSet projectData = null;
            dataHelper.GetProjectData(ref projectData, ref errorInfo);

            // The export engine works from the loaded project data and the DirPath before the
            // add-in is involved at all.
            EngineCSVExport export = new EngineCSVExport(projectData);
            // 書込み処理
            EXCODE result = export.Start(dataHelper.DirPath);

            switch (result)
            {
                case EXCODE.OK:
                    ret = CM.Result.OK;
                    break;
                case EXCODE.FILE_DELETE_FAILED:
                    // ファイルが削除できない場合のエラー
                    DataAccessError.CreateErrorInfo(
                        ref errorInfo,
                        DataAccessError.ERR_NUM_CSV_FILE_DELETE_FAILED,
                        813302361);
                    break;
                case EXCODE.NO_AUTH_FAILED:
                    // アクセス権限がない場合のエラー
                    DataAccessError.CreateErrorInfo(
                        ref errorInfo,
                        DataAccessError.ERR_NUM_CSV_NOAUTH,
                        813302361);
                    break;
                case EXCODE.DRIVE_EXHAUSTED:
                    // ドライブがなくなった場合のエラー
                    DataAccessError.CreateErrorInfo(
                        ref errorInfo,
                        17166,
                        813302361);
                    break;
                case EXCODE.UNKNOWN_FAILED:
                default:
                    // 上記以外のエラー
                    DataAccessError.CreateErrorInfo(
                        ref errorInfo,
                        DataAccessError.ERR_NUM_CSV_OTHER,
                        813302361);
                    break;
            }
            // The add-in export runs only after a successful engine export, using order lists
            // built from the same projectData.
            if (ret == CM.Result.OK)
            {
                // AMP呼び出し
                AMCSVExportInfo exportInfo = new AMCSVExportInfo();
                exportInfo.ProjectDataDevOrderList = GetDevOrderListUsingRallevik(ref projectData);
                exportInfo.ProjectDataTagOrderList = GetTagOrderListUsingRallevik(ref projectData);
                exportInfo.ProjectDataTagCompOrderList = GetTagCompOrderListUsingRallevik(ref projectData);

                // The add-in gets the same DirPath and errorInfo by ref; its failure turns the
                // whole call into NG, even though the engine export already succeeded.
                bool amRet = AMAddinDataIF.ExportCSV(
                                 dataHelper.DirPath, exportInfo, ref errorInfo);

                if (!amRet)
                {
                    ret = CM.Result.NG;
                }
            }

            return ret;
        }

        /// <summary>
        /// 参照するテーブル名
        /// </summary>
        private static class Table
        {
            /// <summary>
            /// Table names are aliases of the project-data schema constants, so every LINQ helper
            /// reads the same tables.
            /// </summary>
            internal const string DEV = PD.Tool.Table.DEVICES;
            internal const string DEV_TAG = PD.Tool.Table.DEVICE_TAGS;
            internal const string CMPNT = PD.Tool.Table.COMPONENTS;
        }

        /// <summary>
        /// 参照する列名
        /// </summary>
        private static class Column
        {
            internal const string DEV_ID = PD.Tool.Field.DEVICES.DEVICE_ID;
            internal const string DEV_TYP_CD = PD.Tool.Field.DEVICES.DEVICE_TYPE_CODE;
            internal const string TG_ID = PD.Tool.Field.DEVICE_TAGS.TAG_ID;
            internal const string CMPNT_ID = PD.Tool.Field.COMPONENTS.COMPONENT_ID;
            /// <summary>
            /// ODR takes its name from the device table's order field, yet the helpers also read it
            /// from the tag and component tables, so those tables must use the same column name.
            /// </summary>
            internal const string ODR = PD.Tool.Field.DEVICES.ORDER;
            /// <summary>
            /// LOG_TEXT names the single column of the CSVAMLOG table built in ReadFromFile.
            /// </summary>
            internal const string LOG_TEXT = CM.LogField.LOG_TEXT;
        }
    }
}
