/*
 * Runs an edit session over one job's DB buffering settings on the shared ProjectDataManager. Init
 * opens a project data transaction and switches the add-in data access mode to edit. It then
 * returns the job row and its notice rows as two converted tables in a DataSet. SetData writes
 * those tables back inside the open transaction, Commit writes them and commits, and Cancel rolls
 * back; Commit and Cancel also return the access mode to display. The check and judgement methods
 * pass their arguments straight to CommonCheckIF.
 */
using System.Data;

using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;

using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;


namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    /// <summary>
    /// DBバッファリング設定画面のIF定義
    /// </summary>
    static public class DBBufferingRoutineFormIF
    {
        #region 初期処理
        /// <summary>
        /// データ更新開始
        /// </summary>
        /// <param name="jobID">取得対象のJobID</param>
        /// <param name="ds">データの格納用</param>
        /// <returns>true:データ更新開始成功 / false:データ更新開始失敗</returns>
        static public bool Init(ushort jobID, out DataSet ds)
        {
            // A new DataSet is created for each call, so the caller receives only the
            // JOBS_DB_BUFFERING and JOB_NTC tables added below; SetData and Commit later look the
            // tables up by these same names.
            ds = new DataSet();

            ProjectDataManager pm = BusinessManager.Instance().ProjectDataManager;
            // The transaction begun here is still open when Init returns, and Commit or Cancel in
            // this class ends it. Calling Init twice without one of them would begin a second
            // transaction on the same shared manager.
            pm.BeginProjectDataTransaction();

            //入力補助対応  データアクセスモードを編集に設定する
            AMDataAddressIF.StartEdit(AddinLayer.Common.TAUse.Control);


            JobsHelper jbhlp = new JobsHelper(pm);

            DataTable src = new DataTable();
            DataTable dst = new DataTable();

            // Each table goes through the same three steps: fetch the raw rows, create an empty
            // target table from the definition named by the string, then map the source rows into
            // it with CommonConvert.
            jbhlp.GetJobData(jobID, out src);
            TableDefinition.CreateDataTable((ushort)2, "JOBS_DB_BUFFERING", out dst);
            BLInterfaceHelper.CommonConvert(src, ref dst);
            // A copy of the converted table is added, so the DataSet holds its own table and does
            // not share dst, which the next step replaces.
            ds.Tables.Add(dst.Copy());

            // The notice rows are fetched with the job id plus the fixed value 4, the same
            // arguments GetData passes.
            jbhlp.GetJobNoticeData(jobID, (ushort)4, out src);
            TableDefinition.CreateDataTable((ushort)2, "JOB_NTC", out dst);
            BLInterfaceHelper.CommonConvert(src, ref dst);
            ds.Tables.Add(dst.Copy());

            return true;
        }
        #endregion

        #region データ取得
        /// <summary>
        /// 対象のJobIDをもとにデータを取得
        /// </summary>
        /// <param name="jobID">取得対象のJobID</param>
        /// <param name="ds">データの格納用</param>
        /// <returns>true:取得成功 / false:取得失敗</returns>
        static public bool GetData(ushort jobID, out DataSet ds)
        {
            // Reloads the same two tables as Init with identical arguments, but it neither begins
            // a transaction nor changes the data access mode.
            ds = new DataSet();

            ProjectDataManager pm = BusinessManager.Instance().ProjectDataManager;
            JobsHelper jbhlp = new JobsHelper(pm);

            DataTable src = new DataTable();
            DataTable dst = new DataTable();

            jbhlp.GetJobData(jobID, out src);
            TableDefinition.CreateDataTable((ushort)2, "JOBS_DB_BUFFERING", out dst);
            BLInterfaceHelper.CommonConvert(src, ref dst);
            ds.Tables.Add(dst.Copy());

            jbhlp.GetJobNoticeData(jobID, (ushort)4, out src);
            TableDefinition.CreateDataTable((ushort)2, "JOB_NTC", out dst);
            BLInterfaceHelper.CommonConvert(src, ref dst);
            ds.Tables.Add(dst.Copy());

            return true;
        }
        #endregion

        #region データ設定
        /// <summary>
        /// DBへの反映処理
        /// </summary>
        /// <param name="jobID">反映対象のJobID</param>
        /// <param name="ds">反映用データ</param>
        /// <returns>true:反映成功 / false:反映失敗</returns>
        static public bool SetData(ushort jobID, DataSet ds)
        {
            ProjectDataManager pm = BusinessManager.Instance().ProjectDataManager;
            JobsHelper jbhlp = new JobsHelper(pm);

            DataTable src = new DataTable();

            // The DataTableCollection indexer returns null for a name it does not contain, and
            // that null would be passed on to SetJobData as is.
            src = ds.Tables["JOBS_DB_BUFFERING"];
            // SetData calls no commit itself, so these writes stay pending in the transaction
            // opened by Init until Commit or Cancel.
            jbhlp.SetJobData(src);

            src = ds.Tables["JOB_NTC"];
            jbhlp.SetJobNoticeData(src);

            return true;
        }

        /// <summary>
        /// DBへの反映処理して保存
        /// </summary>
        /// <param name="jobID">反映対象のJobID</param>
        /// <param name="ds">反映用データ</param>
        /// <returns>true:ファイル保存成功 / false:ファイル保存失敗</returns>
        static public bool Commit(ushort jobID, DataSet ds)
        {
            // Commit performs the same two writes as SetData before committing, so the caller can
            // hand over the final DataSet without calling SetData first.
            ProjectDataManager pm = BusinessManager.Instance().ProjectDataManager;
            JobsHelper jbhlp = new JobsHelper(pm);
            ProjectDataHelper pmhlp = new ProjectDataHelper(pm);

            DataTable src = new DataTable();

            src = ds.Tables["JOBS_DB_BUFFERING"];
            jbhlp.SetJobData(src);

            src = ds.Tables["JOB_NTC"];
            jbhlp.SetJobNoticeData(src);

            bool isSave;
            pm.CommitProjectDataTransaction(out isSave);

            // The last-updated date is stamped only when the commit reports a save. The access
            // mode is switched back afterwards whether or not a save took place.
            if (isSave)
            {
                pmhlp.SetLastUpdatedDate();
            }

            //入力補助対応  データアクセスモードを表示に戻す
            AMDataAddressIF.FinishEdit(AddinLayer.Common.TAUse.Control);

            return true;
        }
        #endregion

        #region データ更新取消
        /// <summary>
        /// データ更新取消
        /// </summary>
        /// <returns>true:データ更新取消成功 / false:データ更新取消失敗</returns>
        static public bool Cancel()
        {
            ProjectDataManager pm = BusinessManager.Instance().ProjectDataManager;
            // The rollback discards every write since Init, including any SetData calls. The
            // access mode is then reverted with CancelEdit, not the FinishEdit that Commit uses.
            pm.RollbackProjectDataTransaction();

            //入力補助対応  データアクセスモードを表示に戻す
            AMDataAddressIF.CancelEdit(AddinLayer.Common.TAUse.Control);

            return true;
        }
        #endregion



        #region DBバッファリング整合性NGチェック
        /// <summary>
        /// DBバッファリング設定整合性NGチェック
        /// 保持属性がシフトレジスタ型以外の保持属性を選択している場合のチェック
        /// </summary>
        /// <param name="jobID">チェック対象のJobID</param>
        /// <param name="ds">エラー時のエラー内容</param>
        /// <returns>true:対象JobがValid / false:対象JobがInvalid</returns>
        public static bool CheckValidDbBuffering(ushort jobID, out DataSet ds)
        {
            // Pass-through: ds and the result are exactly what CommonCheckIF returns for this job.
            return CommonCheckIF.CheckValidDbBuffering(jobID, out ds);
        }


        #endregion DBバッファリング整合性NGチェック

        #region DBバッファリングNotice設定値不正チェック

        /// <summary>
        /// DBバッファリングの通知設定が以下の条件を満たしていることのチェック
        /// ・通知IDが存在する
        /// ・通知IDが一つしか選択されていない
        /// ・IDのフィールドビットが通知IDのフィールドビットと同じ
        /// ・IDの型名が通知IDの型名と同じ
        /// ・条件式がOFFの場合に条件式の属性設定がOFF、またはSNDM2に設定されているか
        /// </summary>
        /// <param name="jobID">チェック対象のJobID</param>
        /// <param name="ds">エラー時のエラー内容</param>
        /// <returns>true:対象の通知設定がOK / false:通知設定NGあり</returns>
        public static bool CheckDbBufferingNotice(ushort jobID, out DataSet ds)
        {
            // Pass-through to the CommonCheckIF check of the same name. ds carries whatever error
            // details that check fills.
            return CommonCheckIF.CheckDbBufferingNotice(jobID, out ds);
        }

        #endregion DBバッファリングNotice設定値不正チェック

        #region DBトリガバッファリング整合性NGチェック

        /// <summary>
        /// トリガバッファリング設定の整合性NGチェック
        /// JobsのDBバッファリング設定画面が選択肢としてつける属性かどうかのチェック
        /// </summary>
        /// <param name="jobID">チェック対象のJobID</param>
        /// <param name="ds">エラー時のエラー内容</param>
        /// <returns>true:対象JobのトリガバッファリングがValid / false:対象JobのトリガバッファリングがInvalid</returns>
        public static bool CheckValidTriggerBuffering(ushort jobID, out DataSet ds)
        {
            // Pass-through to CommonCheckIF with the same job id. The result and ds come from
            // there unchanged.
            return CommonCheckIF.CheckValidTriggerBuffering(jobID, out ds);
        }
        #endregion DBトリガバッファリング整合性NGチェック

        #region トリガバッファリングトリガ属性設定不正チェック

        /// <summary>
        /// トリガバッファリングのトリガ属性設定をチェック
        /// ・変更確認要求で対象のデバイスが態勢UNITでない
        /// ・トリガ属性設定が以下の想定通りの属性になっていない
        ///   操作盤へ設定 フィールド属性/リードだけ
        ///   操作盤から取得 フィールド属性/ライトだけ
        ///   生産システムへ設定 RNWM/ライトだけ
        ///   生産システムから取得 「WNRM/ライトのみ」または「WTRG/ライトのみ」
        /// </summary>
        /// <param name="jobID">チェック対象のJobID</param>
        /// <param name="ds">エラー時のエラー内容</param>
        /// <returns>true:対象参照要因のトリガ属性設定がOK / false:トリガ属性設定NGあり</returns>
        public static bool CheckTriggerAccessTypeCode(ushort jobID, out DataSet ds)
        {
            // Pass-through to CommonCheckIF. The result and error DataSet are returned unchanged.
            return CommonCheckIF.CheckTriggerAccessTypeCode(jobID, out ds);
        }

        #endregion
        #region Jobの定義情報チェック
        /// <summary>
        ///Jobの定義情報チェック
        ///ただし画面依存のチェックは当関数外にて個別チェックしているのでそれ以外をチェック
        /// </summary>
        /// <param name="jobID">チェック対象のJobID</param>
        /// <param name="ds">エラー時のエラー内容</param> 
        public static bool CheckJobStatusInfo(ushort jobID, out DataSet ds)
        {


            // Pass-through to CommonCheckIF.CheckJobStatusInfo for this job.
            return CommonCheckIF.CheckJobStatusInfo(jobID, out ds);
        }

        #endregion Jobの定義情報チェック

        #region 構成標準判定
        /// <summary>
        /// IsCompositionStandard
        /// </summary>
        /// <param name="jobID">チェック対象のJobID</param>
        /// <returns>ブール値</returns>
        public static bool IsCompositionStandard(ushort jobID)
        {
            // Pass-through to CommonCheckIF.IsCompositionStandard for this job.
            return CommonCheckIF.IsCompositionStandard(jobID);
        }

        #endregion

        #region 更新後トランザクションデータ判定
        /// <summary>
        /// 更新後トランザクションデータが持たれている時にTrue
        /// </summary>
        /// <returns>ブール値</returns>
        public static bool IsUpdatedTransactionData()
        {
            // Takes no job id and returns CommonCheckIF.IsUpdatedTransactionData directly.
            return CommonCheckIF.IsUpdatedTransactionData();
        }

        #endregion


    }
}
