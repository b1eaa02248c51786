using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;


namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// MemoryDataクラス
    /// </summary>
    internal class MemoryData
    {
        #region メンバ変数

        /// <summary>
        /// データタイプ種別
        /// </summary>
        private decimal m_classCode;

        /// <summary>
        /// 装置変数ID
        /// </summary>
        private decimal m_deviceTagID;

        /// <summary>
        /// データID
        /// </summary>
        private decimal m_dataID;

        #endregion

        #region 公開メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="classCode">データタイプ種別</param>
        /// <param name="deviceTagID">装置変数ID</param>
        /// <param name="dataID">データID</param>
        public MemoryData(decimal classCode, decimal deviceTagID, decimal dataID)
        {
            // The values are only stored; none of the methods below read them.
            m_classCode = classCode;
            m_deviceTagID = deviceTagID;
            m_dataID = dataID;
        }

        /// <summary>
        /// データ存在チェック
        /// </summary>
        /// <param name="data">第一パラメータ</param>
        /// <returns>フラグ</returns>
        public bool CheckMovingData(MemoryData data)
        {
            // Always returns false, whatever is passed.
            return false;
        }

        /// <summary>
        /// データ存在チェック
        /// </summary>
        /// <param name="data">第一パラメータ</param>
        /// <returns>フラグ</returns>
        public bool CheckMovingData(decimal data)
        {
            return false;
        }

        /// <summary>
        /// データタイプ種別取得
        /// </summary>
        /// <param name="dataTypeCode">データタイプ種別</param>
        /// <returns>フラグ</returns>
        public bool GetDataTypeCode(out decimal dataTypeCode)
        {
            // Every getter in this class sets its output to 0 and returns false, so callers always
            // get the failure result.
            dataTypeCode = 0;
            return false;
        }

        /// <summary>
        /// 装置番号取得
        /// </summary>
        /// <param name="deviceID">装置番号</param>
        /// <returns>フラグ</returns>
        public bool GetDeviceID(out decimal deviceID)
        {
            deviceID = 0;
            return false;
        }

        /// <summary>
        /// 装置変数ID取得
        /// </summary>
        /// <param name="deviceTagID">装置変数ID</param>
        /// <returns>フラグ</returns>
        public bool GetDeviceTagID(out decimal deviceTagID)
        {
            deviceTagID = 0;
            return false;
        }

        /// <summary>
        /// Local変数ID取得
        /// </summary>
        /// <param name="localVariableID">Local変数ID</param>
        /// <returns>フラグ</returns>
        public bool GetLocalVariableID(out decimal localVariableID)
        {
            localVariableID = 0;
            return false;
        }

        /// <summary>
        /// Global変数ID取得
        /// </summary>
        /// <param name="globalVariableID">Global変数ID</param>
        /// <returns>フラグ</returns>
        public bool GetGlobalVariableID(out decimal globalVariableID)
        {
            globalVariableID = 0;
            return false;
        }

        #endregion
    }
}
