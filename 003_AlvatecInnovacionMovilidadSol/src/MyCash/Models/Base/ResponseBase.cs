/*
 * Fields every MyCash response shares, a success flag and a list of coded errors, mapped from
 * lowercase JSON names.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Base
{
    public abstract class ResponseBase
    {
        [JsonProperty("success")]
        public bool Success { get; set; }

        /// <summary>
        /// Stays null when the JSON has no errors field, and a missing success field leaves false.
        /// </summary>
        [JsonProperty("errors")]
        public List<ResponseError> Errors { get; set; }
    }

    public class ResponseError
    {
        [JsonProperty("code")]
        public string Code { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }
    }
}
