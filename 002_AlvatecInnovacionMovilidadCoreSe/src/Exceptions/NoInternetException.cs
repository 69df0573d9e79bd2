using Alvatec.Innovacion.Movilidad.Crosscutting.Exceptions.Base;

namespace Alvatec.Innovacion.Movilidad.Crosscutting.Exceptions
{
    /// <summary>
    /// The device has no internet connection; nothing was sent.
    /// </summary>
    public class NoInternetException : BaseException
    {
        public NoInternetException(string message) : base(message)
        {
        }
    }
}
