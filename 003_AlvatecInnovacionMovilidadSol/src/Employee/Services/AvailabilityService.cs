/*
 * Fetches non-working days and reports availability, each through the base class's HttpCall as a
 * POST to its own relative endpoint, typed by request and response. The constructor only hands the
 * handler and connectivity check on to EmployeeApiServiceBase, so the class adds no state.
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
    /// Client for days off and availability.
    /// </summary>
    public class AvailabilityService : EmployeeApiServiceBase, IAvailabilityService
    {
        private const string GetNonLaborDaysEndpoint = "v1/non-labor-days";
        private const string CommunicateAvailabilityEndpoint = "v1/communicate-availability";

        public AvailabilityService(HttpMessageHandler handler, ICheckConnectivityService checkConnectivityService) : base(handler, checkConnectivityService)
        {
        }

        /// <summary>
        /// Fetching days is a read but still goes as POST, like every call here, so the request
        /// object reaches HttpCall the same way the writes do.
        /// </summary>
        public async Task<GetNonLaborDaysResponse> GetNonLaborDays(GetNonLaborDaysRequest request)
        {
            return await HttpCall<GetNonLaborDaysResponse, GetNonLaborDaysRequest>(HttpMethod.Post, GetNonLaborDaysEndpoint, request).ConfigureAwait(false);
        }

        public async Task<CommunicateAvailabilityResponse> CommunicateAvailability(CommunicateAvailabilityRequest request)
        {
            return await HttpCall<CommunicateAvailabilityResponse, CommunicateAvailabilityRequest>(HttpMethod.Post, CommunicateAvailabilityEndpoint, request).ConfigureAwait(false);
        }
    }
}
