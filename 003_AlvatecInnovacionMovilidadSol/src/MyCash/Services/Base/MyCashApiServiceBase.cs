/*
 * Runs one JSON call to the MyCash API and turns the reply into a typed response or an exception.
 * HttpCall checks connectivity first. It then gets a new HttpClient from GetHttpClient, resets and
 * sets the headers, and sends by HTTP method. The inherited HandleHttpStatusCode sees the status
 * before the body is read. Every client uses the same injected handler and does not dispose it.
 * Derived services only supply the endpoint and the request and response types.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Alvatec.Innovacion.Movilidad.Core.Services.Abstractions;
using Alvatec.Innovacion.Movilidad.Crosscutting.Exceptions;
using Alvatec.Innovacion.Movilidad.Sol.Common.Services;
using Alvatec.Innovacion.Movilidad.Sol.Extensions;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Base;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.SearchEmployee;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Services.Extensions;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Services.Base
{
    public abstract class MyCashApiServiceBase : SolApiServiceBase
    {
        /// <summary>
        /// May be null. When set, every HttpClient built here reuses it.
        /// </summary>
        private readonly HttpClientHandler _handler;
        private readonly ICheckConnectivityService _checkConnectivityService;

        protected MyCashApiServiceBase(HttpClientHandler handler, ICheckConnectivityService checkConnectivityService )
        {
            _handler = handler;
            _checkConnectivityService = checkConnectivityService;
        }        

        protected async Task<TResponse> HttpCall<TResponse, TRequest>(HttpMethod httpMethod, string endpoint, TRequest request) where TResponse : ResponseBase where TRequest : RequestBase
        {
            // The check runs before any client is built, so an offline device gets
            // NoInternetException and nothing is sent.
            if (!await _checkConnectivityService.HasInternetConnection())
            {
                throw new NoInternetException("NoInternetException");
            }
            // The endpoint may already carry a query string, such as "v1/vehicle?plate=AB12".
            var url = request.BaseUrl.AddPath(endpoint);

            using (var client = GetHttpClient(request))
            {
                // Headers are cleared and rebuilt on every call. AddAcceptLanguage appends a
                // value, so a reused client would otherwise collect duplicate headers.
                client.DefaultRequestHeaders.Clear();
                client.RemoveHeaders();
                client.AddAcceptEncoding();
                // The token is taken only when the request is an AuthorizedRequestBase; for other
                // requests null is passed.
                client.AddAuthorizationHeadersAndAcceptLanguage((request as AuthorizedRequestBase)?.Token, RequestBase.AcceptLanguage);

                client.DefaultRequestHeaders.Add(Origin, Mobile);

                // The body is serialized for every method. GET does not send it, but
                // serializedRequest is still passed to HandleHttpStatusCode.
                var serializedRequest = JsonConvert.SerializeObject(request);
                var content = new StringContent(serializedRequest, Encoding.UTF8, HttpClientExtensions.Json);

                HttpResponseMessage response;
                try
                {
                    if (httpMethod.Equals(HttpMethod.Get))
                    {
                        response = await client.GetAsync(url).ConfigureAwait(false);
                    }
                    else if (httpMethod.Equals(HttpMethod.Post))
                    {
                        response = await client.PostAsync(url, content).ConfigureAwait(false);
                    }
                    else if (httpMethod.Equals(HttpMethod.Put))
                    {
                        response = await client.PutAsync(url, content).ConfigureAwait(false);
                    }
                    else
                    {
                        // Any method other than GET, POST or PUT, such as DELETE or PATCH, is sent
                        // through SendAsync with the JSON body attached.
                        response = await client.SendAsync(new HttpRequestMessage(httpMethod, url)
                        {
                            Content = content
                        });
                    }
                }
                catch (Exception ex)
                {
                    // Any transport failure, including a timeout raised by HttpClient, becomes a
                    // ConnectionException that keeps only the message.
                    throw new ConnectionException(ex.Message);
                }

                // A 400 reply to a fleet search counts as "nothing found". It skips status
                // handling and returns an empty SearchFleetResponse, which SearchFleet's type
                // pairing lets the cast accept.
                if (request is SearchFleetRequest && response.StatusCode == HttpStatusCode.BadRequest)
                {
                    return new SearchFleetResponse() as TResponse;
                }

                await HandleHttpStatusCode(response, url, client, serializedRequest);

                using (var responseStream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false))
                using (var streamReader = new StreamReader(responseStream))
                using (var reader = new JsonTextReader(streamReader))
                {
                    // Ignoring nulls keeps the defaults set in constructors, such as empty lists
                    // or ServicePointDto's placeholder description, when the JSON has null.
                    var serializer = new JsonSerializer
                    {
                        NullValueHandling = NullValueHandling.Ignore
                    };
                    var deserializedObject = serializer.Deserialize<TResponse>(reader);

                    // An empty body deserializes to null, and the caller then gets null rather
                    // than an exception.
                    if (deserializedObject == null)
                    {
                        return default;
                    }

                    if (deserializedObject.Success == false)
                    {

                        // The error messages are joined with commas, so errors "A" and "B" give
                        // "A,B". A null Errors list gives an empty message.
                        var message = string.Join(",", deserializedObject.Errors?.Select(p => p.Message) ?? Enumerable.Empty<string>());
                        throw new ServiceException(message);
                    }
                    return deserializedObject;
                }
            }
        }

        #region Private methods
        /// <summary>
        /// Builds a new client per call, with the timeout taken from the request.
        /// </summary>
        private HttpClient GetHttpClient<TRequest>(TRequest request) where TRequest : RequestBase
        {
            // The value is whole seconds. For example, TimeoutSeconds 90 gives a timeout of 1
            // minute 30 seconds.
            var timeout = new TimeSpan(0, 0, request.TimeoutSeconds);

            if (_handler != null)
            {
                // disposeHandler false means disposing the client at the end of HttpCall leaves
                // the shared handler open for later calls.
                return new HttpClient(_handler, false) { Timeout = timeout };
            }
            else
            {
                return new HttpClient { Timeout = timeout };
            }
        }
        #endregion
    }
}
