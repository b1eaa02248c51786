/*
 * Defines the method signatures for the validation checks, one for each kind of project record;
 * each takes that record's column data and returns a bool, and what true signals is fixed by
 * whichever method is bound. The List<T> brought in here is used only by CheckAnalyzerMethod.
 */
using System.Collections.Generic;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// All of these are internal, so checks can only be bound and invoked within this assembly. If
    /// several methods are combined into one delegate instance with +=, invoking it runs them all
    /// but returns only the last method's bool.
    /// </summary>
    internal delegate bool CheckAccessTableMethod(AccessTablesColumnsData tableData);
    internal delegate bool CheckActionMethod(ActionsColumnsData actionData);
    internal delegate bool CheckAllocationMethod(AllocationsColumnsData allocData);
    /// <summary>
    /// Unlike the other checks, this one receives an analyzer together with a whole list of
    /// component records, so it works on the components as a set rather than one record at a time.
    /// </summary>
    internal delegate bool CheckAnalyzerMethod(CompornentsAnalyzer analyzer, List<CompornentsColumnsData> compoDatas);
    internal delegate bool CheckComponentMethod(CompornentsColumnsData compoData);
    internal delegate bool CheckConnectionMethod(ConnectionsColumnsData connectionData);
    internal delegate bool CheckDbBufferMethod(DbBuffersColumnsData bufferData);
    internal delegate bool CheckDbBufferNoticeMethod(DbBuffersNoticeColumnsData noticeData);
    internal delegate bool CheckDbBufferRequestMethod(DbBuffersRequiestColumnsData requestData);
    /// <summary>
    /// Takes a DB communication record with its job record so the check can relate the two; the
    /// argument order is the communication first, then the job.
    /// </summary>
    internal delegate bool CheckDbCommunicationJoinJobMethod(DbCommunicationsColumnsData commData, JobsColumnsData jobData);
    internal delegate bool CheckDbCommunicationMethod(DbCommunicationsColumnsData commData);
    internal delegate bool CheckDbNoticeMethod(DbNoticeDataColumnsData noticeData);
    internal delegate bool CheckDeviceMethod(DevicesColumnsData deviceData);
    internal delegate bool CheckDeviceTagMethod(DeviceTagsColumnsData tagData);
    internal delegate bool CheckExternalCommunicationMethod(ExternalCommunicationsColumnsData commData);
    internal delegate bool CheckExternalNoticeMethod(ExternalNoticeDataColumnsData baseData);
    internal delegate bool CheckFieldMethod(FieldsColumnsData fieldData);
    internal delegate bool CheckGlobalVariableMethod(GlobalVariablesColumnsData globalData);
    internal delegate bool CheckJobMethod(JobsColumnsData jobData);
    internal delegate bool CheckJobsNoticeMethod(JobsNoticeDataColumnsData noticeData);    
    internal delegate bool CheckLocalVariableMethod(LocalVariablesColumnsData localData);
    internal delegate bool CheckNetworkChannelMethod(NetworkChannelsColumnsData channelData);    
    internal delegate bool CheckOperationMethod(OperationsColumnsData operateData);
    internal delegate bool CheckOrderByConditionMethod(OrderByConditionsColumnsData orderData);
    internal delegate bool CheckServerMethod(ServersColumnsData serverData);
    internal delegate bool CheckTriggerAppointMethod(TriggerAppointColumnsData appointData);
    internal delegate bool CheckTriggerConditionsMethod(TriggerConditionsColumnsData monitorData);
    internal delegate bool CheckTriggerCycleMethod(TriggerCycleColumnsData cycleData);
    internal delegate bool CheckTriggerHandshakeMethod(TriggerHandshakeColumnsData monitorData);
    internal delegate bool CheckTriggerMonitorMethod(TriggerMonitorColumnsData monitorData);
    internal delegate bool CheckTriggerUnitMethod(TriggerUnitColumnsData unuitData);
    internal delegate bool CheckTriggerValueChangeMethod(TriggerValueChangeColumnsData changeData);
    internal delegate bool CheckUserMethod(UsersColumnsData UserData);
    internal delegate bool CheckWhereConditionMethod(WhereConditionsColumnsData whereData);
}
