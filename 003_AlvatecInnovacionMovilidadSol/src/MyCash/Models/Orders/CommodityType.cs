/*
 * Numbers the commodity kinds: none is 0, banknote 1 and coin 2.
 */
namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders
{
    public enum CommodityType
    {
        None = 0,

        Banknote = 1,

        Coin = 2
    }
}
