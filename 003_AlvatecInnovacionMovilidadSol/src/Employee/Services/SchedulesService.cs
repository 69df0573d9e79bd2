/*
 * Reads schedules and unavailability reasons and reports absences and delays, all through the base
 * class's HttpCall as POSTs to fixed relative endpoints. Each method is one call, typed by its
 * request and response, with ConfigureAwait(false) so its continuation needs no particular thread.
 * The handler and connectivity check go unchanged to EmployeeApiServiceBase, and the class holds
 * nothing else.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Alvatec.Innovacion.Movilidad.Core.Services.Abstractions;
using Alvatec.Innovacion.Movilidad.Sol.Employee.Abstractions;
using Alvatec.Innovacion.Movilidad.Sol.Employee.Models;
using Alvatec.Innovacion.Movilidad.Sol.Employee.Services.Base;

namespace Alvatec.Innovacion.Movilidad.Sol.Employee.Services
{
    /// <summary>
    /// Client for schedules, absences, delays and unavailability reasons.
    /// </summary>
    public class SchedulesService : EmployeeApiServiceBase, ISchedulesService
    {
        /// <summary>
        /// Four relative endpoints, one per method, each under the v1 segment and without a leading
        /// slash.
        /// </summary>
        private const string GetSchedulesEndpoint = "v1/schedules";
        private const string CommunicateAbsenceEndpoint = "v1/communicate-absence";
        private const string CommunicateDelayEndpoint = "v1/communicate-delay";
        private const string GetUnavailabilityReasonsEndpoint = "v1/unavailability-reasons";

        public SchedulesService(HttpMessageHandler handler, ICheckConnectivityService checkConnectivityService) : base(handler, checkConnectivityService)
        {
        }

        public async Task<GetSchedulesResponse> GetSchedules(GetSchedulesRequest request)
        {
            return await HttpCall<GetSchedulesResponse, GetSchedulesRequest>(HttpMethod.Post, GetSchedulesEndpoint, request).ConfigureAwait(false);
        }

        /// <summary>
        /// Absences and delays go to separate endpoints with separate request types, though both
        /// follow the same POST pattern.
        /// </summary>
        public async Task<CommunicateAbsenceResponse> CommunicateAbsence(CommunicateAbsenceRequest request)
        {
            return await HttpCall<CommunicateAbsenceResponse, CommunicateAbsenceRequest>(HttpMethod.Post, CommunicateAbsenceEndpoint, request).ConfigureAwait(false);
        }

        public async Task<CommunicateDelayResponse> CommunicateDelay(CommunicateDelayRequest request)
        {
            return await HttpCall<CommunicateDelayResponse, CommunicateDelayRequest>(HttpMethod.Post, CommunicateDelayEndpoint, request).ConfigureAwait(false);
        }

        /// <summary>
        /// Reasons are fetched through this service rather than the availability one, even though
        /// they concern unavailability.
        /// </summary>
        public async Task<GetUnavailabilityReasonsResponse> GetUnavailabilityReasons(GetUnavailabilityReasonsRequest request)
        {
            return await HttpCall<GetUnavailabilityReasonsResponse, GetUnavailabilityReasonsRequest>(HttpMethod.Post, GetUnavailabilityReasonsEndpoint, request).ConfigureAwait(false);
        }
    }
}
