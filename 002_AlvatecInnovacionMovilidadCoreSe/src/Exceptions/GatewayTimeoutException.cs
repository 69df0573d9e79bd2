/*
 * A 504 reply gets its own type, so a caller can catch it apart from other BaseException failures.
 */
using Alvatec.Innovacion.Movilidad.Crosscutting.Exceptions.Base;

namespace Alvatec.Innovacion.Movilidad.Crosscutting.Exceptions
{
    /// <summary>
    /// The server answered 504.
    /// </summary>
    public class GatewayTimeoutException : BaseException
    {
        public GatewayTimeoutException(string message) : base(message)
        {
        }
    }
}
