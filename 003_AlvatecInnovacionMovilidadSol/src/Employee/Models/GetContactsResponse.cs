/*
 * Response with the contact list read from the "contactos" key.
 */
using Newtonsoft.Json;
using Alvatec.Innovacion.Movilidad.Sol.Employee.Models.Base;
using System.Collections.Generic;

namespace Alvatec.Innovacion.Movilidad.Sol.Employee.Models
{
    public class GetContactsResponse : ResponseBase
    {
        [JsonProperty("contactos")]
        public IEnumerable<Contact> Contacts { get; set; }
    }
}
