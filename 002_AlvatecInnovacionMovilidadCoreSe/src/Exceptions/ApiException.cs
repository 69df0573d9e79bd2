/*
 * Carries a failed call's URL, request headers, request body and response body beside the message,
 * all as strings that can be logged.
 */
using System.Net.Http.Headers;
using Alvatec.Innovacion.Movilidad.Crosscutting.Exceptions.Base;

namespace Alvatec.Innovacion.Movilidad.Crosscutting.Exceptions
{
    /// <summary>
    /// Any other unsuccessful status; carries what was sent and received for diagnosis.
    /// </summary>
    public class ApiException : BaseException
    {
        public ApiException(string message, string url, HttpRequestHeaders requestHeaders, string request, string response) : base(message)
        {
            Url = url;
            // Headers are turned into text at once, and null headers leave RequestHeaders null
            // instead of throwing.
            RequestHeaders = requestHeaders?.ToString();
            Request = request;
            Response = response;
        }

        public string Url { get; }

        public string RequestHeaders { get; }

        public string Request { get; }

        public string Response { get; }
    }
}
