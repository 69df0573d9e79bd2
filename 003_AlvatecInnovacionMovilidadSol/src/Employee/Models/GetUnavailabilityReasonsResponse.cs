/*
 * Response listing the unavailability reasons offered for absence reports.
 */
using Newtonsoft.Json;
using Alvatec.Innovacion.Movilidad.Sol.Employee.Models.Base;
using System.Collections.Generic;

namespace Alvatec.Innovacion.Movilidad.Sol.Employee.Models
{
    public class GetUnavailabilityReasonsResponse : ResponseBase
    {
        [JsonProperty("indisponibilidades")]
        public IEnumerable<UnavailabilityReason> Reasons { get; set; }
    }
}
