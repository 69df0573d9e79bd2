/*
 * Shared HTTP path for employee service calls: it checks connectivity, builds a fresh HttpClient,
 * sets headers, posts the JSON request, lets HandleHttpStatusCode check the reply, then
 * deserializes it and turns an unsuccessful body into a ServiceException.
 */
using Newtonsoft.Json;
using Alvatec.Innovacion.Movilidad.Core.Services.Abstractions;
using Alvatec.Innovacion.Movilidad.Crosscutting.Exceptions;
using Alvatec.Innovacion.Movilidad.Sol.Common.Services;
using Alvatec.Innovacion.Movilidad.Sol.Employee.Models;
using Alvatec.Innovacion.Movilidad.Sol.Employee.Models.Base;
using Alvatec.Innovacion.Movilidad.Sol.Employee.Services.Extensions;
using Alvatec.Innovacion.Movilidad.Sol.Extensions;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Services.Extensions;
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace Alvatec.Innovacion.Movilidad.Sol.Employee.Services.Base
{
    public abstract class EmployeeApiServiceBase : SolApiServiceBase
    {
        /// <summary>
        /// Optional shared handler; when it is null, each call builds an HttpClient with its own
        /// default handler.
        /// </summary>
        private readonly HttpMessageHandler _handler;
        private readonly ICheckConnectivityService _checkConnectivityService;

        protected EmployeeApiServiceBase(HttpMessageHandler handler, ICheckConnectivityService checkConnectivityService)
        {
            _handler = handler;
            _checkConnectivityService = checkConnectivityService;
        }

        protected async Task<TResponse> HttpCall<TResponse, TRequest>(HttpMethod httpMethod, string endpoint, TRequest request)
            where TResponse : ResponseBase
            where TRequest : RequestBase
        {
            // Checked before any URL or client is built, so an offline device fails fast with
            // NoInternetException.
            if (!await _checkConnectivityService.HasInternetConnection())
            {
                throw new NoInternetException("No internet connexion");
            }

            var url = request.BaseUrl.AddPath(endpoint);
            // One client per call, disposed at the end of the using block.
            using (var client = GetHttpClient(request))
            {
                client.RemoveHeaders();
                client.AddAcceptEncoding();
                // Login sends its credentials as headers; every other request sends the token
                // through the authorization helper.
                if (request is LoginRequest login)
                {
                    client.DefaultRequestHeaders.Add("username", login.Username);
                    client.DefaultRequestHeaders.Add("password", login.Password);
                }
                else
                {
                    // The as-cast yields null for a request that is not an AuthorizedRequestBase,
                    // so such a request passes a null token.
                    client.AddAuthorizationHeader((request as AuthorizedRequestBase)?.Token);
                }

                // The token is marked JsonIgnore, so it travels only in the header, never in this
                // body.
                var serializedRequest = JsonConvert.SerializeObject(request);
                var content = new StringContent(serializedRequest, Encoding.UTF8, "application/json");

                HttpResponseMessage response;
                try
                {
                    // Any exception here, including a timeout, is rewrapped as ConnectionException
                    // that keeps only the message.
                    response = await client.PostAsync(url, content).ConfigureAwait(false);
                }
                catch (Exception e)
                {
                    throw new ConnectionException(e.Message);
                }

                // Runs before the body is read and receives the URL, client and serialized
                // request.
                await HandleHttpStatusCode(response, url, client, serializedRequest);

                using (var stream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false))
                {
                    using (var streamReader = new StreamReader(stream))
                    {
                        using (var jsonTextReader = new JsonTextReader(streamReader))
                        {
                            // Ignoring nulls keeps constructor defaults, such as LoginResponse's
                            // empty Schedules, when the JSON holds null.
                            var jsonSerializer = new JsonSerializer { NullValueHandling = NullValueHandling.Ignore };
                            var result = jsonSerializer.Deserialize<TResponse>(jsonTextReader);
                            // An empty body deserializes to null, and the caller then receives
                            // null rather than an exception.
                            if (result == null)
                            {
                                return default;
                            }

                            if (!result.Success)
                            {
                                // Error messages are joined with commas; when Errors is null, the
                                // exception message is empty.
                                throw new ServiceException(string.Join(",", result.Errors?.Select(p => p.Message) ?? Enumerable.Empty<string>()));
                            }

                            return result;
                        }
                    }
                }
            }
        }

        private HttpClient GetHttpClient<TRequest>(TRequest request) where TRequest : RequestBase
        {
            // TimeoutSeconds becomes whole seconds, so 30 gives a 30-second timeout.
            var timeout = new TimeSpan(0, 0, request.TimeoutSeconds);
            // Passing false keeps the shared handler alive when this client is disposed, so later
            // calls can reuse it.
            return _handler != null
                ? new HttpClient(_handler, false) { Timeout = timeout }
                : new HttpClient { Timeout = timeout };
        }
    }
}
