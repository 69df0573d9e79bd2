namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.SearchEmployee
{
    using Newtonsoft.Json;
    using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Base;

    /// <summary>
    /// Modelo:EmployeePhotoResponse.
    /// </summary>
    /// <seealso cref="Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Base.ResponseBase" />
    public class EmployeePhotoResponse : ResponseBase
    {
        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="EmployeePhotoResponse" />.
        /// </summary>
        public EmployeePhotoResponse()
        {
            // Success starts true because Json.NET builds the object with this constructor, so a
            // reply without the success field counts as successful, even when Picture stays null.
            this.Success = true;
        }

        /// <summary>
        /// Gets or sets the picture, esto guarda la foto de un empleado consultado por su codigo de Personal y Proveedor.
        /// </summary>
        [JsonProperty("photo")]
        public string Picture { get; set; }
    }
}
