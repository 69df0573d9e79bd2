/*
 * Maps the SOL user permission codes to enum values, using each EnumMember value as the JSON
 * string for that permission.
 */
namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models
{
    using System.Runtime.Serialization;
    using Alvatec.Innovacion.Movilidad.Core.Converters;
    using Newtonsoft.Json;

    /// <summary>
    /// The converter receives Unknown, which is the zero value and therefore the enum's default.
    /// </summary>
    [JsonConverter(typeof(SafeStringEnumConverter), SolUserPermissionType.Unknown)]
    public enum SolUserPermissionType
    {
        Unknown = 0,

        /// <summary>
        /// The members after Unknown take values 1 to 6 in declaration order.
        /// </summary>
        [EnumMember(Value = "CONSULTA_FOTO_Y_FIRMA")]
        PhotoAndSign,

        [EnumMember(Value = "PEDIDO_COLECTA")]
        PickupCash,

        [EnumMember(Value = "PEDIDO_ENTREGA")]
        DeliveryCash,

        [EnumMember(Value = "PEDIDO_ENTREGA_CAMBIO")]
        DeliveryChange,

        [EnumMember(Value = "PEDIDO_ASISTENCIA")]
        TechnicalAssistance,

        [EnumMember(Value = "PEDIDO_MATERIAL_OPERATIVO")]
        Supplies
    }
}
