/*
 * Checks that account numbers and user names are each unique within one import run, with a
 * separate set per column, cleared in InitSingleProcess.
 */
using System.Collections.Generic;
using System.Data;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
  class SingleUser : SingleBase
  {
    HashSet<string> m_accountNoList = new HashSet<string>();
    HashSet<string> m_accountNameList = new HashSet<string>();

    internal override void InitSingleProcess(CSVExDefine.FID fid)
    {
      base.InitSingleProcess(fid);

      m_accountNoList.Clear();
      m_accountNameList.Clear();
    }

    internal override bool CheckUnique()
    {
      bool ret = false;
      // The value is read by header name before the switch, so CID2NAME must map every column that
      // reaches this method, including those passed on to the base rule.
      string csvValue = m_csvDataRow.Field<string>(CSVExDefine.CID2NAME[m_columnID]);
      switch (m_columnID)
      {
        case CSVExDefine.CID.USER__ACCOUNT_NO:
          // The two columns use separate sets, so the same text may appear once as an account
          // number and once as a user name.
          ret = CheckUnique(csvValue, ref m_accountNoList);
          break;
        case CSVExDefine.CID.USER__USER_NAME:
          ret = CheckUnique(csvValue, ref m_accountNameList);
          break;
        default:
          ret = base.CheckUnique();
          break;
      }
      return ret;
    }
  }
}
