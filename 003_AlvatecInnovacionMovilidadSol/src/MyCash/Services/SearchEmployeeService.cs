/*
 * Looks up employees, fleet vehicles and employee images. Each method checks its required inputs,
 * throws ServiceException when one is missing, and builds a GET path with query parameters. It
 * then passes the request to HttpCall, whose BaseUrl and token complete the call. The search
 * properties are JsonIgnore, so the query string is the only place the server sees them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Alvatec.Innovacion.Movilidad.Core.Services.Abstractions;
using Alvatec.Innovacion.Movilidad.Crosscutting.Exceptions;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Abstractions;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.SearchEmployee;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Services.Base;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Services
{
    public class SearchEmployeeService :
        MyCashApiServiceBase,
        ISearchEmployeeService
    {
        #region Constantes

        private const string SearchEndpoint = "v1/employee";
        private const string GetImageEndpoint = "v1/getImage";
        private const string SearchFleetEndpoint = "v1/vehicle";

        #endregion Constantes

        public SearchEmployeeService(HttpClientHandler handler, ICheckConnectivityService checkConnectivityService) : base(handler, checkConnectivityService)
        {
        }

        /// <summary>
        /// Requires Employee and searches by registry number unless Type asks for a work badge.
        /// </summary>
        public async Task<SearchEmployeeResponse> SearchEmployee(SearchEmployeeRequest request)
        {
            if (string.IsNullOrEmpty(request.Employee))
            {
                throw new ServiceException("Parameter Employee is required");
            }

            // For example, Employee "123" with CountryCode "AR" gives
            // "v1/employee?registry=123&countryCode=AR".
            var queryString = SearchEndpoint + "?registry=" + request.Employee + "&countryCode=" + request.CountryCode;
            if (request.Type == SearchEmployeeRequestType.WorkBadge)
            {
                // Same shape with the key changed, such as
                // "v1/employee?workBadge=123&countryCode=AR".
                queryString = SearchEndpoint + "?workBadge=" + request.Employee + "&countryCode=" + request.CountryCode;
            }

            return await HttpCall<SearchEmployeeResponse, SearchEmployeeRequest>(HttpMethod.Get, queryString, request).ConfigureAwait(false);
        }

        /// <summary>
        /// Requires Code or Plate. A 400 reply comes back as an empty response instead of an error.
        /// </summary>
        public async Task<SearchFleetResponse> SearchFleet(SearchFleetRequest request)
        {
            if (string.IsNullOrEmpty(request.Code) && string.IsNullOrEmpty(request.Plate))
            {
                throw new ServiceException("Parameter Code or parameter Plate is required");
            }

            // Plate wins when both are set. Code "C1" with an empty Plate gives
            // "v1/vehicle?code=C1", and Plate "AB12" gives "v1/vehicle?plate=AB12".
            var queryString = string.IsNullOrEmpty(request.Plate) ? $"{SearchFleetEndpoint}?code={request.Code}" : $"{SearchFleetEndpoint}?plate={request.Plate}";

            return await HttpCall<SearchFleetResponse, SearchFleetRequest>(HttpMethod.Get, queryString, request).ConfigureAwait(false);
        }

        /// <summary>
        /// Fetches the signature image. The token is checked here because GetImageQueryString reads
        /// Token.Value into the URL.
        /// </summary>
        public async Task<EmployeeSignatureResponse> GetSignature(EmployeeImageRequest request)
        {
            if (string.IsNullOrEmpty(request.EmployeeId))
            {
                throw new ServiceException("Parameter EmployeeId is required");
            }

            if (request.Token == null || string.IsNullOrEmpty(request.Token.Value))
            {
                throw new ServiceException("Parameter Token is required");
            }

            // For example, EmployeeId "42" gives "v1/getImage?p=42&type=F&token=" followed by the
            // token value.
            var query = GetImageQueryString(request, EmployeeImageRequestType.Signature);
            var queryString = GetImageEndpoint + "?" + query;

            return await HttpCall<EmployeeSignatureResponse, EmployeeImageRequest>(HttpMethod.Get, queryString, request).ConfigureAwait(false);
        }

        /// <summary>
        /// Same checks as GetSignature; only the image type differs, "P" instead of "F".
        /// </summary>
        public async Task<EmployeePhotoResponse> GetPicture(EmployeeImageRequest request)
        {
            if (string.IsNullOrEmpty(request.EmployeeId))
            {
                throw new ServiceException("Parameter EmployeeId is required");
            }

            if (request.Token == null || string.IsNullOrEmpty(request.Token.Value))
            {
                throw new ServiceException("Parameter Token is required");
            }

            string query = GetImageQueryString(request, EmployeeImageRequestType.Picture);
            var queryString = GetImageEndpoint + "?" + query;

            return await HttpCall<EmployeePhotoResponse, EmployeeImageRequest>(HttpMethod.Get, queryString, request).ConfigureAwait(false);
        }

        /// <summary>
        /// Joins three parameters with "&amp;": the employee id, the type ("P" for Picture, "F"
        /// otherwise) and the token value. The list always has these three entries.
        /// </summary>
        private static string GetImageQueryString(EmployeeImageRequest request, EmployeeImageRequestType type)
        {
            List<string> parameters = new List<string>
            {
                "p=" + request.EmployeeId,
                type == EmployeeImageRequestType.Picture ? "type=P" : "type=F",
                "token=" + request.Token.Value
            };

            return parameters.Any() ? string.Join("&", parameters.ToArray()) : string.Empty;
        }
    }
}
