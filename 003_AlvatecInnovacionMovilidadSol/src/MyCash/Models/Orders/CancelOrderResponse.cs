/*
 * Reply to a cancellation with a message, path and timestamp; Timestamp is non-nullable, so if the
 * key is absent it stays DateTime.MinValue.
 */
using Newtonsoft.Json;

using System;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public class CancelOrderResponse : Models.Base.ResponseBase
    {
        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("path")]
        public string Path { get; set; }

        [JsonProperty("timestamp")]
        public DateTime Timestamp { get; set; }
    }
}
