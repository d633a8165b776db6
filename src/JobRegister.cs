using Vinci.Auto;

namespace AT.Workflow
{
    public class JobRegister
    {
        public static void Regist()
        {
            // Each job type is registered under the string form of its key enum, so renaming an
            // enum member changes the key it is looked up by.
            Job.RegistSingleMainJob<Bach.Job.WaferWithoutPrealignment.Business.WaferJob>(Bach.Job.WaferWithoutPrealignment.WaferWithoutPrealignmentJobKeys.WaferWithoutPrealignment.ToString());
            Job.RegistSingleMainJob<Bach.Job.WaferNoGraphic.Business.WaferJob>(Bach.Job.WaferNoGraphic.WaferNoGraphicJobKeys.WaferNoGraphic.ToString());
        }
    }
}
