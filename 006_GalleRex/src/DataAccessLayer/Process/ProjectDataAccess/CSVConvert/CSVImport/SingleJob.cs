/*
 * Applies job-specific rules on top of SingleBase's per-column checks for the job CSV.
 * InitSingleProcess clears the JOB NO and JOB NAME uniqueness sets and lists the job numbers of
 * the folders under the user-selected project path. PostCheckSingleProcess later uses that list to
 * require a folder for each job row. CheckValue adds access-interval ranges that depend on the
 * interval unit and the access type, and CheckReferenceSetting evaluates dependent columns against
 * their parent's value. CheckRelation runs four cross-column rules on JOB CONFIGURATION that
 * compare the pre and post action counts with the action numbers known for the job. Failures found
 * by this class's own range, relation and folder rules are added to the CSVImErrorManager
 * singleton.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;


// ジョブの単項目チェックを行うモジュール
namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
	// ジョブの単項目チェックを行うクラス
    internal class SingleJob : SingleBase
    {

        #region メンバ

        HashSet<string> m_jobNoList = new HashSet<string>();        // JOB NO 一意性チェック用
        HashSet<string> m_jobNameList = new HashSet<string>();      // JOB NAME 一意性チェック用

        /// <summary>
        /// Job numbers parsed from the project's job folder names. The list is empty when the
        /// directory listing fails or no folder name parses.
        /// </summary>
        List<UInt16> m_jobFolderNoList;

        #endregion

        #region 定数

        const string EXTEND = "EXTEND";
        const string COMBINATION = "COMBINATION";

        const string GENERAL = "GENERAL";
        const string HISPEED_INTERVAL = "HISPEED_INTERVAL";
        const string HISPEED_EACH_SCAN = "HISPEED_EACH_SCAN";

        const string SECOND = "SECOND";
        const string MILLISECOND = "MILLISECOND";

        #endregion

        // シングルチェックの対象とするCSVIDをセットし、初期化する(UtilityZipを除く)
        internal override void InitSingleProcess(CSVExDefine.FID fid)
        {
            base.InitSingleProcess(fid);
            m_jobNoList.Clear();
            m_jobNameList.Clear();

            // ジョブフォルダNo一覧を初期化
            InitJobFolderNoList();
        }

        /// <summary>
        /// ジョブフォルダNo一覧を初期化
        /// </summary>
        private void InitJobFolderNoList()
        {
            // Rebuilt on every InitSingleProcess, so it reflects the folders present when checking
            // of the job file starts.
            m_jobFolderNoList = new List<ushort>();

            // プロジェクトフォルダのディレクトリ名一覧を取得
            List<string> lstPath;
            bool ret = CSVFileAccessor.GetJobDirectories(CSVPathDataManager.Instance.GetUserSelectPath(), out lstPath);

            if (ret)
            {
                // ディレクトリ名からジョブフォルダNoのみ抽出し、List型に値を格納する。
                ushort jobNo;
                string dirName;

                foreach (string path in lstPath)
                {
                    jobNo = 0;
                    // Removes the selected project path from the full path so that only the
                    // remaining folder name goes to GetNumber. Names that do not parse are
                    // skipped.
                    dirName = path.Replace(CSVPathDataManager.Instance.GetUserSelectPath(), string.Empty);

                    if (CSVImCommon.GetNumber(dirName, out jobNo))
                    {
                        m_jobFolderNoList.Add(jobNo);
                    }
                }
            }
        }

        // 参照チェック対象の設定ファイルの列を設定する
        internal override void SetReferenceColumns()
        {
            // 基本
            base.SetReferenceColumns();

            // 拡張
            AddReferenceColumns(CSVExDefine.CID.JOB__ACCESS_INTERVAL,
                new CSVExDefine.CID[]{
                        CSVExDefine.CID.JOB__ACCESS_TYPE,
                        CSVExDefine.CID.JOB__ACCESS_INTERVAL_UNIT
                    }
            );
            AddReferenceColumns(CSVExDefine.CID.JOB__ACCESS_INTERVAL_UNIT,
                new CSVExDefine.CID[]{
                        CSVExDefine.CID.JOB__ACCESS_TYPE,
                    }
            );
            AddReferenceColumns(CSVExDefine.CID.JOB__PRE_FAIL_OPERATION,
                new CSVExDefine.CID[]{
                        CSVExDefine.CID.JOB__PRE_ACTION_NUM,
                    }
            );
            AddReferenceColumns(CSVExDefine.CID.JOB__MAIN_ABORT_OPERATION,
                new CSVExDefine.CID[]{
                        CSVExDefine.CID.JOB__JOB_CONFIGURATION,
                    }
            );

            AddReferenceColumns(CSVExDefine.CID.JOB__DB_BUFFERING_OPERATION,
                new CSVExDefine.CID[]{
                        CSVExDefine.CID.JOB__DB_BUFFERING_SETTING,
                    }
            );
        }

        // 値チェックを行う
        internal override bool CheckValue()
        {
            bool retResult = false;

            // Only ACCESS INTERVAL gets a custom value rule; every other column uses the base
            // check.
            switch (m_columnID)
            {
                // アクセス間隔
                case CSVExDefine.CID.JOB__ACCESS_INTERVAL:
                    retResult = CheckAccessIntervalValue();
                    break;

                // 上記以外
                default:
                    retResult = base.CheckValue();
                    break;
            }

            return retResult;
        }

        /// <summary>
        /// アクセス間隔の値チェックを行います。
        /// </summary>
        /// <returns>全てのチェックが成功したらtrue,失敗ならfalse</returns>
        private bool CheckAccessIntervalValue()
        {
            bool retResult = false;

            // 依存列のチェックが成功していない場合は、自列のチェックのみ行う。
            CSVExDefine.CID cidParent = CSVExDefine.CID.JOB__ACCESS_INTERVAL_UNIT;
            // The unit column must already have an entry in ColumnCheckSuccessFlag with the value
            // true. Otherwise the unit cannot be relied on, and only the base check runs.
            if (ColumnCheckSuccessFlag.ContainsKey(cidParent) &&
                ColumnCheckSuccessFlag[cidParent])
            {
                string accessIntUnit = m_csvDataRow.Field<string>(CSVExDefine.CID2NAME[cidParent]);
                // Unit values other than SECOND and MILLISECOND also fall back to the base check.
                switch (accessIntUnit)
                {
                    // SECONDの場合
                    case SECOND:
                        retResult = CheckValueSecond();
                        break;

                    // MILLISECONDの場合
                    case MILLISECOND:
                        retResult = CheckValueMilliSecond();
                        break;

                    // 上記以外
                    default:
                        retResult = base.CheckValue();
                        break;

                }
            }
            else
            {
                retResult = base.CheckValue();
            }

            return retResult;
        }

        // アクセス間隔の値チェックを行います。
        // アクセス間隔単位が「SECOND」の場合の値チェック。
        private bool CheckValueSecond()
        {
            bool result = true;

            UInt16 buf;

            // 値を取得
            string inTagClr = m_csvDataRow.Field<string>("ACCESS INTERVAL");

            // The shared numeric check under the MONITORING_INTERVAL_SECOND key runs first. Any
            // nonzero result returns false here, and this method adds no further error.
            if (CheckCommon.CheckNumber("MONITORING_INTERVAL_SECOND",
                                        inTagClr,
                                        m_csvDataRow,
                                        m_columnID) != 0)
            {
                return false;
            }

            // 数値変換チェック
            if (!UInt16.TryParse(inTagClr, out buf))
            {
                // A value that passed CheckNumber but does not fit a UInt16 is recorded as a
                // generic error.
                CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_Others,
                                                        m_csvDataRow, m_columnID);
                return false;
            }

            // 依存する列の値を取得
            string accessType = m_csvDataRow.Field<string>("ACCESS TYPE");

            // Only HISPEED_INTERVAL narrows the range; with any other access type, a parsed value
            // passes. Example: 75 fails with an out-of-range error under HISPEED_INTERVAL but
            // passes under GENERAL.
            switch (accessType)
            {
                // 依存するアクセスタイプが「HISPEED_INTERVAL」の場合
                case HISPEED_INTERVAL:
                    result = (1 <= buf && buf <= 60);
                    break;
            }

            // 値域チェックNG時は、エラー情報を保持する。
            if (!result)
            {
                CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_NumericValueOutOfRange,
                                                            m_csvDataRow, m_columnID);
            }

            return result;
        }

        // アクセス間隔の値チェックを行います。
        // アクセス間隔単位が「MILLISECOND」の場合の値チェック。
        private bool CheckValueMilliSecond()
        {
            // Starts false, so a length the switch below does not handle fails.
            bool result = false;

            UInt16 buf;

            // 値を取得
            string inTagClr = m_csvDataRow.Field<string>("ACCESS INTERVAL");

            // 数値変換チェック
            if (!UInt16.TryParse(inTagClr, out buf))
            {
                CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_Others,
                                                        m_csvDataRow, m_columnID);
                return false;
            }

            string accessType = m_csvDataRow.Field<string>("ACCESS TYPE");

            // The rule depends on the digit count of the raw text, leading zeros included. One
            // digit must be 1 to 9 and two digits a multiple of 10, both only under
            // HISPEED_INTERVAL. Three digits must be a multiple of 100 for any access type, and
            // longer values fail. Examples: 50 passes under HISPEED_INTERVAL but fails under
            // GENERAL; 300 passes; 050 fails because 50 % 100 is 50; 1000 fails.
            switch (inTagClr.Length)
            {
                case 1:
                    result = (1 <= buf && buf <= 9) && (accessType == HISPEED_INTERVAL);
                    break;
                case 2:
                    result = ((buf % 10) == 0) && (accessType == HISPEED_INTERVAL);
                    break;
                case 3:
                    result = (0 == buf % 100);
                    break;
            }

            // 値域チェックNG時は、エラー情報を保持する。
            if (!result)
            {
                CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_NumericValueOutOfRange,
                                                            m_csvDataRow, m_columnID);
            }

            return result;
        }

        // 一意性チェックを行う
        internal override bool CheckUnique()
        {
            bool retResult = false;

            // 本見出しの値を取得
            string inValStr = m_csvDataRow.Field<string>(CSVExDefine.CID2NAME[m_columnID]);

            switch (m_columnID)
            {
                // ジョブNo
                case CSVExDefine.CID.JOB__JOB_NO:
                    // Each column has its own set, cleared per file in InitSingleProcess, so
                    // duplicates are counted across the rows of one file.
                    retResult = CheckUnique(inValStr, ref m_jobNoList);
                    break;

                // ジョブ名称
                case CSVExDefine.CID.JOB__JOB_NAME:
                    retResult = CheckUnique(inValStr, ref m_jobNameList);
                    break;

                default:
                    retResult = base.CheckUnique();
                    break;
            }

            return retResult;
        }

        // 参照設定のチェックを行う
        protected override bool CheckReferenceSetting()
        {
            bool checkFailFlag = false;

            List<CSVExDefine.CID> lstParentColumn;
            // A column with no registered parent returns false immediately. Entries may also come
            // from the base SetReferenceColumns.
            checkFailFlag = m_refColumns.TryGetValue(m_columnID, out lstParentColumn);
            if (checkFailFlag)
            {
                // Only the first parent is read. For ACCESS INTERVAL, which is registered with
                // ACCESS TYPE and ACCESS INTERVAL UNIT, that parent is ACCESS TYPE.
                string value = m_csvDataRow.Field<string>(CSVExDefine.CID2NAME[lstParentColumn[0]]);

                switch (m_columnID)
                {
                    // トリガ条件
                    case CSVExDefine.CID.JOB__TRIGGER_COMBINATION:
                        // Flagged unless the parent value is exactly COMBINATION.
                        checkFailFlag = (COMBINATION != value);
                        break;

                    // アクセス間隔
                    case CSVExDefine.CID.JOB__ACCESS_INTERVAL:
                    case CSVExDefine.CID.JOB__ACCESS_INTERVAL_UNIT:
                        // Both interval columns are flagged only when ACCESS TYPE is
                        // HISPEED_EACH_SCAN.
                        checkFailFlag = (HISPEED_EACH_SCAN == value);
                        break;

                    // フェールセーフ操作(前処理)
                    case CSVExDefine.CID.JOB__PRE_FAIL_OPERATION:
                        UInt16 u16Value;
                        if (UInt16.TryParse(value, out u16Value))
                        {
                            // Flagged only when PRE ACTION NUM parses and is 0; for example, 0 is
                            // flagged and 2 is not.
                            checkFailFlag = (u16Value < 1);
                        }
                        else
                        {
                            // A non-numeric action count is not flagged here.
                            checkFailFlag = false;
                        }
                        break;

                    // 監視アボート操作(主処理)
                    case CSVExDefine.CID.JOB__MAIN_ABORT_OPERATION:
                        // Flagged unless JOB CONFIGURATION is EXTEND.
                        checkFailFlag = (EXTEND != value);
                        break;

                    // バッファリング操作
                    case CSVExDefine.CID.JOB__DB_BUFFERING_OPERATION:
                        // Flagged only when DB BUFFERING SETTING is DISABLE.
                        checkFailFlag = ("DISABLE" == value);
                        break;

                    default:
                        checkFailFlag = false;
                        break;
                }
            }

            return checkFailFlag;
        }

        // 相関チェックを行う
        internal override bool CheckRelation()
        {
            // The &= operator always evaluates its right side, so all four checks run even after
            // one fails, and each can add its own error.
            bool result = true;
            // アクション数超過がないことの確認
            result &= CheckActionNumberOver();

            // 複合拡張で処理が指定されていることの確認
            result &= CheckCompositionExtendNotUseProcess();

            // アクション番号が事後アクション数以下であることの確認
            result &= CheckActionNoUpperLimitOfPostActionNum();

            // アクション番号が事前アクション数以下であることの確認
            result &= CheckActionNoUpperLimitOfPreActionNum();

            return result;
        }
        // アクション数超過がないことの確認
        private bool CheckActionNumberOver()
        {
            UInt16 preNum, postNum;
            bool ret = true;
            switch (m_columnID)
            {
                // ジョブ構成
                case CSVExDefine.CID.JOB__JOB_CONFIGURATION:
                    string value = m_csvDataRow.Field<string>("JOB CONFIGURATION");
                    // All four relation rules act only on the JOB CONFIGURATION column, only when
                    // its value compares equal to EXTEND, and only when both action counts parse;
                    // otherwise they pass.
                    if (string.Compare(EXTEND, value) == 0 &&
                        GetActionNum(out preNum, out postNum))
                    {
                        // 事前アクション数と事後アクション数がトータルで10以下であることの確認
                        ret = (preNum + postNum <= 10);
                        // The sum is computed as an int, so two large counts cannot wrap around.
                        // For example, 6 pre and 5 post actions make 11 and fail.
                        if (!ret)
                        {
                            // アクション数超過
                            // エラー管理クラスに検出したエラーを追加
                            CSVImErrorManager.Instance.AddErrorInfo(
                                CSVErrorDefine.IMCODE.SingleCheck_ActionNumberOver,
                                m_csvDataRow, m_columnID);
                        }
                    }
                    break;
            }
            return ret;
        }

        // 複合拡張で処理が指定されていることの確認
        private bool CheckCompositionExtendNotUseProcess()
        {
            bool result = true;
            switch (m_columnID)
            {
                // ジョブ構成
                case CSVExDefine.CID.JOB__JOB_CONFIGURATION:
                    string value = m_csvDataRow.Field<string>("JOB CONFIGURATION");
                    UInt16 preNum, postNum;
                    if (string.Compare(EXTEND, value) == 0 &&
                        GetActionNum(out preNum, out postNum))
                    {

                        // An EXTEND job with zero pre actions and zero post actions fails.
                        if (preNum == 0 && postNum == 0)
                        {
                            // エラー管理クラスに検出したエラーを追加
                            CSVImErrorManager.Instance.AddErrorInfo(
                                CSVErrorDefine.IMCODE.SingleCheck_CompositionExtendNotUseProcess,
                                m_csvDataRow, m_columnID);
                            result = false;
                        }
                    }
                    break;
            }
            return result;
        }

        //アクション番号が事後アクション数以下であることの確認
        private bool CheckActionNoUpperLimitOfPostActionNum()
        {
            bool result = true;
            switch (m_columnID)
            {
                // ジョブ構成
                case CSVExDefine.CID.JOB__JOB_CONFIGURATION:
                    string value = m_csvDataRow.Field<string>("JOB CONFIGURATION");
                    UInt16 preNum, postNum;
                    if (string.Compare(EXTEND, value) == 0 &&
                        GetActionNum(out preNum, out postNum))
                    {
                        // Checked only when at least one post action is declared.
                        if (0 < postNum)
                        {
                            UInt16 actionNoMax = 0;

                            UInt16 jobNo;
                            List<UInt16> actoinNo;
                            // If JOB NO does not parse or no action numbers exist for that job,
                            // actionNoMax stays 0 and the check passes.
                            if (UInt16.TryParse(m_csvDataRow.Field<string>("JOB NO"), out jobNo) &&
                                CSVDataTableManager.Instance.GetActionNoData(jobNo, out actoinNo))
                            {
                                // アクション番号から最大のアクション番号を取得
                                foreach (UInt16 no in actoinNo)
                                {
                                    // Numbers of 200 and above count as post actions and are
                                    // reduced modulo 200. For example, action numbers 1, 3, 201
                                    // and 205 give a maximum of 5, so a POST ACTION NUM of 4 fails
                                    // and 5 passes.
                                    if (200 <= no && actionNoMax <= no % 200)
                                        actionNoMax = (UInt16)(no % 200);
                                }
                            }

                            // 事後アクション数が最大のアクション番号より小さい場合、エラー
                            if (postNum < actionNoMax)
                            {
                                // エラー管理クラスに検出したエラーを追加
                                CSVImErrorManager.Instance.AddErrorInfo(
                                    CSVErrorDefine.IMCODE.SingleCheck_ActionNoUpperLimitOfPostActionNum,
                                    m_csvDataRow, m_columnID);
                                result = false;
                            }
                        }
                    }
                    break;
            }
            return result;
        }

        //アクション番号が事前アクション数以下であることの確認
        private bool CheckActionNoUpperLimitOfPreActionNum()
        {
            bool result = true;
            switch (m_columnID)
            {
                // ジョブ構成
                case CSVExDefine.CID.JOB__JOB_CONFIGURATION:
                    string value = m_csvDataRow.Field<string>("JOB CONFIGURATION");
                    UInt16 preNum, postNum;
                    if (string.Compare(EXTEND, value) == 0 &&
                        GetActionNum(out preNum, out postNum))
                    {
                        if (0 < preNum)
                        {
                            UInt16 actionNoMax = 0;

                            UInt16 jobNo;
                            List<UInt16> actoinNo;
                            if (UInt16.TryParse(m_csvDataRow.Field<string>("JOB NO"), out jobNo) &&
                                CSVDataTableManager.Instance.GetActionNoData(jobNo, out actoinNo))
                            {
                                // アクション番号から最大のアクション番号を取得
                                foreach (UInt16 no in actoinNo)
                                {
                                    // Numbers below 100 count as pre actions and are used as they
                                    // are; numbers 100 to 199 are ignored by both this rule and
                                    // the post-action rule. For example, 1, 3 and 201 give a
                                    // maximum of 3, so a PRE ACTION NUM of 2 fails.
                                    if (no < 100 && actionNoMax <= no)
                                        actionNoMax = no;
                                }
                            }

                            // 事前アクション数が最大のアクション番号より小さい場合、エラー
                            if (preNum < actionNoMax)
                            {
                                // エラー管理クラスに検出したエラーを追加
                                CSVImErrorManager.Instance.AddErrorInfo(
                                    CSVErrorDefine.IMCODE.SingleCheck_ActionNoUpperLimitOfPreActionNum,
                                    m_csvDataRow, m_columnID);
                                result = false;
                            }
                        }
                    }
                    break;
            }
            return result;
        }

        // アクション数を取得する。
        // @parm out preNum     事前アクション数
        // @parm out postNum	事後アクション数
        // @ret　取得できた場合:trueを、それ以外はfalseを返す。
        private bool GetActionNum(out UInt16 preNum, out UInt16 postNum)
        {
            preNum = 0;
            postNum = 0;
            // 値を取得
            string preVal = m_csvDataRow.Field<string>("PRE ACTION NUM");
            string postVal = m_csvDataRow.Field<string>("POST ACTION NUM");

            // Returns false when either count fails to parse, and the callers then skip their
            // rule. Because of short-circuiting, postNum stays 0 when PRE ACTION NUM fails to
            // parse.
            if (!UInt16.TryParse(preVal, out preNum)  ||
                !UInt16.TryParse(postVal, out postNum))
            {
                return false;
            }

            return true;
        }

        // 単項目チェック後の項目チェックを行う
        internal override bool PostCheckSingleProcess()
        {
            // Its only rule is the job folder existence check.
            return CheckJobComponent();
        }

        /// <summary>
        /// ジョブ構成物が存在することの確認
        /// </summary>
        private bool CheckJobComponent()
        {
            bool result = false;

            // JOB NOの値チェックで成功していなければ、処理をしない。
            if (!ColumnCheckSuccessFlag.ContainsKey(CSVExDefine.CID.JOB__JOB_NO) ||
              !ColumnCheckSuccessFlag[CSVExDefine.CID.JOB__JOB_NO])
            {
                // Without a successful JOB NO check, the row fails here with no error added.
                return result;
            }

            // JOB NOを取得
            UInt16 jobNo = 0;
            // The result of GetNumber is not examined; the earlier JOB NO check has already
            // passed.
            CSVImCommon.GetNumber(m_csvDataRow.Field<string>("JOB NO"), out jobNo);

            // プロジェクトフォルダにジョブ番号と一致するフォルダが存在することを確認
            if (!m_jobFolderNoList.Contains(jobNo))
            {
                // プロジェクトにフォルダが存在しない場合、エラー
                List<CSVExDefine.FID> lstFid = CSVImCommon.GetExistsFID(CSVExDefine.DIRID.JOB);

                // Adds one ConstitutionCheck_JobFileNotExist error for each FID that GetExistsFID
                // returns for the job directory, each carrying the job number and 0.
                foreach (CSVExDefine.FID fil in lstFid)
                {
                    CSVImErrorManager.Instance.AddErrorInfo(
                                                        CSVErrorDefine.IMCODE.ConstitutionCheck_JobFileNotExist,
                                                        jobNo, (UInt16)0, fil);
                }

            }
            else
            {
                // True only when a project folder with this job number was found.
                result = true;
            }

            return result;
        }

    }
}
