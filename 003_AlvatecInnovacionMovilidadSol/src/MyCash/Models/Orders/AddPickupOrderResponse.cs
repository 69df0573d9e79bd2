using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Base;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    /// <summary>
    /// Carries only the base success and error fields.
    /// </summary>
    public class AddPickupOrderResponse : ResponseBase
    {
    }
}
