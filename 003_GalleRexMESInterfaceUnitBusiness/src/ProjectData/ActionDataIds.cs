/*
 * Packs a job ID, routine type code and action ID into one ushort key using weights of 1000 and
 * 100. For example, job 3, routine 2, action 5 gives 3000 + 200 + 5 = 3205.
 */
namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    public class ActionDataIds
    {
        public const ushort JobDigit = 1000;
        public const ushort RoutinTypeDigit = 100;

        public ushort JobID { get; set; }
        public ushort RoutinTypeCode { get; set; }
        public ushort ActionID { get; set; }

        public ActionDataIds(ushort jobId, ushort routinTypeCode, ushort actionId)
        {
            JobID = jobId;
            RoutinTypeCode = routinTypeCode;
            ActionID = actionId;
        }

        /// <summary>
        /// ひとつの値で、ジョブID, ルーチンタイプコード、アクションIDをつなげて保持する。
        /// </summary>
        /// <returns></returns>
        public ushort GetKeyValue()
        {
            // The three parts stay separable only while ActionID < 100, RoutinTypeCode < 10 and
            // the sum fits in 65535; the cast truncates larger sums.
            return (ushort)(JobID * JobDigit + RoutinTypeCode * RoutinTypeDigit + ActionID);
        }
    }
}
