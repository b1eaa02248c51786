/*
 * Wraps one JOB_NTC data row describing a job notice, exposes its job, notice, source and
 * destination columns as typed properties, and checks them for consistency. The row constructor
 * builds two DataSelectControl objects over that same row, so property setters and the controls
 * read and write the same cells. Each check records problems in the inherited m_errorInfo and
 * reports success by comparing the error count before and after. Every check first asks JobsData
 * whether the notice code is valid, so JobsData must be set before checks run on objects built
 * from a row.
 */
namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
    using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using C = GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.Constants;

    /// <summary>
    /// ジョブ通知データ定義のカラムデータ・クラス
    /// </summary>
    class JobsNoticeDataColumnsData : ColumnsData
    {
        #region フィールド

        /// <summary>
        /// ジョブ定義のカラムデータ
        /// </summary>
        private JobsColumnsData m_jobsData;

        /// <summary>
        /// 通知ソース情報DataSelectControl
        /// </summary>
        private DataSelectControl m_srcDataSelect;

        /// <summary>
        /// 通知宛先情報DataSelectControl
        /// </summary>
        private DataSelectControl m_dstDataSelect;
        #endregion

        #region プロパティ
        /// <summary>
        /// ジョブ定義のカラムデータ
        /// </summary>
        public JobsColumnsData JobsData
        {
            // Used by IsValidData and IsHighSpeedAccessControl. Only the parameterless constructor
            // fills it, so row-built objects get it through this setter.
            get { return m_jobsData; }
            set { m_jobsData = value; }
        }

        /// <summary>
        /// ジョブID
        /// </summary>
        public UInt16 JobId
        {
            // Every typed property below reads through ColumnsData.ToUInt16 or ToString and writes
            // the raw value straight back into the row.
            get { return ColumnsData.ToUInt16(m_row["JB_ID"]); }
            set { m_row["JB_ID"] = value; }
        }

        /// <summary>
        /// ジョブ通知コード
        /// </summary>
        public UInt16 JobNoticeCode
        {
            get { return ColumnsData.ToUInt16(m_row["JB_NTC_CD"]); }
            set { m_row["JB_NTC_CD"] = value; }
        }

        /// <summary>
        /// 通知ID
        /// </summary>
        public UInt16 NoticeId
        {
            get { return ColumnsData.ToUInt16(m_row["NTC_ID"]); }
            set { m_row["NTC_ID"] = value; }
        }

        /// <summary>
        /// 通知ソース情報 クラスコード
        /// </summary>
        public UInt16 SrcClassCode
        {
            get { return ColumnsData.ToUInt16(m_row["SRC_CLS_CD"]); }
            set { m_row["SRC_CLS_CD"] = value; }
        }


        /// <summary>
        /// 通知ソース情報 データタグID
        /// </summary>
        public UInt16 SrcDataTagId
        {
            get { return ColumnsData.ToUInt16(m_row["SRC_DT_TG_ID"]); }
            set { m_row["SRC_DT_TG_ID"] = value; }
        }

        /// <summary>
        /// 通知ソース情報 データID
        /// </summary>
        public UInt16 SrcDataId
        {
            get { return ColumnsData.ToUInt16(m_row["SRC_DT_ID"]); }
            set { m_row["SRC_DT_ID"] = value; }
        }

        /// <summary>
        /// 通知ソース情報 定数
        /// </summary>
        public String SrcConst
        {
            get { return ColumnsData.ToString(m_row["SRC_CNST"]); }
            set { m_row["SRC_CNST"] = value; }
        }

        /// <summary>
        /// 通知ソース情報 データタイプコード
        /// </summary>
        public UInt16 SrcDataTypeCode
        {
            get { return ColumnsData.ToUInt16(m_row["SRC_DT_TYP_CD"]); }
            set { m_row["SRC_DT_TYP_CD"] = value; }
        }

        /// <summary>
        /// 通知宛先情報 クラスコード
        /// </summary>
        public UInt16 DstClassCode
        {
            get { return ColumnsData.ToUInt16(m_row["DST_CLS_CD"]); }
            set { m_row["DST_CLS_CD"] = value; }
        }


        /// <summary>
        /// 通知宛先情報 データタグID
        /// </summary>
        public UInt16 DstDataTagId
        {
            get { return ColumnsData.ToUInt16(m_row["DST_DT_TG_ID"]); }
            set { m_row["DST_DT_TG_ID"] = value; }
        }

        /// <summary>
        /// 通知宛先情報 データID
        /// </summary>
        public UInt16 DstDataId
        {
            get { return ColumnsData.ToUInt16(m_row["DST_DT_ID"]); }
            set { m_row["DST_DT_ID"] = value; }
        }
        #endregion

        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public JobsNoticeDataColumnsData()
        {
            DataTable table;
            // Builds a table with the JOB_NTC layout so that the new row has the expected columns.
            TableDefinition.CreateDataTable(1, "JOB_NTC", out table);
            // NewRow gives a row with the table's schema that is not added to table.Rows. This
            // constructor creates no select controls and no data link helper.
            Row = table.NewRow();
            
            m_jobsData = new JobsColumnsData();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="row"> データ列 </param>
        /// <param name="dataLinkHelper"> データリンク情報のヘルパークラス </param>
        public JobsNoticeDataColumnsData(DataRow row, DataLinkHelper dataLinkHelper)
        {
            // The row is shared by reference with both select controls below, so later property
            // writes are visible to them.
            Row = row;
            m_dataLinkHelper = dataLinkHelper;
            // Source selection covers class code, data tag, data ID, constant and data type
            // columns. The class code column is passed again as the final argument.
            m_srcDataSelect = new DataSelectControl(
                                    m_row,
                                    "SRC_CLS_CD",
                                    "SRC_DT_TG_ID",
                                    "SRC_DT_ID",
                                    "SRC_CNST",
                                    "SRC_DT_TYP_CD",
                                    "SRC_CLS_CD");
            // Destination selection has no constant or data type column, so empty names are passed
            // for those two slots.
            m_dstDataSelect = new DataSelectControl(
                                    m_row,
                                    "DST_CLS_CD",
                                    "DST_DT_TG_ID",
                                    "DST_DT_ID",
                                    String.Empty,
                                    String.Empty,
                                    "DST_CLS_CD");
        }

        /// <summary>
        /// ジョブ表現通知のデータ情報取得(全件)
        /// </summary>
        /// <param name="dt"> 取得対象のデータテーブル </param>
        /// <param name="dataLinkHelper"> データリンク情報のヘルパークラス </param>
        /// <returns> データ列(全件) </returns>
        public static List<JobsNoticeDataColumnsData> GetLists(DataTable dt, DataLinkHelper dataLinkHelper = null)
        {
            // Makes one wrapper per row in table order. An empty table gives an empty list, and
            // all wrappers share the same helper, which may be null.
            List<JobsNoticeDataColumnsData> ret = new List<JobsNoticeDataColumnsData>();

            foreach (DataRow row in dt.Rows)
            {
                ret.Add(new JobsNoticeDataColumnsData(row, dataLinkHelper));
            }
            return ret;
        }

        /// <summary>
        /// ジョブ設定の初期化
        /// </summary>
        /// <param name="jobID"> ジョブID </param>
        /// <param name="jobNoticeCode"> ジョブ通知コード </param>
        /// <param name="noticeID"> 通知ID </param>
        public void InitializeData(UInt16 jobID, UInt16 jobNoticeCode, UInt16 noticeID)
        {
            // Keeps the three identifying IDs and clears every source and destination field to 0
            // or an empty string, leaving the notice with no data selected.
            JobId = jobID;
            JobNoticeCode = jobNoticeCode;
            NoticeId = noticeID;
            SrcClassCode = 0;
            SrcDataTagId = 0;
            SrcDataId = 0;
            SrcConst = String.Empty;
            SrcDataTypeCode = 0;
            DstClassCode = 0;
            DstDataTagId = 0;
            DstDataId = 0;
        }

        /// <summary>
        /// IDの変更
        /// </summary>
        /// <param name="changeIDinfo"> 変更するIDの情報のリスト </param>
        public override void ChangeID(List<ChangedIDInfo> changeIDinfo)
        {
            // The lookup may return null when the list carries no job ID changes. In that case
            // only the select controls below are updated.
            JobsChangedIDInfo jobInfo
                = JobsChangedIDInfo.GetJobsChangedIDInfo(changeIDinfo);
            if (jobInfo != null)
            {
                // The job ID is replaced only when GetNewID reports a mapping for the current
                // value. Otherwise it stays unchanged.
                if (jobInfo.GetNewID(JobId))
                {
                    JobId = jobInfo.NewJobID;
                }
            }

            // Each control rewrites the IDs in its own columns of the shared row.
            m_srcDataSelect.ChangeID(changeIDinfo);
            m_dstDataSelect.ChangeID(changeIDinfo);
        }

        /// <summary>
        /// 入力データ(数値・定数)の妥当性があるかのチェック
        /// </summary>
        /// <returns> 判定結果 </returns>
        public bool IsValidData()
        {
            // Validity depends only on whether the job data accepts this notice code, so JobsData
            // must be set first.
            return m_jobsData.IsValidNotice(JobNoticeCode);
        }

        /// <summary>
        /// 未設定データの有無があるかのチェック
        /// </summary>
        /// <returns> 判定結果 </returns>
        public bool IsUndefinedData()
        {
            // ORs the negated validity of each control, so one unset control makes the result
            // true. If the notice code is invalid, the Valid-mode list is empty and the result is
            // false.
            bool ret = false;
            List<DataSelectControl> dataSelectList
                = GetValidDataSelectControl(DataSelectMode.Valid);
            foreach (DataSelectControl selectControl in dataSelectList)
            {
                ret |= !(selectControl.IsValidData());
            }
            return ret;
        }

        /// <summary>
        /// トリガバッファリングの整合性のチェック
        /// </summary>
        /// <returns> 判定結果 </returns>
        public bool CheckTriggerBuffering()
        {
            // Always reports success.
            return true;
        }

        /// <summary>
        /// 通知ソース情報の整合性チェック
        /// </summary>
        /// <returns> 判定結果 </returns>
        public bool CheckSrcClassCode()
        {
            List<UInt16> classCode;
            // With notice code 4, class code 201 is left out of the allowed source classes: 8
            // codes instead of 9.
            if (4 != JobNoticeCode)
            {
                classCode = new List<UInt16>(9)
                {
                    1, 2, 4, 3, 101, 203, 204, 201, 206
                };
            }
            else
            {
                classCode = new List<UInt16>(8)
                {
                    1, 2, 4, 3, 101, 203, 204, 206
                };
            }

            // Snapshot of the error count. The method returns true only if no error is added after
            // this point.
            int count = m_errorInfo.Count();
            // An invalid notice code skips all source checks and counts as success.
            if (!IsValidData())
            {
                return true;
            }

            // Only a source that has been set is checked against the allowed class codes as input
            // data.
            if (m_srcDataSelect.IsValidData())
            {
                DataSelectAnalyzer dataSelectAnalyzer
                    = new DataSelectAnalyzer(m_dataLinkHelper);
                if (!dataSelectAnalyzer.CheckDataSelect(m_srcDataSelect, classCode
                                                        , null, null, DataSelectAnalyzer.DataAttr.Input))
                {
                    m_errorInfo.Add(dataSelectAnalyzer.GetErrorInfo(), this);
                }
            }

            // Runs even when the source is not set.
            CheckHighSpeedAccess(m_srcDataSelect);

            return (count == m_errorInfo.Count());
        }

        /// <summary>
        /// 通知宛先情報の整合性チェック
        /// </summary>
        /// <returns> 判定結果 </returns>
        public bool CheckDstClassCode()
        {
            // The destination is limited to class codes 1, 2 and 3, and its data ID must be one of
            // the two Output values listed below.
            List<UInt16> classCode = new List<UInt16>(3)
            {
                1, 2, 3
            };
            List<UInt16> dataID = new List<UInt16>(2)
            {
                (ushort)C.DataID.Output148,
	            (ushort)C.DataID.Output149
            };

            int count = m_errorInfo.Count();

            // Same early exit as the source check: an invalid notice code returns true without
            // checking.
            if (!IsValidData())
            {
                return true;
            }

            if (m_dstDataSelect.IsValidData())
            {
                DataSelectAnalyzer dataSelectAnalyzer
                    = new DataSelectAnalyzer(m_dataLinkHelper);
                // The third argument is null, so only class codes and data IDs restrict the
                // destination, which is checked as output data.
                if (!dataSelectAnalyzer.CheckDataSelect(m_dstDataSelect, classCode, null, dataID,
                    DataSelectAnalyzer.DataAttr.Output))
                {
                    m_errorInfo.Add(dataSelectAnalyzer.GetErrorInfo(), this);
                }
            }

            CheckHighSpeedAccess(m_dstDataSelect);

            return (count == m_errorInfo.Count());
        }

        /// <summary>
        /// 指定条件ごとのデータ異常検出時の通知操作の整合性チェック
        /// </summary>
        /// <returns> 判定結果 </returns>
        public bool CheckNoticeOperation()
        {
            int count = m_errorInfo.Count();
            if (!IsValidData())
            {
                return true;
            }

            // Comparison runs only when both sides are set. If it fails, the analyzer's own error
            // is recorded.
            if (m_srcDataSelect.IsValidData() && m_dstDataSelect.IsValidData())
            {
                DataSelectAnalyzer dataSelectAnalyzer
                    = new DataSelectAnalyzer(m_dataLinkHelper);
                if (!dataSelectAnalyzer.CheckDataCompare(m_srcDataSelect, m_dstDataSelect))
                {
                    m_errorInfo.Add(dataSelectAnalyzer.GetErrorInfo(), this);
                }
            }

            // If only one side is set, error 9474 is added with the unset side's column name. If
            // neither is set, nothing is added.
            if (m_srcDataSelect.IsValidData() && !m_dstDataSelect.IsValidData())
            {
                m_errorInfo.Add(9474, this,
                    m_dstDataSelect.ColumnName);
            }

            if (!m_srcDataSelect.IsValidData() && m_dstDataSelect.IsValidData())
            {
                m_errorInfo.Add(9474, this, 
                    m_srcDataSelect.ColumnName);
            }

            return (count == m_errorInfo.Count());
        }

        /// <summary>
        /// 項目の整合性チェック
        /// </summary>
        /// <returns> 判定結果 </returns>
        public override bool CheckValidity()
        {
            // The && short-circuits. If the destination check fails, the source and operation
            // checks do not run and their errors are not recorded.
            return CheckDstClassCode() && CheckSrcClassCode() && CheckNoticeOperation();
        }

        /// <summary>
        /// 項目のDataSelectControlを取得する。
        /// </summary>
        /// <param name="mode"> 取得モード </param>
        /// <returns> DataSelectControlリスト </returns>
        protected override List<DataSelectControl> GetValidDataSelectControl(
            DataSelectMode mode = DataSelectMode.Valid)
        {
            List<DataSelectControl> resultSelectControl = new List<DataSelectControl>();

            bool isGetSelect = true;
            // All always returns both controls. Valid returns them only when IsValidData is true,
            // and any other mode only when it is false.
            if (DataSelectMode.All != mode)
            {
                // Example: mode Valid with an invalid notice code compares false == true, which
                // gives false, so an empty list is returned.
                isGetSelect = IsValidData()
                    == (DataSelectMode.Valid == mode);
            }

            if (isGetSelect)
            {
                resultSelectControl.Add(m_srcDataSelect);
                resultSelectControl.Add(m_dstDataSelect);
            }

            return resultSelectControl;
        }

        /// <summary>
        /// 項目のDataSelectControlを取得する。（整合性チェック用）
        /// </summary>
        /// <returns> DataSelectControlリスト </returns>
        protected override List<DataSelectControl> GetValidWriteDataSelectControl()
        {
            // Narrows the Valid-mode list to the control whose column name equals the
            // destination's, so only written-to selections take part in the overwrite check.
            List<DataSelectControl> resultSelectControl = new List<DataSelectControl>();

            // 上書きチェック対象のDataSelectControlを取得
            List<DataSelectControl> controlList = GetValidDataSelectControl(DataSelectMode.Valid);
            foreach (DataSelectControl control in controlList)
            {
                // The source control's column name is compared against the destination's, so the
                // source is left out unless the two names coincide.
                if (control.ColumnName == m_dstDataSelect.ColumnName)
                {
                    resultSelectControl.Add(control);
                }
            }

            return resultSelectControl;
        }

        /// <summary>
        /// 項目のDataSelectControlは高速アクセス関連か
        /// </summary>
        /// <param name="control"> DataSelectControl </param>
        /// <returns> 判定結果 </returns>
        protected override bool IsHighSpeedAccessControl(DataSelectControl control)
        {
            bool ret = false;
            // Only when the job monitors target data does a device-tag selection count as
            // high-speed access.
            if (m_jobsData.IsMonitoringTargetDataJob())
            {
                if (control.IsDeviceTag())
                {
                    // The destination control never qualifies, even when it is a device tag.
                    if (control.ColumnName == m_srcDataSelect.ColumnName)   // ソース情報だけ
                    {
                        ret = true;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 使用定義に対するシステムバージョンを取得する
        /// <para> 使用する定義のシステムバージョンを列挙型より取得する </para>
        /// </summary>
        /// <returns> 使用定義のシステムバージョン </returns>
        public override DataVersion GetDataVersion()
        {
            // A fresh version with no function marked is returned when the condition below does
            // not hold.
            DataVersion dataVersion = new DataVersion();

            // システム変数IDが一致する値(100～147)が設定されている場合、
            // ラベル送信システムバージョンに反映
            if (m_srcDataSelect.IsSystemVariables())
            {
                // Both bounds are inclusive. Only the source selection is examined; the
                // destination plays no part in the version.
                if ((C.SystemVarID.SendLabelCondition <= m_srcDataSelect.DataId) &&
                    (m_srcDataSelect.DataId <= C.SystemVarID.SendLabelConditionMaxID))
                {
                    dataVersion.SetUsedFuncion(DataVersion.FunctionNo.SendLabel);
                }
            }

            return dataVersion;
        }

        #endregion
    }
}
