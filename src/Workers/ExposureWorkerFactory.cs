/*
 * Chooses an exposure worker for a recipe: a single-exposure recipe raises an exception, and any
 * other recipe yields null.
 */
using System;
using AT.Exposure.Data;
using AT.Misc;
using AT.Products.Recipes;

namespace AT.Workflow.Workers
{
    /// <summary>
    /// 曝光方式选择器
    /// </summary>
    public class ExposureWorkerFactory
    {
        public static IExposureWorker GetWorker(IExposureRecipe recipe)
        {
            string mode = (string)Cache.Get("exposuremode");          
            if(recipe is ISingleExposureRecipe)
                throw new Exception("Exposure mode error");
            return null;
        }
    }
}
