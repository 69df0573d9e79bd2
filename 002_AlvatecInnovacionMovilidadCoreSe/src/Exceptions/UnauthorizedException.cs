/*
 * A 401 reply gets its own type, so a caller can handle expired or refused credentials on their
 * own.
 */
using Alvatec.Innovacion.Movilidad.Crosscutting.Exceptions.Base;

namespace Alvatec.Innovacion.Movilidad.Crosscutting.Exceptions
{
    /// <summary>
    /// The server answered 401.
    /// </summary>
    public class UnauthorizedException : BaseException
    {
        public UnauthorizedException(string message) : base(message)
        {
        }
    }
}
