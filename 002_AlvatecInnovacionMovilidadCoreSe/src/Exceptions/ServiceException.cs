using Alvatec.Innovacion.Movilidad.Crosscutting.Exceptions.Base;

namespace Alvatec.Innovacion.Movilidad.Crosscutting.Exceptions
{
    /// <summary>
    /// A call the service refused, or a missing parameter.
    /// </summary>
    public class ServiceException : BaseException
    {
        public ServiceException(string message) : base(message)
        {
        }
    }
}
