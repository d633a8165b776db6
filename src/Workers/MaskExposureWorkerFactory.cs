/*
 * Returns no mask exposure worker for any recipe, so callers always get null.
 */
using AT.Exposure.Data;
using AT.Misc;
using AT.Products.Recipes;

namespace AT.Workflow.Workers
{
    /// <summary>
    /// 掩膜曝光方式选择器
    /// </summary>
    public class MaskExposureWorkerFactory
    {
        public static IMaskExposureWorker GetWorker(IExposureRecipe recipe)
        {            
            return null;
        }
    }
}
