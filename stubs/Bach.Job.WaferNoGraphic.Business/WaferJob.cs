// Stand-in for the maker's Bach.Job.WaferNoGraphic.Business.WaferJob: the wafer job JobRegister registers; its loader/robot
// flow is the plain WaferWorkFlow (records the request and completes).
using Picasso.Auto.WorkFlow;

namespace Bach.Job.WaferNoGraphic.Business
{
    public partial class WaferJob : WaferWorkFlow
    {
    }
}
