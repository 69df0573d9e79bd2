/*
 * Declares asynchronous lookups for all currencies and for denominations, each mapping a request
 * model to its response.
 */
namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Abstractions
{
    using System.Threading.Tasks;

    using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders;

    public interface ICurrenciesService
    {
        Task<CurrencyResponse> GetAll(CurrencyRequest request);

        Task<DenominationResponse> GetDenomination(DenominationRequest request);
    }
}
