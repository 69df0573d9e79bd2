/*
 * One document in an order: its number, the containers read from the singular key container, and
 * the requested amounts. Both lists start empty, so they are not null when their keys are absent.
 */
using Newtonsoft.Json;

using System.Collections.Generic;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public class DocumentDto
    {
        public DocumentDto()
        {
            Containers = new List<ContainerDto>();
            Amounts = new List<OrderRequestedAmountDto>();
        }

        [JsonProperty("container")]
        public List<ContainerDto> Containers { get; set; }

        [JsonProperty("documentNumber")]
        public string Number { get; set; }

        [JsonProperty("amounts")]
        public List<OrderRequestedAmountDto> Amounts { get; set; }
    }
}
