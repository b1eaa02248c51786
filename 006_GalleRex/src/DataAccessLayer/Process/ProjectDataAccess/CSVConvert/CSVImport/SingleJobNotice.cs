/*
 * Checks the JOB notice CSV table on top of SingleBase's generic checks. Notice types must be
 * unique per job folder, which is tracked in a set that InitSingleProcess clears at the start of
 * each file. For the notice destination and notice data columns, it registers the notice setting
 * and the notice type as reference columns. CheckReferenceSetting uses these to pair the
 * communication-failure notice types 1 and 2 of each phase, and CheckPairSettingValue looks up the
 * partner row in the same job folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// 設定値（JOB通知）検査クラス
    /// </summary>
    internal class SingleJobNotice : SingleBase
    {
        #region 定数
        /// <summary>通知種別：実行前通信失敗1</summary>
        private const string PRE_FAIL1 = "PRE_FAIL1";
        /// <summary>通知種別：実行前通信失敗2</summary>
        private const string PRE_FAIL2 = "PRE_FAIL2";
        /// <summary>通知種別：実行中通信失敗1</summary>
        private const string MAIN_FAIL1 = "MAIN_FAIL1";
        /// <summary>通知種別：実行中通信失敗2</summary>
        private const string MAIN_FAIL2 = "MAIN_FAIL2";
        /// <summary>通知種別：実行後通信失敗1</summary>
        private const string POST_FAIL1 = "POST_FAIL1";
        /// <summary>通知種別：実行後通信失敗2</summary>
        private const string POST_FAIL2 = "POST_FAIL2";
        #endregion

        #region フィールド
        /// <summary>通知種別リスト</summary>
        private HashSet<string> m_noticeTypeList = new HashSet<string>();
        #endregion

        #region 初期化
        /// <summary>
        /// CSVファイル毎の検査処理初期化
        /// （FunctionGroupで統一）
        /// </summary>
        /// <param name="fid">ファイルID</param>
        internal override void InitSingleProcess(CSVExDefine.FID fid)
        {
            base.InitSingleProcess(fid);

            // 通知種別の行列が列挙される前に初期化する
            m_noticeTypeList.Clear();
        }
        #endregion

        #region 参照列設定
        /// <summary>
        /// 参照列設定
        /// </summary>
        /// <remarks>リストの1番目の列が設定項目列</remarks>
        internal override void SetReferenceColumns()
        {
            base.SetReferenceColumns();
            // The order in each array matters: CheckReferenceSetting reads index 0 as the
            // notice-setting column and index 1 as the notice-type column.
            AddReferenceColumns(CSVExDefine.CID.JOB_NOTICE__NOTICE_DST,
                new CSVExDefine.CID[]{CSVExDefine.CID.JOB_NOTICE__NOTICE_SETTING,
                                      CSVExDefine.CID.JOB_NOTICE__NOTICE_TYPE });
            AddReferenceColumns(CSVExDefine.CID.JOB_NOTICE__NOTICE_DATA,
                new CSVExDefine.CID[]{CSVExDefine.CID.JOB_NOTICE__NOTICE_SETTING,
                                      CSVExDefine.CID.JOB_NOTICE__NOTICE_TYPE });
        }
        #endregion

        #region 検査処理

        #region 一意制約チェック
        /// <summary>
        /// 一意制約チェック
        /// </summary>
        /// <returns>検査結果</returns>
        internal override bool CheckUnique()
        {
            bool rtn = false;

            switch (m_columnID)
            {
                // 通知種別は一意制約用の特殊処理
                case CSVExDefine.CID.JOB_NOTICE__NOTICE_TYPE:
                    // The key is the job folder number plus the notice type. It is checked against
                    // the set shared by every row of the file, so the same type in two folders
                    // forms two different keys, while the same folder and type on two rows meet
                    // the same key.
                    List<string> check = new List<string>()
                    {
                        m_csvDataRow.Field<UInt16>("COL JOB FOLDER NO").ToString(),
                        m_csvDataRow.Field<string>("NOTICE TYPE")
                    };
                    rtn = CheckUnique(check, ref m_noticeTypeList);
                    break;
                default:
                    // All other columns use SingleBase's generic uniqueness rule.
                    rtn = base.CheckUnique();
                    break;
            }

            return rtn;
        }
        #endregion

        #region 参照チェック
        /// <summary>
        /// 参照チェック
        /// </summary>
        /// <returns>検査結果</returns>
        protected override bool CheckReferenceSetting()
        {
            bool rtn = false;
            List<CSVExDefine.CID> refList;
            // A column with no reference entry returns false straight away; a registered column
            // starts from true.
            rtn = m_refColumns.TryGetValue(m_columnID, out refList);
            if (rtn)
            {
                string noticeSetting = m_csvDataRow.Field<string>(CSVExDefine.CID2NAME[refList[0]]);
                switch (m_columnID)
                {
                    case CSVExDefine.CID.JOB_NOTICE__NOTICE_DST:
                    case CSVExDefine.CID.JOB_NOTICE__NOTICE_DATA:
                        // 通知設定がOFFの場合は検査せず
                        if (CheckCommon.IsEnable(noticeSetting))
                        {
                            // Each failure type is checked against its partner in the same phase,
                            // e.g. MAIN_FAIL2 against MAIN_FAIL1; any other notice type gives
                            // false.
                            string noticeType = m_csvDataRow.Field<string>(CSVExDefine.CID2NAME[refList[1]]);
                            switch (noticeType)
                            {
                                case PRE_FAIL1:
                                    // 通知種別が通知種別「実行前通信失敗1」場合、通知種別「実行前通信失敗2」の設定値が不要
                                    rtn = CheckPairSettingValue(PRE_FAIL2);
                                    break;
                                case PRE_FAIL2:
                                    // 通知種別が通知種別「実行前通信失敗2」場合、通知種別「実行前通信失敗1」の設定値が不要
                                    rtn = CheckPairSettingValue(PRE_FAIL1);
                                    break;
                                case MAIN_FAIL1:
                                    // 通知種別が通知種別「実行中通信失敗1」場合、通知種別「実行中通信失敗2」の設定値が不要
                                    rtn = CheckPairSettingValue(MAIN_FAIL2);
                                    break;
                                case MAIN_FAIL2:
                                    // 通知種別が通知種別「実行中通信失敗2」場合、通知種別「実行中通信失敗1」の設定値が不要
                                    rtn = CheckPairSettingValue(MAIN_FAIL1);
                                    break;
                                case POST_FAIL1:
                                    // 通知種別が通知種別「実行後通信失敗1」場合、通知種別「実行後通信失敗2」の設定値が不要
                                    rtn = CheckPairSettingValue(POST_FAIL2);
                                    break;
                                case POST_FAIL2:
                                    // 通知種別が通知種別「実行後通信失敗2」場合、通知種別「実行後通信失敗1」の設定値が不要
                                    rtn = CheckPairSettingValue(POST_FAIL1);
                                    break;
                                default:
                                    rtn = false;
                                    break;
                            }
                        }
                        // When the notice setting is not enabled, nothing in this case changes
                        // rtn, so it leaves still true from TryGetValue.
                        break;
                    default:
                        // Reference entries registered for any other column give false here.
                        rtn = false;
                        break;
                }
            }
            return rtn;
        }

        /// <summary>
        /// 通知設定がOFFが前提の設定値が存在することをチェック
        /// </summary>
        /// <param name="pair">ペアとなる特殊な関係にある設定値</param>
        /// <returns>参照チェック結果</returns>
        private bool CheckPairSettingValue(string pair)
        {
            // Returns true only when this row's cell in the current column is empty and the
            // partner row has a value in the same column; a filled cell returns false without
            // looking for the partner.
            bool rtn = false;

            DataTable dt;
            string columnName = DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport.CSVExDefine.CID2NAME[m_columnID];
            string nowSetting = m_csvDataRow.Field<string>(columnName);
            // 現在の行の設定値が未設定の場合のみ、ペアとなる通知種別の設定値を確認する
            if (string.IsNullOrEmpty(nowSetting) &&
                CSVDataTableManager.Instance.GetCSVDataList(CSVExDefine.FID.JOB_NOTICE, out dt))
            {
                // 同じ作業フォルダでペアとなる通知種別のレコードを取得
                var find = dt.AsEnumerable().Where(w => w.Field<UInt16>("COL JOB FOLDER NO") == m_csvDataRow.Field<UInt16>("COL JOB FOLDER NO"))
                                            .Where(dr => dr.Field<string>("NOTICE TYPE") == pair).FirstOrDefault();
                
                // Only the first row with the same folder and the partner type is consulted. For
                // example, a folder-2 PRE_FAIL1 row with an empty cell, paired with a folder-2
                // PRE_FAIL2 row whose cell is filled, gives true; if that PRE_FAIL2 row is missing
                // or its cell is also empty, the result is false.
                if (find != null && !string.IsNullOrEmpty(find.Field<string>(columnName)))
                {
                    rtn = true;
                }
            }
            return rtn;
        }
        #endregion
        #endregion
    }
}
