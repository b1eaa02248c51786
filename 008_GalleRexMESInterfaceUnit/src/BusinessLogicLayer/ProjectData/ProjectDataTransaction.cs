/*
 * Records before-images of project data tables so that a group of changes can be undone or checked
 * for effect. Begin pushes an empty DataSet, and AddBeforeUpdateData copies a table into the top
 * DataSet the first time it is reported. Commit pops a level: the outermost level compares its
 * copies with the database, and a nested level passes them to the level below. Rollback pops a
 * level and writes each copied table back to the database. DirectCommit pops, compares, and erases
 * those tables from all outer levels. m_isUpdatedProjectData stays true once any outermost or
 * direct commit finds a change, until Initialize.
 */
using System;
using System.Data;
using System.Collections.Generic ;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    ///  プロジェクトデータのトランザクションを管理するクラスです。
    /// </summary>
    class ProjectDataTransaction
    {
        /// <summary>プロジェクトデータのデータベース</summary>
        private ProjectDatabase m_projectDatabase;

        /// <summary>
        /// プロジェクトデータのデータ更新を行ったかどうか
        /// </summary>
        private bool m_isUpdatedProjectData;

        /// <summary>
        /// ロールバック処理中であることを表すフラグ
        /// </summary>
        private bool m_isRollback;

        /// <summary>
        /// トランザクションを管理するスタック
        /// </summary>
        private Stack<DataSet> m_transactions = new Stack<DataSet>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="projectDatabase">プロジェクトデータのデータベース</param>
        public ProjectDataTransaction( ProjectDatabase projectDatabase )
        {
            m_projectDatabase = projectDatabase;
        }

        /// <summary>
        /// 初期化処理を行う
        /// </summary>
        public void Initialize()
        {
            // Resets the flags only; any transactions still on the stack stay there.
            m_isUpdatedProjectData = false;
            m_isRollback = false;
        }

        /// <summary>
        /// トランザクションを開始する
        /// </summary>
        public void Begin()
        {
            //トランザクション用のDataSetを追加する
            m_transactions.Push(new DataSet());
        }

        /// <summary>
        /// トランザクションを確定する
        /// </summary>
        /// <param name="isUpdated">プロジェクトデータが更新されたかを返す</param>
        public void Commit( out bool isUpdated )
        {
            // Pop throws InvalidOperationException when no transaction was begun, so every Commit,
            // DirectCommit and Rollback must follow a matching Begin.
            isUpdated = false;

            //実行したSQLによりプロジェクトデータが更新されたか確認する
            DataSet workDataSet = m_transactions.Pop();
            // Only the outermost commit compares its snapshots with the database and sets the
            // project-updated flag; a nested commit just hands its snapshots down.
            if (m_transactions.Count == 0)
            {
                isUpdated = this.CompareDataTable(workDataSet);
                if( isUpdated == true )
                {
                     m_isUpdatedProjectData = true;
                }
            }
            else
            {
                //入れ子のトランザクションの場合は、変更のあるテーブルを、
                //一階層したのトランザクションに記録する
                DataSet parentDataSet = m_transactions.Peek();
                foreach (DataTable dataTable in workDataSet.Tables)
                {
                    // A table already in the parent keeps the parent's older copy. For example,
                    // after Begin, Begin, a first change to FLD inside, and Commit, the outer
                    // level holds FLD as it was before that change, and an outer Rollback restores
                    // it.
                    if (parentDataSet.Tables.Contains(dataTable.TableName) == false)
                    {
                        // Clone copies the schema only; rows are then imported one by one into the
                        // keyless copy.
                        DataTable newDataTable = dataTable.Clone();
                        //PrimaryKeyを設定すると、リストア等で同じキーのデータを入れたい場合に、弾かれる可能性があるので
                        //PrimaryKeyは設定しないようにする
                        newDataTable.PrimaryKey = null;
                        foreach(DataRow dataRow in dataTable.Rows)
                        {
                            newDataTable.ImportRow(dataRow);
                        }
                        parentDataSet.Tables.Add(newDataTable);
                    }
                }
            }
        }

        /// <summary>
        /// トランザクションを確定する（プロジェクトデータのDataTimeを更新しない)
        /// </summary>
        /// <param name="isUpdated">プロジェクトデータが更新されたかを返す</param>
        public void DirectCommit(out bool isUpdated)
        {
            isUpdated = false;

            //実行したSQLによりプロジェクトデータが更新されたか確認する
            DataSet workDataSet = m_transactions.Pop();
            // Unlike Commit, this compares even when the transaction is nested.
            isUpdated = this.CompareDataTable(workDataSet);
            if (isUpdated == true)
            {
                m_isUpdatedProjectData = true;
            }

            //直接確定する場合は、ロールバック用には履歴を残さない
            foreach (DataTable dataTable in workDataSet.Tables)
            {
                // Dropping these tables from every outer level means a later Rollback of an outer
                // transaction no longer restores them, so the direct commit's changes survive it.
                foreach (DataSet beforeDataSet in m_transactions)
                {
                    if (beforeDataSet.Tables.Contains(dataTable.TableName) == true)
                    {
                        beforeDataSet.Tables.Remove(dataTable.TableName);
                    }
                }
            }
        }

        /// <summary>
        /// ロールバック処理を行う
        /// </summary>
        public void Rollback()
        {
            //ロールバック対象のテーブルを全て取得する
            DataSet rollbackDataSet = m_transactions.Pop();

            //ロールバック処理中であることを表すフラグを立てる
            m_isRollback = true;

            //データベースをロールバック対象のテーブルを更新する
            foreach (DataTable dataTable in rollbackDataSet.Tables)
            {
                //データベースのテーブル情報を削除する
                m_projectDatabase.Delete(dataTable.TableName, string.Empty);

                //ロールバック対象のテーブル情報を挿入する
                m_projectDatabase.Insert(dataTable.TableName, dataTable);
            }

            //ロールバック処理中であることを表すフラグを戻す
            m_isRollback = false;
        }

        /// <summary>
        /// トランザクション内で変更されるデータを記録する
        /// </summary>
        /// <param name="dt">記録するデータ</param>
        public void AddBeforeUpdateData(DataTable dt)
        {
            //ロールバック処理中は、データを記録しない
            if (m_isRollback == true)
            {
                // Any recording requested while Rollback performs its own Delete and Insert is
                // ignored.
                return;
            }

            //トランザクション処理中でなければ、データをしない
            if (m_transactions.Count == 0 )
            {
                // Outside a transaction nothing is recorded, so no rollback is possible for that
                // change.
                return;
            }

            //一階層上のトランザクションに記録する
            //（トランザクション処理が1つの場合は、そのままトランザクションに記録する）
            DataSet beforeUpdateData = m_transactions.Peek();

            //記録対象となるテーブルが、既に記録されていたら記録しない
            if (beforeUpdateData.Tables.Contains(dt.TableName) == false)
            {
                // Only the first snapshot of a table per level is kept, so it shows the table as
                // it was before that level's first change to it.
                DataTable newDataTable = dt.Clone();
                //PrimaryKeyを設定すると、リストア等で同じキーのデータを入れたい場合に弾かれる可能性があるので
                //PrimaryKeyは設定しないようにする
                newDataTable.PrimaryKey = null;
                foreach (DataRow dr in dt.Rows)
                {
                    newDataTable.ImportRow(dr);
                }
                beforeUpdateData.Tables.Add(newDataTable);
            }
        }

        /// <summary>
        /// プロジェクトデータのデータ更新を行ったかどうか
        /// </summary>
        /// <returns>プロジェクトデータのデータ更新を行った場合はtrue</returns>
        public bool IsUpdatedProjectData()
        {
            return m_isUpdatedProjectData;
        }

        /// <summary>
        /// トランザクションデータのデータ更新が行われているかどうか
        /// </summary>
        /// <returns>プロジェクトデータのデータ更新を行った場合はtrue</returns>
        public bool IsUpdatedTransactionData()
        {
            if (m_transactions.Count == 0)
            {
                //開始されていなければ更新されていない
                return false;
            }

            //直前のトランザクションを取得する
            bool isUpdated = false;
            // Peek leaves the open transaction in place. This only asks whether the current
            // level's recorded tables differ from the database now.
            DataSet lastDataSet = m_transactions.Peek();

            //DataTableの内容を比較し、同じなら更新されていない
            if (this.CompareDataTable(lastDataSet) == true)
            {
                isUpdated = true;
            }

            return isUpdated;
        }

        /// <summary>
        /// トランザクションが開始されているかどうか
        /// </summary>
        /// <returns>トランザクションが開始されていればtrue</returns>
        public bool IsStartedTransaction()
        {
            if (0 < m_transactions.Count)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 現在のデータベースと比較して、プロジェクトデータが更新されているかどうか
        /// </summary>
        /// <param name="compareDatSet">比較対象のデータ</param>
        /// <returns>データが更新されていればtrue</returns>
        private bool CompareDataTable(DataSet compareDatSet)
        {
            // An empty DataSet gives false, and the loop stops at the first table that
            // CompareTable reports as changed.
            bool isUpdated = false;

            //比較対象に含まれる全てのDataTableを比較する
            foreach (DataTable currentTable in compareDatSet.Tables)
            {
                //現在の内容と比較する
                if (m_projectDatabase.CompareTable(currentTable) == true)
                {
                    isUpdated = true;
                    break;
                }
            }

            return isUpdated;
        }
    }
}
