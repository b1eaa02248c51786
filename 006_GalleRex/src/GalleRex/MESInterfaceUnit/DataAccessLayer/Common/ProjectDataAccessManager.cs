/*
 * Hands out one data accessor object at a time in each of two directions, file access and unit
 * access, and takes it back through a completion callback. A caller passes a numeric type code to
 * RequestDataAccessToFile or RequestDataAccessToUnit. The dispatcher picks a private request
 * method, which reserves the direction by setting m_disableFileAccess or m_disableUnitAccess under
 * the static lock. That method then creates a fresh accessor, keeps it in a field and returns it
 * together with the matching Complete method as the callback. Until that callback runs, every
 * further request in the same direction returns failure, while the other direction is unaffected.
 * Abort and progress are plain fields exposed through methods and properties, and the request
 * logic never reads them.
 */
using System;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Common
{
    /// <summary>
    /// Each instance keeps its own reservation flags, but m_locker is static, so the check-and-set
    /// of the flags is serialized across every instance of this class.
    /// </summary>
    public class ProjectDataAccessManager
    {

        #region ===============メンバ変数===============

        /// <summary>データアクセス処理の中止要求有無</summary>
        private Boolean m_isAbort;

        /// <summary>データアクセス処理の進捗度</summary>
        private UInt16 m_progress;

        /// <summary>ファイル間のデータアクセスを行う CSVDataAccessor を管理するフィールド</summary>
        private CSVDataAccessor m_csvDataAccessorToFile;

        /// <summary>自動生成した ToolDataAccessor を管理するフィールド（※Tool -> File）</summary>
        private ToolDataAccessor m_toolDataAccessorToFile;

        /// <summary>ユニット間のデータアクセスを行う UnitDataAccessor を管理するフィールド</summary>
        private UnitDataAccessor m_unitDataAccessorToUnit;

        /// <summary>自動生成した ToolDataAccessor を管理するフィールド（※Tool -> Unit）</summary>
        private ToolDataAccessor m_toolDataAccessorToUnit;

        /// <summary>ファイル間の診断データアクセスを行う CSVDataAccessor を管理するフィールド</summary>
        private DiagnosisCSVDataAccessor m_diagnosisCSVDataAccessorToFile;
 
        /// <summary>ファイル間のLOGデータアクセスを行う LogDataAccessor を管理するフィールド</summary>
        private LogDataAccessor m_logDataAccessorToFile;

        /// <summary>ファイルへのデータアクセス共有データ無効化フラグ</summary>
        private Boolean m_disableFileAccess;

        /// <summary>ユニットへのデータアクセス共有データ無効化フラグ</summary>
        private Boolean m_disableUnitAccess;

        #endregion

        #region ===============コンストラクタ===============

        /// <summary>
        /// Puts the manager in the idle state: no accessor held, no direction reserved, progress 0
        /// and no abort requested. The diagnosis CSV and LOG accessor fields are not assigned here
        /// and keep the default null of reference fields.
        /// </summary>
        public ProjectDataAccessManager()
        {
            m_csvDataAccessorToFile = null;
            m_toolDataAccessorToFile = null;
            m_toolDataAccessorToUnit = null;
            m_unitDataAccessorToUnit = null;
            m_isAbort = false;
            m_progress = 0;
            m_disableFileAccess = false;
            m_disableUnitAccess = false;
        }

        #endregion

        #region ===============メソッド===============

        /// <summary>
        /// Initializes VersionInfo and reports 0; an exception thrown by VersionInfo.Initialize is
        /// not caught and reaches the caller.
        /// </summary>
        internal UInt16 Initialize()
        {
            VersionInfo.Initialize();
            return 0;
        }

        /// <summary>
        /// Returns the stored value as is; nothing in this class advances it, and it changes only
        /// through the Progress setter.
        /// </summary>
        internal UInt16 GetProgress()
        {
            return m_progress;
        }

        /// <summary>
        /// Only records the request by setting m_isAbort, readable through IsAbort; it does not
        /// touch any accessor already handed out or the reservation flags, and it always returns 0.
        /// </summary>
        internal UInt16 AbortProcess()
        {
            m_isAbort = true;
            return 0;
        }

        //-----------------------------------------------------------------
        //【依頼】ファイル間データアクセス処理のインスタンスを要求する
        //【引数】fileType          ：指定されたファイル間データアクセスが対象とするファイルのタイプ
        //　　　　dataAccessor      ：要求したファイル間データアクセス処理のインスタンス
        //　　　　completeDataAccess：上記dataAccessorが完了した後に呼び出していただくコールバックメソッド
        //　　　　errorInfo         ：エラー情報
        //【戻値】要求結果(0:正常  1:異常)※PCLと合わせて変更した為、返却値を0を正常で定義
        //-----------------------------------------------------------------
        public UInt16 RequestDataAccessToFile(
            UInt16 fileType,
            out IDataAccessToFile dataAccessor,
            out CompleteDataAccessCallback completeDataAccess,
            ref System.Data.DataSet errorInfo)
        {
            // Starts as success, but every branch of the switch below, including default,
            // overwrites it, so the result comes from the chosen request method or from the
            // failure of the default case.
            UInt16 nResult = (UInt16)CommonLayer.BusinessLogic.Common.Def.PROC_RESULT_SUCCESS;

            #region ===============初期化処理===============

            //②コールバックのメソッド・インスタンスは領域を確保せず、初期化のみを行う
            dataAccessor = null;
            // Both outputs are cleared first so an unknown type code leaves them null; the
            // callback is only a method reference, and no accessor is created at this point.
            completeDataAccess = null;

            #endregion

            #region ===============要求されたファイルタイプに対応した処理メソッド・コールバックメソッドを呼び出す===============
            // Maps the type code to one accessor kind: 48 CSV, 16 Tool, 64 diagnosis CSV, 80 LOG.
            // The callback is assigned whether or not the request succeeded, so after a failed
            // request dataAccessor is null while completeDataAccess is not, and only the return
            // value tells the two cases apart.
            switch (fileType)
            {
                case 48:
                    //CSV
                    nResult = this.RequestCSVDataAccessToFile(out dataAccessor, ref errorInfo);
                    // Invoking this callback clears the file reservation flag, which all four file
                    // kinds share, so it releases whichever file access is currently active.
                    completeDataAccess = CompleteCSVDataAccessToFile;
                    
                    break;

                // Reserves the same file flag as the CSV case, so a Tool file access and a CSV
                // file access cannot be held at the same time.
                case 16:
                    //自動生成分：Toolファイル
                    nResult = this.RequestToolDataAccessToFile(out dataAccessor, ref errorInfo);
                    completeDataAccess = CompleteToolDataAccessToFile;
                    break;

                case 64:
                    //CSV
                    nResult = this.RequestDiagnosisCSVDataAccessToFile(out dataAccessor, ref errorInfo);
                    completeDataAccess = CompleteDiagnosisCSVDataAccessToFile;

                    break;

                case 80:
                    //LOG
                    nResult = this.RequestLOGDataAccessToFile(out dataAccessor, ref errorInfo);
                    completeDataAccess = CompleteLOGDataAccessToFile;

                    break;

                // Unknown codes, including 0 and 32, which only the unit dispatcher accepts, fail
                // here without reserving anything.
                default:
                    //存在しない…データ不正
                    nResult = (UInt16)CommonLayer.BusinessLogic.Common.Def.PROC_RESULT_FAILURE;
                    break;
            }
            #endregion

            return nResult;
        }

        /// <summary>
        /// ファイル間データアクセス処理(CSV)を要求する
        /// </summary>
        /// <param name="csvDataAccessor">要求したファイル間データアクセス処理のインスタンス</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>要求結果(0:正常  1:異常)</returns>
        private UInt16 RequestCSVDataAccessToFile(out IDataAccessToFile csvDataAccessor, ref System.Data.DataSet errorInfo)
        {
            #region ===============初期化処理===============

            // Assigned before the lock is taken so the out parameter is already set when the
            // method returns early with failure.
            csvDataAccessor = null;

            #endregion

            // The test and the set of m_disableFileAccess happen under one lock, so two threads
            // cannot both see false and both obtain a file accessor.
            lock (m_locker)
            {
                #region ===============ロック中状態時の処理記述===============
                // Another file accessor is still out and its Complete callback has not run yet;
                // the request fails without replacing the accessor held in the field.
                if (m_disableFileAccess == true)
                {
                    return (UInt16)CommonLayer.BusinessLogic.Common.Def.PROC_RESULT_FAILURE;
                }

                //--------------------------------------------------
                //ロックを獲得した為、排他フラグを有効状態にする
                //--------------------------------------------------
                m_disableFileAccess = true;

                #endregion
            }


            //前回の処理が完了しているので、次のデータアクセスに備える

            #region ===============要求されたファイルタイプに対応した処理メソッド・コールバックメソッドを呼び出す===============
            //----------------------------------------------------
            //SBのインスタンスを作成する
            //----------------------------------------------------
            m_csvDataAccessorToFile = new CSVDataAccessor();
            //----------------------------------------------------
            //呼び出し元へ回答を設定する
            //----------------------------------------------------
            csvDataAccessor = m_csvDataAccessorToFile;

            #endregion

            // Success means the caller now holds the file reservation, which stays set until a
            // file completion callback clears it. The accessor is created outside the lock because
            // the flag already keeps other file requests out, and it replaces whatever the field
            // held before.
            return (UInt16)CommonLayer.BusinessLogic.Common.Def.PROC_RESULT_SUCCESS;
        }

        /// <summary>
        /// ファイル間データアクセス処理(LOG)を要求する
        /// </summary>
        /// <param name="logDataAccessor">要求したファイル間データアクセス処理のインスタンス</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>要求結果(0:正常  1:異常)</returns>
        private UInt16 RequestLOGDataAccessToFile(out IDataAccessToFile logDataAccessor, ref System.Data.DataSet errorInfo)
        {
            #region ===============初期化処理===============

            // Set first so the early failure return leaves the out parameter null.
            logDataAccessor = null;

            #endregion

            // Uses the shared file flag rather than a LOG-specific one, so a LOG request fails
            // while a CSV, diagnosis CSV or Tool file access is active.
            lock (m_locker)
            {
                #region ===============ロック中状態時の処理記述===============
                if (m_disableFileAccess == true)
                {
                    return (UInt16)CommonLayer.BusinessLogic.Common.Def.PROC_RESULT_FAILURE;
                }

                //--------------------------------------------------
                //ロックを獲得した為、排他フラグを有効状態にする
                //--------------------------------------------------
                m_disableFileAccess = true;

                #endregion
            }


            //前回の処理が完了しているので、次のデータアクセスに備える

            #region ===============要求されたファイルタイプに対応した処理メソッド・コールバックメソッドを呼び出す===============
            //----------------------------------------------------
            //SBのインスタンスを作成する
            //----------------------------------------------------
            m_logDataAccessorToFile = new LogDataAccessor();
            //----------------------------------------------------
            //呼び出し元へ回答を設定する
            //----------------------------------------------------
            logDataAccessor = m_logDataAccessorToFile;

            #endregion

            // The LogDataAccessor stays in m_logDataAccessorToFile until
            // CompleteLOGDataAccessToFile sets that field back to null.
            return (UInt16)CommonLayer.BusinessLogic.Common.Def.PROC_RESULT_SUCCESS;
        }

        /// <summary>
        /// ファイル間データアクセス処理(診断CSV)を要求する
        /// </summary>
        /// <param name="diagnosiscsvDataAccessor">要求したファイル間データアクセス処理のインスタンス</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>要求結果(0:正常  1:異常)</returns>
        private UInt16 RequestDiagnosisCSVDataAccessToFile(out IDataAccessToFile diagnosiscsvDataAccessor, ref System.Data.DataSet errorInfo)
        {
            #region ===============初期化処理===============

            // Set first so the early failure return leaves the out parameter null.
            diagnosiscsvDataAccessor = null;

            #endregion

            // Worked case: after a successful type 48 request, a type 64 request returns failure
            // here until one of the file completion callbacks clears the flag.
            lock (m_locker)
            {
                #region ===============ロック中状態時の処理記述===============
                if (m_disableFileAccess == true)
                {
                    return (UInt16)CommonLayer.BusinessLogic.Common.Def.PROC_RESULT_FAILURE;
                }

                //--------------------------------------------------
                //ロックを獲得した為、排他フラグを有効状態にする
                //--------------------------------------------------
                m_disableFileAccess = true;

                #endregion
            }


            //前回の処理が完了しているので、次のデータアクセスに備える

            #region ===============要求されたファイルタイプに対応した処理メソッド・コールバックメソッドを呼び出す===============
            //----------------------------------------------------
            //SBのインスタンスを作成する
            //----------------------------------------------------
            m_diagnosisCSVDataAccessorToFile = new DiagnosisCSVDataAccessor();
            //----------------------------------------------------
            //呼び出し元へ回答を設定する
            //----------------------------------------------------
            diagnosiscsvDataAccessor = m_diagnosisCSVDataAccessorToFile;

            #endregion

            // The DiagnosisCSVDataAccessor is returned through the IDataAccessToFile parameter, so
            // the caller uses it like every other file accessor.
            return (UInt16)CommonLayer.BusinessLogic.Common.Def.PROC_RESULT_SUCCESS;
        }

        /// <summary>
        /// ファイル間データアクセス処理(Tool)を要求する
        /// </summary>
        /// <param name="toolDataAccessor">要求したファイル間データアクセス処理のインスタンス</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>要求結果(0:正常  1:異常)</returns>
        private UInt16 RequestToolDataAccessToFile(out IDataAccessToFile toolDataAccessor, ref System.Data.DataSet errorInfo)
        {
            #region ===============初期化処理===============

            //設計書 3.5.2 || 初期化処理
            toolDataAccessor = null;

            #endregion

            // Tool file access is the only file kind built from ToolDataAccessor; it passes false
            // to the constructor, the same argument as the Tool unit case, while the diagnosis
            // unit case passes true.
            lock (m_locker)
            {
                #region ===============ロック中状態時の処理記述===============
                if (m_disableFileAccess == true)
                {
                    return (UInt16)CommonLayer.BusinessLogic.Common.Def.PROC_RESULT_FAILURE;
                }

                //--------------------------------------------------
                //ロックを獲得した為、排他フラグを有効状態にする
                //--------------------------------------------------
                m_disableFileAccess = true;

                #endregion
            }


            //前回の処理が完了しているので、次のデータアクセスに備える

            #region ===============要求されたファイルタイプに対応した処理メソッド・コールバックメソッドを呼び出す===============
            //----------------------------------------------------
            //SBのインスタンスを作成する
            //----------------------------------------------------
            m_toolDataAccessorToFile = new ToolDataAccessor(false);
            //----------------------------------------------------
            //呼び出し元へ回答を設定する
            //----------------------------------------------------
            toolDataAccessor = m_toolDataAccessorToFile;

            #endregion

            // The returned accessor is the one kept in m_toolDataAccessorToFile, which
            // CompleteToolDataAccessToFile clears.
            return (UInt16)CommonLayer.BusinessLogic.Common.Def.PROC_RESULT_SUCCESS;
        }

        //-----------------------------------------------------------------
        //【依頼】ユニット間データアクセス処理のインスタンスを要求する
        //【引数】fileType          ：指定されたユニット間データアクセスが対象とするファイルのタイプ
        //　　　　dataAccessor      ：要求したユニット間データアクセス処理のインスタンス
        //　　　　completeDataAccess：上記dataAccessorが完了した後に呼び出していただくコールバックメソッド
        //　　　　errorInfo         ：エラー情報
        //【戻値】要求結果(0:正常  1:異常)※PCLと合わせて変更した為、返却値を0を正常で定義
        //-----------------------------------------------------------------
        public UInt16 RequestDataAccessToUnit(
            UInt16 fileType,
            out IDataAccessToUnit dataAccessor,
            out CompleteDataAccessCallback completeDataAccess,
            ref System.Data.DataSet errorInfo)
        {
            // Overwritten by every branch below, as in the file dispatcher.
            UInt16 nResult = (UInt16)CommonLayer.BusinessLogic.Common.Def.PROC_RESULT_SUCCESS;

            #region ===============初期化処理===============

            //設計書 3.5.2 || ②コールバックのメソッド・インスタンスは領域を確保せず、初期化のみを行う
            dataAccessor = null;
            // Cleared so an unknown code leaves both outputs null.
            completeDataAccess = null;

            #endregion

            #region ===============要求されたファイルタイプに対応した処理メソッド・コールバックメソッドを呼び出す===============
            // Maps 16 to Tool, 32 to diagnosis and 0 to unit access. All three reserve
            // m_disableUnitAccess, so only one unit accessor can be out at a time, independently
            // of any file accessor.
            switch (fileType)
            {
                case 16:
                    //自動生成分：Toolファイル
                    nResult = this.RequestToolDataAccessToUnit(out dataAccessor, ref errorInfo);
                    completeDataAccess = CompleteToolDataAccessToUnit;
                    break;

                case 32:
                    //診断用
                    nResult = this.RequestDiagnosisDataAccessToUnit(out dataAccessor, ref errorInfo);
                    completeDataAccess = CompleteDiagnosisDataAccessToUnit;
                    break;

                case 0:
                    //UNIT
                    nResult = this.RequestUnitDataAccessToUnit(out dataAccessor, ref errorInfo);
                    completeDataAccess = CompleteUnitDataAccessToUnit;
                    break;

                // Codes that only the file dispatcher accepts, such as 48 or 80, fail here without
                // reserving the unit flag.
                default:
                    //存在しない…データ不正
                    nResult = (UInt16)CommonLayer.BusinessLogic.Common.Def.PROC_RESULT_FAILURE;
                    break;
            }
            #endregion

            return nResult;
        }

        /// <summary>
        /// ユニット間データアクセス処理(Tool)を要求する
        /// </summary>
        /// <param name="toolDataAccessor">要求したユニット間データアクセス処理のインスタンス</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>要求結果(0:正常  1:異常)</returns>
        private UInt16 RequestToolDataAccessToUnit(out IDataAccessToUnit toolDataAccessor, ref System.Data.DataSet errorInfo)
        {
            #region ===============初期化処理===============

            //設計書 3.5.2 || 初期化処理
            toolDataAccessor = null;

            #endregion

            // Same check-and-set pattern as the file requests but on a separate flag, so a file
            // accessor and a unit accessor can be held together.
            lock (m_locker)
            {
                #region ===============ロック中状態時の処理記述===============
                if (m_disableUnitAccess == true)
                {
                    return (UInt16)CommonLayer.BusinessLogic.Common.Def.PROC_RESULT_FAILURE;
                }

                //--------------------------------------------------
                //ロックを獲得した為、排他フラグを有効状態にする
                //--------------------------------------------------
                m_disableUnitAccess = true;

                #endregion
            }


            //前回の処理が完了しているので、次のデータアクセスに備える

            #region ===============要求されたファイルタイプに対応した処理メソッド・コールバックメソッドを呼び出す===============
            //----------------------------------------------------
            //SBのインスタンスを作成する
            //----------------------------------------------------
            m_toolDataAccessorToUnit = new ToolDataAccessor(false);
            //----------------------------------------------------
            //呼び出し元へ回答を設定する
            //----------------------------------------------------
            toolDataAccessor = m_toolDataAccessorToUnit;

            #endregion

            // The caller now holds the unit reservation until a unit completion callback clears
            // it.
            return (UInt16)CommonLayer.BusinessLogic.Common.Def.PROC_RESULT_SUCCESS;
        }

        /// <summary>
        /// ユニット間データアクセス処理(診断用)を要求する
        /// </summary>
        /// <param name="diagnosisDataAccessor">要求したユニット間診断データアクセス処理のインスタンス</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>要求結果(0:正常  1:異常)</returns>
        private UInt16 RequestDiagnosisDataAccessToUnit(out IDataAccessToUnit diagnosisDataAccessor, ref System.Data.DataSet errorInfo)
        {
            #region ===============初期化処理===============

            //設計書 3.5.2 || 初期化処理
            diagnosisDataAccessor = null;

            #endregion

            // Diagnosis unit access shares the unit flag with the Tool and Unit kinds, so it fails
            // while either of them is active.
            lock (m_locker)
            {
                #region ===============ロック中状態時の処理記述===============
                if (m_disableUnitAccess == true)
                {
                    return (UInt16)CommonLayer.BusinessLogic.Common.Def.PROC_RESULT_FAILURE;
                }

                //--------------------------------------------------
                //ロックを獲得した為、排他フラグを有効状態にする
                //--------------------------------------------------
                m_disableUnitAccess = true;

                #endregion
            }


            //前回の処理が完了しているので、次のデータアクセスに備える

            #region ===============要求されたファイルタイプに対応した処理メソッド・コールバックメソッドを呼び出す===============
            //----------------------------------------------------
            //SBのインスタンスを作成する
            //----------------------------------------------------
            m_toolDataAccessorToUnit = new ToolDataAccessor(true);
            //----------------------------------------------------
            //呼び出し元へ回答を設定する
            //----------------------------------------------------
            diagnosisDataAccessor = m_toolDataAccessorToUnit;

            #endregion

            // The diagnosis accessor is a ToolDataAccessor built with true and kept in
            // m_toolDataAccessorToUnit, the same field the Tool unit request fills; the unit flag
            // keeps the two kinds from holding that field at once.
            return (UInt16)CommonLayer.BusinessLogic.Common.Def.PROC_RESULT_SUCCESS;
        }

        /// <summary>
        /// ユニット間データアクセス処理(Unit)を要求する
        /// </summary>
        /// <param name="unitDataAccessor">要求したユニット間データアクセス処理のインスタンス</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>要求結果(0:正常  1:異常)</returns>
        private UInt16 RequestUnitDataAccessToUnit(out IDataAccessToUnit unitDataAccessor, ref System.Data.DataSet errorInfo)
        {
            #region ===============初期化処理===============

            //設計書 3.5.2 || 初期化処理
            unitDataAccessor = null;

            #endregion

            // Fails while a Tool or diagnosis unit accessor is out, since all three kinds share
            // this flag.
            lock (m_locker)
            {
                #region ===============ロック中状態時の処理記述===============
                if (m_disableUnitAccess == true)
                {
                    return (UInt16)CommonLayer.BusinessLogic.Common.Def.PROC_RESULT_FAILURE;
                }

                //--------------------------------------------------
                //ロックを獲得した為、排他フラグを有効状態にする
                //--------------------------------------------------
                m_disableUnitAccess = true;

                #endregion
            }


            //前回の処理が完了しているので、次のデータアクセスに備える

            #region ===============要求されたファイルタイプに対応した処理メソッド・コールバックメソッドを呼び出す===============
            //----------------------------------------------------
            //SBのインスタンスを作成する
            //----------------------------------------------------
            m_unitDataAccessorToUnit = new UnitDataAccessor();
            //----------------------------------------------------
            //呼び出し元へ回答を設定する
            //----------------------------------------------------
            unitDataAccessor = m_unitDataAccessorToUnit;

            #endregion

            // UnitDataAccessor is the only unit kind with a field of its own.
            return (UInt16)CommonLayer.BusinessLogic.Common.Def.PROC_RESULT_SUCCESS;
        }

        /// <summary>
        /// ファイル間データアクセス処理(CSV)終了処理を行う
        /// </summary>
        internal void CompleteCSVDataAccessToFile()
        {
            //----------------------------------------------------
            //SBインスタンスを破棄する
            //----------------------------------------------------
            m_csvDataAccessorToFile = null;

            // The field is nulled before the lock is taken, and the flag is cleared under the
            // lock, so a concurrent request sees the release consistently with its own
            // check-and-set.
            lock (m_locker)
            {
                #region ===============ロック中状態時の処理記述===============
                //--------------------------------------------------
                //ロックを開放する為、排他フラグを無効状態にする
                //--------------------------------------------------
                m_disableFileAccess = false;

                #endregion
            }
        }

        /// <summary>
        /// ファイル間データアクセス処理(診断CSV)終了処理を行う
        /// </summary>
        internal void CompleteDiagnosisCSVDataAccessToFile()
        {
            //----------------------------------------------------
            //SBインスタンスを破棄する
            //----------------------------------------------------
            m_diagnosisCSVDataAccessorToFile = null;

            // Clears the same file flag as the other three file completions, so any file request
            // can succeed afterwards.
            lock (m_locker)
            {
                #region ===============ロック中状態時の処理記述===============
                //--------------------------------------------------
                //ロックを開放する為、排他フラグを無効状態にする
                //--------------------------------------------------
                m_disableFileAccess = false;

                #endregion
            }
        }
        /// <summary>
        /// ファイル間データアクセス処理(LOG)終了処理を行う
        /// </summary>
        internal void CompleteLOGDataAccessToFile()
        {
            //----------------------------------------------------
            //SBインスタンスを破棄する
            //----------------------------------------------------
            m_logDataAccessorToFile = null;

            // Releases the file reservation exactly as the CSV and diagnosis CSV completions do;
            // only the nulled field differs.
            lock (m_locker)
            {
                #region ===============ロック中状態時の処理記述===============
                //--------------------------------------------------
                //ロックを開放する為、排他フラグを無効状態にする
                //--------------------------------------------------
                m_disableFileAccess = false;

                #endregion
            }
        }

        /// <summary>
        /// ファイル間データアクセス処理(Tool)終了処理を行う
        /// </summary>
        internal void CompleteToolDataAccessToFile()
        {
            //----------------------------------------------------
            //SBインスタンスを破棄する
            //----------------------------------------------------
            m_toolDataAccessorToFile = null;

            // Last of the four file completions; each one sets m_disableFileAccess back to false.
            lock (m_locker)
            {
                #region ===============ロック中状態時の処理記述===============
                //--------------------------------------------------
                //ロックを開放する為、排他フラグを無効状態にする
                //--------------------------------------------------
                m_disableFileAccess = false;

                #endregion
            }
        }

        /// <summary>
        /// ユニット間データアクセス処理(Tool)終了処理を行う
        /// </summary>
        internal void CompleteToolDataAccessToUnit()
        {
            //----------------------------------------------------
            //SBインスタンスを破棄する
            //----------------------------------------------------
            m_toolDataAccessorToUnit = null;

            // Clears the unit flag; m_toolDataAccessorToUnit is also the field the diagnosis
            // request fills, so this releases a diagnosis accessor as well.
            lock (m_locker)
            {
                #region ===============ロック中状態時の処理記述===============
                //--------------------------------------------------
                //ロックを開放する為、排他フラグを無効状態にする
                //--------------------------------------------------
                m_disableUnitAccess = false;

                #endregion
            }
        }

        /// <summary>
        /// ユニット間データアクセス処理(診断用)終了処理を行う
        /// </summary>
        internal void CompleteDiagnosisDataAccessToUnit()
        {
            //----------------------------------------------------
            //SBインスタンスを破棄する
            //----------------------------------------------------
            m_toolDataAccessorToUnit = null;

            // Same effect as CompleteToolDataAccessToUnit, because both kinds share the field and
            // the flag.
            lock (m_locker)
            {
                #region ===============ロック中状態時の処理記述===============
                //--------------------------------------------------
                //ロックを開放する為、排他フラグを無効状態にする
                //--------------------------------------------------
                m_disableUnitAccess = false;

                #endregion
            }
        }

        /// <summary>
        /// ユニット間データアクセス処理(Unit)終了処理を行う
        /// </summary>
        internal void CompleteUnitDataAccessToUnit()
        {
            //----------------------------------------------------
            //SBインスタンスを破棄する
            //----------------------------------------------------
            m_unitDataAccessorToUnit = null;

            // Releases the unit flag, after which any of the three unit kinds can be requested
            // again.
            lock (m_locker)
            {
                #region ===============ロック中状態時の処理記述===============
                //--------------------------------------------------
                //ロックを開放する為、排他フラグを無効状態にする
                //--------------------------------------------------
                m_disableUnitAccess = false;

                #endregion
            }
        }

        #endregion

        #region ===============プロパティ===============

        /// <summary>
        /// Read/write view of m_isAbort; AbortProcess only sets it to true, and this setter is the
        /// only way to set it back to false.
        /// </summary>
        internal Boolean IsAbort
        {
            get
            {
                return m_isAbort;
            }

            set
            {
                m_isAbort = value;
            }
        }
        /// <summary>
        /// The setter is the only way the progress value changes; GetProgress returns the same
        /// field.
        /// </summary>
        internal UInt16 Progress
        {
            get
            {
                return m_progress;
            }

            set
            {
                m_progress = value;
            }
        }

        #endregion

        /// <summary>
        /// 排他用オブジェクト（アクセス間排他処理、File:Unit共通）
        /// </summary>
        private static object m_locker = new object();
    }
}
