/*
 * Builds SQL text and size figures for job actions. It merges the project data set with tables
 * supplied by the caller and hands the result to SQLTemplateIf.getTemplate. The template, element
 * and length results are then read back through SQLTemplateIf calls that take no job arguments, so
 * those calls must come right after getTemplate. The class has one shared instance. SetProjectData
 * loads project data into m_ds and fills the template cache with it, and ClearProjectData empties
 * that cache. GetSqlCodeSize returns false until SetProjectData has run. CreateSqlCode,
 * GetSqlTotalLength and GetSqlDataFieldRecordSize build a fresh merged data set on each call and
 * do not use m_ds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.Process
{
    internal class SQLCreator
    {
        // 現在対応しているユニットバージョン
        private const ushort CurrentSupportUnitVersion = 6;
        /// <summary>
        /// Project data loaded by SetProjectData; GetSqlCodeSize reads it and returns false while
        /// it is null.
        /// </summary>
        private DataSet m_ds;

        #region インスタンス生成

        /// <summary>
        /// シングルトンを実現するため、定義
        /// </summary>
        private static SQLCreator m_instance = new SQLCreator();

        /// <summary>
        /// Private, so the static field above holds the only instance and Instance hands back that
        /// same object on every call.
        /// </summary>
        private SQLCreator()
        {
        }

        /// <summary>
        /// getInstance関数<BR>
        /// ---------------------------------------------------------<BR>
        ///  機能<BR>
        ///   インスタンスを取得する場合の窓口<BR>
        /// ---------------------------------------------------------<BR>
        /// </summary>
        /// <returns>
        ///   SQLCreator Class<BR>
        /// </returns>
        public static SQLCreator Instance()
        {
            return m_instance;
        }
        #endregion

        #region データ操作

        /// <summary>
        /// Must run before GetSqlCodeSize, which otherwise reports failure.
        /// </summary>
        public void SetProjectData()
        {
            m_ds = null;
            ProjectData.ProjectDataHelper helper = new ProjectData.ProjectDataHelper(BusinessManager.Instance().ProjectDataManager);
            helper.GetData(out m_ds);

            // Hands the freshly loaded set to the template layer's cache; ClearProjectData passes
            // null to the same call.
            SQLTemplateIf.CreateChashData(m_ds);
        }

        public void ClearProjectData()
        {
            SQLTemplateIf.CreateChashData(null);
        }

        /// <summary>
        /// Produces the SQL for the job, routine type, action and communication type named in the
        /// first DB_COM row of ds; the result is true on every path that reaches the end.
        /// </summary>
        public bool CreateSqlCode(DataSet ds, out string sqlCode)
        {
            // ds must contain a DB_COM table with at least one row, and Field<ushort> throws if a
            // stored value is not a ushort.
            ushort jobId = ds.Tables["DB_COM"].Rows[0].Field<ushort>("JB_ID");
            ushort routingCode = ds.Tables["DB_COM"].Rows[0].Field<ushort>("RTN_TYP_CD");
            ushort actId = ds.Tables["DB_COM"].Rows[0].Field<ushort>("ACT_ID");
            ushort comTypeCode = ds.Tables["DB_COM"].Rows[0].Field<ushort>("COM_TYP_CD");

            List<string> dataSqlTemplate;
            List<string> dataSqlElementString;
            List<string> dataSqlElementBinary;
            decimal dataSqlBinaryLengthTotal;
            string dataSqlMultiInsertElement;

            ProjectData.ProjectDataHelper helper = new ProjectData.ProjectDataHelper(BusinessManager.Instance().ProjectDataManager);
            DataSet dataSetProject;
            helper.GetData(out dataSetProject);

            // 依存関係が不足している場合があるため、DataSetを利用する
            foreach (DataTable dtEdit in ds.Tables)
            {
                // Each caller table replaces any project table of the same name, so the template
                // sees the edited data rather than the stored data.
                if (dataSetProject.Tables.Contains(dtEdit.TableName))
                {
                    dataSetProject.Tables.Remove(dtEdit.TableName);
                }
                // A copy is added because a DataTable can belong to only one DataSet, and the
                // caller's table is still owned by ds.
                dataSetProject.Tables.Add(dtEdit.Copy());
            }

            // Passes unit version 6 here, while the size methods below pass 0.
            SQLTemplateIf.getTemplate(
                jobId,
                routingCode,
                actId,
                dataSetProject, 
                out dataSqlTemplate,
                CurrentSupportUnitVersion);
            SQLTemplateIf.getElement(
                out dataSqlElementString, 
                out dataSqlElementBinary, 
                out dataSqlBinaryLengthTotal);

            SQLTemplateIf.getMultiInsertElement(out dataSqlMultiInsertElement);

            sqlCode = string.Empty;


            int binCount = 0;
            // Communication type 7 takes the multi-insert element when one was produced, and
            // otherwise only the first template fragment, with no elements inserted.
            if (comTypeCode == 7)
            {
                if (string.Empty != dataSqlMultiInsertElement)
                {
                    sqlCode = dataSqlMultiInsertElement;
                }
                else
                {
                    sqlCode = dataSqlTemplate[0];
                }
            }
            else
            {
                // Other types interleave fragments with elements. After fragment i comes string
                // element i if it exists, otherwise the next unused binary element. Example:
                // fragments T0 T1 T2, one string S0 and binaries B0 B1 give T0 S0 T1 B0 T2 B1.
                for (int i = 0; i < dataSqlTemplate.Count; i++)
                {
                    sqlCode = sqlCode + dataSqlTemplate[i];
                    if (dataSqlElementString.Count > i)
                    {
                        sqlCode = sqlCode + dataSqlElementString[i];
                    }
                    else if (dataSqlElementBinary.Count > binCount)
                    {
                        sqlCode = sqlCode + dataSqlElementBinary[binCount];
                        ++binCount;
                    }
                }
            }
            return true;
        }
        
        /// <summary>
        /// Adds up, over the matching actions of routine type 2 in the job, the character length of
        /// each template fragment plus the binary length total, then doubles the sum. Returns false
        /// when m_ds is not loaded or the action data cannot be read.
        /// </summary>
        public bool GetSqlCodeSize(ushort jobId, out decimal sqlCodeSize)
        {
            sqlCodeSize = 0;

            if (m_ds == null)
            {
                return false;
            }

            DataTable dt = null;

            BusinessManager bussinessManager = BusinessManager.Instance();
            ProjectData.ProjectDataManager m_projectDataManager = bussinessManager.ProjectDataManager;
            ProjectData.ActionsHelper actionsHelper = new ProjectData.ActionsHelper(m_projectDataManager);
            bool ret = actionsHelper.GetActionData(jobId, 2, out dt);
            if (false == ret)
            {
                return ret;
            }

            // Only rows whose DLT_FG is 0 are considered, and of those only action type 1
            // contributes.
            DataRow[] selectRows = dt.Select("DLT_FG = 0");
            foreach (DataRow row in selectRows)
            {
                ushort actTypCd = row.Field<ushort>("ACT_TYP_CD");
                if (1 == actTypCd)
                {
                    ushort actId = row.Field<ushort>("ACT_ID");
                    List<string> dataSqlTemplate;
                    List<string> dataSqlElementString;
                    List<string> dataSqlElementBinary;
                    decimal dataSqlBinaryLengthTotal;
                    string dataSqlMultiInsertElement;
                    // Works from the cached m_ds rather than a merged set. The element and
                    // multi-insert outputs are fetched, but only the binary length total enters
                    // the sum.
                    SQLTemplateIf.getTemplate(jobId, 2, actId, m_ds, out dataSqlTemplate, 0);
                    SQLTemplateIf.getElement(out dataSqlElementString, out dataSqlElementBinary, out dataSqlBinaryLengthTotal);
                    SQLTemplateIf.getMultiInsertElement(out dataSqlMultiInsertElement);

                    foreach (String elmStr in dataSqlTemplate)
                    {
                        sqlCodeSize = sqlCodeSize + elmStr.Length;
                    }
                    sqlCodeSize = sqlCodeSize + dataSqlBinaryLengthTotal;
                }
            }

            // Example: fragments of 40 and 60 characters with a binary total of 20 give (40 + 60 +
            // 20) * 2 = 240.
            sqlCodeSize = sqlCodeSize * 2; // 取得した値を2倍する。

            return ret;
        }

        /// <summary>
        /// Same summation as GetSqlCodeSize, but limited to action actID, using ds merged into
        /// fresh project data and the length reported by getSqlTotalLength, with no doubling. If
        /// actID matches no active type-1 action, the result stays 0 while the return value is
        /// still true.
        /// </summary>
        public bool GetSqlTotalLength(DataSet ds, ushort jobId, ushort actID, out decimal sqlCodeSize)
        {
            sqlCodeSize = 0;

            // A null ds returns false before any project data is loaded.
            if (ds == null)
            {
                return false;
            }

            DataTable dt = null;

            BusinessManager bussinessManager = BusinessManager.Instance();
            ProjectData.ProjectDataManager m_projectDataManager = bussinessManager.ProjectDataManager;
            ProjectData.ActionsHelper actionsHelper = new ProjectData.ActionsHelper(m_projectDataManager);
            ProjectData.ProjectDataHelper helper = new ProjectData.ProjectDataHelper(BusinessManager.Instance().ProjectDataManager);
            DataSet dataSetProject;
            helper.GetData(out dataSetProject);

            // Same table replacement as in CreateSqlCode, so the template is built from the
            // caller's edited tables.
            foreach (DataTable dtEdit in ds.Tables)
            {
                if (dataSetProject.Tables.Contains(dtEdit.TableName))
                {
                    dataSetProject.Tables.Remove(dtEdit.TableName);
                }
                dataSetProject.Tables.Add(dtEdit.Copy());
            }

            bool ret = actionsHelper.GetActionData(jobId, 2, out dt);
            if (false == ret)
            {
                return ret;
            }

            DataRow[] selectRows = dt.Select("DLT_FG = 0");
            foreach (DataRow row in selectRows)
            {
                ushort actTypCd = row.Field<ushort>("ACT_TYP_CD");
                if (1 == actTypCd)
                {
                    ushort actId = row.Field<ushort>("ACT_ID");

                    // Each row that matches actID adds to the total, so a repeated ID is counted
                    // once per row.
                    if (actId == actID)
                    {
                        List<string> dataSqlTemplate;
                        decimal dataSqlBinaryLengthTotal;
                        SQLTemplateIf.getTemplate(jobId, 2, actId, dataSetProject, out dataSqlTemplate, 0);
                        SQLTemplateIf.getSqlTotalLength(out dataSqlBinaryLengthTotal);

                        foreach (String elmStr in dataSqlTemplate)
                        {
                            sqlCodeSize = sqlCodeSize + elmStr.Length;
                        }
                        sqlCodeSize = sqlCodeSize + dataSqlBinaryLengthTotal;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Follows the same lookup as GetSqlTotalLength, but the result is only the record size
        /// from getSqlDataFieldRecordSize, with no fragment lengths added.
        /// </summary>
        public bool GetSqlDataFieldRecordSize(DataSet ds, ushort jobId, ushort actID, out decimal sqlDataSize)
        {
            sqlDataSize = 0;

            if (ds == null)
            {
                return false;
            }

            DataTable dt = null;

            BusinessManager bussinessManager = BusinessManager.Instance();
            ProjectData.ProjectDataManager m_projectDataManager = bussinessManager.ProjectDataManager;
            ProjectData.ActionsHelper actionsHelper = new ProjectData.ActionsHelper(m_projectDataManager);
            ProjectData.ProjectDataHelper helper = new ProjectData.ProjectDataHelper(BusinessManager.Instance().ProjectDataManager);
            DataSet dataSetProject;
            helper.GetData(out dataSetProject);
            foreach (DataTable dtEdit in ds.Tables)
            {
                if (dataSetProject.Tables.Contains(dtEdit.TableName))
                {
                    dataSetProject.Tables.Remove(dtEdit.TableName);
                }
                dataSetProject.Tables.Add(dtEdit.Copy());
            }

            bool ret = actionsHelper.GetActionData(jobId, 2, out dt);
            if (false == ret)
            {
                return ret;
            }

            DataRow[] selectRows = dt.Select("DLT_FG = 0");
            foreach (DataRow row in selectRows)
            {
                ushort actTypCd = row.Field<ushort>("ACT_TYP_CD");
                if (1 == actTypCd)
                {
                    ushort actId = row.Field<ushort>("ACT_ID");

                    if (actId == actID)
                    {
                        List<string> dataSqlTemplate;
                        decimal dataSqlBinaryLengthTotal;
                        SQLTemplateIf.getTemplate(jobId, 2, actId, dataSetProject, out dataSqlTemplate, 0);
                        SQLTemplateIf.getSqlDataFieldRecordSize(out dataSqlBinaryLengthTotal);

                        // Assigned rather than added, so when several rows match, the last match
                        // decides the value.
                        sqlDataSize = dataSqlBinaryLengthTotal;
                    }
                }
            }

            return ret;
        }
        #endregion
    }
}
