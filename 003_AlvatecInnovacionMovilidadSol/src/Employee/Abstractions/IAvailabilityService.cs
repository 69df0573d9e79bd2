/*
 * Declares asynchronous calls that fetch non-labor days and communicate availability, each mapping
 * one request model to its response.
 */
namespace Alvatec.Innovacion.Movilidad.Sol.Employee.Abstractions
{
    using System.Threading.Tasks;
    using Alvatec.Innovacion.Movilidad.Sol.Employee.Models;

    public interface IAvailabilityService
    {
        Task<GetNonLaborDaysResponse> GetNonLaborDays(GetNonLaborDaysRequest request);

        Task<CommunicateAvailabilityResponse> CommunicateAvailability(CommunicateAvailabilityRequest request);
    }
}
