/*
 * Abstract root of the application's exceptions, so one catch clause takes them all while
 * framework exceptions pass by.
 */
using System;
using System.Runtime.Serialization;

namespace Alvatec.Innovacion.Movilidad.Crosscutting.Exceptions.Base
{
    /// <summary>
    /// Base of the application's own exceptions.
    /// </summary>
    [Serializable]
    public abstract class BaseException : Exception
    {
        protected BaseException(string message) : base(message)
        {
        }

        protected BaseException(string message, Exception innerException) : base(message, innerException)
        {
        }

#pragma warning disable SYSLIB0051
        protected BaseException(SerializationInfo info, StreamingContext streamingContext) : base(info, streamingContext)
        {
        }
#pragma warning restore SYSLIB0051
    }
}
