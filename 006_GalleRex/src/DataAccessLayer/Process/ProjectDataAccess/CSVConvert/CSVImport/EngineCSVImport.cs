/*
 * Drives the CSV import: it validates the CSV files under a user-chosen root folder with a fixed
 * chain of checks and, when all of them pass, appends rows built from the CSV data to the tables
 * of the project DataSet. PreStart and Start both clear the shared singleton state (CSV tables,
 * action-number data, paths, errors and CheckCommon data) and record the root path before
 * checking. PreStart runs only a CheckPreItem pass, while Start runs Main, which runs every check
 * and then builds the rows.
 */
using System.Data;
using System.Collections.Generic;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    internal class EngineCSVImport
    {
        private DataSet m_projectData;

        /// <summary>
        /// Checks run in this list order; the instances are created once per engine and reused by
        /// every Main call.
        /// </summary>
        private List<CheckBase> m_checkList = new List<CheckBase>() { new CheckDirExist(), new CheckPreItem(), new CheckComponent(), new CheckDirAuth(), new CheckItem(), new CheckSettingArea(), new CheckSingle() };

        internal EngineCSVImport(DataSet projectData)
        {
            m_projectData = projectData;
        }

        internal CheckBase.Result PreStart(string rootDirPath)
        {
            // Clearing the shared managers first keeps data from an earlier run from being checked
            // or imported again.
            CSVDataTableManager.Instance.RemoveCSVData();
            CSVDataTableManager.Instance.RemoveActionNoData();
            CSVPathDataManager.Instance.RemoveCSVPathData();
            CSVImErrorManager.Instance.RemoveErrorInfo();
            CheckCommon.RemoveData();

            CSVPathDataManager.Instance.SetUserSelectPath(rootDirPath);

            try
            {
                CheckBase checkBase;
                // A fresh CheckPreItem is used here, separate from the instance held in
                // m_checkList.
                checkBase = new CheckPreItem();
                var result = checkBase.PreCheck();
                if (result != CheckBase.Result.OK)
                {
                    return result;
                }
                result = checkBase.MainCheck();
                if (result != CheckBase.Result.OK)
                {
                    return result;
                }
                result = checkBase.PostCheck();
                if (result != CheckBase.Result.OK)
                {
                    return result;
                }
            }
            catch (CSVImCannotOpenException)
            {
                // A CSV that cannot be opened is reported as FILE_AUTH_FAILED instead of letting
                // the exception propagate.
                return CheckBase.Result.FILE_AUTH_FAILED;
            }
            return CheckBase.Result.OK;
        }

        internal CheckBase.Result Start(string rootDirPath)
        {
            CSVDataTableManager.Instance.RemoveCSVData();
            CSVDataTableManager.Instance.RemoveActionNoData();
            CSVPathDataManager.Instance.RemoveCSVPathData();
            CSVImErrorManager.Instance.RemoveErrorInfo();
            CheckCommon.RemoveData();

            CSVPathDataManager.Instance.SetUserSelectPath(rootDirPath);

            CheckBase.Result retErr = Main();

            return retErr;
        }

        /// <summary>
        /// Main neither clears state nor sets the root path itself, so it relies on Start having
        /// done both.
        /// </summary>
        internal CheckBase.Result Main()
        {
            CheckBase.Result retErr = CheckBase.Result.OK;
            try
            {
                // Each check runs PreCheck, MainCheck and PostCheck in turn, and the first non-OK
                // result ends the import before any row is added to the project data.
                foreach (CheckBase checkBase in m_checkList)
                {
                    retErr = checkBase.PreCheck();
                    if (retErr != CheckBase.Result.OK)
                    {
                        return retErr;
                    }

                    retErr = checkBase.MainCheck();
                    if (retErr != CheckBase.Result.OK)
                    {
                        return retErr;
                    }

                    retErr = checkBase.PostCheck();
                    if (retErr != CheckBase.Result.OK)
                    {
                        return retErr;
                    }
                }
            }
            catch (CSVImCannotOpenException)
            {
                return CheckBase.Result.FILE_AUTH_FAILED;
            }

            // This loop is reached only when every check returned OK; the tables are filled in
            // PDTLIST order.
            foreach (CSVImDefine.PDTID pdtId in CSVImDefine.PDTLIST)
            {
                DataTable dt;
                InfoBase info;
                List<CSVImDefine.PDCID> pdcList;

                dt = m_projectData.Tables[CSVImDefine.PDTID2NAME[pdtId]];
                info = CSVImDefine.PDTID2INFO[pdtId];
                // InitInfo loads the info object's CSV table before GetRow is first asked for a
                // row.
                info.InitInfo();
                pdcList = CSVImDefine.PDTID2PDCLIST[pdtId];
                while (info.GetRow())
                {
                    DataRow row = dt.NewRow();
                    foreach (CSVImDefine.PDCID pdcId in pdcList)
                    {
                        // Each column value comes from the converter delegate mapped to its column
                        // ID, which is passed the info object positioned on the current row.
                        row[CSVImDefine.CID2NAME[pdcId]] = CSVImDefine.PDCID2IMPROC[pdcId](info);
                    }
                    // Rows are appended, and rows already present in the table are left in place.
                    dt.Rows.Add(row);
                    info.NextRow();
                }
            }

            return CheckBase.Result.OK;
        }
    }
}
