namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Abstractions
{
    using System.Threading.Tasks;
    using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders;

    /// <summary>
    /// Supplies that can be ordered.
    /// </summary>
    public interface ISuppliesService
    {
        Task<SupplyResponse> GetAll(SupplyRequest request);
    }
}
