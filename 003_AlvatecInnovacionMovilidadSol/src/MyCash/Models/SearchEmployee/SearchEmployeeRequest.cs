/*
 * Employee search request; both properties are JsonIgnore, so they travel only in the URL.
 */
using Newtonsoft.Json;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Base;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.SearchEmployee
{
    public class SearchEmployeeRequest : AuthorizedRequestBase
    {
        [JsonIgnore]
        public string Employee { get; set; }


		/// <summary>
		/// Chooses the query key: WorkBadge sends Employee as "workBadge", and any other value
		/// sends it as "registry".
		/// </summary>
		[JsonIgnore]
		public SearchEmployeeRequestType Type { get; set; }

				public SearchEmployeeRequest(RequestParameters parameters) : base(parameters)
        {
        }
    }
}
