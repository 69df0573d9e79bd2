using System.Threading.Tasks;

namespace Alvatec.Innovacion.Movilidad.Core.Services.Abstractions
{
    /// <summary>
    /// Tells whether the device can reach the internet before a call is made.
    /// </summary>
    public interface ICheckConnectivityService
    {
        Task<bool> HasInternetConnection();
    }
}
