using Newtonsoft.Json;
using Alvatec.Innovacion.Movilidad.Sol.Employee.Models.Base;

namespace Alvatec.Innovacion.Movilidad.Sol.Employee.Models
{
    /// <summary>
    /// Login request model
    /// </summary>
    [System.Serializable]
    public class LoginRequest : RequestBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LoginRequest"/> class.
        /// </summary>
        /// <param name="baseUrl">The base URL.</param>
        /// <param name="countryCode">The country code.</param>
        /// <param name="requestVersion">The request version.</param>
        public LoginRequest(string baseUrl, string countryCode, string requestVersion) : base(baseUrl, countryCode, requestVersion)
        {
        }

        /// <summary>
        /// Define the password for the login request
        /// </summary>
        [JsonIgnore]
        public string Password { get; set; }
    }
}
