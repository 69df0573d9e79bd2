using Alvatec.Innovacion.Movilidad.Crosscutting.Exceptions.Base;
using System;
using System.Runtime.Serialization;

namespace Alvatec.Innovacion.Movilidad.Sol.Employee.Models.Exceptions
{
    /// <summary>
    /// Exception model
    /// </summary>
    [Serializable]
    public class ModelException : BaseException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ModelException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public ModelException(string message) : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ModelException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="innerException">The inner exception.</param>
        protected ModelException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ModelException"/> class.
        /// </summary>
        /// <param name="info">The information.</param>
        /// <param name="streamingContext">The streaming context.</param>
        protected ModelException(SerializationInfo info, StreamingContext streamingContext) : base(info, streamingContext)
        {
        }
    }
}
