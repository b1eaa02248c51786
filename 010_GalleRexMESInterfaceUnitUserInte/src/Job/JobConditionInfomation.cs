/*
 * Holds an ID and an Order value, both set to zero by the constructor.
 */
namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    public class JobConditionInfomation
    {
        public JobConditionInfomation()
        {
            ID = ushort.MinValue;
            Order = ushort.MinValue;
        }

        public ushort ID { get; set; }

        public ushort Order { get; set; }
    }
}
