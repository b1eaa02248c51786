/*
 * Checks each CSV table held by CSVDataTableManager to see whether its setting-area row count lies
 * within the minimum and maximum mapped to its FID. The FID's directory kind picks the grouping.
 * Root files count all rows. Job files count rows per job folder number with action number zero.
 * Action files count rows per job/action pair. Each failing group is registered with
 * CSVImErrorManager under its job and action numbers, and MainCheck turns any failure into
 * SETTING_AREA_FAILED. Paths listed by CSVPathDataManager that have no rows are also tested as a
 * count of zero.
 */
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
  class CheckSettingArea : CheckBase
  {
    //******************************************************************
    //概　　要：設定エリアのデータ整合性チェック
    //戻 り 値：CheckBase.Result：保入処理の実行結果
    //　　　　：　OK 　　　　　　　　正常終了
    //******************************************************************
    internal override Result MainCheck()
    {
      Result ret = Result.OK;
      // chk is combined with &=, which still calls CheckRowCount for every table after one fails,
      // so every error gets registered; a single false makes the whole check fail.
      bool chk = true;

      // 開始
      foreach(KeyValuePair<CSVExDefine.FID, DataTable> item in CSVDataTableManager.Instance.GetCSVDataList())
      {
        // 設定エリア情報整合性チェック
        chk &= CheckRowCount(item.Key, item.Value);
      }

      if (!chk)
      {
        ret = Result.SETTING_AREA_FAILED;
      }

      return ret;
    }
    //******************************************************************
    //機　　能：設定エリア情報の行数整合性チェック
    //引　　数:IN] fid : チェックを行うCSVファイルの固有の番号
    //　　　　:IN] dt	: インポートするCSVファイルから変換したDataTable
    //戻 り 値：true：チェック成功／false:チェック失敗
    //******************************************************************
    private bool CheckRowCount(CSVExDefine.FID fid, DataTable dt)
    {
      bool ret = true;
      List<ushort> upper_folder_no;
      List<Tuple<ushort, ushort>> folder_no;
      List<CSVPathDataInfo> path_data;
      // The dictionary indexer throws KeyNotFoundException for an FID with no directory kind; a
      // kind other than ROOT, JOB or ACTION goes to default and fails the table without
      // registering an error.
      CSVExDefine.DIRID do_id = CSVExDefine.FID2DIRID[fid];

      switch (do_id)
      {
        // 行数チェック
        case CSVExDefine.DIRID.ROOT:
          // A root file is treated as one block, so its whole row count is checked and any error
          // is registered with job and action number 0.
          if (!CheckRowCountRange(fid, dt.Rows.Count))
          {
            // CSV設定ファイルエリア整合性エラー登録
            CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SettingAreaLineNumberCheck_Incorrect, 0, 0, fid);
            ret = false;
          }
          break;
        case CSVExDefine.DIRID.JOB:
          folder_no = GetJobFolderData(dt);
          // ジョブ階層
          upper_folder_no = folder_no.Where(w => w.Item2 == 0).Select(s => s.Item1).Distinct().ToList();
          foreach (ushort job_folder_no in upper_folder_no)
          {
            if (!CheckRowCountRange(fid, folder_no.Count(c => (c.Item1 == job_folder_no) && (c.Item2 == 0))))
            {
              // CSV設定ファイルエリア整合性エラー登録
              CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SettingAreaLineNumberCheck_Incorrect, job_folder_no, 0, fid);
              ret = false;
            }
          }
          // ジョブ階層以外に設定データがあるかチェック
          path_data = CSVPathDataManager.Instance.GetCSVPathData(fid, 0, 0);
          foreach (CSVPathDataInfo pathInfo in path_data)
          {
            if ((folder_no.Count(c => c.Item1 == pathInfo.JobNo) == 0) &&
                (!CheckRowCountRange(fid, 0)))
            {
              // CSV設定ファイルエリア整合性エラー登録
              CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SettingAreaLineNumberCheck_Incorrect, pathInfo.JobNo, 0, fid);
              ret = false;
            }
          }
          break;
        case CSVExDefine.DIRID.ACTION:
          folder_no = GetJobFolderData(dt);
          // Action numbers are not filtered here, so each job/action pair present is counted on
          // its own; e.g. (3,0),(3,1),(3,1) gives pair (3,0) with 1 row and (3,1) with 2.
          upper_folder_no = folder_no.Select(s => s.Item1).Distinct().ToList();
          foreach (ushort job_folder_no in upper_folder_no)
          {
            //アクションファイル取得
            List<ushort> actions = folder_no.Where(s => s.Item1 == job_folder_no).Select(s => s.Item2).Distinct().ToList();
            foreach (ushort action_no in actions)
            {
              if (!CheckRowCountRange(fid, folder_no.Count(c => (c.Item1 == job_folder_no) && (c.Item2 == action_no))))
              {
                // CSV設定ファイルエリア整合性エラー登録
                CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SettingAreaLineNumberCheck_Incorrect, job_folder_no, action_no, fid);
                ret = false;
              }
            }
          }
          // ジョブ階層以外に設定データがあるかチェック
          path_data = CSVPathDataManager.Instance.GetCSVPathData(fid, 0, 0);
          foreach (CSVPathDataInfo pathInfo in path_data)
          {
            // Unlike the job case, a path counts as empty only when no row matches both its job
            // and its action number.
            if ((folder_no.Count(c => (c.Item1 == pathInfo.JobNo) && (c.Item2 == pathInfo.ActionNo)) == 0) &&
                (!CheckRowCountRange(fid, 0)))
            {
              // CSV設定ファイルエリア整合性エラー登録
              CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SettingAreaLineNumberCheck_Incorrect, pathInfo.JobNo, pathInfo.ActionNo, fid);
              ret = false;
            }
          }
          break;
        default:
          ret = false;
          break;
      }

      return ret;
    }
    //******************************************************************
    //機　　能：上位フォルダ情報Noの取得
    //引　　数:IN] dt	: インポートするCSVファイルから変換したDataTable
    //戻 り 値：上位フォルダ情報Noのリスト
    //******************************************************************
    private List<Tuple<ushort, ushort>> GetJobFolderData(DataTable dt)
    {
      //ジョブ名で絞り込み
      List<Tuple<ushort, ushort>> folder_no = dt.AsEnumerable().Where(row => row.Field<ushort>("COL JOB FOLDER NO") != 0).
                              Select(row => new Tuple<ushort, ushort>(row.Field<ushort>("COL JOB FOLDER NO"), row.Field<ushort>("COL ACTION FOLDER NO"))).
                              ToList();
      // Each tuple is (job folder number, action folder number); rows with job 0 are left out, and
      // Field<ushort> throws if either column holds DBNull or a non-ushort value.
      return folder_no;
    }

    //******************************************************************
    //機　　能：インポートするCSVファイルの行数取得
    //引　　数:IN] fid :インポートするCSVファイルの知る異番号
    //引　　数:IN] rowCount : 行数
    //戻 り 値：true:インポート可能,false:インポート不可能
    //******************************************************************
    internal bool CheckRowCountRange(CSVExDefine.FID fid, int rowCount)
    {
      // Both bounds are inclusive; e.g. with minimum 1 and maximum 10, counts 1 and 10 pass while
      // 0 and 11 fail. An FID missing from either table throws KeyNotFoundException.
      int maxRow = CSVExDefine.FID2RMAX[fid];
      int minRow = CSVExDefine.FID2RMIN[fid];
      if (minRow <= rowCount && rowCount <= maxRow)
      {
        return true;
      }
      else
      {
        return false;
      }
    }
  }
}
