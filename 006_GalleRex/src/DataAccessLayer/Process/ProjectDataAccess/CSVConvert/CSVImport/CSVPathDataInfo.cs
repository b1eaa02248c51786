/*
 * Carries one CSV file's identity through import: a CSVExDefine.FID, its path, a job number and an
 * action number. The constructor sets all four, and no other member assigns them, since each
 * setter is private.
 */
using System;
using System.IO;
using DataAccessLayer;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;
using CLRWrapperMESIFLIB;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    internal class CSVPathDataInfo
    {
        internal CSVExDefine.FID Fid { get; private set; }
        internal string Path { get; private set; }
        internal UInt16 JobNo { get; private set; }
        internal UInt16 ActionNo { get; private set; }
        internal CSVPathDataInfo(CSVExDefine.FID fid, string path, UInt16 jobNo, UInt16 actionNo)
        {
            Fid = fid;
            Path = path;
            JobNo = jobNo;
            ActionNo = actionNo;
        }
    }
}
