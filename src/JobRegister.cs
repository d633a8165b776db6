using Vinci.Auto;

namespace AT.Workflow
{
    public class JobRegister
    {
        /// <summary>The key the wafer job (IWaferWorkFlow) is registered and looked up by.</summary>
        public static readonly string WaferJobKey = Bach.Job.WaferWithoutPrealignment.WaferWithoutPrealignmentJobKeys.WaferWithoutPrealignment.ToString();

        public static void Regist()
        {
            // Each job type is registered under the string form of its key enum, so renaming an
            // enum member changes the key it is looked up by.
            Job.RegistSingleMainJob<Bach.Job.WaferWithoutPrealignment.Business.WaferJob>(WaferJobKey);
            Job.RegistSingleMainJob<Bach.Job.WaferNoGraphic.Business.WaferJob>(Bach.Job.WaferNoGraphic.WaferNoGraphicJobKeys.WaferNoGraphic.ToString());
        }
    }
}
