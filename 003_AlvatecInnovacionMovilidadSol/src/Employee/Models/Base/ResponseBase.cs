/*
 * Gives employee API responses a common shape: a success flag and a list of errors, each with a
 * code, a message and a SOL error id, read from Spanish JSON names.
 */
namespace Alvatec.Innovacion.Movilidad.Sol.Employee.Models.Base
{
    using System.Collections.Generic;
    using Newtonsoft.Json;

    public abstract class ResponseBase
    {
        protected ResponseBase()
        {
            // Errors starts as an empty list, so a new response can be iterated without a null
            // check.
            Errors = new List<ResponseError>();
        }

        [JsonProperty("exito")]
        public bool Success { get; set; }

        [JsonProperty("errores")]
        public List<ResponseError> Errors { get; set; }
    }

    public class ResponseError
    {
        [JsonProperty("errorCodigo")]
        public string Code { get; set; }

        [JsonProperty("errorMensaje")]
        public string Message { get; set; }

        [JsonProperty("errorIdSol")]
        public string ErrorIdSol { get; set; }
    }
}
