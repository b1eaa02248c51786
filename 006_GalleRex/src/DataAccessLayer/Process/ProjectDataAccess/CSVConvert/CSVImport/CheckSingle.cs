/*
 * Runs the per-cell and per-row consistency checks over every imported CSV table and turns the
 * outcome into a Result. MainCheck walks the file IDs from CSVFormatVersionManager and fetches
 * each table that CSVDataTableManager holds. It hands each table to the SingleBase checker mapped
 * to that file ID, reinitialising the checker for the file first. CheckCSVFileRows feeds that
 * checker one row and one column at a time, stores each row's pass or fail back into
 * CSVDataTableManager, and adds the checker's per-row and per-file post-checks.
 */
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// CSVテーブル設定値整合性検査
    /// </summary>
    internal class CheckSingle : CheckBase
    {
        #region フィールド
        /// <summary>作業実行間隔と単位のCIDの対応</summary>
        private Dictionary<CSVExDefine.CID, CSVExDefine.CID> m_cid2cid = new Dictionary<CSVExDefine.CID, CSVExDefine.CID>()
        {
            {CSVExDefine.CID.JOB__ACCESS_INTERVAL, CSVExDefine.CID.JOB__ACCESS_INTERVAL_UNIT},
            {CSVExDefine.CID.JOB__ACCESS_INTERVAL_UNIT, CSVExDefine.CID.JOB__ACCESS_INTERVAL}
        };
        #endregion

        #region 検査
        /// <summary>
        /// メインチェック
        /// CSVテーブル単位に検査を行う
        /// </summary>
        /// <returns>検査結果</returns>
        internal override Result MainCheck()
        {
            Result rtn = Result.OK;

            bool flg = true;

            DataTable dt = null;
            SingleBase single = null;
            List<CSVExDefine.FID> fidList = CSVFormatVersionManager.Instance.GetFileIDList();
            foreach (var fid in fidList)
            {
                // CSVデータが取得できたファイルのみ検査する
                if (CSVDataTableManager.Instance.GetCSVDataList(fid, out dt))
                {
                    // ファイル単位で重複検査などの検査を行いたい場合を想定し初期化
                    single = CSVImDefine.FID2SINGLE[fid];
                    single.InitSingleProcess(fid);
                    // & does not short-circuit, so every later file is still checked and its rows
                    // marked even after an earlier file has failed.
                    flg &= CheckCSVFileRows(fid, single, dt);
                }
            }

            // 検査でNGが発生した場合はエラー種別を判別する
            if (!flg)
            {
                // ファイル構成エラーとデータ不正を区別する
                if (CSVImErrorManager.Instance.IsConstitutionError())
                {
                    // The failure is classified only once, at the end: if the error manager
                    // reports a constitution error, the whole result is FILE_COMPONENT_FAILED,
                    // even when data errors occurred as well.
                    rtn = Result.FILE_COMPONENT_FAILED;
                }
                else
                {
                    rtn = Result.INVALID_DATA_FAILED;
                }
            }

            return rtn;
        }

        /// <summary>
        /// 行単位の検査
        /// </summary>
        /// <param name="fid">ファイルタイプ</param>
        /// <param name="single">検査クラス</param>
        /// <param name="csvDataTable">CSVファイルのデータテーブル</param>
        /// <returns>検査結果</returns>
        private bool CheckCSVFileRows(CSVExDefine.FID fid, SingleBase single, DataTable csvDataTable)
        {
            bool rtn = true;

            bool flg = true;
            bool rowResult = true;

            // 行単位で検査
            foreach (DataRow row in csvDataTable.Rows)
            {
                // 行単位で行検査の検査結果を初期化
                rowResult = true;

                // アドインのデバイス種別の行は検査をスキップする
                bool skip = false;
                if (CSVExDefine.FID.TARGET_DEVICE == fid)
                {
                    // The pattern is not anchored, so any DEVICE TYPE containing ADDIN followed by
                    // three digits, e.g. ADDIN001, passes every column as skipped, though the
                    // row's post-check still runs.
                    Regex r = new Regex("ADDIN[0-9]{3}");
                    if (r.IsMatch(row.Field<string>("DEVICE TYPE")))
                    {
                        skip = true;
                    }
                }

                // 行単位で必要な情報を設定
                single.SetCheckDataRow(row);

                // 列
                foreach (var column in single.ColumnIDList)
                {
                    flg = true;

                    // 作業実行間隔と単位は対応する列を検査対象にする
                    CSVExDefine.CID key = (m_cid2cid.ContainsKey(column))?m_cid2cid[column] : column;
                    // The interval and unit columns are swapped: while iterating
                    // JOB__ACCESS_INTERVAL, the checker is pointed at JOB__ACCESS_INTERVAL_UNIT,
                    // and the other way round; every other column checks itself.
                    single.SetCheckColumnName(key);

                    // 参照列情報はスキップ設定値チェック後にセットしたいが、スキップ情報を設定する参照列情報のセットを１箇所にまとめる
                    single.SetReferenceColumns();

                    if (single.CheckSkipSetting() || skip)
                    {
                        // 単一セルスキップ処理
                        single.AddSuccessFlag(true);
                    }
                    else
                    {
                        // 単一セルの検査
                        flg &= single.CheckValue();

                        // Uniqueness and relation checks run only after the value check passes, so
                        // they are never called for a cell whose value is invalid.
                        if (flg)
                        {
                            flg &= single.CheckUnique();
                            flg &= single.CheckRelation();
                        }
                        // 1件でも失敗するとFALSEのまま
                        rowResult &= flg;
                    }
                }
                // 1行単位の整合性
                rowResult &= single.PostCheckSingleProcess();
                // 1行の検査結果を登録
                CSVDataTableManager.Instance.SetCheckResult(fid, row, rowResult);
                // 1件でも失敗するとFALSEのまま
                rtn &= rowResult;
            }
            // ファイル単位の整合性
            rtn &= single.PostCheckProcess();

            return rtn;
        }
        #endregion
    }
}
