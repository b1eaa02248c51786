/*
 * Keeps, in one lazily created instance for the whole process, the folder the user picked and a
 * list of CSV file entries. Each entry pairs a file ID with a path and optional job and action
 * numbers. Entries are added by file ID, by file name or as a common file under the picked folder.
 * They are queried by file ID with optional job and action filters and cleared together. The
 * folder must be set before the common-file overload is used.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
	/// <summary>
	/// CSVパスデータマネージャ
	/// </summary>
	internal sealed class CSVPathDataManager
	{
        private string m_userSelectPath;

        // シングルトンパターン
        private static CSVPathDataManager m_CSVPathDataManager;

        // CSVパスデータ
        private List<CSVPathDataInfo> m_CSVPathData = new List<CSVPathDataInfo>();

        // スレッドロック用オブジェクト
        private static object m_lockObj = new object();

		/// <summary>
		///  コンストラクタ
		/// </summary>
		private CSVPathDataManager()
		{
            this.m_CSVPathData = new List<CSVPathDataInfo>();
		}

        /// <summary>
        /// シングルトンパターン取得
        /// </summary>
        internal static CSVPathDataManager Instance
        {
            get
            {
                if (m_CSVPathDataManager == null)
                {
                    // スレッドロック
                    lock (m_lockObj)
                    {
                        if (m_CSVPathDataManager == null)
                        {
                            m_CSVPathDataManager = new CSVPathDataManager();
                        }
                    }
                }

                return m_CSVPathDataManager;
            }
        }

        #region パブリック関数

        /// <summary>
        /// ユーザ選択パスを設定
        /// </summary>
        internal void SetUserSelectPath(String path)
        {
            this.m_userSelectPath = path;
        }

        /// <summary>
        /// ユーザ選択パスを取得
        /// </summary>
        internal String GetUserSelectPath()
        {
            return m_userSelectPath;
        }

        /// <summary>
        /// CSVパスデータを全件取得
        /// </summary>
        internal List<CSVPathDataInfo> GetCSVPathData()
        {
            // Returns the live list, so changes the caller makes affect the stored entries.
            return m_CSVPathData;
        }

        /// <summary>
        /// CSVパスデータを取得
        /// </summary>
        internal List<CSVPathDataInfo> GetCSVPathData(CSVExDefine.FID fid, ushort jobNo = 0, ushort actionNo = 0)
        {
            // The filters narrow step by step. A jobNo of 0 returns every entry for the file, and
            // actionNo is applied only when jobNo is non-zero, so (fid, 0, 5) ignores the 5.
            List<CSVPathDataInfo> pathData = m_CSVPathData.Where(csvpath => csvpath.Fid == fid).ToList();

            if (jobNo != 0)
            {
                pathData = pathData.Where(csvpath => csvpath.JobNo == jobNo).ToList();

                if (actionNo != 0)
                {
                    pathData = pathData.Where(csvpath => csvpath.ActionNo == actionNo).ToList();
                }
            }

            return pathData;
        }

        /// <summary>
        /// CSVパスデータを追加
        /// </summary>
        internal bool AddCSVPathData(CSVExDefine.FID fid, String path, ushort jobNo, ushort actionNo)
        {
            // Entries are appended with no duplicate check, so adding the same path twice makes
            // queries return it twice.
            m_CSVPathData.Add(new CSVPathDataInfo(fid, path, jobNo, actionNo));
            return true;
        }

        /// <summary>
        /// CSVパスデータを追加
        /// </summary>
        internal bool AddCSVPathData(String fileName, String path, ushort jobNo = 0, ushort actionNo = 0)
        {
            // The name is upper-cased before the NAME2FID lookup, so "project.csv" and
            // "PROJECT.CSV" look up the same key. An unknown name, or a null or empty path,
            // returns false and adds nothing.
            fileName = fileName.ToUpper();
            if (!CSVExDefine.NAME2FID.ContainsKey(fileName) || String.IsNullOrEmpty(path))
            {
                return false;
            }

            return AddCSVPathData(CSVExDefine.NAME2FID[fileName], path, jobNo, actionNo);
        }

        /// <summary>
        /// 共通CSVパスデータを追加
        /// </summary>
        internal bool AddCSVPathData(CSVExDefine.FID fid)
        {
            if (!CSVExDefine.FLIST.Contains(fid))
            {
                return false;
            }

            // Common files are stored with job and action 0, under the name FID2NAME gives, inside
            // the picked folder.
            return AddCSVPathData(fid, System.IO.Path.Combine(m_userSelectPath, CSVExDefine.FID2NAME[fid]), 0, 0);
        }

        /// <summary>
        /// パスデータを削除
        /// </summary>
        internal void RemoveCSVPathData()
        {
            m_CSVPathData.Clear();
        }
        #endregion
    }
}
