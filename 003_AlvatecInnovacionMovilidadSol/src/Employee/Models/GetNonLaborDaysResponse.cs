/*
 * Response listing non-labor days and the time slots available for them, each read from its own
 * JSON array.
 */
using Newtonsoft.Json;
using Alvatec.Innovacion.Movilidad.Sol.Employee.Models.Base;
using System.Collections.Generic;

namespace Alvatec.Innovacion.Movilidad.Sol.Employee.Models
{
    public class GetNonLaborDaysResponse : ResponseBase
    {
        [JsonProperty("diasNoLaborales")]
        public IEnumerable<NonLaborDayDto> NonLaborDays { get; set; }

        [JsonProperty("franjasHorarias")]
        public IEnumerable<TimeSlotDto> TimeSlots { get; set; }
    }
}
