/*
 * Turns each imported DB_BUFFER row into two request entries, one for the resend request and one
 * for the clear request, each tagged with a code from DataCode.DbBufferRequestCode. InitInfo
 * builds this derived table and a sorted view over it, then sets the row count from the view.
 * SetProperty reads the buffer number, request code and request text from the view row at the
 * current index, so entries come out in sorted order rather than file order.
 */
using System;
using System.Data;

using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    internal class InfoPjdDbBuffersRequest : InfoBase
    {
        #region メンバ変数
        private DataTable m_dtDbBufferRequest = null;
        private DataView m_viewDbBufferRequest = null;

        private string COLNAME_DB_BUF_ID = "DB_BUF_ID";
        private string COLNAME_REQUEST_CODE = "REQUEST_CODE";
        private string COLNAME_REQUEST = "REQUEST";
        #endregion
        
        #region メンバ変数
        internal string DbBufferNo;
        internal string RequestCode;
        internal CData Request;
        #endregion

        internal override void InitInfo()
        {
            base.InitInfo();
            InitDbBufferRequestView();
            // There are two entries per buffer row, so three DB_BUFFER rows give a count of six,
            // and no imported DB_BUFFER data gives zero.
            m_numOfRow = m_viewDbBufferRequest.Count;
        }

        #region 表初期化
        /// <summary>
        /// 表初期化
        /// </summary>
        private void InitDbBufferRequestView()
        {
            //■バッファ番号ごとのRESEND_REQUEST,CLEAR_REQUESTを取得する
            //バッファ番号と要求コードから要求を特定できる表を作る
            m_dtDbBufferRequest = new DataTable();
            m_dtDbBufferRequest.Columns.Add(COLNAME_DB_BUF_ID, typeof(string));     //バッファ番号
            m_dtDbBufferRequest.Columns.Add(COLNAME_REQUEST_CODE, typeof(UInt16));  //要求コード：Resend1 Clear2
            m_dtDbBufferRequest.Columns.Add(COLNAME_REQUEST, typeof(string));       //要求：ドメイン

            //データテーブル取得
            DataTable dtDBBuffer;
            CSVDataTableManager.Instance.GetCSVDataList(CSVExDefine.FID.DB_BUFFER, out dtDBBuffer);

            foreach (DataRow dr in dtDBBuffer.Rows)
            {
                //Resend要求
                DataRow drNew = m_dtDbBufferRequest.NewRow();
                drNew[COLNAME_DB_BUF_ID] = dr["DB BUFFER NO"].ToString();
                drNew[COLNAME_REQUEST_CODE] = (UInt16)DataCode.DbBufferRequestCode.Resend;
                drNew[COLNAME_REQUEST] = dr["RESEND REQUEST"].ToString();
                m_dtDbBufferRequest.Rows.Add(drNew);

                //Clear要求
                DataRow drNew2 = m_dtDbBufferRequest.NewRow();
                drNew2[COLNAME_DB_BUF_ID] = dr["DB BUFFER NO"].ToString();
                drNew2[COLNAME_REQUEST_CODE] = (UInt16)DataCode.DbBufferRequestCode.Clear;
                drNew2[COLNAME_REQUEST] = dr["CLEAR REQUEST"].ToString();
                m_dtDbBufferRequest.Rows.Add(drNew2);
            }

            m_viewDbBufferRequest = new DataView(m_dtDbBufferRequest);
            // Buffer numbers are stored as strings and sort as text, so "10" comes before "2".
            // Within one buffer, the two entries sort numerically by their UInt16 request code.
            m_viewDbBufferRequest.Sort = string.Format("{0},{1}", COLNAME_DB_BUF_ID, COLNAME_REQUEST_CODE);
        }
        #endregion

        internal override void SetProperty()
        {
            DbBufferNo = m_viewDbBufferRequest[m_nowRowIndex].Row[COLNAME_DB_BUF_ID].ToString();
            // Field<UInt16> matches the UInt16 type given to this column when the table was built.
            RequestCode = m_viewDbBufferRequest[m_nowRowIndex].Row.Field<UInt16>(COLNAME_REQUEST_CODE).ToString();
            Request = new CData(m_viewDbBufferRequest[m_nowRowIndex].Row[COLNAME_REQUEST].ToString());
        }
    }
}
