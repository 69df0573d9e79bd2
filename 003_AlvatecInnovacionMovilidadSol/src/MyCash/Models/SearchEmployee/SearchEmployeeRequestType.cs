/*
 * Lists the employee search keys, registry or work badge. JSON goes through
 * SafeStringEnumConverter, which is given Registry as its argument.
 */
namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.SearchEmployee
{
    using Alvatec.Innovacion.Movilidad.Core.Converters;
    using Newtonsoft.Json;

    [JsonConverter(typeof(SafeStringEnumConverter), SearchEmployeeRequestType.Registry)]
    public enum SearchEmployeeRequestType
    {
        Registry = 0,

        WorkBadge = 1
    }
}
