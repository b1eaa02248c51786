/*
 * Base for per-column checks on one CSV data row; it keeps the dependencies between columns and
 * each column's pass or fail result for that row. The expected order is InitSingleProcess once per
 * file, which loads the column ID list, then SetCheckDataRow for each row, then SetCheckColumnName
 * for each column before CheckSkipSetting, CheckValue or CheckUnique. Results recorded with
 * AddSuccessFlag feed later CheckSkipSetting calls for columns that depend on them. Subclasses
 * register dependencies in SetReferenceColumns; the relation, uniqueness and post-check steps
 * default to true here, and CheckReferenceSetting defaults to false.
 */
using System.Data;
using System.Collections.Generic;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// 単一要素ベースクラス
    /// </summary>
    internal abstract class SingleBase
    {
        protected CSVExport.CSVExDefine.FID m_fileID;                                                       // チェック対象CSVファイルID
        protected CSVExport.CSVExDefine.CID m_columnID;                                                     // カラムID
        /// <summary>
        /// Maps a column to the columns it depends on; a column absent from this map has no
        /// dependencies.
        /// </summary>
        protected Dictionary<CSVExport.CSVExDefine.CID, List<CSVExport.CSVExDefine.CID>> m_refColumns             // 参照カラムリスト
            = new Dictionary<CSVExport.CSVExDefine.CID, List<CSVExport.CSVExDefine.CID>>();
        protected DataRow   m_csvDataRow;                                                                   // CSVデータ格納領域
        /// <summary>
        /// Keyed by column ID, one entry per column checked on the current row; cleared on each new
        /// row and on InitSingleProcess.
        /// </summary>
        internal Dictionary<CSVExport.CSVExDefine.CID, bool> ColumnCheckSuccessFlag = new Dictionary<CSVExport.CSVExDefine.CID, bool>();    // カラムチェック成功状態
        internal List<CSVExport.CSVExDefine.CID> ColumnIDList { get; private set; }

        #region 単一項目チェック

        internal virtual void InitSingleProcess(CSVExport.CSVExDefine.FID fid)
        {
            m_fileID = fid;                 // チェック対象CSVファイルID
            SetUseColumnNames();            // チェック対象CSVファイルカラムID再設定
            ColumnCheckSuccessFlag.Clear(); // チェック結果格納辞書クリア
        }

        private void SetUseColumnNames()
        {
            // The list is replaced, not merged, on each InitSingleProcess call.
            ColumnIDList = CSVFormatVersionManager.Instance.GetColumnIDList(m_fileID);
        }

        internal void SetCheckColumnName(CSVExport.CSVExDefine.CID cid)
        {
            m_columnID = cid;
        }

        internal void SetCheckDataRow(DataRow dr)
        {
            m_csvDataRow = dr;
            ColumnCheckSuccessFlag.Clear(); // チェック結果格納辞書クリア
        }

        /// <summary>
        /// 参照カラム登録
        /// </summary>
        /// <param name="key">依存カラムID</param>
        /// <param name="values">依存元カラムID</param>
        protected void AddReferenceColumns(CSVExport.CSVExDefine.CID key, params CSVExport.CSVExDefine.CID[] values)
        {
            // 参照がない場合スルー
            if (values == null || values.Length <= 0)
            {
                return;
            }

            // Dictionary.Add throws on a repeated key, so each column can be registered once
            // between clears; an empty value list registers nothing.
            m_refColumns.Add(key, new List<CSVExport.CSVExDefine.CID>(values));
        }

        /// <summary>
        /// 参照カラム再設定
        /// </summary>
        internal virtual void SetReferenceColumns()
        {
            // Clearing first is what lets registration run again without duplicate-key exceptions.
            m_refColumns.Clear();
        }

        /// <summary>
        /// チェックス機能スキップ機能
        /// </summary>
        /// <returns></returns>
        internal bool CheckSkipSetting()
        {
            // Returns true only when the current column has dependencies, at least one result is
            // recorded for the row, every recorded dependency passed, and CheckReferenceSetting
            // agrees; a column with no dependencies returns false.
            bool result = true;

            // カラムに参照カラム存在する
            bool flag = m_refColumns.ContainsKey(m_columnID);
            if (flag)
            {
                // カラムに参照カラム存在、参照カラムチェック結果保持数が0の時は依存元の列がないため即時チェックを行わない
                if (ColumnCheckSuccessFlag.Count <= 0)
                {
                    return false;
                }

                // 参照カラム単一機能チェック結果状態を取得
                foreach (CSVExport.CSVExDefine.CID key in m_refColumns[m_columnID])
                {
                    // Dependencies not yet checked on this row are ignored. Example: with
                    // dependencies A and B, A recorded true and B absent, result stays true and
                    // CheckReferenceSetting decides.
                    if (ColumnCheckSuccessFlag.ContainsKey(key))
                    {
                        // チェック成功フラグ状態を反映
                        result &= ColumnCheckSuccessFlag[key];
                    }
                }

                if (result)
                {
                    // 参照カラム設定チェック
                    flag = CheckReferenceSetting();
                }
                else
                {
                    flag = false;    // 次の参照列のチェックをさせないため処理終了
                }
            }

            return flag;
        }

        /// <summary>
        /// ユニークチェック(単一)
        /// </summary>
        /// <param name="value">登録する文字列</param>
        /// <param name="valueList">登録するハッシュセット</param>
        /// <returns></returns>
        protected bool CheckUnique(string value, ref HashSet<string> valueList)
        {
            bool result = false;

            // HashSet.Add returns false for a value already present, so the first occurrence
            // passes and each later one records a duplicate error against the current row and
            // column.
            result = valueList.Add(value);
            if (result == false)
            { 
                // ユニークエラー
                CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_Duplicated, m_csvDataRow, m_columnID);
            }

            return result;
        }

        /// <summary>
        /// ユニークチェック(複数)
        /// </summary>
        /// <param name="value">登録する文字列リスト</param>
        /// <param name="valueList">登録するハッシュセット</param>
        /// <returns></returns>
        protected bool CheckUnique(List<string> value, ref HashSet<string> valueList)
        {
            bool result = false;
            // 文字列化
            System.Text.StringBuilder strValue = new System.Text.StringBuilder();
            foreach (string tmpStr in value)
            {
                // Each element is followed by "_", so ["1","2"] becomes the key "1_2_".
                strValue.Append(tmpStr + "_");
            }
            result = valueList.Add(strValue.ToString());
            if (result == false)
            {
                // ユニークエラー
                CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_Duplicated, m_csvDataRow, m_columnID);
            }
            return result;
        }

        internal void AddSuccessFlag(bool flag)
        {
            // Dictionary.Add throws if the column already has a result for this row, so each
            // column is recorded once per SetCheckDataRow.
            ColumnCheckSuccessFlag.Add(m_columnID, flag);
        }

        /// <summary>
        /// Because this returns false, a column with dependencies never passes CheckSkipSetting
        /// unless a subclass overrides it.
        /// </summary>
        protected virtual bool CheckReferenceSetting()
        {
            return false;
        }

        internal virtual bool CheckUnique()
        {
            return true;
        }

        internal virtual bool CheckValue()
        {
            bool res = true;

            // The cell is read by the column's CSV name, and any non-zero code from the column's
            // registered check procedure counts as invalid.
            string inValue = m_csvDataRow.Field<string>(CSVExport.CSVExDefine.CID2NAME[m_columnID]);
            if (0 != CSVImDefine.CID2CHKPROC[m_columnID](inValue, m_csvDataRow, m_columnID))
            {
                // 値不正
                res = false;
            }
            // The result is recorded either way, so a failed column blocks the columns that depend
            // on it in CheckSkipSetting.
            AddSuccessFlag(res);

            return res;
        }

        internal virtual bool PostCheckSingleProcess()
        {
            return true;
        }

        #endregion

        #region 後続行チェック

        internal virtual bool CheckRelation()
        {
            return true;
        }

        internal virtual bool PostCheckProcess()
        {
            return true;
        }

        #endregion

    }

}
