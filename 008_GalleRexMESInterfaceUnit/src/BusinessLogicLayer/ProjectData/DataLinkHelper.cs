/*
 * Gives project-data classes one object through which to ask about variables, device tags,
 * components, tables, fields, triggers, jobs and database buffers by ID. Most methods pass their
 * arguments straight to a lookup cache held by the ProjectDataManager supplied at construction.
 * The job, buffer and action questions instead read rows through that manager's accessors and wrap
 * them in column-data objects. The class keeps no state of its own besides the manager, so it sees
 * whatever the manager's caches and tables hold at the moment of each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// データをパスで参照するためのクラス
    /// </summary>
    internal class DataLinkHelper
    {
        #region (メンバ変数)

        /// <summary>
        /// プロジェクトデータマネージャ
        /// </summary>
        private ProjectDataManager m_projectDataManager;

        #endregion

        #region コンストラクタ・デストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DataLinkHelper(ProjectDataManager projectDataManager)
        {
            // Every method below reads through this manager. No null check is made here, so a
            // missing manager only shows up when the first method is called.
            m_projectDataManager = projectDataManager;
        }
        #endregion

        #region (パブリック メソッド)
        /// <summary>
        /// ローカルデータ型変数のデータタイプコード取得メソッド
        /// </summary>
        /// <param name="localVariableID">ローカルデータ型変数ID</param>
        /// <returns>データタイプコード</returns>
        public ushort GetLocalValriablesDataTypeCode(ushort localVariableID)
        {
            // The local, global and system variable lookups work the same way: each passes the ID
            // to its own cache, and the cache decides what an unknown ID returns.
            return m_projectDataManager.LocalVariablesDataLinkCache.GetDataTypeCode(localVariableID);
        }

        /// <summary>
        /// グローバルデータ型変数のデータタイプコード取得メソッド
        /// </summary>
        /// <param name="globalVariableID">グローバルデータ型変数ID</param>
        /// <returns>データタイプコード</returns>
        public ushort GetGlobalValriablesDataTypeCode(ushort globalVariableID)
        {
            return m_projectDataManager.GlobalVariablesDataLinkCache.GetDataTypeCode(globalVariableID);
        }

        /// <summary>
        /// システムデータ型変数のデータタイプコード取得メソッド
        /// </summary>
        /// <param name="systemVariableID">システムデータ型変数ID</param>
        /// <returns>データタイプコード</returns>
        public ushort GetSystemValriablesDataTypeCode(ushort systemVariableID)
        {
            return m_projectDataManager.SystemVariablesDataLinkCache.GetDataTypeCode(systemVariableID);
        }

        /// <summary>
        /// デバイスタグに設定済みコンポーネントのデータタイプコード取得メソッド
        /// </summary>
        /// <param name="tagID">デバイスタグID</param>
        /// <param name="componentID">デバイスコンポーネントID</param>
        /// <returns></returns>
        public ushort GetComponentDataTypeCode(ushort tagID, ushort componentID)
        {
            // Components are keyed by the pair of tag ID and component ID, so the same component
            // ID under two tags can give different type codes.
            return m_projectDataManager.CompornentsDataLinkCache.GetDataTypeCode(tagID, componentID);
        }

        /// <summary>
        /// テーブル参照キャッシュからテーブル種別コードを取得する
        /// </summary>
        /// <param name="tableID">統合ファイル上のテーブルID</param>
        /// <returns></returns>
        public ushort GetTableTypeCode(ushort tableID)
        {
            // Passes the table ID through to the access-table cache, which supplies the type code.
            return m_projectDataManager.AccessTablesDatalinkCache.GetTableTypeCode(tableID);
        }

        /// <summary>
        /// フィールドのフィールドIDをTableIDから取得する
        /// </summary>
        /// <param name="tableID"></param>
        /// <returns></returns>
        public List<FieldsReferenceIDInfo> GetFields(ushort tableID)
        {
            // The field helpers below all go to FieldsDataLinkCache. The per-field ones take the
            // table ID and field ID together as the key.
            return m_projectDataManager.FieldsDataLinkCache.GetFields(tableID);
        }

        /// <summary>
        /// フィールドのデータタイプを取得する
        /// </summary>
        /// <param name="tableID"></param>
        /// <param name="fieldID"></param>
        /// <returns></returns>
        public ushort GetFieldDbDataTypeCode(ushort tableID, ushort fieldID)
        {
            return m_projectDataManager.FieldsDataLinkCache.GetFieldDbDataTypeCode(tableID, fieldID);
        }

        /// <summary>
        /// フィールドの入出力種別を取得する
        /// </summary>
        /// <param name="tableID"></param>
        /// <param name="fieldID"></param>
        /// <returns></returns>
        public ushort GetFieldDirectionCode(ushort tableID, ushort fieldID)
        {
            return m_projectDataManager.FieldsDataLinkCache.GetFieldDirectionCode(tableID, fieldID);
        }

        /// <summary>
        /// フィールドのデフォルト値データ種別を取得する
        /// </summary>
        /// <param name="tableID"></param>
        /// <param name="fieldID"></param>
        /// <returns></returns>
        public ushort GetFieldDefaultDataTypeCode(ushort tableID, ushort fieldID)
        {
            return m_projectDataManager.FieldsDataLinkCache.GetFieldDefaultDataTypeCode(tableID, fieldID);
        }

        /// <summary>
        /// フィールドのデフォルト値のテキストを取得する
        /// </summary>
        /// <param name="tableID"></param>
        /// <param name="fieldID"></param>
        /// <returns></returns>
        public string GetFieldDefaultConst(ushort tableID, ushort fieldID)
        {
            return m_projectDataManager.FieldsDataLinkCache.GetFieldDefaultConst(tableID, fieldID);
        }

        /// <summary>
        /// フィールドのデフォルト値のフラグを取得
        /// </summary>
        /// <param name="tableID"></param>
        /// <param name="fieldID"></param>
        /// <returns></returns>
        public bool IsValidFieldDefault(ushort tableID, ushort fieldID)
        {
            return m_projectDataManager.FieldsDataLinkCache.IsValidFieldDefault(tableID, fieldID);
        }

        /// <summary>
        /// タグの読み取り専用フラグを返す。
        /// </summary>
        /// <param name="tagID"></param>
        /// <returns></returns>
        public bool IsDevicesTagsReadOnlyFlg(ushort tagID)
        {
            // Returns the read-only flag from the device-tag cache. DeviceTagConversion sets that
            // flag when a source tag is marked not writable.
            return m_projectDataManager.DeviceTagsDatalinkCache.IsDevicesTagsReadOnlyFlg(tagID);
        }

        /// <summary>
        /// ハンドシェイクデータ用のデバイスタグID及びコンポーネントIDか確認する
        /// </summary>
        /// <param name="tagID"></param>
        /// <param name="componentID"></param>
        /// <returns></returns>
        public bool IsUseHandshakeComponent(ushort tagID, ushort componentID, bool isHandshakeData = false)
        {
            // isHandshakeData defaults to false, so callers that leave it out get the cache's
            // non-handshake check.
            return m_projectDataManager.TriggerHandshakeDataLinkCache.IsUseHandshakeComponent(tagID, componentID, isHandshakeData);
        }

        /// <summary>
        /// ProcedureOut(情報出力)をMPCPで使用しているかどうかの確認
        /// </summary>
        /// <param name="tableID"></param>
        /// <returns></returns>
        public bool IsUsedProcedureOutDirection(ushort tableID)
        {
            // Unlike the other field queries, this one is keyed by table ID alone.
            return m_projectDataManager.FieldsDataLinkCache.IsUsedProcedureOutDirection(tableID);
        }

        /// <summary>
        /// ジョブのbuffering状況を返す
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        public bool IsDbBufferring(ushort jobID)
        {
            // Expects the job ID to match at least one row: only Rows[0] is read, and an empty
            // result would make that index throw.
            DataTable dt = m_projectDataManager.JobsAccessor.GetDataByKey(jobID);
            // The job data object is built without a data-link helper, because only
            // DbBufferingCode is read from it.
            JobsColumnsData jobsData = new JobsColumnsData(dt.Rows[0], null);
            //無効（0）ではないかどうか
            return !(0 == jobsData.DbBufferingCode);
        }

        /// <summary>
        /// データベースバッファリングIDから、バッファ名称を利用するかどうか確認する。
        /// </summary>
        /// <param name="dbBufferID"></param>
        /// <returns></returns>
        public bool IsUseDbBufferring(ushort dbBufferID)
        {
            // Like IsDbBufferring, this reads only the first row returned for the buffer ID and
            // expects one to exist.
            DataTable dt = m_projectDataManager.DbBuffersAccessor.GetDataByKey(dbBufferID);
            DbBuffersColumnsData dbBufferData = new DbBuffersColumnsData(dt.Rows[0]);
            // Only a flag value of exactly 1 counts as using the buffer name. Zero or any other
            // value returns false.
            return 1 == dbBufferData.DbBufferFlg;
        }

        /// <summary>
        /// DB通信を行うアクション指定があるかどうか確認する
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        public bool IsUseDbCommunicationAction(ushort jobID)
        {
            // Reads the action rows returned for this job and key pattern, then filters them in
            // memory.
            DataTable dt = m_projectDataManager.ActionsAccessor.GetDataByKey(jobID, 0, 0);
            List<ActionsColumnsData> actionsData = ActionsColumnsData.GetLists(dt);
            // Only actions that are not deleted (DeleteFlg 0) and whose type is SEND_SQL are
            // counted. For example, one deleted SEND_SQL action and one live action of another
            // type give false.
            var actSql = from act in actionsData
                        where act.DeleteFlg == 0 && (ushort)CodeCnv.ACTION_TYPE_CODE.SEND_SQL == act.ActionTypeCode
                        select act;
            return 0 < actSql.Count();
        }

        /// <summary>
        /// CPUもしくは、上位システムリンク経由のデバイスがを制御対象かどうか判定する
        /// </summary>
        /// <param name="deviceTagID">デバイスタグID</param>
        /// <param name="componentID">コンポーネントID</param>
        /// <returns></returns>
        public bool IsControlCpu(ushort deviceTagID, ushort componentID)
        {
            return m_projectDataManager.CompornentsDataLinkCache.IsControlCpu(deviceTagID, componentID);
        }

        /// <summary>
        /// 配列のデバイスタグかどうか
        /// </summary>
        /// <param name="deviceTagID"></param>
        /// <returns></returns>
        public bool IsArrayDeviceTag(ushort deviceTagID)
        {
            return m_projectDataManager.DeviceTagsDatalinkCache.IsArrayDeviceTag(deviceTagID);
        }

        /// <summary>
        /// トリガ設定の有効性（デバイスタグ使用有無チェック）確認
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        public bool IsValidTriggerAccessTypeCode(ushort jobID)
        {
            bool isValid = false;
            // The three trigger caches are combined with a short-circuit OR. The result is true as
            // soon as one of them reports a valid access type, and the later caches are not
            // queried after that.
            isValid = m_projectDataManager.TriggerConditionsDataLinkCache.IsValidTriggerAccessTypeCode(jobID)
                || m_projectDataManager.TriggerMonitorDataLinkCache.IsValidTriggerAccessTypeCode(jobID)
                || m_projectDataManager.TriggerValueChangeDataLinkCache.IsValidTriggerAccessTypeCode(jobID);
            return isValid;
        }

        /// <summary>
        /// 配列サイズ取得
        /// </summary>
        /// <param name="deviceTagID"></param>
        /// <returns></returns>
        public ushort GetArrayDeviceTagSize(ushort deviceTagID)
        {
            // Passes the tag ID to the device-tag cache, which supplies the array size.
            return m_projectDataManager.DeviceTagsDatalinkCache.GetArrayDeviceTagSize(deviceTagID);
        }
        #endregion
    }
}
