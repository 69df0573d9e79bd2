/*
 * Maps one entry of the "employees" array. Several JSON names differ from the property names:
 * "photoURL" becomes PhotoUrl, "signatureURL" becomes SignatureUrl, and "validationDocumentValue"
 * becomes ValidationDocument.
 */
using Newtonsoft.Json;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.SearchEmployee
{
    public class EmployeeDto
    {
        [JsonProperty("function")]
        public string Function { get; set; }

        [JsonProperty("lastName")]
        public string LastName { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("photoURL")]
        public string PhotoUrl { get; set; }

        [JsonProperty("registry")]
        public string Registry { get; set; }

        [JsonProperty("workBadge")]
        public string WorkBadge { get; set; }

        [JsonProperty("signatureURL")]
        public string SignatureUrl { get; set; }

        [JsonProperty("validationDocumentType")]
        public string ValidationDocumentType { get; set; }

		[JsonProperty("validationDocumentValue")]
		public string ValidationDocument { get; set; }
	}
}
