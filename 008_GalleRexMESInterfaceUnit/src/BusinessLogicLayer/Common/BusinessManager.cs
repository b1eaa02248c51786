/*
 * Provides one shared instance, created by the static field initializer, that owns the components
 * the business layer works through. Initialize builds the field definitions, project data manager,
 * unit diagnosis and server, then calls Init and Initialize on the first two; the properties only
 * hand these objects out. The Begin methods build the importer and collator on demand around the
 * current project data manager, and the End methods drop them. Initialize has to run before a
 * Begin call, because until then the importer or collator would be handed a null manager.
 */
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Process;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common
{
    internal class BusinessManager
    {
        /// <summary>
        /// インスタンス
        /// </summary>
        private static BusinessManager m_instance = new BusinessManager();

        /// <summary>
        /// プロジェクトデータインスタンス
        /// </summary>
        private ProjectDataManager m_projectDataManager = null;

        /// <summary>
        /// プロジェクトインポート部品
        /// </summary>
        private ProjectImporter m_projectImporter = null;

        /// <summary>
        /// プロジェクト照合部品
        /// </summary>
        private ProjectCollator m_projectCollator = null;

        /// <summary>
        /// ユニット診断部品
        /// </summary>
        private UnitDiagnosis m_unitDiagnosis = null;

        /// <summary>
        /// サーバ部品
        /// </summary>
        private Server m_server = null;
        /// <summary>
        /// フィールド情報定義クラス
        /// </summary>
        private FieldDefinitionData m_fieldDefinitionData;
        /// <summary>
        /// プロジェクトデータマネージャを取得する
        /// </summary>
        internal ProjectDataManager ProjectDataManager { get { return this.m_projectDataManager; } }

        /// <summary>
        /// サーバーマネージャを取得する。
        /// </summary>
        internal Server Server { get { return this.m_server; } }

        /// <summary>
        /// ユニット診断機能を取得する。
        /// </summary>
        internal UnitDiagnosis UnitDiagnosis { get { return this.m_unitDiagnosis; } }

        /// <summary>
        /// フィールド情報定義クラスを取得する
        /// </summary>
        internal FieldDefinitionData FieldDefinitionData { get { return m_fieldDefinitionData; } }

        /// <summary>
        /// プロジェクトインポート部品を取得する
        /// </summary>
        internal ProjectImporter ProjectImporter { get { return m_projectImporter; } }

        /// <summary>
        /// プロジェクト照合機能を取得する
        /// </summary>
        internal ProjectCollator ProjectCollator { get { return m_projectCollator; } }

        /// <summary>
        /// コンストラクタ
        /// シングルトンパターンのため、外部からインスタンスの生成を出来ないようにする
        /// </summary>
        private BusinessManager()
        {
        }

        /// <summary>
        /// インスタンスを取得
        /// </summary>
        /// <returns>インスタンス</returns>
        public static BusinessManager Instance()
        {
            // Every call returns the same object, the one created by the static field initializer.
            return m_instance;
        }

        /// <summary>
        /// データの初期化を行う
        /// </summary>
        public void Initialize()
        {
            this.CreateInstance();

            // Calling Initialize again replaces all four components with new objects. An importer
            // or collator created earlier still keeps the old project data manager.
            this.InitializeInstance();
        }

        /// <summary>
        /// プロジェクトインポートを開始する。
        /// </summary>
        internal void BeginProjectImport()
        {
            // A repeated Begin keeps the existing importer. There is no count, so a single End
            // drops it however many Begin calls came before.
            if(m_projectImporter == null)
            { 
                m_projectImporter = new ProjectImporter(m_projectDataManager);
            }
        }

        /// <summary>
        /// プロジェクトインポートを終了する。
        /// </summary>
        internal void EndProjectImport()
        {
            // The next BeginProjectImport builds a new importer bound to whatever project data
            // manager is current at that point.
            m_projectImporter = null;
        }

        /// <summary>
        /// プロジェクト照合を開始する。
        /// </summary>
        internal void BeginProjectCollate()
        {
            // Same rule as the importer: repeated Begin calls reuse one collator and one End
            // clears it.
            if (m_projectCollator == null)
            {
                m_projectCollator = new ProjectCollator(m_projectDataManager);
            }
        }

        /// <summary>
        /// プロジェクト照合を終了する。
        /// </summary>
        internal void EndProjectCollate()
        {
            m_projectCollator = null;
        }

        /// <summary>
        /// インスタンスの生成を行う
        /// </summary>
        private void CreateInstance()
        {
            // Only creates the objects. InitializeInstance must follow, because it calls Init and
            // Initialize on the objects made here.
            m_fieldDefinitionData = new FieldDefinitionData();
            
            this.m_projectDataManager = new ProjectDataManager();

            this.m_unitDiagnosis = new UnitDiagnosis();

            this.m_server = new Server();
        }

        /// <summary>
        /// 生成したインスタンスの初期化を行う
        /// </summary>
        private void InitializeInstance()
        {
            m_fieldDefinitionData.Init();
            this.m_projectDataManager.Initialize();
        }
    }
}
