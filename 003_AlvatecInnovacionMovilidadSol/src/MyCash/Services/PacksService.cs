/*
 * Fetches the packs for one entity from the MyCash API through the inherited HttpCall helper. The
 * call is refused with ServiceException when the country code or the entity id is null or empty.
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

    public class PacksService : MyCashApiServiceBase, IPacksService
    {
        private const string PacksEndpoint = "v1/pack";

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="handler"></param>
        public PacksService(HttpClientHandler handler, ICheckConnectivityService checkConnectivityService) : base(handler, checkConnectivityService)
        {
        }

        /// <summary>
        /// Gets all packs 
        /// </summary>
        /// <returns>Packs</returns>
        public async Task<PacksResponse> GetAll(PacksRequest request)
        {

            // CountryCode is checked first, so when both values are missing the error names
            // CountryCode.
            if (string.IsNullOrEmpty(request.CountryCode))
            {
                throw new ServiceException("Parameter CountryCode is required");
            }
            if (string.IsNullOrEmpty(request.EntityId))
            {
                throw new ServiceException("Parameter EntityId is required");
            }
            // EntityId goes into the query string: EntityId "E1" gives "v1/pack?entityId=E1".
            // CountryCode is only checked, not added to the route.
            var route = $"{PacksEndpoint}?entityId={request.EntityId}";

            var response = await HttpCall<PacksResponse, PacksRequest>(HttpMethod.Get,
                route, request).ConfigureAwait(false);
            return response;
        }
    }
}
