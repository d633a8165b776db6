// Stand-in for the maker's WP.inssl.Source.ExceptionHelper.
using System;

namespace WP.inssl.Source
{
    public static partial class ExceptionHelper
    {
        /// <summary>The innermost exception under aggregate and invocation wrappers.</summary>
        public static Exception GetRealException(Exception ex)
        {
            while (ex != null && ex.InnerException != null &&
                   (ex is AggregateException || ex is System.Reflection.TargetInvocationException))
                ex = ex.InnerException;
            return ex;
        }
    }
}
