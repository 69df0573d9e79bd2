/*
 * Employee search reply. It maps the Spanish JSON keys "vehiculo" and "validarDocumento" to
 * Vehicle and ValidateDocument.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Base;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.SearchEmployee
{
    public class SearchEmployeeResponse : ResponseBase
    {
        /// <summary>
        /// Has no initializer, so it stays null when the reply omits "employees".
        /// </summary>
        [JsonProperty("employees")]
        public List<EmployeeDto> Employees { get; set; }

        [JsonProperty("vehiculo")]
        public VehicleDto Vehicle { get; set; }

        [JsonProperty("validarDocumento")]
        public bool ValidateDocument { get; set; }
    }
}
