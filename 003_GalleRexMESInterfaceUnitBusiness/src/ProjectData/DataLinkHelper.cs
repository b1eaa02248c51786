/*
 * Answers questions about data links by forwarding each call to one of the caches held by the
 * ProjectDataManager passed to the constructor, so answers reflect whatever those caches hold at
 * call time. A few methods instead read rows through the manager's accessors: two look up a job or
 * DB buffer row and test a code or flag, one counts the live DB actions of a job, and one combines
 * the answers of three trigger caches. Apart from the manager reference, no state is kept here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// データリンクのデータを操作する機能を提供します。
    /// </summary>
    class DataLinkHelper
    {
        //-------------------------------------------------
        // private property
        //-------------------------------------------------
        private ProjectDataManager m_projectDataManager;

        //-------------------------------------------------
        // constructor
        //-------------------------------------------------

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        /// <param name="projectDataManager">管理対象プロジェクトデータ</param>
        public DataLinkHelper(ProjectDataManager projectDataManager)
        {
            // Only the manager is stored; each method reads the manager's cache or accessor
            // property at call time rather than caching it here.
            m_projectDataManager = projectDataManager;
        }

        /// <summary>
        /// DataTypeCodeを取得する
        /// </summary>
        /// <param name="localVariableID"></param>
        /// <returns></returns>
        public UInt16 GetLocalValriablesDataTypeCode(UInt16 localVariableID)
        {
            // Looks up the data type code of a local variable by its ID in the manager's local
            // variable cache.
            return m_projectDataManager.LocalVariablesDataLinkCache.GetDataTypeCode(localVariableID);
        }

        /// <summary>
        /// DataTypeCodeを取得する
        /// </summary>
        /// <param name="globalVariableID"></param>
        /// <returns></returns>
        public UInt16 GetGlobalValriablesDataTypeCode(UInt16 globalVariableID)
        {
            // Same lookup as for local variables, against the global variable cache.
            return m_projectDataManager.GlobalVariablesDataLinkCache.GetDataTypeCode(globalVariableID);
        }

        /// <summary>
        /// DataTypeCodeを取得する
        /// </summary>
        /// <param name="systemVariableID"></param>
        /// <returns></returns>
        public UInt16 GetSystemValriablesDataTypeCode(UInt16 systemVariableID)
        {
            // Same lookup, against the system variable cache.
            return m_projectDataManager.SystemVariablesDataLinkCache.GetDataTypeCode(systemVariableID);
        }

        /// <summary>
        /// DataTypeCodeを取得する
        /// </summary>
        /// <param name="tagID"></param>
        /// <param name="componentID"></param>
        /// <returns></returns>
        public UInt16 GetComponentDataTypeCode(UInt16 tagID, UInt16 componentID)
        {
            // FrameWorkV1.5.4対策
            return m_projectDataManager.CompornentsDataLinkCache.GetDataTypeCode(tagID, componentID);
        }

        /// <summary>
        /// TableDataTypeCodeを取得する
        /// </summary>
        /// <param name="tableID"></param>
        /// <returns></returns>
        public UInt16 GetTableTypeCode(UInt16 tableID)
        {
            // Returns the table type code that the access table cache keeps for tableID.
            return m_projectDataManager.AccessTablesDatalinkCache.GetTableTypeCode(tableID);
        }

        /// <summary>
        /// フィールド情報を取得する
        /// </summary>
        /// <param name="tableID"></param>
        /// <returns></returns>
        public List<FieldsReferenceIDInfo> GetFields(UInt16 tableID)
        {
            // Returns the field reference entries the field cache keeps for one table.
            return m_projectDataManager.FieldsDataLinkCache.GetFields(tableID);
        }

        /// <summary>
        /// フィールドのデータ型を取得する
        /// </summary>
        /// <param name="tableID"></param>
        /// <param name="fieldID"></param>
        /// <returns></returns>
        public UInt16 GetFieldDbDataTypeCode(UInt16 tableID, UInt16 fieldID)
        {
            // Field lookups from here on are keyed by the pair of table ID and field ID, not by
            // field ID alone.
            return m_projectDataManager.FieldsDataLinkCache.GetFieldDbDataTypeCode(tableID, fieldID);
        }

        /// <summary>
        /// 指定した項目の方向を取得する
        /// </summary>
        /// <param name="tableID"></param>
        /// <param name="fieldID"></param>
        /// <returns></returns>
        public UInt16 GetFieldDirectionCode(UInt16 tableID, UInt16 fieldID)
        {
            return m_projectDataManager.FieldsDataLinkCache.GetFieldDirectionCode(tableID, fieldID);
        }

        /// <summary>
        /// GetFieldDefaultDataTypeCodeメソッド
        /// </summary>
        /// <returns></returns>
        public UInt16 GetFieldDefaultDataTypeCode(UInt16 tableID, UInt16 fieldID)
        {
            // Returns the default data type code stored for the field.
            return m_projectDataManager.FieldsDataLinkCache.GetFieldDefaultDataTypeCode(tableID, fieldID);
        }

        /// <summary>
        /// GetFieldDefaultConstメソッド
        /// </summary>
        /// <returns></returns>
        public string GetFieldDefaultConst(UInt16 tableID, UInt16 fieldID)
        {
            // Returns the constant default value of the field as a string.
            return m_projectDataManager.FieldsDataLinkCache.GetFieldDefaultConst(tableID, fieldID);
        }

                /// <summary>
        /// IsValidFieldDefaultメソッド
        /// </summary>
        /// <returns></returns>
        public bool IsValidFieldDefault(UInt16 tableID, UInt16 fieldID)
        {
            // Asks the field cache whether the field's default setting is valid.
            return m_projectDataManager.FieldsDataLinkCache.IsValidFieldDefault(tableID, fieldID);
        }


        /// <summary>
        /// IsDevicesTagsReadOnlyFlgメソッド
        /// </summary>
        /// <returns></returns>
        public bool IsDevicesTagsReadOnlyFlg(UInt16 tagID)
        {
            // Reads the read-only flag of a device tag from the device tag cache.
            return m_projectDataManager.DeviceTagsDatalinkCache.IsDevicesTagsReadOnlyFlg(tagID);
        }
        /// <summary>
        /// Asks the component cache whether the given component of a device tag is a control CPU.
        /// </summary>
        public bool IsControlCpu(UInt16 deviceTagID, UInt16 componentID)
        {
            return m_projectDataManager.CompornentsDataLinkCache.IsControlCpu(deviceTagID, componentID);
        }


        /// <summary>
        /// IsArrayDeviceTagメソッド
        /// </summary>
        /// <returns></returns>
        public bool IsArrayDeviceTag(UInt16 deviceTagID)
        {
            // Asks the device tag cache whether the tag is an array.
            return m_projectDataManager.DeviceTagsDatalinkCache.IsArrayDeviceTag(deviceTagID);
        }

        /// <summary>
        /// 指定のJobが使用するフィールドのDirectionにInやInOutが含まれているか判断し、結果を返す。
        /// </summary>
        /// <param name="tagID"></param>
        /// <returns></returns>
        public bool IsUseHandshakeComponent(UInt16 tagID, UInt16 componentID, bool isHandshakeData = false)
        {
            // isHandshakeData defaults to false and is passed through unchanged to the handshake
            // cache.
            return m_projectDataManager.TriggerHandshakeDataLinkCache.IsUseHandshakeComponent(tagID, componentID, isHandshakeData);
        }

        /// <summary>
        /// Asks the field cache whether the table uses a procedure out direction.
        /// </summary>
        public bool IsUsedProcedureOutDirection(ushort tableID)
        {
            return m_projectDataManager.FieldsDataLinkCache.IsUsedProcedureOutDirection(tableID);
        }

        /// <summary>
        /// DBバッファリングの有無を取得する
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        public bool IsDbBufferring(UInt16 jobID)
        {
            // Reads the job row by its ID; dt.Rows[0] below throws IndexOutOfRangeException if no
            // row is returned.
            DataTable dt = m_projectDataManager.JobsAccessor.GetDataByKey(jobID);

            // The row is wrapped with a null DataLinkHelper, so nothing read here goes back
            // through the caches.
            JobsColumnsData jobTransActions = new JobsColumnsData(dt.Rows[0], (DataLinkHelper)null);

            // 0:無し
            return (0 != jobTransActions.DbBufferingCode);
        }

        /// <summary>
        /// DBバッファリングが有効かどうかを判定する。
        /// </summary>
        /// <param name="dbBufferID"></param>
        /// <returns></returns>
        public bool IsUseDbBufferring(UInt16 dbBufferID)
        {
            // Reads the DB buffer row by its ID; an empty result makes Rows[0] throw.
            DataTable dt = m_projectDataManager.DbBuffersAccessor.GetDataByKey(dbBufferID);

            DbBuffersColumnsData data = new DbBuffersColumnsData(dt.Rows[0]);

            // Only a flag of exactly 1 counts as in use; for example 0 or 2 both give false,
            // unlike IsDbBufferring, which accepts any non-zero code.
            return (1 == data.DbBufferFlg);
        }

        /// <summary>
        /// Jobの動作にDBアクションが含まれているかを返します。
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        public bool IsUseDbCommunicationAction(UInt16 jobID)
        {
            // Jobからのデータは使用しない
            DataTable dtActions = m_projectDataManager.ActionsAccessor.GetDataByKey(jobID, 0, 0);

            // Converts every returned action row into a column data object so it can be filtered.
            List<ActionsColumnsData> actions = ActionsColumnsData.GetLists(dtActions);
            // Keeps actions not marked deleted whose type code is 1; for example rows (deleted,
            // type 1) and (live, type 2) give none, so the result is false.
            var dbCommunicateActions = actions.Where(act => (0 == act.DeleteFlg) && (1 == act.ActionTypeCode));

            // True when at least one live action of type 1 remains.
            return 0 < dbCommunicateActions.Count();
        }

        /// <summary>
        /// IsValidTriggerAccessTypeCodeメソッド
        /// </summary>
        /// <returns></returns>
        public bool IsValidTriggerAccessTypeCode(ushort jobID)
        {
            // Jobに関連付けられている起動条件が存在するかどうか
            bool isValidTriggerTypeCode = false;

            // The OR short-circuits: the monitor cache is asked only when the condition cache says
            // false, and the value-change cache only when both earlier ones do.
            isValidTriggerTypeCode = m_projectDataManager.TriggerConditionsDataLinkCache.IsValidTriggerAccessTypeCode(jobID)
                || m_projectDataManager.TriggerMonitorDataLinkCache.IsValidTriggerAccessTypeCode(jobID)
                || m_projectDataManager.TriggerValueChangeDataLinkCache.IsValidTriggerAccessTypeCode(jobID);

            return isValidTriggerTypeCode;
        }

        /// <summary>
        /// GetArrayDeviceTagSizeメソッド
        /// </summary>
        /// <returns></returns>
        public ushort GetArrayDeviceTagSize(ushort deviceTagID)
        {
            // Returns the array size that the device tag cache keeps for the tag.
            return m_projectDataManager.DeviceTagsDatalinkCache.GetArrayDeviceTagSize(deviceTagID);
        }        
    }
}
