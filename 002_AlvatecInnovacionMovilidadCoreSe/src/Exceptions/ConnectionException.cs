using Alvatec.Innovacion.Movilidad.Crosscutting.Exceptions.Base;

namespace Alvatec.Innovacion.Movilidad.Crosscutting.Exceptions
{
    /// <summary>
    /// The request could not be sent or timed out.
    /// </summary>
    public class ConnectionException : BaseException
    {
        public ConnectionException(string message) : base(message)
        {
        }
    }
}
