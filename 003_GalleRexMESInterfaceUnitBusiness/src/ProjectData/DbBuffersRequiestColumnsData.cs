/*
 * Wraps one DB_BUF_REQ row and exposes its buffer ID, request code and three request data
 * selection columns as ushort properties that read and write the row directly. Checks and
 * corrections depend on the owning buffer held in DbBuffersData. When the request code is 1 and
 * that buffer's ResendPlanFlg is 1, any request data selection is reported and cleared. Validity
 * checks, ID changes and the list of data select controls all go through the single
 * DataSelectControl the row constructor builds over the request columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// ＤＢバッファ要求カラムデータクラス
    /// </summary>
    internal class DbBuffersRequiestColumnsData : ColumnsData
    {
        #region メンバ変数
        /// <summary>
        /// ＤＢバッファ情報
        /// </summary>
        private DbBuffersColumnsData m_dbBuffersData;

        /// <summary>
        /// 要求データ選択制御
        /// </summary>
        private DataSelectControl m_requiestDataSelect;
        #endregion

        #region プロパティ

        /// <summary>
        /// ＤＢバッファ情報
        /// </summary>
        public DbBuffersColumnsData DbBuffersData
        {
            get { return m_dbBuffersData; }
            set { m_dbBuffersData = value; }
        }

        /// <summary>
        /// ＤＢバッファＩＤ
        /// </summary>
        public ushort DbBufferId
        {
            get { return ToUInt16(m_row["DB_BUF_ID"]); }
            set { m_row["DB_BUF_ID"] = value; }
        }

        /// <summary>
        /// 要求コード
        /// </summary>
        public ushort RequestCode
        {
            get { return ToUInt16(m_row["REQ_CD"]); }
            set { m_row["REQ_CD"] = value; }
        }

        /// <summary>
        /// 要求データクラスコード
        /// </summary>
        public ushort RequestClassCode
        {
            get { return ToUInt16(m_row["REQ_CLS_CD"]); }
            set { m_row["REQ_CLS_CD"] = value; }
        }

        /// <summary>
        /// 要求データ対象ＩＤ
        /// </summary>
        public ushort RequestDataTagId
        {
            get { return ToUInt16(m_row["REQ_DT_TG_ID"]); }
            set { m_row["REQ_DT_TG_ID"] = value; }
        }

        /// <summary>
        /// 要求データＩＤ
        /// </summary>
        public ushort RequestDataId
        {
            get { return ToUInt16(m_row["REQ_DT_ID"]); }
            set { m_row["REQ_DT_ID"] = value; }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// コンストラクタ（初期値ロード用）
        /// </summary>
        public DbBuffersRequiestColumnsData()
        {
            DataTable dtWk;
            TableDefinition.CreateDataTable(1, "DB_BUF_REQ", out dtWk);
            // Builds a detached blank row from the DB_BUF_REQ definition, so default values can be
            // loaded without touching a table.
            Row = dtWk.NewRow();

            m_dbBuffersData = new DbBuffersColumnsData();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="row">行情報</param>
        /// <param name="dataLinkHelper">データ联动支援クラス</param>
        public DbBuffersRequiestColumnsData(DataRow row, DataLinkHelper dataLinkHelper)
        {
            Row = row;
            m_dataLinkHelper = dataLinkHelper;
            // Only this constructor builds the data select control, which reads REQ_CLS_CD,
            // REQ_DT_TG_ID and REQ_DT_ID of the same row. It does not set m_dbBuffersData, so
            // DbBuffersData must be assigned before any check that reads ResendPlanFlg or
            // IsValidRequest.
            m_requiestDataSelect = new DataSelectControl(m_row, "REQ_CLS_CD", "REQ_DT_TG_ID", "REQ_DT_ID", string.Empty, string.Empty, "REQ_CLS_CD");
        }

        /// <summary>
        /// リストに変換
        /// </summary>
        /// <param name="dt">データ</param>
        /// <param name="dataLinkHelper">データ联动支援クラス</param>
        /// <returns>データリスト</returns>
        public static List<DbBuffersRequiestColumnsData> GetLists(DataTable dt, DataLinkHelper dataLinkHelper)
        {
            List<DbBuffersRequiestColumnsData> lists = new List<DbBuffersRequiestColumnsData>();
            foreach (DataRow row in dt.Rows)
            {
                lists.Add(new DbBuffersRequiestColumnsData(row, dataLinkHelper));
            }
            return lists;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="dbBufferID">DBバッファのID</param>
        /// <param name="requestCode">要求コード</param>
        public void InitializeData(UInt16 dbBufferID, UInt16 requestCode)
        {
            // Keeps the given buffer ID and request code and sets all three selection columns to
            // 0.
            DbBufferId = dbBufferID;
            RequestCode = requestCode;
            RequestClassCode = 0;
            RequestDataTagId = 0;
            RequestDataId = 0;
        }

        public override bool CheckCompatibilityAndCorrectData()
        {
            // Success means the shared error list did not grow, so errors already in it do not
            // make this return false.
            int errorCount = m_errorInfo.Count();

            if ((1 == RequestCode) && (1 == m_dbBuffersData.ResendPlanFlg))
            {
                if (false == m_requiestDataSelect.IsNon())
                {
                    // The error is recorded first, then OptimaizeData clears the selection under
                    // the same condition, so the data is corrected as well as reported.
                    m_errorInfo.Add(9586, this, m_requiestDataSelect.ColumnName);
                    OptimaizeData();
                }
            }

            return errorCount == m_errorInfo.Count();
        }

        /// <summary>
        /// ID変更処理
        /// </summary>
        /// <param name="changeIDinfo">ID変更情報</param>
        public override void ChangeID(List<ChangedIDInfo> changeIDinfo)
        {
            m_requiestDataSelect.ChangeID(changeIDinfo);
        }

        public bool IsValidData()
        {
			// Validity comes from the owning buffer, not from this row.
			return m_dbBuffersData.IsValidRequest();
        }

        #region データチェック

        public bool CheckRequestClassCode()
        {
            int errorCount = m_errorInfo.Count();

			List<ushort> requestClassList = new List<ushort>()
            {
                (ushort)DataAttributes.DataSelect.DataSelectClassification.ACTPARAM,
                (ushort)DataAttributes.DataSelect.DataSelectClassification.ACTUAL,
                (ushort)DataAttributes.DataSelect.DataSelectClassification.VARIABLE,
            };
			List<ushort> requestTagList = new List<ushort>()
            {
                (ushort)DataAttributes.DataSelect.DataSelectTag.NON,
                (ushort)DataAttributes.DataSelect.DataSelectTag.SELECT_ACTPARAM_TAG,
                (ushort)DataAttributes.DataSelect.DataSelectTag.SELECT_ACTUAL_TAG,
                (ushort)DataAttributes.DataSelect.DataSelectTag.SELECT_ACTUAL_PARAM_TAG,
                (ushort)DataAttributes.DataSelect.DataSelectTag.CONSTANT,
                (ushort)DataAttributes.DataSelect.DataSelectTag.GLOBAL_VARIABLE,
                (ushort)DataAttributes.DataSelect.DataSelectTag.SYSTEM_VARIABLE,
                (ushort)DataAttributes.DataSelect.DataSelectTag.GLOBAL_TRACE,
            };

            DataSelectAnalyzer analyzer = new DataSelectAnalyzer(m_dataLinkHelper);

            // The selection must use one of the three listed classes and one of the listed tags,
            // checked as an output target. On failure the analyzer's own error info is added.
            bool isResult = analyzer.CheckDataSelect(m_requiestDataSelect, requestClassList, requestTagList, null, DataSelectAnalyzer.DataAttr.Output);

            if (false == isResult)
            {
                m_errorInfo.Add(analyzer.GetErrorInfo(), this);
            }

            return errorCount == m_errorInfo.Count();
        }

        public override bool CheckValidity()
        {
            return this.CheckRequestClassCode();
        }

        #endregion

        protected override List<DataSelectControl> GetValidDataSelectControl(DataSelectMode mode = DataSelectMode.Valid)
        {
            List<DataSelectControl> list = new List<DataSelectControl>();

            bool isAdd = true;
            if (DataSelectMode.NoLimit != mode)
            {
                // NoLimit always adds the control. Valid adds it when IsValidData is true, and any
                // other mode adds it only when IsValidData is false. Example: mode Valid with an
                // invalid buffer gives false == true, so the list stays empty.
                isAdd = IsValidData() == (DataSelectMode.Valid == mode);
            }

            if (isAdd)
            {
                list.Add(m_requiestDataSelect);
            }

            return list;
        }

        protected override List<DataSelectControl> GetValidWriteDataSelectControl()
        {
            // Write targets are the same controls as the valid selection, using the default Valid
            // mode.
            return GetValidDataSelectControl();
        }

        public override void OptimaizeData()
        {
            if ((1 == RequestCode) && (1 == m_dbBuffersData.ResendPlanFlg))
            {
                // Rewrites the row through InitializeData with its own buffer ID and code, so only
                // the selection columns are zeroed.
                InitializeData(DbBufferId, RequestCode);
            }

            return;
        }

        #endregion
    }
}
