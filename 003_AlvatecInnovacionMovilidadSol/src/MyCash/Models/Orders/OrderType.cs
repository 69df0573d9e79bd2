/*
 * Fixes numeric order types, from pickup 0 through supply 4, including transit.
 */
namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public enum OrderType
    {
        PickUp = 0,

        Delivery = 1,

        Transit = 2,

        TechnicalAssistance = 3,

        Supply = 4
    }
}
