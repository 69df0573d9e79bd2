/*
 * A 503 reply gets its own type, so a caller can catch it apart from the 504 and 401 cases.
 */
using Alvatec.Innovacion.Movilidad.Crosscutting.Exceptions.Base;

namespace Alvatec.Innovacion.Movilidad.Crosscutting.Exceptions
{
    /// <summary>
    /// The server answered 503.
    /// </summary>
    public class ServiceUnavailableException : BaseException
    {
        public ServiceUnavailableException(string message) : base(message)
        {
        }
    }
}
