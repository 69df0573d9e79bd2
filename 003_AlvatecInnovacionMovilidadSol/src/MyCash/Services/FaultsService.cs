/*
 * Fetches the fault list for one entity from the MyCash API through the inherited HttpCall helper.
 * The request must carry both a country code and an entity id; if either is null or empty,
 * ServiceException is thrown before any request is sent.
 */
using Alvatec.Innovacion.Movilidad.Core.Services.Abstractions;
using Alvatec.Innovacion.Movilidad.Crosscutting.Exceptions;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Abstractions;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Services.Base;
using System.Net.Http;
using System.Threading.Tasks;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Services
{
    public class FaultsService : MyCashApiServiceBase, IFaultsService
    {
        private const string GetFaultsEndpoint = "v1/fault";

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="handler"></param>
        public FaultsService(HttpClientHandler handler, ICheckConnectivityService checkConnectivityService) : base(handler, checkConnectivityService)
        {
        }

        /// <summary>
        /// Gets faults
        /// </summary>
        /// <returns>Faults</returns>
        public async Task<FaultResponse> GetFaults(FaultRequest request)
        {
            
            if (string.IsNullOrEmpty(request.CountryCode))
            {
                throw new ServiceException("Parameter CountryCode is required");
            }
            if (string.IsNullOrEmpty(request.EntityId))
            {
                throw new ServiceException("Parameter EntityId is required");
            }
            // Only EntityId goes into the query string: EntityId "E1" gives
            // "v1/fault?entityId=E1". The request object is passed along as well.
            var route = $"{GetFaultsEndpoint}?entityId={request.EntityId}";

            // ConfigureAwait(false) lets the continuation run without returning to the caller's
            // synchronization context.
            var response = await HttpCall<FaultResponse, FaultRequest>(HttpMethod.Get,
                route, request).ConfigureAwait(false);
            return response;
        }
    }
}
