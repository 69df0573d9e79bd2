/*
 * Fetches every supply for a country. The country code is checked first, then HttpCall sends a GET
 * to the fixed endpoint with no query string.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Alvatec.Innovacion.Movilidad.Core.Services.Abstractions;
using Alvatec.Innovacion.Movilidad.Crosscutting.Exceptions;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Abstractions;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Services.Base;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Services
{
    public class SuppliesService :
        MyCashApiServiceBase,
        ISuppliesService
    {
        #region Constantes

        private const string GetAllEndpoint = "v1/supply";

        #endregion Constantes

        public SuppliesService(HttpClientHandler handler, ICheckConnectivityService checkConnectivityService) : base(handler, checkConnectivityService)
        {
        }

        public async Task<SupplyResponse> GetAll(SupplyRequest request)
        {
            // An empty or null CountryCode throws ServiceException before any connectivity check
            // or network call.
            if (string.IsNullOrEmpty(request.CountryCode))
            {
                throw new ServiceException("Parameter CountryCode is required");
            }

            return await HttpCall<SupplyResponse, SupplyRequest>(HttpMethod.Get, GetAllEndpoint, request).ConfigureAwait(false);
        }
    }
}
