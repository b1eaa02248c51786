/*
 * Central access point to the project database. It creates the ProjectDatabase, builds a fresh
 * table accessor on each property read and forwards transaction calls. It also owns eleven
 * data-link caches and a data counter, each given this manager so they can read tables through
 * these same accessors. Initialize then creates every table from TableDefinition's data set and
 * registers the non-compared columns. The database calls AfterEditTableMethodForDataLinkCache
 * after edits, and that callback maps the edited table name to the caches that depend on it, so
 * those caches are invalidated when rows are added or removed.
 */
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
	/// <summary>
	/// プロジェクトデータ 管理
	/// </summary>
	class ProjectDataManager
	{
	    #region メンバ変数
		/// <summary>
		/// The one database instance that every accessor property and transaction method works on.
		/// It is created in the constructor and never reassigned here.
		/// </summary>
		private ProjectDatabase m_projectDataBase;
		/// <summary>
		/// Handed out unchanged through the ProjectDataCashe property; this class only creates it.
		/// </summary>
		private ProjectDataCashe m_projectDataCashe;
		
		//プロジェクトデータキャッシュ
		private DeviceTagsDatalinkCache m_deviceTagsDatalinkCache;
		private CompornentsDataLinkCache m_compornentsDataLinkCache;
		private AccessTablesDatalinkCache m_accessTablesDatalinkCache;
		private FieldsDataLinkCache m_fieldsDataLinkCache;
		private GlobalVariablesDataLinkCache m_globalVariablesDataLinkCache;
		private LocalVariablesDataLinkCache m_localVariablesDataLinkCache;
		private SystemVariablesDataLinkCache m_systemVariablesDataLinkCache;
		private TriggerConditionsDataLinkCache m_triggerConditionsDataLinkCache;
		private TriggerHandshakeDataLinkCache m_triggerHandshakeDataLinkCache;
		private TriggerMonitorDataLinkCache m_triggerMonitorDataLinkCache;
		/// <summary>
		/// The four trigger caches, from conditions through value change, are tied to TRG_CND and
		/// JOB: an insert or delete on either table invalidates all four together.
		/// </summary>
		private TriggerValueChangeDataLinkCache m_triggerValueChangeDataLinkCache;

		//トランザクションデータカウンタ
		private DataCounter m_dataCounter;
	    #endregion

	    # region プロパティ

		//----- プロジェクトデータキャッシュ -----
		/// <summary>
		/// デバイス情報参照キャッシュ
		/// </summary>
		public DeviceTagsDatalinkCache DeviceTagsDatalinkCache { get { return m_deviceTagsDatalinkCache; } }

		/// <summary>
		/// 部品情報参照キャッシュ
		/// </summary>
		public CompornentsDataLinkCache CompornentsDataLinkCache { get { return m_compornentsDataLinkCache; } }

		/// <summary>
		/// アクセステーブル参照情報キャッシュ
		/// </summary>
		public AccessTablesDatalinkCache AccessTablesDatalinkCache { get { return m_accessTablesDatalinkCache; } }

		/// <summary>
		/// フィールド情報参照キャッシュ
		/// </summary>
		public FieldsDataLinkCache FieldsDataLinkCache { get { return m_fieldsDataLinkCache; } }

        /// <summary>
        /// グローバル情報参照キャッシュ
        /// </summary>
        public GlobalVariablesDataLinkCache GlobalVariablesDataLinkCache { get { return m_globalVariablesDataLinkCache; } }

        /// <summary>
        /// ローカル情報参照キャッシュ
        /// </summary>
        public LocalVariablesDataLinkCache LocalVariablesDataLinkCache { get { return m_localVariablesDataLinkCache; } }

        /// <summary>
        /// システム情報参照キャッシュ
        /// </summary>
        public SystemVariablesDataLinkCache SystemVariablesDataLinkCache { get { return m_systemVariablesDataLinkCache; } }

        /// <summary>
		/// トリガ条件情報キャッシュ
		/// </summary>
		public TriggerConditionsDataLinkCache TriggerConditionsDataLinkCache { get { return m_triggerConditionsDataLinkCache; } }
		
		/// <summary>
		/// トリガ（ハンドシェイク）情報キャッシュ
		/// </summary>
		public TriggerHandshakeDataLinkCache TriggerHandshakeDataLinkCache { get { return m_triggerHandshakeDataLinkCache; } }

		/// <summary>
		/// トリガ（数値モニタ）情報キャッシュ
		/// </summary>
		public TriggerMonitorDataLinkCache TriggerMonitorDataLinkCache { get { return m_triggerMonitorDataLinkCache; } }
		
		/// <summary>
		/// トリガ（値変化）情報キャッシュ
		/// </summary>
		public TriggerValueChangeDataLinkCache TriggerValueChangeDataLinkCache { get { return m_triggerValueChangeDataLinkCache; } }

		/// <summary>
		/// データカウンタ
		/// </summary>
		public DataCounter DataCounter { get { return m_dataCounter; } }


		//----- プロジェクトデータベースのテーブルごとにアクセサメソッド -----

		/// <summary>
		/// デバイステーブルアクセサ
		/// </summary>
		public DevicesAccessor DevicesAccessor
		{
			get
			{
				// Every read creates a new accessor, so two reads give two separate objects
				// sharing only the database and the table name. The same holds for every accessor
				// property below. Keep these name strings in step with the case labels in
				// AfterEditTableMethodForDataLinkCache.
				return new DevicesAccessor(m_projectDataBase, "DEV");
			}
		}

		/// <summary>
		/// デバイスタグテーブルアクセサ
		/// </summary>
		public DeviceTagsAccessor DeviceTagsAccessor
		{
			get
			{
				// Inserts and deletes on DEV_TAG invalidate the device-tag cache, matched by this
				// exact string in the callback's switch.
				return new DeviceTagsAccessor(m_projectDataBase, "DEV_TAG");
			}
		}

		/// <summary>
		/// 部品テーブルアクセサ
		/// </summary>
		public CompornentsAccessor CompornentsAccessor
		{
			get
			{
				// CMPNT edits invalidate the component cache through the matching case label.
				return new CompornentsAccessor(m_projectDataBase, "CMPNT");
			}
		}

		/// <summary>
		/// サーバテーブルアクセサ
		/// </summary>
		public ServersAccessor ServersAccessor
		{
			get
			{
				return new ServersAccessor(m_projectDataBase, "SRV");
			}
		}

		/// <summary>
		/// アクセステーブルアクセサ
		/// </summary>
		public AccessTablesAccessor AccessTablesAccessor
		{
			get
			{
				// ACS_TBL edits invalidate the access-table cache; FLD below likewise clears the
				// field cache.
				return new AccessTablesAccessor(m_projectDataBase, "ACS_TBL");
			}
		}

		/// <summary>
		/// フィールドテーブルアクセサ
		/// </summary>
		public FieldsAccessor FieldsAccessor
		{
			get
			{
				return new FieldsAccessor(m_projectDataBase, "FLD");
			}
		}

		/// <summary>
		/// ジョブープテーブルアクセサ
		/// </summary>
		public JobsAccessor JobsAccessor
		{
			get
			{
				// JOB has no cache of its own, but an insert or delete here invalidates all four
				// trigger caches.
				return new JobsAccessor(m_projectDataBase, "JOB");
			}
		}

		/// <summary>
		/// ジョブ通知データテーブルアクセサ
		/// </summary>
		public JobsNoticeDataAccessor JobsNoticeDataAccessor
		{
			get
			{
				return new JobsNoticeDataAccessor(m_projectDataBase, "JOB_NTC");
			}
		}

		/// <summary>
		/// トリガ条件テーブルアクセサ
		/// </summary>
		public TriggerConditionsAccessor TriggerConditionsAccessor
		{
			get
			{
				// TriggerConditionsDataLinkCache.CreateCache reads its rows through this property.
				// Edits to TRG_CND invalidate that cache and the three other trigger caches.
				return new TriggerConditionsAccessor(m_projectDataBase, "TRG_CND");
			}
		}

		/// <summary>
		/// トリガ（数値モニタ）テーブルアクセサ
		/// </summary>
		public TriggerMonitorAccessor TriggerMonitorAccessor
		{
			get
			{
				// Inserts and deletes on TRG_MNTR invalidate only the monitor cache, unlike
				// TRG_CND, which clears all four.
				return new TriggerMonitorAccessor(m_projectDataBase, "TRG_MNTR");
			}
		}

		/// <summary>
		/// トリガ（値変化）テーブルアクセサ
		/// </summary>
		public TriggerValueChangeAccessor TriggerValueChangeAccessor
		{
			get
			{
				// TRG_VLCG edits clear only the value-change cache.
				return new TriggerValueChangeAccessor(m_projectDataBase, "TRG_VLCG");
			}
		}
		
		/// <summary>
		/// トリガ（ハンドシェイク）テーブルアクセサ
		/// </summary>
		public TriggerHandshakeAccessor TriggerHandshakeAccessor
		{
			get
			{
				// TRG_HNDSHK edits clear only the handshake cache.
				return new TriggerHandshakeAccessor(m_projectDataBase, "TRG_HNDSHK");
			}
		}

		/// <summary>
		/// トリガ（指定時刻）テーブルアクセサ
		/// </summary>
		public TriggerAppointAccessor TriggerAppointAccessor
		{
			get
			{
				// TRG_APPNT has no case in the invalidation switch, so edits here leave every
				// cache as it is.
				return new TriggerAppointAccessor(m_projectDataBase, "TRG_APPNT");
			}
		}

		/// <summary>
		/// トリガ（周期）テーブルアクセサ
		/// </summary>
		public TriggerCycleAccessor TriggerCycleAccessor
		{
			get
			{
				// Like TRG_APPNT, TRG_CYCL and TRG_UNT below have no cache and fall to the
				// switch's default.
				return new TriggerCycleAccessor(m_projectDataBase, "TRG_CYCL");
			}
		}

		/// <summary>
		/// トリガ（単位）テーブルアクセサ
		/// </summary>
		public TriggerUnitAccessor TriggerUnitAccessor
		{
			get
			{
				return new TriggerUnitAccessor(m_projectDataBase, "TRG_UNT");
			}
		}

		/// <summary>
		/// アクションテーブルアクセサ
		/// </summary>
		public ActionsAccessor ActionsAccessor
		{
			get
			{
				return new ActionsAccessor(m_projectDataBase, "ACT");
			}
		}

		/// <summary>
		/// ＤＢ通信テーブルアクセサ
		/// </summary>
		public DbCommunicationsAccessor DbCommunicationsAccessor
		{
			get
			{
				return new DbCommunicationsAccessor(m_projectDataBase, "DB_COM");
			}
		}

		/// <summary>
		/// 割付テーブルアクセサ
		/// </summary>
		public AllocationsAccessor AllocationsAccessor
		{
			get
			{
				return new AllocationsAccessor(m_projectDataBase, "ALLOC");
			}
		}

		/// <summary>
		/// where条件テーブルアクセサ
		/// </summary>
		public WhereConditionsAccessor WhereConditionsAccessor
		{
			get
			{
				return new WhereConditionsAccessor(m_projectDataBase, "WHR_CND");
			}
		}

		/// <summary>
		/// orderby条件テーブルアクセサ
		/// </summary>
		public OrderByConditionsAccessor OrderByConditionsAccessor
		{
			get
			{
				return new OrderByConditionsAccessor(m_projectDataBase, "ODR_BY_CND");
			}
		}

		/// <summary>
		/// ＤＢ通知データテーブルアクセサ
		/// </summary>
		public DbNoticeDataAccessor DbNoticeDataAccessor
		{
			get
			{
				return new DbNoticeDataAccessor(m_projectDataBase, "DB_NTC_DAT");
			}
		}

		/// <summary>
		/// 演算テーブルアクセサ
		/// </summary>
		public OperationsAccessor OperationsAccessor
		{
			get
			{
				return new OperationsAccessor(m_projectDataBase, "OP");
			}
		}

		/// <summary>
		/// 外部通信テーブルアクセサ
		/// </summary>
		public ExternalCommunicationsAccessor ExternalCommunicationsAccessor
		{
			get
			{
				return new ExternalCommunicationsAccessor(m_projectDataBase, "EXT_COM");
			}
		}

		/// <summary>
		/// 外部通知データテーブルアクセサ
		/// </summary>
		public ExternalNoticeDataAccessor ExternalNoticeDataAccessor
		{
			get
			{
				return new ExternalNoticeDataAccessor(m_projectDataBase, "EXT_NTC_DAT");
			}
		}

		/// <summary>
		/// ネットワークテーブルアクセサ
		/// </summary>
		public NetworkAccessor NetworkAccessor
		{
			get
			{
				return new NetworkAccessor(m_projectDataBase, "NET");
			}
		}

		/// <summary>
		/// ネットワークチャネルテーブルアクセサ
		/// </summary>
		public NetworkChannelsAccessor NetworkChannelsAccessor
		{
			get
			{
				return new NetworkChannelsAccessor(m_projectDataBase, "NET_CH");
			}
		}

		/// <summary>
		/// ローカル変数テーブルアクセサ
		/// </summary>
		public LocalVariablesAccessor LocalVariablesAccessor
		{
			get
			{
				// LocalVariablesDataLinkCache.CreateCache builds its dictionary from this
				// accessor's GetTable, so inserts and deletes on LCL_VAR invalidate that cache.
				return new LocalVariablesAccessor(m_projectDataBase, "LCL_VAR");
			}
		}

		/// <summary>
		/// グローバル変数テーブルアクセサ
		/// </summary>
		public GlobalVariablesAccessor GlobalVariablesAccessor
		{
			get
			{
				// GLBL_VAR edits invalidate the global-variable cache through the matching case
				// label.
				return new GlobalVariablesAccessor(m_projectDataBase, "GLBL_VAR");
			}
		}

		/// <summary>
		/// システム変数テーブルアクセサ
		/// </summary>
		public SystemVariablesAccessor SystemVariableAccessor
		{
			get
			{
				// SYS_VAR edits invalidate the system-variable cache; the property name is
				// SystemVariableAccessor, not the plural form used by the type.
				return new SystemVariablesAccessor(m_projectDataBase, "SYS_VAR");
			}
		}

		/// <summary>
		/// DB送受信テーブルアクセサ
		/// </summary>
		public DbBuffersAccessor DbBuffersAccessor
		{
			get
			{
				return new DbBuffersAccessor(m_projectDataBase, "DB_BUF");
			}
		}

		/// <summary>
		/// DB送受信要求テーブルアクセサ
		/// </summary>
		public DbBuffersRequiestAccessor DbBuffersRequiestAccessor
		{
			get
			{
				// DbBuffersRequiestColumnsData builds its standalone row schema under this same
				// DB_BUF_REQ name.
				return new DbBuffersRequiestAccessor(m_projectDataBase, "DB_BUF_REQ");
			}
		}

		/// <summary>
		/// DB送受信通知テーブルアクセサ
		/// </summary>
		public DbBuffersNoticeAccessor DbBuffersNoticeAccessor
		{
			get
			{
				// DbBuffersNoticeColumnsData builds its standalone row schema under this same
				// DB_BUF_NTC name.
				return new DbBuffersNoticeAccessor(m_projectDataBase, "DB_BUF_NTC");
			}
		}

		/// <summary>
		/// セキュリティテーブルアクセサ
		/// </summary>
		public SecurityAccessor SecurityAccessor
		{
			get
			{
				return new SecurityAccessor(m_projectDataBase, "SCRTY");
			}
		}

		/// <summary>
		/// ユーザテーブルアクセサ
		/// </summary>
		public UsersAccessor UsersAccessor
		{
			get
			{
				return new UsersAccessor(m_projectDataBase, "USR");
			}
		}

		/// <summary>
		/// 接続設定テーブルアクセサ
		/// </summary>
		public ConnectionsAccessor ConnectionsAccessor
		{
			get
			{
				return new ConnectionsAccessor(m_projectDataBase, "CNCT");
			}
		}

		/// <summary>
		/// マトリクスLED表示テーブルアクセサ
		/// </summary>
		public MatrixLedAccessor MatrixLedAccessor
		{
			get
			{
				return new MatrixLedAccessor(m_projectDataBase, "MTRX_LED");
			}
		}

		/// <summary>
		/// プロジェクト情報テーブルアクセサ
		/// </summary>
		public ProjectInfoAccessor ProjectInfoAccessor
		{
			get
			{
				return new ProjectInfoAccessor(m_projectDataBase, "PRJ_INFO");
			}
		}

		/// <summary>
		/// プロジェクトデータキャッシュ
		/// </summary>
		public ProjectDataCashe ProjectDataCashe
		{
			get
			{
				// Returns the single instance created in the constructor.
				return m_projectDataCashe;
			}
		}
	    #endregion

	    #region メソッド

	    /// <summary>
	    /// コンストラクタ
	    /// </summary>
	    public ProjectDataManager()
	    {
	        m_projectDataBase = new ProjectDatabase();
			// The callback is registered before the caches exist. It reads the cache fields
			// assigned below, which are all set once this constructor returns.
			m_projectDataBase.AfterEditTableMethod = new AfterEditTableMethod(AfterEditTableMethodForDataLinkCache);
			m_projectDataCashe = new ProjectDataCashe();

			//----- プロジェクトデータキャッシュの初期化 -----
			m_accessTablesDatalinkCache = new AccessTablesDatalinkCache(this);
			m_fieldsDataLinkCache = new FieldsDataLinkCache(this);
			m_deviceTagsDatalinkCache = new DeviceTagsDatalinkCache(this);
			m_compornentsDataLinkCache = new CompornentsDataLinkCache(this);
			m_globalVariablesDataLinkCache = new GlobalVariablesDataLinkCache(this);
			// Each cache receives this manager. For example, LocalVariablesDataLinkCache later
			// calls LocalVariablesAccessor.GetTable() on it to fill its dictionary.
			m_localVariablesDataLinkCache = new LocalVariablesDataLinkCache(this);
			m_systemVariablesDataLinkCache = new SystemVariablesDataLinkCache(this);
			m_triggerConditionsDataLinkCache = new TriggerConditionsDataLinkCache(this);
			m_triggerHandshakeDataLinkCache = new TriggerHandshakeDataLinkCache(this);
			m_triggerMonitorDataLinkCache = new TriggerMonitorDataLinkCache(this);
			m_triggerValueChangeDataLinkCache = new TriggerValueChangeDataLinkCache(this);

			//トランザクションデータカウンタ
			m_dataCounter = new DataCounter(this);
	    }

		/// <summary>
		/// 初期化
		/// </summary>
		public bool Initialize()
		{
			//データベースの生成元となるデータテーブルを作る
			//プロジェクト単位のMUのデータベースのテーブル群参照して、共通のテーブル定義からデータテーブル作成
			DataSet dataSet;
			// Builds every table definition in one data set; the tables exist in the database only
			// after the loop below has passed each one to CreateTable.
			TableDefinition.CreateDataTable(1, out dataSet);


			// データベースの入力元として、テーブル群から、テーブルを探して、取得したら、実際のデータベースにインポートする
			foreach (DataTable table in dataSet.Tables)
			{
				m_projectDataBase.CreateTable(table);
			}

			// 非照合カラム情報（アプリ層では照合、TBLにはしたくない列）をデータベース側に設定（保持）
			m_projectDataBase.SetUnCompairColumns(TableDefinition.GetUnCompairColumns());

			// Every path through this method returns true; it has no false result.
			return true;
		}

		/// <summary>
		/// プロジェクトデータ用のトランザクションを初期化
		/// DBのテーブルをメモリ上にロードしてから使用
		/// </summary>
		public void InitializeProjectDataTransaction()
		{
			// Each transaction method here forwards straight to the database object with no checks
			// of its own; this class keeps no transaction state itself.
			m_projectDataBase.InitializeProjectDataTransaction();
		}

		/// <summary>
		/// プロジェクトデータ用のトランザクションを開始
		/// </summary>
		public void BeginProjectDataTransaction()
		{
			m_projectDataBase.BeginPorjectDataTransaction();
		}

		/// <summary>
		/// プロジェクトデータ用のトランザクションをコミット
		/// トランザクションの情報を使って、MUのデータベースに書き込む
		/// </summary>
		public void CommitProjectDataTransaction(out bool isUpdated)
		{
			// isUpdated carries whatever the database's commit reports; this method neither reads
			// nor changes it.
			m_projectDataBase.CommitProjectDataTransaction(out isUpdated);
		}

		/// <summary>
		/// プロジェクトデータ用の内部トランザクションをコミット
		/// トランザクションのロールバックはしない
		/// </summary>
		public void DirectCommitProjectDataTransaction(out bool isUpdated)
		{
			// Same out-value pattern as CommitProjectDataTransaction, but it forwards to the
			// database's direct commit instead.
			m_projectDataBase.DirectCommitProjectDataTransaction(out isUpdated);
		}

		/// <summary>
		/// プロジェクトデータ用のトランザクションをロールバック
		/// </summary>
		public void RollbackProjectDataTransaction()
		{
			m_projectDataBase.RollbackProjectDataTransaction();
		}

		/// <summary>
		/// プロジェクトデータが更新されているかどうか
		/// </summary>
		/// <returns>更新されているか</returns>
		public bool IsUpdatedProjectData()
		{
			return m_projectDataBase.IsUpdatedProjectData();
		}

		/// <summary>
		/// トランザクション区間内でデータが更新されているかを判定
		/// </summary>
		/// <returns></returns>
		public bool IsUpdatedTransactionData()
		{
			return m_projectDataBase.IsUpdatedTransactionData();
		}

		/// <summary>
		/// トランザクション区間内が開始されているかを判定
		/// </summary>
		/// <returns></returns>
		public bool IsStartedTransaction()
		{
			return m_projectDataBase.IsStartedTransaction();
		}

		/// <summary>
		/// DBMS側で編集が行われた直後の処理（テーブル編集系の実処理メソッドから呼ばれる）を追加
		/// </summary>
		/// <param name="tableName">該当テーブル名</param>
		/// <param name="editMode">編集モード</param>
		private void AfterEditTableMethodForDataLinkCache(string tableName, int editMode)
		{
			// Only inserts and deletes invalidate caches. An update matches its row by primary key
			// and copies into that row in place, and the caches wrap those live rows under their
			// primary keys, so an update leaves them valid.
			if (m_projectDataBase.IsEditModeInsert(editMode) || m_projectDataBase.IsEditModeDelete(editMode))
			{
				// Switches on the table name the database passes in. Tables not listed, such as
				// DEV or DB_BUF, reach default and leave every cache untouched.
				switch (tableName)
				{
				case "DEV_TAG":
					// Goes through the property rather than the field; both refer to the same
					// instance.
					this.DeviceTagsDatalinkCache.InvalidateCache();
					break;
				case "CMPNT":
					m_compornentsDataLinkCache.InvalidateCache();
					break;
				case "ACS_TBL":
					m_accessTablesDatalinkCache.InvalidateCache();
					break;
				case "FLD":
					m_fieldsDataLinkCache.InvalidateCache();
					break;
				case "GLBL_VAR":
					m_globalVariablesDataLinkCache.InvalidateCache();
					break;
				case "LCL_VAR":
					m_localVariablesDataLinkCache.InvalidateCache();
					break;
				case "SYS_VAR":
					m_systemVariablesDataLinkCache.InvalidateCache();
					break;
				case "TRG_CND":
					// A TRG_CND insert or delete clears the conditions cache together with the
					// handshake, monitor and value-change caches, the same set the JOB case
					// clears.
					m_triggerConditionsDataLinkCache.InvalidateCache();
					m_triggerHandshakeDataLinkCache.InvalidateCache();
					m_triggerMonitorDataLinkCache.InvalidateCache();
					m_triggerValueChangeDataLinkCache.InvalidateCache();
					break;
				case "TRG_HNDSHK":
					// Handshake, monitor and value-change edits each clear only their own cache
					// and leave the conditions cache as it is.
					m_triggerHandshakeDataLinkCache.InvalidateCache();
					break;
				case "TRG_MNTR":
					m_triggerMonitorDataLinkCache.InvalidateCache();
					break;
				case "TRG_VLCG":
					m_triggerValueChangeDataLinkCache.InvalidateCache();
					break;
				case "JOB":
					// 処理簡略化のためTriggerConditionsDataLinkCacheと内包関係にある各トリガデータキャッシュを無効化しておく
					m_triggerConditionsDataLinkCache.InvalidateCache();
					m_triggerHandshakeDataLinkCache.InvalidateCache();
					m_triggerMonitorDataLinkCache.InvalidateCache();
					m_triggerValueChangeDataLinkCache.InvalidateCache();
					break;
				default:
					// キャッシュを持たないテーブル. 処理なし.
					break;
				}
			}
		}
	    #endregion
	}
}
