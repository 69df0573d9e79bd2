/*
 * Body that sends the employee's availability for non-labor days as a list of UpdateNonLaborDayDto
 * entries, with token and connection data taken from RequestParameters.
 */
using Newtonsoft.Json;
using Alvatec.Innovacion.Movilidad.Sol.Employee.Models.Base;
using System.Collections.Generic;

namespace Alvatec.Innovacion.Movilidad.Sol.Employee.Models
{
    public class CommunicateAvailabilityRequest : AuthorizedRequestBase
    {
        public CommunicateAvailabilityRequest(RequestParameters parameters)
            : base(parameters.BaseUrl, parameters.CountryCode, parameters.RequestVersion, parameters.Username, parameters.Token)
        {
        }

        [JsonProperty("disponibilidades")]
        public IEnumerable<UpdateNonLaborDayDto> NonLaborDays { get; set; }
    }
}
