/*
 * Base class for the export readers that walk the project DataSet one folder and one row at a
 * time. A caller first calls InitInfo. It then loops on GetDirectory, and inside each directory on
 * GetRow and NextRow, and calls NextDirectory to move on. The subclass sets m_numOfDir in its
 * InitInfo and m_numOfRow in ChangeDirectory, and fills its properties from the row at
 * m_nowRowIndex in SetProperty. The protected helpers build relative folder paths such as "JOB03"
 * or "JOB03\ACTION105", collect distinct IDs from the JOB and ACT tables, and create sorted
 * DataViews.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
    /// <summary>
    /// DB列情報クラスの基底クラス
    /// </summary>
    internal abstract class InfoBase
    {
        /// <summary>
        /// Produces, for example, job 3 as "JOB03", and job 3 with action 105 as "JOB03\ACTION105"
        /// (joined with the platform's directory separator).
        /// </summary>
        private const string m_constPathBelowJob = @"JOB{0:D2}";
        /// <summary>
        /// This is static readonly, not const, because Path.Combine runs at type initialisation.
        /// Both patterns share the same job part, so the action path always sits under the job
        /// folder.
        /// </summary>
        private static readonly string m_constPathBelowAction = Path.Combine(m_constPathBelowJob, @"ACTION{1:D3}");
        /// <summary>
        /// Set only by InitInfo. Every table read goes through this field, so the other methods
        /// throw NullReferenceException if InitInfo has not been called first.
        /// </summary>
        protected DataSet m_projectData;

        /// <summary>
        /// The cursor has two parts. The two "now" fields are zero-based positions. m_numOfDir and
        /// m_numOfRow are limits that only subclasses assign.
        /// </summary>
        protected int m_nowDirIndex;
        protected int m_numOfDir;
        protected int m_nowRowIndex;
        protected int m_numOfRow;

        /// <summary>
        /// 抽象メソッド：ディレクトリを変更
        /// （ディレクトリ配下の全データをCSVに出力する場合、ディレクトリ数だけ呼び出される）
        /// </summary>
        /// <returns></returns>
        internal abstract string ChangeDirectory();

        /// <summary>
        /// 抽象メソッド：プロパティセット
        /// （１レコード毎に呼び出される）
        /// </summary>
        internal abstract void SetProperty();

        /// <summary>
        /// 情報取得メソッドを呼び出せるようにクラスを初期化する
        /// 情報取得メソッドを何回も呼び出す場合、そのたびに呼び出して初期化を行う
        /// </summary>
        /// <param name="projectData"></param>
        internal virtual void InitInfo(DataSet projectData)
        {
            // Only the positions are reset here. The counts come from the subclass: m_numOfDir in
            // its InitInfo, and m_numOfRow when ChangeDirectory runs.
            m_projectData = projectData;
            m_nowDirIndex = 0;
            m_nowRowIndex = 0;
        }

        /// <summary>
        /// 該当ディレクトリ情報取得
        /// </summary>
        /// <param name="dirPath"></param>
        /// <returns></returns>
        internal bool GetDirectory(out string dirPath)
        {
            dirPath = string.Empty;

            // Example: with m_numOfDir = 1, the first call (index 0) calls ChangeDirectory and
            // returns true; after NextDirectory the index is 1 and the call returns false.
            // ChangeDirectory is where the subclass sets m_numOfRow, so GetRow is only meaningful
            // after a successful GetDirectory.
            if (m_nowDirIndex >= m_numOfDir)
            {
                return false;
            }

            // ディレクトリを変更（切替えが必要な場合は派生クラス側でオーバーライドして使用）
            dirPath = ChangeDirectory();

            return true;
        }

        /// <summary>
        /// １行情報取得
        /// 次の行がない場合はfalseを返す
        /// </summary>
        /// <returns></returns>
        internal bool GetRow()
        {
            // GetRow does not advance the cursor. The caller must call NextRow after each row or
            // it will keep reading the same row. With m_numOfRow = 3, rows 0, 1 and 2 are read,
            // then false is returned.
            if (m_nowRowIndex >= m_numOfRow)
            {
                return false;
            }

            // 現在の行の項目をプロパティにセットする
            SetProperty();

            return true;
        }

        /// <summary>
        /// 次のディレクトリの情報に進める
        /// </summary>
        internal void NextDirectory()
        {
            // インデックスを増加し、１レコード目の情報を更新
            m_nowDirIndex += 1;
            // The row cursor returns to the first record. The new row limit is set by the next
            // GetDirectory, through ChangeDirectory.
            m_nowRowIndex = 0;
        }

        /// <summary>
        /// 次のラインの情報を取得できるようにする
        /// </summary>
        internal void NextRow()
        {
            // インデックスを増加し、次のレコードの情報を更新する
            m_nowRowIndex += 1;
        }

        /// <summary>
        /// ルートデレクトリの相対パス作成
        /// </summary>
        /// <returns></returns>
        protected string MakeRelativePathRoot()
        {
            // Root-level sheets sit directly in the selected folder, so their relative path is
            // empty.
            return string.Empty;
        }

        /// <summary>
        /// ジョブフォルダ直下の相対パス作成
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        protected string MakeRelativePathJob(UInt16 jobID)
        {
            // フォルダ名の命名規約に準じて文字列を作成
            UInt16 jobOrder = InfoID2Order.GetJobOrder(jobID);
            // The folder name uses the job's order, not its ID. D2 pads to at least two digits:
            // order 3 gives "JOB03", and order 123 gives "JOB123".
            return string.Format(m_constPathBelowJob, jobOrder);
        }

        /// <summary>
        /// アクションフォルダ直下の相対パス作成
        /// </summary>
        /// <param name="jobID"></param>
        /// <param name="routineTypeCode"></param>
        /// <param name="actionID"></param>
        /// <returns></returns>
        protected string MakeRelativePathAction(UInt16 jobID, UInt16 routineTypeCode, UInt16 actionID)
        {
            // フォルダ名の命名規約に準じて文字列を作成
            UInt16 jobOrder = InfoID2Order.GetJobOrder(jobID);

            // The action order is offset by routine type so that the three kinds of actions of one
            // job get distinct folder numbers. Example: order 5 gives ACTION005 for type 1 or any
            // unknown type, ACTION105 for type 2 and ACTION205 for type 3.
            UInt16 actionOrder = InfoID2Order.GetActionOrder(jobID, routineTypeCode, actionID);
            switch(routineTypeCode)
            {
                case 1:
                    // Normalの場合はActionを足さない
                    break;
                case 2:
                    // Exclusive Control Action
                    actionOrder += 100;
                    break;
                case 3:
                    // Operation Action
                    actionOrder += 200;
                    break;
                default:
                    // Nothing
                    break;
            }

            return string.Format(m_constPathBelowAction, jobOrder, actionOrder);
        }

        /// <summary>
        /// 定義されているジョブIDリストを取得する.
        /// </summary>
        /// <returns></returns>
        protected List<UInt16> GetJobIDList()
        {
            List<UInt16> idList = new List<UInt16>();

            // The DataTableCollection name indexer returns null for a missing table, so a DataSet
            // without a "JOB" table throws NullReferenceException here.
            foreach (DataRow row in m_projectData.Tables["JOB"].Rows)
            {
                // Field<UInt16> throws InvalidCastException when the column holds DBNull or a
                // value of another type.
                UInt16 jobID = row.Field<UInt16>("JB_ID");

                // Contains keeps each ID once and keeps the order in which IDs first appear in the
                // table.
                if (false == idList.Contains(jobID))
                {
                    idList.Add(jobID);
                }
            }

            return idList;
        }

        /// <summary>
        /// DB共有要求要のリスト情報を取得
        /// </summary>
        /// <returns></returns>
        protected List<Tuple<UInt16, UInt16, UInt16>> GetListIDSetDBCom()
        {
            List<Tuple<UInt16, UInt16, UInt16>> idList = new List<Tuple<UInt16, UInt16, UInt16>>();

            // Only ACT rows with type code 1 are kept. The two methods below are the same except
            // that they filter on codes 3 and 2.
            List<DataRow> filteredRow = (from db in m_projectData.Tables["ACT"].AsEnumerable()
                                         where db.Field<UInt16>(
                                                                "ACT_TYP_CD")
                                                                ==
                                                                1
                                         select db).ToList<DataRow>();

            foreach (DataRow row in filteredRow)
            {
                UInt16 jobID = row.Field<UInt16>("JB_ID");
                UInt16 routineTypeCode = row.Field<UInt16>("RTN_TYP_CD");
                UInt16 actionID = row.Field<UInt16>("ACT_ID");
                Tuple<UInt16, UInt16, UInt16> idList_ = new Tuple<UInt16, UInt16, UInt16>(jobID, routineTypeCode, actionID);

                // Tuple compares its items by value, so Contains drops repeated (job, routine,
                // action) triples and keeps the first occurrence.
                if (false == idList.Contains(idList_))
                {
                    idList.Add(idList_);
                }
            }

            return idList;
        }

        /// <summary>
        /// オペレーション要求要のリスト情報を取得
        /// </summary>
        /// <returns></returns>
        protected List<Tuple<UInt16, UInt16, UInt16>> GetListIDSetOperation()
        {
            List<Tuple<UInt16, UInt16, UInt16>> idList = new List<Tuple<UInt16, UInt16, UInt16>>();

            // Same as GetListIDSetDBCom, but it keeps only rows with action type code 3.
            List<DataRow> filteredRow = (from op in m_projectData.Tables["ACT"].AsEnumerable()
                                         where op.Field<UInt16>(
                                                                "ACT_TYP_CD")
                                                                ==
                                                                3
                                         select op).ToList<DataRow>();

            foreach (DataRow row in filteredRow)
            {
                UInt16 jobID = row.Field<UInt16>("JB_ID");
                UInt16 routineTypeCode = row.Field<UInt16>("RTN_TYP_CD");
                UInt16 actionID = row.Field<UInt16>("ACT_ID");
                Tuple<UInt16, UInt16, UInt16> idList_ = new Tuple<UInt16, UInt16, UInt16>(jobID, routineTypeCode, actionID);

                if (false == idList.Contains(idList_))
                {
                    idList.Add(idList_);
                }
            }

            return idList;
        }

        /// <summary>
        /// 排他アクション要求要のリスト情報を取得
        /// </summary>
        /// <returns></returns>
        protected List<Tuple<UInt16, UInt16, UInt16>> GetListIDSetExCom()
        {
            List<Tuple<UInt16, UInt16, UInt16>> idList = new List<Tuple<UInt16, UInt16, UInt16>>();

            // Same as GetListIDSetDBCom, but it keeps only rows with action type code 2.
            List<DataRow> filteredRow = (from ex in m_projectData.Tables["ACT"].AsEnumerable()
                                         where ex.Field<UInt16>(
                                                                "ACT_TYP_CD")
                                                                == 
                                                                2
                                         select ex).ToList<DataRow>();

            foreach (DataRow row in filteredRow)
            {
                UInt16 jobID = row.Field<UInt16>("JB_ID");
                UInt16 routineTypeCode = row.Field<UInt16>("RTN_TYP_CD");
                UInt16 actionID = row.Field<UInt16>("ACT_ID");
                Tuple<UInt16, UInt16, UInt16> idList_ = new Tuple<UInt16, UInt16, UInt16>(jobID, routineTypeCode, actionID);

                if (false == idList.Contains(idList_))
                {
                    idList.Add(idList_);
                }
            }

            return idList;
        }

        /// <summary>
        /// Returns a view of the named table sorted by the given columns. If the table does not
        /// exist, the view is returned with no Table set. Example: ("ACT", "JB_ID", "ACT_ID") gives
        /// Sort "JB_ID,ACT_ID".
        /// </summary>
        protected DataView CreateView(string tableName, params string[] sortCols)
        {
            DataView view = new DataView();

            if(true == m_projectData.Tables.Contains(tableName))
            {
                view.Table = m_projectData.Tables[tableName];
                string sortStr = string.Empty;
                foreach(string str in sortCols)
                {
                    sortStr += str;
                    sortStr += ",";
                }
                // Each column name is followed by a comma, so the last comma is trimmed here. With
                // no sort columns, the result is the empty string, which leaves the view unsorted.
                sortStr = sortStr.TrimEnd(',');
                view.Sort = sortStr;
            }

            return view;
        }
    }
}
