/*
 * Declares the contracts for copying, adding and removing actions within jobs, and for job-level
 * reference, count and check queries. IActions takes IDs as decimal, while IActionsHelper takes
 * ushort and also inherits every IJobsHelper member. Neither interface derives from the other, so
 * a class implementing both must supply CopyData and AddNewData twice, once for each ID type. An
 * explicit decimal-to-ushort conversion throws OverflowException outside 0 to 65535.
 */
using System.Collections.Generic;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    // DA_U2GIN00_A_4ST

    #region IActions

    internal interface IActions
    {
        bool CopyData(
              decimal srcJobID,
              decimal srcRoutineTypeCode,
              decimal srcActionID,
              decimal dstJobID,
              decimal dstRoutineTypeCode,
              decimal dstActionID,
              decimal actionTypeCode);

        /// <summary>
        /// AddNewData lists actionTypeCode before actionID, the reverse of CopyData's order; since
        /// both have the same type, swapped arguments still compile.
        /// </summary>
        bool AddNewData(
            decimal jobID, 
            decimal routineTypeCode,
            decimal actionTypeCode,
            decimal actionID);
    }

    internal interface IActionsHelper :
        IJobsHelper
    {
        bool CopyData(
              ushort srcJobID,
              ushort srcRoutineTypeCode,
              ushort srcActionID,
              ushort dstJobID,
              ushort dstRoutineTypeCode,
              ushort dstActionID,
              ushort actionTypeCode);

        bool AddNewData(
            ushort jobID,
            ushort routineTypeCode,
            ushort actionTypeCode,
            ushort actionID);

        /// <summary>
        /// The one-argument overload acts on a whole job, while the three-argument overload names a
        /// single action by job, routine type and action ID.
        /// </summary>
        void RemoveData(ushort jobID);
        void RemoveData(
            ushort jobID,
            ushort routineTypeCode,
            ushort actionID);
    }

    #endregion //IActions

    #region IJobsHelper

    internal interface IJobsHelper
    {
        bool GetReferenceID(ushort jobID, out List<ReferenceIDInfo> referenceIDInfos);

        bool GetReferenceIDOfHighSpeedSelectData(ushort jobID, out List<ReferenceIDInfo> referenceIDInfos);

        bool GetDataCountCalcInfo(ushort jobID, DataCountCalcInfo dataCountCalcInfo);

        decimal GetConstStringNum(ushort jobID);

        /// <summary>指定した参照先情報（デバイス、デバイスタグ、コンポーネント）を使用するジョブ名称を取得するメソッド</summary><param name="referenceIDInfo">参照先情報</param><returns>該当ジョブ名称</returns>
        bool GetJobNamesUsedReferenceIDInfo(ReferenceIDInfo referenceIDInfo, out List<string> jobNames);


        bool CheckData(ushort jobID);

        bool CheckTriggerBuffering(ushort jobID);

        bool CheckHighSpeedAccess(ushort jobID);


        void InitializeAccessTypeData(ushort jobID);

        Common.ErrorInfo ErrorInfo { get;}
    }
    #endregion //IJobHelper
}
