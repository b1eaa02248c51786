using GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess;
using System;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Values;
using CLRWrapperMESIFLIB;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Common
{
    /// <summary>
    /// データアクセスマネジャクラス。
    /// シングルトンクラスであること。
    /// </summary>
    public sealed class DataAccessManager
    {
        //データアクセスマネージャは、DataAccessLayerの機能を提供するマネージャである
        //データアクセスマネージャは、シングルトンである。

        /// <summary>
        /// シングルトン対応クラス変数
        /// </summary>
        /// <value>The m_ data access manager.</value>
        private static volatile DataAccessManager m_DataAccessManager;

        /// <summary>
        /// クリティカルセクションオブジェクト
        /// </summary>
        private static object m_syncRoot = new Object();

        /// <summary>
        /// プロジェクトデータアクセスマネージャ
        /// </summary>
        private ProjectDataAccessManager m_ProjectDataAccessManager;

        /// <summary>
        /// サーバアクセスマネージャ
        /// </summary>
        private ServerAccessManager m_ServerAccessManager;

        /// <summary>
        /// MESIFユニットアクセスマネージャ
        /// </summary>
        private MESIFUnitAccessManager m_MESIFUnitAccessManager;
        /// <summary>
        /// MESIFライブラリアクセスインスタンス
        /// </summary>
        private MESIFLib m_mesLib;
        /// <summary>
        /// ECコードジェネレータ.NETAPIアクセスインスタンス
        /// </summary>
        private CodeGen m_CodeGen;
        /// <summary>
        /// ワイド対応ECコードジェネレータ.NETAPIアクセスインスタンス
        /// </summary>
        private CodeGenW m_CodeGenW;
        /// <summary>
        /// ユニットマネージャライブラリアクセスインスタンス
        /// </summary>
        private UnitManageClient m_unitManageClient;
        /// <summary>
        /// リソースディレクトリファイル
        /// </summary>
        private string m_Resources;
        /// <summary>
        /// 初期化
        /// </summary>
        private DataAccessManager()
        {
            // The unit access manager is created before DLLInitializer, so it exists before the
            // library objects are set up.
            m_MESIFUnitAccessManager = new MESIFUnitAccessManager();
            m_ProjectDataAccessManager = new ProjectDataAccessManager();
            m_ServerAccessManager = new ServerAccessManager();
            DLLInitializer();
        }
        /// <summary>
        /// DLLファイル初期化
        /// </summary>
        private void DLLInitializer()
        {
            m_mesLib = new MESIFLib(IntPtr.Zero);
            // The unit management client is always created in emulator mode here.
            m_unitManageClient = new UnitManageClient(UnitConnectType.Emulator);
            m_CodeGen = new CodeGen();
            m_CodeGenW = new CodeGenW();
            m_Resources = global::DataAccessLayer.Properties.CSVResources.FileName_AccessField;
        }
        /// <summary>
        /// MESIFユニットアクセス中断設定処理
        /// </summary>
        /// <param name="isAbort">isAbort</param>
        /// <returns>処理結果</returns>
        internal ushort AbortMESIFUnitAccess(bool isAbort)
        {
            //MESIFユニットアクセス中断設定を行う
            this.MESIFUnitAccessManager.AbortProcess(isAbort);
            // Always reports NORMAL, whatever AbortProcess returns.
            return (ushort)CM.RESULT.NORMAL;
        }

        /// <summary>
        /// プロジェクトデータアクセス中断設定処理
        /// </summary>
        /// <returns>処理結果</returns>
        internal ushort AbortProjectDataAccess()
        {
            // Does nothing and always succeeds; project data access has no abort step here.
            return (ushort)CM.RESULT.NORMAL;
        }

        /// <summary>
        /// サーバアクセス中断設定処理
        /// </summary>
        /// <returns>処理結果</returns>
        internal ushort AbortServerAccess()
        {
            // Does nothing and always succeeds; server access has no abort step here.
            return (ushort)CM.RESULT.NORMAL;
        }

        /// <summary>
        /// MESIFユニットアクセス進捗取得処理
        /// </summary>
        internal ushort GetProgressMESIFUnitAccess()
        {
            //MESIFユニットアクセス進捗取得を行う
            return this.MESIFUnitAccessManager.GetProgress();
        }

        /// <summary>
        /// プロジェクトデータアクセス進捗取得処理
        /// </summary>
        internal ushort GetProgressProjectDataAccess()
        {
            //プロジェクトデータアクセス進捗取得を行う
            return this.ProjectDataAccessManager.GetProgress();
        }

        /// <summary>
        /// サーバアクセス進捗取得処理
        /// </summary>
        internal ushort GetProgressServerAccess()
        {
            //サーバアクセス進捗取得を行う
            return this.ServerAccessManager.GetProgress();
        }

        /// <summary>
        ///サーバアクセスコントローラ要求元
        /// </summary>
        /// <returns>処理結果</returns>
        internal ushort RequestServerAccess()
        {
            //サーバアクセスコントローラ要求元から、
            //サーバアクセス要求を受けた場合
            return (ushort)CM.RESULT.NORMAL;
        }

        /// <summary>
        /// サーバアクセスコントローラ完了
        /// </summary>
        /// <returns>処理結果</returns>
        internal ushort RequestServerAccessCompleted()
        {
            //サーバアクセスコントローラ要求元から、
            //サーバアクセス完了報告を受けた場合
            return (ushort)CM.RESULT.NORMAL;
        }

        /// <summary>
        /// プロジェクトデータアクセス要求受付
        /// </summary>
        /// <returns>処理結果</returns>
        internal ushort RequestProjectDataAccess()
        {
            //プロジェクトデータアクセス要求受付を行う
            return (ushort)CM.RESULT.NORMAL;
        }

        /// <summary>
        /// MESIFユニットアクセス要求受付
        /// </summary>
        /// <returns>処理結果</returns>
        internal ushort RequestMESIFUnitAccess()
        {
            //MESIFユニットアクセス要求受付を行う
            return (ushort)CM.RESULT.NORMAL;
        }

        /// <summary>
        /// データアクセスマネージャ初期化処理
        /// </summary>
        internal ushort Initialize()
        {
            //MESIFユニットアクセスマネージャ初期化を行う
            m_MESIFUnitAccessManager.Initialize();
            //プロジェクトデータアクセスマネージャ初期化を行う
            m_ProjectDataAccessManager.Initialize();
            //サーバアクセスマネージャ初期化を行う
            m_ServerAccessManager.Initialize();
            // The result codes of the three managers are ignored; this always returns NORMAL.
            return (ushort)CM.RESULT.NORMAL;
        }

        /// <summary>
        /// Instance
        /// </summary>
        /// <value>The instance.</value>
        public static DataAccessManager Instance
        {
            get
            {
                // Double-checked locking; the field is volatile so a second thread never sees a
                // partly built instance, and the lock lets only one thread build it.
                if (null == m_DataAccessManager)
                {
                    lock (m_syncRoot)
                    {
                        if (null == m_DataAccessManager)
                        {
                            m_DataAccessManager = new DataAccessManager();
                        }
                    }
                }

                // Building the instance also runs the constructor and DLLInitializer once;
                // Initialize must still be called on its own.
                return m_DataAccessManager;
            }
        }

        //以下、DataAccessManagerプロパティ
        /// <summary>
        /// ProjectDataAccessManager
        /// </summary>
        /// <value>The project data access manager.</value>
        internal ProjectDataAccessManager ProjectDataAccessManager
        {
            get { return m_ProjectDataAccessManager; }
        }
        /// <summary>
        /// ServerAccessManager
        /// </summary>
        /// <value>The server access manager.</value>
        internal ServerAccessManager ServerAccessManager
        {
            get { return m_ServerAccessManager; }
        }
        /// <summary>
        /// MESIFUnitAccessManager
        /// </summary>
        /// <value>The MESIF unit access manager.</value>
        internal MESIFUnitAccessManager MESIFUnitAccessManager
        {
            get { return m_MESIFUnitAccessManager; }
        }
    }
}
