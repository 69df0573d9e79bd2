/*
 * Handles service ratings against the MyCash API: the rating settings for a country, one rating by
 * id, and submitting a rating for a service. Each method validates its request, throwing
 * ServiceException before any network call. It then passes a relative route and the request to the
 * inherited HttpCall. GET reads and PUT creates, and both rating calls share the
 * "v1/service-rating" path.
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
    public class RatingsService : MyCashApiServiceBase, IRatingsService
    {
        private const string GetRatingConfigurationEndpoint = "v1/service-rating-settings";
        private const string ServiceRatingEndpoint = "v1/service-rating";

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="handler"></param>
        public RatingsService(HttpClientHandler handler, ICheckConnectivityService checkConnectivityService) : base(handler, checkConnectivityService)
        {
        }

        /// <summary>
        /// Gets service rating settings.
        /// </summary>
        /// <returns>Rating settings</returns>
        public async Task<RatingConfigurationResponse> GetRatingConfiguration(RatingConfigurationRequest request)
        {
            if (string.IsNullOrEmpty(request.CountryCode))
            {
                throw new ServiceException("Parameter CountryCode is required");
            }

            // Settings come from the bare endpoint; CountryCode is required but is not put into
            // the route.
            var response = await HttpCall<RatingConfigurationResponse, RatingConfigurationRequest>(HttpMethod.Get,
                GetRatingConfigurationEndpoint, request).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Gets rating information.
        /// </summary>
        /// <returns>Service rating</returns>
        public async Task<ServiceRatingResponse> GetServiceRating(ServiceRatingRequest request)
        {
            if (string.IsNullOrEmpty(request.RateId))
            {
                throw new ServiceException("Parameter RateId is required");
            }

            // RateId is the last path segment: RateId "9" gives "v1/service-rating/9".
            var route = $"{ServiceRatingEndpoint}/{request.RateId}";

            var response = await HttpCall<ServiceRatingResponse, ServiceRatingRequest>(HttpMethod.Get,
                route, request).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Add service rating.
        /// </summary>
        /// <returns>Added service rating</returns>
        public async Task<AddServiceRatingResponse> AddServiceRating(AddServiceRatingRequest request)
        {
            // ServiceId is checked before Rate, so it is the one reported when both are missing.
            if (string.IsNullOrEmpty(request.ServiceId))
            {
                throw new ServiceException("Parameter ServiceId is required");
            }
            // A Rate of 0 counts as unset and is rejected before the request is sent.
            if (request.Rate == 0)
            {
                throw new ServiceException("Parameter Rate should be more than zero");
            }
            // Submission uses the same path as the read but without an id; the PUT verb tells the
            // two apart.
            var route = $"{ServiceRatingEndpoint}";

            var response = await HttpCall<AddServiceRatingResponse, AddServiceRatingRequest>(HttpMethod.Put,
                route, request).ConfigureAwait(false);
            return response;
        }
    }
}
