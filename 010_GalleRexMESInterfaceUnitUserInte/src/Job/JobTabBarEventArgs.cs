/*
 * Event data that names a JobPage, which is None until it is set.
 */
namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    public class JobTabBarEventArgs
    {
        public JobTabBarEventArgs()
        {
            JobPage = JobCommon.JobPage.None;
        }

        public JobCommon.JobPage JobPage { get; set; }
    }
}
