/*
 * Declares the asynchronous schedule operations: fetching schedules, communicating an absence or a
 * delay, and listing unavailability reasons. Each method takes one request model and returns a
 * task of its matching response.
 */
namespace Alvatec.Innovacion.Movilidad.Sol.Employee.Abstractions
{
    using System.Threading.Tasks;
    using Alvatec.Innovacion.Movilidad.Sol.Employee.Models;

    public interface ISchedulesService
    {
        Task<GetSchedulesResponse> GetSchedules(GetSchedulesRequest request);

        Task<CommunicateAbsenceResponse> CommunicateAbsence(CommunicateAbsenceRequest request);

        Task<CommunicateDelayResponse> CommunicateDelay(CommunicateDelayRequest request);

        Task<GetUnavailabilityReasonsResponse> GetUnavailabilityReasons(GetUnavailabilityReasonsRequest request);
    }
}
