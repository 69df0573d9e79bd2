namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.SearchEmployee
{
    using Newtonsoft.Json;
    using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Base;

    /// <summary>
    /// Modelo:EmployeeSignatureResponse.
    /// </summary>
    /// <seealso cref="Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Base.ResponseBase" />
    public class EmployeeSignatureResponse : ResponseBase
    {
        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="EmployeeSignatureResponse" />.
        /// </summary>
        public EmployeeSignatureResponse()
        {
            // Success starts true here too, set before Json.NET fills the properties, so only a
            // success value in the reply can overwrite it; an empty or null Signature still
            // reports success.
            this.Success = true;
        }

        /// <summary>
        /// Gets or sets the signature, esto guarda la firma de un empleado consultado por su codigo de Personal y Proveedor.
        /// </summary>
        /// <value>The signature.</value>
        [JsonProperty("signature")]
        public string Signature { get; set; }
    }
}
