/*
 * Holds in-memory lists of row wrappers, one per project table, so callers can reuse them instead
 * of reading the tables again. Validity is reference counted: OnCache raises a counter and turns
 * the cache on, and OffCache lowers it. When the counter lands on zero, OffCache turns the cache
 * off and clears all lists. Each table-level IsValid property is true only while the cache is on
 * and that table's list has been assigned, so a caller checks it, loads and stores the list on a
 * miss, and reads it on a hit. Calls to OnCache and OffCache are expected to come in pairs and may
 * nest.
 */
using System.Collections.Generic;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// パフォーマンス向上のためにデータベースへのアクセス頻度を減少するための
    /// キャッシュをDataTableに対して行うクラス。
    /// </summary>
    internal class ProjectDataCashe
    {
        #region フィールド
        /// <summary>
        /// キャッシュが有効かどうか。
        /// </summary>
        private bool m_isValidCache;

        /// <summary>
        /// キャッシュ有効件数。
        /// </summary>
        private int m_cacheCounter;

        /// <summary>
        /// 各テーブルのデータセット。
        /// </summary>
        private List<CompornentsColumnsData> m_componetDatas;
        /// <summary>
        /// The remaining per-table lists. Null means the table has not been loaded since the last
        /// reset.
        /// </summary>
        private List<FieldsColumnsData> m_fieldDatas;
        private List<GlobalVariablesColumnsData> m_globalDatas;
        private List<LocalVariablesColumnsData> m_localDatas;
        private List<SystemVariablesColumnsData> m_systemDatas;
        private List<TriggerHandshakeColumnsData> m_handshakeDatas;
        private List<AllocationsColumnsData> m_alocationDatas;
        #endregion

        #region プロパティ
        /// <summary>
        /// コンポーネント情報の設定値を取得、設定する。
        /// </summary>
        public List<CompornentsColumnsData> Components
        {
            // Setting a list while the cache is off still stores it, but the table-level IsValid
            // property stays false until OnCache is called. This holds for every list setter
            // below.
            get { return this.m_componetDatas; }
            set { this.m_componetDatas = value; }
        }
        /// <summary>
        /// フィールド情報の設定値を取得、設定する。
        /// </summary>
        public List<FieldsColumnsData> Fields
        {
            get { return this.m_fieldDatas; }
            set { this.m_fieldDatas = value; }
        }
        /// <summary>
        /// グローバル変数情報の設定値を取得、設定する。
        /// </summary>
        public List<GlobalVariablesColumnsData> GlobalVariables
        {
            get { return this.m_globalDatas; }
            set { this.m_globalDatas = value; }
        }
        /// <summary>
        /// ローカル変数情報の設定値を取得、設定する。
        /// </summary>
        public List<LocalVariablesColumnsData> LocalVariables
        {
            get { return this.m_localDatas; }
            set { this.m_localDatas = value; }
        }
        /// <summary>
        /// システム変数情報の設定値を取得/設定する。
        /// </summary>
        public List<SystemVariablesColumnsData> SystemVariables
        {
            get { return this.m_systemDatas; }
            set { this.m_systemDatas = value; }
        }
        /// <summary>
        /// トリガハンドシェイク情報の設定値を取得、設定する。
        /// </summary>
        public List<TriggerHandshakeColumnsData> TriggerHandshake
        {
            get { return this.m_handshakeDatas; }
            set { this.m_handshakeDatas = value; }
        }
        /// <summary>
        /// 割付情報の設定値を取得、設定する。
        /// </summary>
        public List<AllocationsColumnsData> Allocation
        {
            get { return this.m_alocationDatas; }
            set { this.m_alocationDatas = value; }
        }

        /// <summary>
        /// キャッシュが有効かどうかを取得する。
        /// </summary>
        public bool IsValidCache
        {
            get { return this.m_isValidCache; }
        }

        /// <summary>
        /// テーブル単位でキャッシュが有効かどうかを取得する。
        /// </summary>
        public bool IsValidComponents
        {
            // Example: after OnCache but before Components is assigned, this is false. Once a list
            // is assigned, even an empty one, it becomes true.
            get { return m_isValidCache && (null != m_componetDatas); }
        }
        /// <summary>
        /// テーブル単位でキャッシュが有効かどうかを取得する。
        /// </summary>
        public bool IsValidFields
        {
            get { return m_isValidCache && (null != m_fieldDatas); }
        }
        /// <summary>
        /// テーブル単位でキャッシュが有効かどうかを取得する。
        /// </summary>
        public bool IsValidGlobalVariables
        {
            get { return m_isValidCache && (null != m_globalDatas); }
        }
        /// <summary>
        /// テーブル単位でキャッシュが有効かどうかを取得する。
        /// </summary>
        public bool IsValidLocalVariables
        {
            get { return m_isValidCache && (null != m_localDatas); }
        }
        /// <summary>
        /// テーブル単位でキャッシュが有効かどうかを取得する。
        /// </summary>
        public bool IsValidSystemVariables
        {
            get { return m_isValidCache && (null != m_systemDatas); }
        }
        /// <summary>
        /// テーブル単位でキャッシュが有効かどうかを取得する。
        /// </summary>
        public bool IsValidTriggerHandshake
        {
            get { return m_isValidCache && (null != m_handshakeDatas); }
        }
        /// <summary>
        /// テーブル単位でキャッシュが有効かどうかを取得する。
        /// </summary>
        public bool IsValidAllocation
        {
            get { return m_isValidCache && (null != m_alocationDatas); }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public ProjectDataCashe()
        {
        }
        #endregion

        #region メソッド（パブリック）
        /// <summary>
        /// キャシュの有効を宣言する。
        /// </summary>
        public void OnCache()
        {
            // Example: OnCache, OnCache, OffCache leaves the counter at 1 and the cache valid;
            // only the second OffCache clears it.
            ++this.m_cacheCounter;

            this.m_isValidCache = true;
        }

        /// <summary>
        /// キャシュは無効を宣言する。
        /// </summary>
        public void OffCache()
        {            
            // キャッシュの利用者が皆無になったら、キャッシュを無効にする。
            if (0 == --this.m_cacheCounter)
            {
                // Only the call that brings the counter exactly to zero invalidates the cache, so
                // each OffCache must match an earlier OnCache.
                this.m_isValidCache = false;

                // Clearing here means the next OnCache starts with every table-level IsValid
                // property false until lists are assigned again.
                this.ResetCache();
            }
        }

        /// <summary>
        /// キャシュをリセットする。
        /// </summary>
        public void ResetCache()
        {
            // Can also be called directly. It clears the lists but leaves the counter and
            // IsValidCache untouched, so the cache stays on with every table reported as not
            // loaded.
            m_componetDatas = null;
            m_fieldDatas    = null;
            m_globalDatas   = null;
            m_localDatas    = null;
            m_systemDatas   = null;
            m_handshakeDatas= null;
            m_alocationDatas= null;
        }
        #endregion
    }
}
