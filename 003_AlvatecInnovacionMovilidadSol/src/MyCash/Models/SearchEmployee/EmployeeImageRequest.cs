/*
 * Request for an employee's picture or signature; the id is sent only in the query string.
 */
using Newtonsoft.Json;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Base;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.SearchEmployee
{
    public class EmployeeImageRequest : AuthorizedRequestBase
    {
        /// <summary>
        /// JsonIgnore keeps it out of the body; SearchEmployeeService sends it as the "p=" query
        /// parameter.
        /// </summary>
        [JsonIgnore]
        public string EmployeeId { get; set; }

        public EmployeeImageRequest(RequestParameters parameters) : base(parameters)
        {
        }
    }
}
