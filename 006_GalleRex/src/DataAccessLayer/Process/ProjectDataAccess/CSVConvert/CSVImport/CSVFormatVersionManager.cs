/*
 * Holds, as one lazily created instance for the whole process, the CSV format version read from
 * PROJECT.CSV and uses it to choose which files and columns an import handles. SetCSVFormatVersion
 * reads PROJECT.CSV from the folder stored in CSVPathDataManager, validates the version cell and
 * stores the parsed number. The version tests and the file and column list getters all compare
 * that number against the minimum versions that CSVImDefine maps to each file and column. Until
 * SetCSVFormatVersion runs, the stored version is 3, so every file and column mapped to 3 or lower
 * is included.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DataAccessLayer.Process.ProjectDataAccess;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// CSV形式でのバージョン管理
    /// </summary>
    internal sealed class CSVFormatVersionManager
    {
        // CSVフォーマットバージョン
        private const ushort SUPPORT_FORMAT_VERSION = 3;                //サポートしているバージョン

        /// <summary>
        /// Versions 1.8 and 2.0 are numbered 2 and 3 in the CSV, and the 2.0 value equals
        /// SUPPORT_FORMAT_VERSION.
        /// </summary>
        private const ushort SUPPORT_FORMAT_VERSION_1_8 = 2;            //サポートしているバージョン(Ver1.8) 
        private const ushort SUPPORT_FORMAT_VERSION_2_0 = 3;            //サポートしているバージョン(Ver2.0) 

        // CSV形式の読み取りバージョン
        private ushort m_csvFormatVersion;

        // 読み込み対象のファイルIDリスト
        private List<CSVExDefine.FID> m_fidList;

        // シングルトンパターン
        private static CSVFormatVersionManager m_CSVFormatVersionManager;

        // 取込非対応バージョンフラグ
        internal bool IsNotSupportVersion { get; private set;}

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private CSVFormatVersionManager()
        {
            m_csvFormatVersion = SUPPORT_FORMAT_VERSION;

            m_fidList = new List<CSVExDefine.FID>();
        }

        /// <summary>
        /// シングルトンパターン取得
        /// </summary>
        internal static CSVFormatVersionManager Instance
        {
            get
            {
                // The unlocked test skips the lock once the instance exists, and the second test
                // inside the lock stops two threads that both saw null from each creating an
                // instance.
                if (m_CSVFormatVersionManager == null)
                {
                    // スレッドロック
                    lock (m_lockObj)
                    {
                        if (m_CSVFormatVersionManager == null)
                        {
                            m_CSVFormatVersionManager = new CSVFormatVersionManager();
                        }
                    }
                }

                return m_CSVFormatVersionManager;
            }
        }
        #region パブリック関数

        /// <summary>
        /// サポートしている最大バージョンを取得
        /// </summary>
        internal ushort GetSupportFormatVersion()
        {
            return SUPPORT_FORMAT_VERSION;
        }

        /// <summary>
        /// CSVの使用バージョンを取得
        /// </summary>
        internal bool IsFormatVersion1_8()
        {
            bool ret = false;

            // バージョン1.8以上かのフラグを返す
            if (m_csvFormatVersion >= SUPPORT_FORMAT_VERSION_1_8)
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// CSVの使用バージョンを取得
        /// </summary>
        internal bool IsFormatVersion2_0()
        {
            bool ret = false;

            // バージョン2.0以上かのフラグを返す
            if (m_csvFormatVersion >= SUPPORT_FORMAT_VERSION_2_0)
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// CSVの使用バージョンを取得
        /// </summary>
        internal ushort GetCSVFormatVersion()
        {
            return m_csvFormatVersion;
        }

        /// <summary>
        /// CSVのバージョンを設定
        /// </summary>
        internal bool SetCSVFormatVersion(out DataTable dtProject)
        {
            bool ret = false;
            dtProject = new DataTable();

            CheckPreItem checkPreItem = new CheckPreItem();
            // The flag and the cached file ID list are reset on every call, so results from an
            // earlier folder do not carry over; GetFileIDList rebuilds the list from the new
            // version on its next call.
            this.IsNotSupportVersion = false;
            if (0 < m_fidList.Count)
            {
                m_fidList.Clear();
            }

            string fileName = System.IO.Path.Combine(CSVPathDataManager.Instance.GetUserSelectPath(), "PROJECT.CSV");
            ret = checkPreItem.CheckProjectItemNumber(fileName, out dtProject);
            if (ret)
            {
                // CSVフォーマットバージョンの存在確認
                if (dtProject.Columns.Contains("CSV FORMAT VERSION"))
                {
                    // 行数チェック0001-0002
                    CheckSettingArea checkSettingArea = new CheckSettingArea();
                    // The PROJECT row count must fall in its allowed range before row 0 is read,
                    // so the version comes only from the first data row.
                    if (checkSettingArea.CheckRowCountRange(CSVExDefine.FID.PROJECT, dtProject.Rows.Count))
                    {
                        // 1行目以外ない
                        string verStr = dtProject.Rows[0].Field<string>("CSV FORMAT VERSION");
                        // TryParse writes straight into the stored version, and on text that is
                        // not an integer from 0 to 65535 it stores 0. After such a failure, the
                        // file and column getters keep only entries whose minimum version is 0.
                        if (ushort.TryParse(verStr, out m_csvFormatVersion))
                        {
                            // バージョンチェック
                            if (m_csvFormatVersion >= 1 && m_csvFormatVersion <= 255)
                            {
                                // サポートバージョンより新しいものは未対応
                                if (m_csvFormatVersion > SUPPORT_FORMAT_VERSION)
                                {
                                    //異常データ検知
                                    this.IsNotSupportVersion = true;
                                }
                            }
                            else
                            {
                                // バージョンが許容範囲外
                                CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.PreItemRowCheck_ValueOutOfRange, dtProject.Rows[0], CSVExDefine.CID.PROJECT__CSV_FORMAT_VERSION);
                                // Values 0 and 256 to 65535 end here, for example "300". A value
                                // such as "4" passes the range, sets IsNotSupportVersion and still
                                // leaves ret true, so callers must read that flag separately.
                                ret = false;
                            }
                        }
                        else
                        {
                            // バージョンが使用できない値
                            CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.PreItemRowCheck_ValueNotUse, dtProject.Rows[0], CSVExDefine.CID.PROJECT__CSV_FORMAT_VERSION);
                            ret = false;
                        }
                    }
                    else
                    {
                        // 件数不正エラー
                        CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.PreItemRowCheck_Incorrect, 0, 0, CSVExDefine.FID.PROJECT);
                        ret = false;
                    }
                }
                else
                {
                    // 項目不足エラー
                    CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.ItemRowCheck_Insufficient, 0, 0, CSVExDefine.FID.PROJECT, "CSV FORMAT VERSION");
                    // Each failed check records one error through CSVImErrorManager and returns
                    // false. When CheckProjectItemNumber itself fails, ret stays false and no
                    // error is added here.
                    ret = false;
                }
            }
            return ret;
        }

        /// <summary>
        /// CSV対応ファイルIDを取得
        /// </summary>
        internal List<CSVExDefine.FID> GetFileIDList()
        {
            List<CSVExDefine.FID> fidList = new List<CSVExDefine.FID>();
            // A non-empty cached list is returned as the same instance, so callers share it. An
            // empty result is not cached and is recomputed on every call.
            if (0 < m_fidList.Count)
            {
                return m_fidList;
            }

            // A file is kept when the stored version is at or above its minimum in FID2VERSION;
            // with version 2, a file mapped to 3 is left out.
            foreach(KeyValuePair<CSVExDefine.FID, ushort> item in CSVImDefine.FID2VERSION)
            {
                ushort version = item.Value;
                if (m_csvFormatVersion >= version)
                {
                    fidList.Add(item.Key);
                }
            }
            m_fidList = fidList;
            return fidList;
        }

        /// <summary>
        /// 列IDリストを取得
        /// </summary>
        internal List<CSVExDefine.CID> GetColumnIDList(CSVExDefine.FID fid)
        {
            List<CSVExDefine.CID> listCID = new List<CSVExDefine.CID>();

            // Columns keep the order of FID2CLIST and use the same at-or-above filter as files.
            // GetColumnNameList applies the identical filter through CID2NAME, so for one version
            // both lists line up index by index.
            foreach(CSVExDefine.CID cid in CSVExDefine.FID2CLIST[fid])
            {
                ushort version = CSVImDefine.CID2VERSION[cid];
                if (m_csvFormatVersion >= version)
                {
                    listCID.Add(cid);
                }
            }

            return listCID;
        }

        /// <summary>
        /// 列名リストを取得
        /// </summary>
        internal List<string> GetColumnNameList(CSVExDefine.FID fid)
        {
            List<string> listCIDName = new List<string>();

            foreach(CSVExDefine.CID cid in CSVExDefine.FID2CLIST[fid])
            {
                ushort version = CSVImDefine.CID2VERSION[cid];
                if (m_csvFormatVersion >= version)
                {
                    listCIDName.Add(CSVExDefine.CID2NAME[cid]);
                }
            }

            return listCIDName;
        }
        #endregion

        // スレッドロック用オブジェクト
        private static object m_lockObj = new object();
    }
}
