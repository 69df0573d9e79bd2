/*
 * Declares one asynchronous call that returns all packs for a packs request.
 */
namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Abstractions
{
    using System.Threading.Tasks;
    using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders;

    public interface IPacksService
    {
        Task<PacksResponse> GetAll(PacksRequest request);
    }
}
