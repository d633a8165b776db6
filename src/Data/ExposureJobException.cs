/*
 * An exception type deriving from ApplicationException with the standard four constructors, so
 * callers can catch it separately from other errors.
 */
using System;
using System.Runtime.Serialization;

namespace AT.Workflow.Data
{
    public class ExposureJobException : ApplicationException
    {
        /// <summary>
        /// Used by runtime serialization to rebuild the exception.
        /// </summary>
        public ExposureJobException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public ExposureJobException(string message, Exception innerException) : base(message, innerException)
        {
        }

        public ExposureJobException(string message) : base(message)
        {
        }

        public ExposureJobException()
        {
        }
    }
}
