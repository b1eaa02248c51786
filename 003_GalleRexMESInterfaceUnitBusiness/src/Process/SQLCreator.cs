/*
 * Builds SQL text for action jobs and works out the sizes that text and its data need, using the
 * template service in SQLTemplateIf. One instance is shared through Instance. SetProjectData
 * stores the current project data set in m_ds and gives it to the template cache; GetSqlCodeSize
 * reads only that stored set. CreateSqlCode and the other two size methods instead fetch project
 * data anew and lay the tables of the given job data set over it. Every user of the template
 * service calls getTemplate first, then reads the results through getElement and the related
 * getters, which take no input of their own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.Process
{
    /// <summary>
    /// SQLテンプレート実行クラス
    /// </summary>
    internal class SQLCreator
    {
        #region メンバ変数

        /// <summary>
        /// SQLテンプレート実行クラスのインスタンスを静的フィールドで保持
        /// </summary>
        private static SQLCreator m_instance = new SQLCreator();

        /// <summary>
        /// 現在サポートしているユニットバージョン
        /// </summary>
        private const ushort CurrentSupportUnitVersion = 6;

        /// <summary>
        /// Holds the project data set captured by SetProjectData. ClearProjectData empties only the
        /// template cache and leaves this set in place, so GetSqlCodeSize keeps working from it.
        /// </summary>
        DataSet m_ds;

        #endregion

        #region コンストラクタ
        private SQLCreator()
        { 
        }
        #endregion

        /// <summary>
        /// インスタンスを提供
        /// </summary>
        public static SQLCreator Instance()
        {
            // The static initializer builds the instance, so every caller gets the same object and
            // shares m_ds.
            return m_instance;
        }

        #region メソッド
        /// <summary>
        /// プロジェクトデータをセット
        /// </summary>
        public void SetProjectData()
        {
            m_ds = null;
            ProjectDataHelper projctDataHelper = new ProjectDataHelper(BusinessManager.Instance().ProjectDataManager);
            projctDataHelper.GetData(out m_ds);

            // The same data set goes to the template cache; ClearProjectData later empties that
            // cache by passing null.
            SQLTemplateIf.CreateChashData(m_ds);
        }

        /// <summary>
        /// プロジェクトデータクリア
        /// </summary>
        public void ClearProjectData()
        {
            SQLTemplateIf.CreateChashData(null);
        }

        /// <summary>
        /// SQLコード作成
        /// </summary>
        /// <param name="ds">実行オブジェクトジョブのデータセット</param>
        /// <param name="sqlCode">生成したSQLコード</param>
        /// <returns>true:処理正常、false:処理異常</returns>
        public bool CreateSqlCode(DataSet ds, out String sqlCode)
        {
            // ジョブの情報を取得
            UInt16 jobId = (UInt16)ds.Tables["DB_COM"].Rows[0]["JB_ID"];
            // Each value is unboxed straight to UInt16 from the first DB_COM row. The columns must
            // hold UInt16 values and the table needs at least one row, or the cast or row access
            // throws.
            UInt16 retType = (UInt16)ds.Tables["DB_COM"].Rows[0]["RTN_TYP_CD"];
            UInt16 actId = (UInt16)ds.Tables["DB_COM"].Rows[0]["ACT_ID"];
            UInt16 comTypeCode = (UInt16)ds.Tables["DB_COM"].Rows[0]["COM_TYP_CD"];

            // 指定ジョブのSQLに埋め込む値を算出し、テンプレートを作成する
            List<string> template, element, stringList;
            decimal totalLength;
            string insertMultiElement;

            // プロジェクトデータをセット
            ProjectDataHelper projctDataHelper = new ProjectDataHelper(BusinessManager.Instance().ProjectDataManager);
            DataSet projectDataSet;
            projctDataHelper.GetData(out projectDataSet);
            // Each table of the job data set replaces the project table of the same name, or is
            // added when there is none. Copies are added because a DataTable can belong to only
            // one DataSet.
            foreach (DataTable table in ds.Tables)
            {
                if (projectDataSet.Tables.Contains(table.TableName))
                {
                    projectDataSet.Tables.Remove(table.TableName);
                }
                projectDataSet.Tables.Add(table.Copy());
            }

            // The job's tables now sit in projectDataSet, so the template is built against the
            // job's data. CurrentSupportUnitVersion is passed here, while the size methods pass 0.
            SQLTemplateIf.getTemplate((ushort)jobId, retType, (ushort)actId, projectDataSet, out template, CurrentSupportUnitVersion);
            // SQLテンプレートから、SQL文に埋め込む値をListに入力して受け取る
            // ・SQLテンプレートに埋め込むデータリスト
            // ・HEXコードの点数
            // ・指定ジョブのSQLの長さ
            SQLTemplateIf.getElement(out element, out stringList, out totalLength);

            // 多項目書込みコマンド用のSQLテンプレートに埋め込むデータリストを取得
            SQLTemplateIf.getMultiInsertElement(out insertMultiElement);

            sqlCode = string.Empty;//sql command
            {
                int t = 0;

                // For a multi-element read, the command is the multi-insert text when there is
                // one, otherwise the first template piece alone with nothing filled in.
                if ((ushort)DataAttributes.Action.ActionCommandType.MULTI_ELEMENT_READ == comTypeCode)
                {
                    if (string.Empty != insertMultiElement)
                    {
                        sqlCode = insertMultiElement;
                    }
                    else
                    {
                        sqlCode = template[0];
                    }
                }
                else
                {
                    // Template pieces are joined with values between them. After piece i comes
                    // element i while elements last, then the next unused stringList entry.
                    // Example: pieces A, B, C with element x and stringList s give "AxBsC"; at C
                    // neither list has an entry left, so nothing follows it.
                    for (int count = 0; count < template.Count; count++)
                    {
                        sqlCode += template[count];
                        if (element.Count > count)
                        {
                            sqlCode += element[count];
                        }
                        else if (stringList.Count > t)
                        {
                            sqlCode += stringList[t];
                            t++;
                        }
                    }
                }

                // Every path that gets here returns true; failures show up only as exceptions.
                return true;
            }
        }

        /// <summary>
        /// SQLコードの最大長を取得（通信先が値を返すアクションジョブ用）
        /// </summary>
        /// <param name="jobId">アクションジョブID</param>
        /// <param name="sqlCodeSize">SQLコードの最大長</param>
        /// <returns>true:取得成功、false:取得失敗</returns>
        /// <remarks>
        /// ２倍にしているのは、テンプレートに突き合うSQL文字列を作るのがCommonLayerであり、
        /// そこの処理が不明確のため、サイズは２倍取っておく
        /// </remarks>
        public bool GetSqlCodeSize(UInt16 jobId, out decimal sqlCodeSize)
        {
            // 値の初期化
            sqlCodeSize = 0;

            // 引数のチェック
            if (m_ds == null)
            {
                // Only SetProjectData sets m_ds, so until it has been called this returns false
                // with size 0.
                return false;
            }

            // ジョブ動作内容情報の取得
            DataTable actionDataTable = null;
            ActionsHelper actionHelper = new ActionsHelper(BusinessManager.Instance().ProjectDataManager);
            // Only JOB-type actions are read. The action rows come from the live project manager,
            // while the templates below are built from m_ds.
            bool result = actionHelper.GetActionData(jobId, (ushort)DataAttributes.Action.ActionObjectType.JOB, out actionDataTable);

            if (true == result)
            {
                // Rows flagged as deleted are skipped, and of the rest only identifier-call
                // actions count toward the size.
                DataRow[] changeCntDataRow = actionDataTable.Select("DLT_FG = 0");
                foreach (DataRow dr in changeCntDataRow)
                {
                    UInt16 actionClass = (UInt16)dr["ACT_TYP_CD"];
                    if ((int)DataAttributes.Action.ActionType.CALL_BY_IDENTIFIER_ACTION == actionClass)
                    {
                        UInt16 actId = (UInt16)dr["ACT_ID"];

                        // SQLテンプレートを取得
                        List<string> template = null;
                        List<string> element = null;
                        List<string> stringList = null;
                        decimal totalLength = 0;
                        string insertMultiElement;
                        SQLTemplateIf.getTemplate(jobId, (ushort)DataAttributes.Action.ActionObjectType.JOB, (ushort)actId, m_ds, out template, 0);
                        // SQLテンプレートから、SQL文に埋め込む値をListに入力して受け取る
                        // ・SQLテンプレートに埋め込むデータリスト
                        // ・HEXコードの点数
                        // ・指定ジョブのSQLの長さ
                        SQLTemplateIf.getElement(out element, out stringList, out totalLength);

                        // 多項目書込みコマンド用のSQLテンプレートに埋め込むデータリストを取得
                        SQLTemplateIf.getMultiInsertElement(out insertMultiElement);

                        // SQLコードの最大長を算出
                        // SQLテンプレートのサイズ
                        foreach (string templateStr in template)
                        {
                            // One action's size is the length of all its template pieces plus the
                            // total value length from getElement, and the sizes of all matching
                            // actions add up. Example: pieces of 20 and 10 characters with a total
                            // of 5 give 35; two such actions give 70 before doubling.
                            sqlCodeSize = sqlCodeSize + templateStr.Length;
                        }

                        // SQLテンプレートに埋め込むデータリストのサイズ
                        sqlCodeSize = sqlCodeSize + totalLength;
                    }
                }
            }

            // ２倍しておく
            sqlCodeSize = sqlCodeSize * 2;

            // The sum has already been doubled at this point, so 70 in the example above becomes
            // 140. When GetActionData fails the size stays 0 and false is returned.
            return result;
        }

	    /// <summary>
        /// SQLデータの最大長を取得（通信先が値を返すアクションジョブ用）
        /// </summary>
	    /// <param name="ds">現在設定しているプロジェクトのデータセット</param>
	    /// <param name="jobId">アクションジョブID</param>
		 /// <param name="actID">アクションID</param>
        /// <param name="sqlCodeSize">SQLデータの最大長</param>
        /// <returns>true:取得成功、false:取得失敗</returns>
        /// <remarks>
        /// ２倍しない
        /// </remarks>
        public bool GetSqlTotalLength(DataSet ds, UInt16 jobId, UInt16 actID, out decimal sqlCodeSize)
        {
            // 値の初期化
            sqlCodeSize = 0;

            // 引数のチェック
            if (ds == null)
            {
                // Unlike GetSqlCodeSize, this does not read m_ds. The given data set is laid over
                // project data fetched here, the same way as in CreateSqlCode.
                return false;
            }

            // ジョブ動作内容情報の取得
            DataTable actionDataTable = null;
            ActionsHelper actionHelper = new ActionsHelper(BusinessManager.Instance().ProjectDataManager);

            ProjectDataHelper projctDataHelper = new ProjectDataHelper(BusinessManager.Instance().ProjectDataManager);
            DataSet projectDataSet;
            projctDataHelper.GetData(out projectDataSet);
            foreach (DataTable table in ds.Tables)
            {
                if (projectDataSet.Tables.Contains(table.TableName))
                {
                    projectDataSet.Tables.Remove(table.TableName);
                }
                projectDataSet.Tables.Add(table.Copy());
            }


            bool result = actionHelper.GetActionData(jobId, (ushort)DataAttributes.Action.ActionObjectType.JOB, out actionDataTable);

            if (true == result)
            {
                DataRow[] changeCntDataRow = actionDataTable.Select("DLT_FG = 0");
                foreach (DataRow dr in changeCntDataRow)
                {
                    UInt16 actionClass = (UInt16)dr["ACT_TYP_CD"];
                    if ((int)DataAttributes.Action.ActionType.CALL_BY_IDENTIFIER_ACTION == actionClass)
                    {
                        UInt16 actId = (UInt16)dr["ACT_ID"];


                        // Only the action with the requested ID is measured. If no row matches,
                        // the method still returns true with size 0; rows sharing that ID would
                        // add up.
                        if (actId == actID)
                        {
                            // SQLテンプレートを取得
                            List<string> template = null;
                            List<string> element = null;
                            List<string> stringList = null;
                            decimal totalLength = 0;
                            string insertMultiElement;
                            SQLTemplateIf.getTemplate(jobId, (ushort)DataAttributes.Action.ActionObjectType.JOB, actId, projectDataSet, out template, 0);
                            // SQLテンプレートから、SQL文に埋め込む値をListに入力して受け取る
                            // ・SQLテンプレートに埋め込むデータリスト
                            // ・HEXコードの点数
                            // ・指定ジョブのSQLの長さ
                            SQLTemplateIf.getElement(out element, out stringList, out totalLength);

                            // 多項目書込みコマンド用のSQLテンプレートに埋め込むデータリストを取得
                            SQLTemplateIf.getMultiInsertElement(out insertMultiElement);

                            // SQLコードの最大長を算出
                            // SQLテンプレートのサイズ
                            foreach (string templateStr in template)
                            {
                                sqlCodeSize = sqlCodeSize + templateStr.Length;
                            }

                            // SQLテンプレートに埋め込むデータリストのサイズ
                            sqlCodeSize = sqlCodeSize + totalLength;
                        }
                    }
                }
            }

            // No doubling is applied here, so the value is the plain template length plus value
            // length of the requested action.
            return result;
        }


	    /// <summary>
        /// SQLデータレコードの最大サイズを取得（データ関連アクションジョブ用）
        /// </summary>
	    /// <param name="ds">現在設定しているプロジェクトのデータセット</param>
	    /// <param name="jobId">アクションジョブID</param>
		 /// <param name="actID">アクションID</param>
        /// <param name="sqlDataSize">SQLデータレコードの最大サイズ</param>
        /// <returns>true:取得成功、false:取得失敗</returns>
        /// <remarks>
        /// ２倍しない
        /// </remarks>
        public bool GetSqlDataFieldRecordSize(DataSet ds, UInt16 jobId, UInt16 actID, out decimal sqlDataSize)
        {
            // 値の初期化
            sqlDataSize = 0;

            // 引数のチェック
            if (ds == null)
            {
                return false;
            }

            // ジョブ動作内容情報の取得
            DataTable actionDataTable = null;
            ActionsHelper actionHelper = new ActionsHelper(BusinessManager.Instance().ProjectDataManager);

            ProjectDataHelper projctDataHelper = new ProjectDataHelper(BusinessManager.Instance().ProjectDataManager);
            DataSet projectDataSet;
            projctDataHelper.GetData(out projectDataSet);
            foreach (DataTable table in ds.Tables)
            {
                if (projectDataSet.Tables.Contains(table.TableName))
                {
                    projectDataSet.Tables.Remove(table.TableName);
                }
                projectDataSet.Tables.Add(table.Copy());
            }


            bool result = actionHelper.GetActionData(jobId, (ushort)DataAttributes.Action.ActionObjectType.JOB, out actionDataTable);

            if (true == result)
            {
                DataRow[] changeCntDataRow = actionDataTable.Select("DLT_FG = 0");
                foreach (DataRow dr in changeCntDataRow)
                {
                    UInt16 actionClass = (UInt16)dr["ACT_TYP_CD"];
                    if ((int)DataAttributes.Action.ActionType.CALL_BY_IDENTIFIER_ACTION == actionClass)
                    {
                        UInt16 actId = (UInt16)dr["ACT_ID"];


                        if (actId == actID)
                        {
                            // SQLテンプレートを取得
                            List<string> template = null;
                            // The template call sets up the state that getSqlDataFieldRecordSize
                            // reads. That getter assigns sqlDataSize outright, so a later matching
                            // row replaces an earlier value instead of adding to it.
                            SQLTemplateIf.getTemplate(jobId, (ushort)DataAttributes.Action.ActionObjectType.JOB, actId, projectDataSet, out template, 0);
                            // SQLデータレコードの最大サイズを取得
                            SQLTemplateIf.getSqlDataFieldRecordSize(out sqlDataSize);
                        }
                    }
                }
            }

            // Returns the GetActionData result; the size stays 0 when the action is not found.
            return result;
        }
        #endregion


    }
}
