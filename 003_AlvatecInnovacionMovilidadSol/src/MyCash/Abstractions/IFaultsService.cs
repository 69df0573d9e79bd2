/*
 * Declares a single asynchronous call that returns the faults for a fault request.
 */
namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Abstractions
{
    using System.Threading.Tasks;
    using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders;

    public interface IFaultsService
    {
        Task<FaultResponse> GetFaults(FaultRequest request);
    }
}
