/*
 * Runs the conversion of a MUP project file into an MU2 file as a small state machine whose state
 * is ConverProgress. It steps through read, convert, check, write and log stages until it reaches
 * 100. One shared instance is used, and Intialize must run first: it initializes the
 * BusinessManager and builds the convert logic and project file writer around the shared project
 * data manager. Between stages the loop polls the cancel and pause flags, so code that sets them
 * can stop or hold a conversion. Warnings gather in CTErrWarningCollection and end up in the log
 * file, while the final status goes back through errInfo. CheckFullPathLength is a separate helper
 * that measures a path against a 200-unit limit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Process;
using GalleRex.MESInterfaceUnit.MUPtoMU2.Common;
using GalleRex.MESInterfaceUnit.MUPtoMU2.DataAccessLayer;
using System.Globalization;

namespace GalleRex.MESInterfaceUnit.MUPtoMU2.BusinessLogicLayer
{
    /// <summary>
    /// MUPtoMU2変換プロジェクトクラス
    /// </summary>
    public class ConvertManager
    {
        #region 定数
        /// <summary>進捗ステータス：MUPファイルからのデータ取得中</summary>
        private const int PS_READ_FILE = 0;

        /// <summary>進捗ステータス：データチェック・変換開始</summary>
        private const int PS_CONVERT_START = 10;

        /// <summary>進捗ステータス：出力データチェック中</summary>
        private const int PS_CONVERT_CHECK = 90;

        /// <summary>進捗ステータス：MU2ファイルへの書き込み中</summary>
        private const int PS_WRITE_FILE = 93;

        /// <summary>進捗ステータス：標準以外項目ログファイル作成中</summary>
        private const int PS_WRITE_LOG = 96;

        /// <summary>進捗ステータス：変換終了</summary>
        private const int PS_CONVERT_END = 100;
        #endregion

        #region フィールド
        /// <summary>シングルトンインスタンス</summary> 
        private static ConvertManager m_self = new ConvertManager();
        /// <summary>変換ロジック部品（List）</summary>
        private ConvertLogic m_ConvertLogic;
        /// <summary>プロジェクトデータマネージャ</summary>
        private ProjectDataManager m_ProjectDataManager;

        /// <summary>プロジェクトファイル部品 </summary>
        private ProjectFile m_ProjectFile;
        #endregion

        #region プロパティ
        /// <summary>
        /// 進捗ステータスを設定・取得する 0～100
        /// </summary>
        public int ConverProgress { get; set; }

        /// <summary>
        /// 変換処理を中止するかどうかのフラグを設定・取得する
        /// </summary>
        public bool ConverCancel { get; set; }

        /// <summary>
        /// 変換処理を一時中止するかどうかのフラグを設定・取得する
        /// </summary>
        public bool ConverPause { get; set; }
        /// <summary>プロジェクトデータマネージャ</summary>
        internal ProjectDataManager ProjectDataManager 
        {
            get {
                return m_ProjectDataManager;
            }
        }
        #endregion

        #region コンストラクタ・デストラクタ
        /// <summary>
        /// privateコンストラクタ
        /// </summary>
        private ConvertManager(){}
        #endregion

        #region メソッド定義
        /// <summary>
        /// 変換ロジック部品を初期化します。
        /// </summary>
        public void Intialize()
        {
            // BusinessManager.Initialize replaces its components. The project data manager is
            // therefore fetched only after that call, and the logic objects below are bound to the
            // new instance.
            BusinessManager bm = BusinessManager.Instance();
            bm.Initialize();
            m_ProjectDataManager = bm.ProjectDataManager;
            m_ProjectDataManager.Initialize();
            m_ConvertLogic = new ConvertLogic(m_ProjectDataManager);
            m_ProjectFile = new ProjectFile(m_ProjectDataManager);
            // Only the cancel flag is reset here; ConverProgress and ConverPause keep their
            // values. ConvertRequest starts from whatever stage ConverProgress holds, so it must
            // be 0 for a full run, and a second run needs it set back from 100.
            this.ConverCancel = false;
        }

        /// <summary>
        /// インスタンスを取得
        /// </summary>
        /// <returns>生成済みのインスタンス</returns>
        public static ConvertManager Instance()
        {
            return m_self;
        }

        /// <summary>
        /// 変換要求
        /// </summary>
        /// <param name="mupFileName">入力ファイル名(*.mup)(フルパス)</param>
        /// <param name="mu2FileName">出力ファイル名(*.MU2)(フルパス)</param>
        /// <param name="errInfo">エラーコードを保持するクラスを格納する</param>
        public void ConvertRequest(string mupFileName, string mu2FileName, ref CTErrInfo errInfo)
        {
            // ログファイルのフルパスを作成
            string mup2logFileName = mu2FileName;
            string logExtension = ".log";
            // Example: an output name proj.MU2 gives the log name proj.log in the same folder.
            string logFileName = System.IO.Path.ChangeExtension(mup2logFileName, logExtension);

            DataSet dataSet = null;

            // エラー情報の初期化
            CTErrInfo info = CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_10000011, null);
            // errInfo starts with the ERR_CODE_10000011 entry and keeps it if the loop is
            // cancelled before a stage replaces it.
            errInfo = info;

            // 終了するまでループ
            while (PS_CONVERT_END != this.ConverProgress)
            {
                //変換中止の場合
                if (ConverCancel)
                {
                    //フラグが立っていたら
                    // ログファイルを削除
                    if (System.IO.File.Exists(logFileName))
                    {
                        // Cancellation is checked once per loop pass, between stages, so a stage
                        // already running finishes first. Then the log, MU2 and .tmp files with
                        // these names are deleted, including ones left by an earlier run, and the
                        // method returns with ConverProgress unchanged.
                        System.IO.File.Delete(logFileName);
                    }
                    // MU2ファイルを削除
                    if (System.IO.File.Exists(mu2FileName))
                    {
                        System.IO.File.Delete(mu2FileName);
                    }
                    // MU2.tmpファイルを削除
                    if(System.IO.File.Exists(mu2FileName + ".tmp")) 
                    {
                        System.IO.File.Delete(mu2FileName + ".tmp");
                    }
                    // 処理を中断
                    return;
                }
                //変換一時中止の場合 
                if (ConverPause)
                {
                    //フラグがたっていたら
                    //スリープ
                    System.Threading.Thread.Sleep(PS_CONVERT_END);
                    // While paused, each pass sleeps PS_CONVERT_END, that is 100 milliseconds,
                    // then loops back, so cancellation is still checked during a pause.
                    continue;
                }

                // Each case performs one stage and sets the next state. The loop then re-checks
                // cancel and pause before running that state.
                switch (this.ConverProgress)
                {
                    case PS_READ_FILE:
                        #region '読込 MUP ファイル
                        // If reading fails, the method returns with ConverProgress still 0 and
                        // errInfo as ReadMupProjectFile set it. No output files are touched.
                        ProjectFileInputMup mup = new ProjectFileInputMup();
                        //MUP、ログファイル読込み
                        if (!mup.ReadMupProjectFile(mupFileName, ref errInfo))
                        {
                            //戻り値がfalseならリターン
                            return;
                        }

                        // dataSet is a local kept across loop passes, so the convert stage can
                        // only use data read in the same call. A run entered at PS_CONVERT_START
                        // would hand null to the convert logic.
                        dataSet = mup.MupProjectData;
                        // 処理段階の変更
                        this.ConverProgress = PS_CONVERT_START;

                        #endregion'
                        break;

                    case PS_CONVERT_START:

                        #region '変換開始
                        //warning保持
                        CTErrWarningCollection collection = CTErrWarningCollection.Instance();
                        
                        // The entries added before and after the conversion bracket its warnings
                        // in the collection that the log stage writes out.
                        collection.AddErrorInfo(
                            CTErrWarningCollection.CreateErrorInfo(
                                ConstErrorCode.ERR_CODE_50000001, null));
                         
                        bool isConvertRequest = m_ConvertLogic.ConvertRequest(dataSet);

                        collection.AddErrorInfo(
                            CTErrWarningCollection.CreateErrorInfo(
                                ConstErrorCode.ERR_CODE_50000002, null));

                        //MUP→MU2変換
                        if (!isConvertRequest)
                        {
                            //戻り値がfalseならエラーファイルを出力し、リターン
                            //エラーが発生したので、ユーザにコンバートログアプリからエラーログを開いてもらう
                            CTErrInfo info1 = CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_10000012, new string[] { logFileName });
                            
                            // A failed conversion skips the check and write stages and goes
                            // straight to writing the log, with errInfo pointing the user at the
                            // log file.
                            errInfo = info1;

                            // 処理段階の変更
                            this.ConverProgress = PS_WRITE_LOG;
                        }
                        else
                        {
                            this.ConverProgress = PS_CONVERT_CHECK;
                        }
                        #endregion'
                        break;

                    case PS_CONVERT_CHECK:

                        #region '変換後チェック
                        DataSet errorDataSet = null;
                        // A failed data check throws, with one message line per error row. The
                        // exception leaves ConvertRequest with ConverProgress at 90, and neither
                        // the MU2 file nor the log is written.
                        bool isProjectCheckData = m_ConvertLogic.ProjectCheckData(out errorDataSet);

                        //チェック
                        if (isProjectCheckData == false)
                        {
                            //戻り値がfalseならエラー
                            StringBuilder builder = new StringBuilder();
                            foreach (DataRow row in errorDataSet.Tables[0].Rows)
                            {
                                // The ERROR_CODE column must hold a decimal for Field<decimal>.
                                // The value prints in hex, so 4096 appears as ERROR_CODE=0x1000.
                                ulong error_code = (ulong)row.Field<decimal>("ERROR_CODE");
                                builder.AppendLine(String.Format("ERROR_CODE=0x{0,0:X} ERROR_CODE_SUB={1} ERROR_NOTE1={2} ERROR_NOTE2={3} ERROR_NOTE3={4} ERROR_NOTE4={5} ERROR_NOTE5={6}"
                                    , error_code,row["ERROR_CODE_SUB"],row["ERROR_NOTE1"],row["ERROR_NOTE2"],row["ERROR_NOTE3"],row["ERROR_NOTE4"],row["ERROR_NOTE5"]));
                            }
                            //早期終了(バグであることが想定されるので、棄却したいので、中途半端なファイルを提示する)
                            throw new Exception(builder.ToString());
                            
                        }

                        //内部変換ステータスのチェック
                        isProjectCheckData = m_ConvertLogic.ProjectCheckStatus(mu2FileName + ".tmp");

                        // Both outcomes carry the log path and both go on to the write stage. Only
                        // the code differs, and the write stage reads it back.
                        if (!isProjectCheckData)
                        {
                            //戻り値がfalseならエラーファイルを出力し、リターン
                            //エラーが発生したので、ユーザにコンバートログアプリからエラーログを開いてもらう
                            CTErrInfo info1 = CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_10000012, new string[] { logFileName });
                            errInfo = info1;
                        }
                        else
                        {
                            //正常終了
                            CTErrInfo info1 = CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_10000010, new string[] { logFileName });
                            errInfo = info1;
                        }

                        // 処理段階の変更
                        this.ConverProgress = PS_WRITE_FILE;

                        #endregion'
                        break;

                    case PS_WRITE_FILE:

                        #region '書込 *.MU2 ファイル

                        DataSet resultDataSet = null;
                        string ext = string.Empty;

                        // After a failed status check, the project is written to the MU2 name plus
                        // .tmp instead of the MU2 file itself. The cancel branch deletes that name
                        // too.
                        if (errInfo.ErrCode.Equals(ConstErrorCode.ERR_CODE_10000012.ToString()))
                        {
                            // tmpファイルに書込む
                            ext = ".tmp";
                        }

                        //戻り値を格納
                        bool result = m_ProjectFile.WriteProjectFile(mu2FileName + ext, out resultDataSet);

                        //戻り値がfalseなら
                        if (!result)
                        {
                            // errInfo changes to ERR_CODE_10000018 only when the write failed and
                            // reported rows in ERROR_INFO. Otherwise it keeps the status from the
                            // check stage, and the log stage follows either way.
                            if (resultDataSet.Tables.Contains("ERROR_INFO") &&
                                0 < resultDataSet.Tables["ERROR_INFO"].Rows.Count)
                            {
                                errInfo = CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_10000018,
                                    new String[] { mu2FileName });
                            }
                        }

                        // 処理段階の変更
                        this.ConverProgress = PS_WRITE_LOG;

                        #endregion'
                        break;
                    case PS_WRITE_LOG:

                        #region '標準以外項目ログファイル書込み

                        //MUP2用の標準以外の項目のデータ格納クラス
                        ConvertWarningFile exceptFile = new ConvertWarningFile();

                        // The whole warning collection is written. errInfo goes by reference, so
                        // the writer can replace the status set by earlier stages.
                        exceptFile.WriteConvertWarningFile(logFileName, 
                            CTErrWarningCollection.Instance().ErrCollection, ref errInfo);

                        // 処理段階の変更
                        this.ConverProgress = PS_CONVERT_END;

                        #endregion
                        break;
                }
            }
            return;
        }


        /// <summary>
        /// パスの長さの規制を満たしているかをチェックする
        /// </summary>
        /// <param name="value">チェック対象</param>
        /// <returns>チェック結果(true：規制内、false：規制外)</returns>
        /// <remarks>ファイルのフルパスの長さとファイル名の長さをチェックする</remarks>
        public bool CheckFullPathLength(string value)
        {
            // The limit counts UTF-16 units and the comparison is inclusive: a length of 200
            // passes and 201 fails.
            int maxLength = 200;
            int length = 0;

            //文字列にある文字列要素単位で反復します。
            TextElementEnumerator ie = StringInfo.GetTextElementEnumerator(value);
            ie.Reset();
            // Iterates text elements rather than chars, and each element adds its UTF-16 length. A
            // surrogate pair therefore counts 2, and a lone surrogate forms a one-unit element
            // that gets one extra, so it also counts 2.
            while (ie.MoveNext())
            {
                //文字列要素 (サロゲートペアで構成される文字列要素を含む) を取得する。
                string textElement = (string)ie.Current;

                //現在の文字列要素の長さを取得する。
                length += textElement.Length;

                // サロゲートの判定
                if (1 == textElement.Length && char.IsSurrogate(textElement, 0))
                {
                    // サロゲートの場合、加算のため長さに 1を足す
                    length++;
                }
            }

            return (maxLength >= length) ? true : false;
        }
        #endregion
    }
}
