/*
 * Wraps two read-only MyCash API queries: the currency list, and the denominations of one
 * currency. Both methods sit on the HTTP helper inherited from MyCashApiServiceBase. Each method
 * checks its required request fields and throws ServiceException before any network call. It then
 * builds a relative route and passes it, with the request object, to HttpCall as a GET.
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
    public class CurrenciesService : MyCashApiServiceBase, ICurrenciesService
    {
        private const string CurrencyEndpoint = "v1/currency";
        private const string DenominationEndpoint = "v1/denomination";

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="handler"></param>
        public CurrenciesService(HttpClientHandler handler, ICheckConnectivityService checkConnectivityService) : base(handler, checkConnectivityService)
        {
        }

        /// <summary>
        /// Gets all currencies by country.
        /// </summary>
        /// <returns>Currencies</returns>
        public async Task<CurrencyResponse> GetAll(CurrencyRequest request)
        {
            
            // Validation runs before HttpCall, so a request without a country code never reaches
            // the network.
            if (string.IsNullOrEmpty(request.CountryCode))
            {
                throw new ServiceException("Parameter CountryCode is required");
            }
            

            // The route is the bare endpoint with no query string, but the whole request object is
            // still handed to HttpCall.
            var response = await HttpCall<CurrencyResponse, CurrencyRequest>(HttpMethod.Get,
                CurrencyEndpoint, request).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Gets current denomination.
        /// </summary>
        /// <returns>Denominations</returns>
        public async Task<DenominationResponse> GetDenomination(DenominationRequest request)
        {
            
            if (string.IsNullOrEmpty(request.CountryCode))
            {
                throw new ServiceException("Parameter CountryCode is required");
            }
            // The checks run in order, so when both fields are empty the caller sees only the
            // CountryCode message.
            if (string.IsNullOrEmpty(request.CurrencyId))
            {
                throw new ServiceException("Parameter CurrencyId is required");
            }
            // Only CurrencyId goes into the query string: CurrencyId "7" gives
            // "v1/denomination?currencyId=7".
            var route = $"{DenominationEndpoint}?currencyId={request.CurrencyId}";

            var response = await HttpCall<DenominationResponse, DenominationRequest>(HttpMethod.Get,
                route, request).ConfigureAwait(false);
            return response;
        }
    }
}
