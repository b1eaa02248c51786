/*
 * Turns each row of the DB_BUF table in the project DataSet into flat properties for CSV export,
 * merging in the child rows from DB_BUF_REQ and DB_BUF_NTC that share its DB_BUF_ID. InitInfo sets
 * the directory count to 1. ChangeDirectory records the DB_BUF row count in m_numOfRow and returns
 * the root path. SetProperty fills the properties from the row at m_nowRowIndex: it copies the six
 * parent columns, then SetPropertyRequest and SetPropertyNotice zero their groups and overwrite
 * them from each matching child row, chosen by its code column. Tag and data IDs from child rows
 * are stored as the values InfoID2Order returns, not as read.
 */
namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
    using System.Data;
    using System.Linq;

    /// <summary>
    /// CSV出力用・DB通信バッファ情報プロパティクラス
    /// </summary>
    /// <remarks>
    /// DataSetのDBBuffer情報から出力に必要なデータを取り出し、CSV出力用クラスのプロパティに代入する。<br />
    /// DB_BUF_REQ、DB_BUF_NTCはDBBufferに1:Nがありうるにもかかわらず、CSVには
    /// DB_BUF_IDを含んでいないので、データはすべて付属情報として持ったまま対応する親情報を返す。<br />
    /// 例えばDB_BUFのDB_BUF_NO=1に対し、DB_BUF_REQが2行あった場合、DB_BUFを2行用意して、<br />
    /// ResendRequestClassCodeとClearRequestClassCodeに違うデータをMapして返す。
    /// </remarks>
	internal class InfoDbBuffer : InfoBase
    {
        #region プロパティ定義
        
        /// <summary>
        /// データバッファNo
        /// </summary>
        internal ushort DbBufferId{get; private set;}
        
        /// <summary>
        /// DB通信状態フラグ
        /// </summary>
        internal ushort DbBufferFlg {get; private set;}

        /// <summary>
        /// DB通信バッファ名
        /// </summary>
        internal string DbBufferName {get; private set;}
        
        /// <summary>
        /// DB通信バッファサイズ
        /// </summary>
        internal ushort DbBufferSize {get; private set;}
        
        /// <summary>
        /// 再送先頭ポイント計画フラグ
        /// </summary>
        internal ushort ResendPlanFlg {get; private set;}

        /// <summary>
        /// リカバリー時挙動区分
        /// </summary>
        internal ushort RecoveryBehaviorCode {get; private set;}
        
        /// <summary>
        /// 再送リクエストのデータ情報（入力データクラス）
        /// </summary>
        internal ushort ResendRequestClassCode {get; private set;}

        /// <summary>
        /// Holds InfoID2Order.GetTagOrder of the REQ_DT_TG_ID from the DB_BUF_REQ row with REQ_CD
        /// 1, or 0 when the buffer has no such row.
        /// </summary>
        internal ushort ResendRequestDataTagId {get; private set;}

        /// <summary>
        /// Holds InfoID2Order.GetDataOrder of that same row's class, raw tag and data IDs, or 0
        /// when no row has REQ_CD 1.
        /// </summary>
        internal ushort ResendRequestDataId {get; private set;}

        /// <summary>
        /// クリアリクエストのデータ情報（入力データクラス）
        /// </summary>
        internal ushort ClearRequestClassCode {get; private set;}

        /// <summary>
        /// Filled like the resend tag value, but from the DB_BUF_REQ row with REQ_CD 2; 0 when
        /// there is none.
        /// </summary>
        internal ushort ClearRequestDataTagId {get; private set;}

        /// <summary>
        /// Converted data value from the REQ_CD 2 row, or 0 when the buffer has no clear request.
        /// </summary>
        internal ushort ClearRequestDataId {get; private set;}

        /// <summary>
        /// 状態値通知
        /// </summary>
        internal ushort StatusNoticeClassCode {get; private set;}

        /// <summary>
        /// This tag value and StatusNoticeDataId come from the DB_BUF_NTC row with DB_BUF_NTC_CD 1,
        /// converted through InfoID2Order; both stay 0 when that row is absent.
        /// </summary>
        internal ushort StatusNoticeDataTagId {get; private set;}

        internal ushort StatusNoticeDataId {get; private set;}

        /// <summary>
        /// 件数値通知情報
        /// </summary>
        internal ushort NumNoticeClassCode {get; private set;}

        /// <summary>
        /// Filled from the DB_BUF_NTC row with code 2, otherwise 0.
        /// </summary>
        internal ushort NumNoticeDataTagId {get; private set;}

        internal ushort NumNoticeDataId {get; private set;}

        /// <summary>
        /// Full状態値通知情報
        /// </summary>
        internal ushort FullNoticeClassCode {get; private set;}

        /// <summary>
        /// Filled from the DB_BUF_NTC row with code 3, otherwise 0.
        /// </summary>
        internal ushort FullNoticeDataTagId {get; private set;}

        internal ushort FullNoticeDataId {get; private set;}

        /// <summary>
        /// 使用率通知
        /// </summary>
        internal ushort UseRateNoticeClassCode {get; private set;}

        /// <summary>
        /// Filled from the DB_BUF_NTC row with code 4, otherwise 0.
        /// </summary>
        internal ushort UseRateNoticeDataTagId {get; private set;}

        internal ushort UseRateNoticeDataId {get; private set;}

        #endregion

        #region 初期化処理
        
        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="projectData">DataSetプロジェクト情報</param>
        internal override void InitInfo(DataSet projectData)
        {
            // The base call runs first. This class reads m_projectData in every other method but
            // never assigns it.
            base.InitInfo(projectData);

            // 子を持たないので1行のみ指定
            this.m_numOfDir = 1;
        }
        
        #endregion

        #region ディレクトリ変更処理
        
        /// <summary>
        /// ディレクトリ変更処理
        /// </summary>
        /// <returns>相対パス（ルート固定）</returns>
        internal override string ChangeDirectory()
        {
            // m_numOfRow counts one per DB_BUF row, and child request or notice rows do not add to
            // it. The DataSet must contain a DB_BUF table, or reading Rows fails.
            this.m_numOfRow = this.m_projectData.Tables["DB_BUF"].Rows.Count;

            // 相対パスはCSV出力定義に決めた通りにルートに設定
            return MakeRelativePathRoot();
        }
        
        #endregion

        #region プロパティセット処理
        
        /// <summary>
        /// プロパティセット処理
        /// </summary>
        internal override void SetProperty()
        {
            // Only the row at m_nowRowIndex is read, so that index must lie between 0 and
            // Rows.Count - 1. Field<ushort> needs each column to hold a ushort, and a DBNull or a
            // value of another type throws InvalidCastException. A DBNull name becomes an empty
            // string through ToString.
            DataRowCollection rows = this.m_projectData.Tables["DB_BUF"].Rows;
            
            // DB通信バッファID
            this.DbBufferId = rows[this.m_nowRowIndex].Field<ushort>("DB_BUF_ID");

            // DB通信状態フラグ
            this.DbBufferFlg = rows[this.m_nowRowIndex].Field<ushort>("DB_BUF_FG");

            // DB通信バッファ名
            this.DbBufferName = rows[this.m_nowRowIndex]["DB_BUF_NM"].ToString();

            // DB通信バッファサイズ
            this.DbBufferSize = rows[this.m_nowRowIndex].Field<ushort>("DB_BUF_SZ");

            // 再送先頭ポイント計画フラグ
            this.ResendPlanFlg = rows[this.m_nowRowIndex].Field<ushort>("RSND_PLN_FG");

            // リカバリー時挙動区分
            this.RecoveryBehaviorCode = rows[this.m_nowRowIndex].Field<ushort>("RCVRY_BHVR_CD");

            // Must run after DbBufferId is assigned, because both child lookups filter on it.
            this.SetPropertyRequest(this.DbBufferId);

            // Properties not matched by a child row are reset to 0 for each row.
            this.SetPropertyNotice(this.DbBufferId);
        }

        /// <summary>
        /// プロパティセット処理（リクエスト）
        /// </summary>
        /// <param name="dbBufNo">DB通信バッファID</param>
        private void SetPropertyRequest(ushort dbBufNo)
        {
            // 対象となる情報を抽出
            var result =
                m_projectData.Tables["DB_BUF_REQ"]
                .AsEnumerable()
                .Select(row => new {
                    row,
                    colDBBufNo = row.Field<ushort>("DB_BUF_ID")
                })
                .Where(c => c.colDBBufNo == dbBufNo)
                .Select(c => c.row);

            ushort colReqCls;
            ushort colReqTag;
            ushort colReqTagOrder;
            ushort colReqData;
            ushort colReqDataOrder;
            ushort colReqCode;

            // Reset first because the properties keep their values between calls. Without this, a
            // buffer with no request rows would export the values set for the previous DB_BUF row.
            this.ResendRequestClassCode = this.ResendRequestDataTagId = this.ResendRequestDataId = 0;
            this.ClearRequestClassCode = this.ClearRequestDataTagId = this.ClearRequestDataId = 0;

            // The deferred query runs here and visits rows in table order, so a later row with the
            // same REQ_CD overwrites an earlier one. Example: rows (REQ_CD 1, class 5) then
            // (REQ_CD 1, class 7) leave ResendRequestClassCode at 7.
            foreach (DataRow drNest in result)
            {
                colReqCls = drNest.Field<ushort>("REQ_CLS_CD");
                colReqTag = drNest.Field<ushort>("REQ_DT_TG_ID");
                colReqTagOrder = InfoID2Order.GetTagOrder(colReqTag);
                colReqData = drNest.Field<ushort>("REQ_DT_ID");
                // The data conversion is given the raw tag ID together with the class and data
                // IDs, not the converted tag value.
                colReqDataOrder = InfoID2Order.GetDataOrder(colReqCls, colReqTag, colReqData);
                colReqCode = drNest.Field<ushort>("REQ_CD");

                // REQ_CD 1 fills the resend group and 2 fills the clear group. Any other code
                // leaves both groups as they are.
                switch (colReqCode)
                {
                    case 1:
                        // 再送
                        this.ResendRequestClassCode = colReqCls;
                        this.ResendRequestDataTagId = colReqTagOrder;
                        this.ResendRequestDataId = colReqDataOrder;
                        break;
                    case 2:
                        // クリア
                        this.ClearRequestClassCode = colReqCls;
                        this.ClearRequestDataTagId = colReqTagOrder;
                        this.ClearRequestDataId = colReqDataOrder;
                        break;
                    default:
                        // 対象外
                        break;
                }
            }
        }

        /// <summary>
        /// プロパティセット処理（通知）
        /// </summary>
        /// <param name="dbBufNo">DB通信バッファID</param>
        private void SetPropertyNotice(ushort dbBufNo)
        {
            // 対象となる情報を抽出
            var result =
                m_projectData.Tables["DB_BUF_NTC"]
                .AsEnumerable()
                .Select(row => new {
                    row,
                    colDBBufNo = row.Field<ushort>("DB_BUF_ID")
                })
                .Where(c => c.colDBBufNo == dbBufNo)
                .Select(c => c.row);

            ushort coButNtClass;
            ushort coButNtTag;
            ushort coButNtTagOrder;
            ushort coButNtData;
            ushort coButNtDataOrder;
            ushort coButNtCode;

            // All four notice groups are zeroed so that a buffer with no matching DB_BUF_NTC row
            // exports 0 for each of them.
            this.StatusNoticeClassCode = this.StatusNoticeDataTagId = this.StatusNoticeDataId = 0;
            this.NumNoticeClassCode = this.NumNoticeDataTagId = this.NumNoticeDataId = 0;
            this.FullNoticeClassCode = this.FullNoticeDataTagId = this.FullNoticeDataId = 0;
            this.UseRateNoticeClassCode = this.UseRateNoticeDataTagId = this.UseRateNoticeDataId = 0;

            // Codes outside 1 to 4 are skipped, and a later row with the same code overwrites an
            // earlier one. Example: rows with codes 1 and 4 fill the status and use-rate groups
            // and leave the count and full groups at 0.
            foreach (DataRow drNest in result)
            {
                coButNtClass = drNest.Field<ushort>("NTC_CLS_CD");
                coButNtTag = drNest.Field<ushort>("NTC_DT_TG_ID");
                coButNtTagOrder = InfoID2Order.GetTagOrder(coButNtTag);
                coButNtData = drNest.Field<ushort>("NTC_DT_ID");
                coButNtDataOrder = InfoID2Order.GetDataOrder(coButNtClass, coButNtTag, coButNtData);
                coButNtCode = drNest.Field<ushort>("DB_BUF_NTC_CD");

                switch (coButNtCode)
                {
                    case 1:
                        // 状態値
                        this.StatusNoticeClassCode = coButNtClass;
                        this.StatusNoticeDataTagId = coButNtTagOrder;
                        this.StatusNoticeDataId = coButNtDataOrder;
                        break;
                    case 2:
                        // 件数値
                        this.NumNoticeClassCode = coButNtClass;
                        this.NumNoticeDataTagId = coButNtTagOrder;
                        this.NumNoticeDataId = coButNtDataOrder;
                        break;
                    case 3:
                        // Full状態値
                        this.FullNoticeClassCode = coButNtClass;
                        this.FullNoticeDataTagId = coButNtTagOrder;
                        this.FullNoticeDataId = coButNtDataOrder;
                        break;
                    case 4:
                        // 使用率
                        this.UseRateNoticeClassCode = coButNtClass;
                        this.UseRateNoticeDataTagId = coButNtTagOrder;
                        this.UseRateNoticeDataId = coButNtDataOrder;
                        break;
                    default:
                        // 対象外
                        break;
                }
            }
        }
		#endregion
    }
}
