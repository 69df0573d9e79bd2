/*
 * Declares the asynchronous order operations: list all orders, and fetch, add or cancel pickup,
 * delivery, supply and technical assistance orders. It also fetches cancellation reasons.
 */
namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Abstractions
{
    using System.Threading.Tasks;
    using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models;
    using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders;

    public interface IOrdersService
    {
        Task<OrdersResponse> GetAll(OrdersRequest request);

        /// <summary>
        /// All four single-order getters take the same OrderRequest, so the method called decides
        /// which order type comes back.
        /// </summary>
        Task<OrderPickUpResponse> GetPickupOrder(OrderRequest request);

        Task<OrderDeliveryResponse> GetDeliveryOrder(OrderRequest request);

        Task<OrderSupplyResponse> GetSupplyOrder(OrderRequest request);

        Task<OrderTechnicalAssistanceResponse> GetTechnicalAssistanceOrder(OrderRequest request);

        Task<AddTechnicalAssistanceOrderResponse> AddTechnicalAssistanceOrder(AddTechnicalAssistanceOrderRequest request);

        Task<AddSupplyOrderResponse> AddSupplyOrder(AddSupplyOrderRequest request);

        Task<AddPickupOrderResponse> AddPickupOrder(AddPickupOrderRequest request);

        Task<AddDeliveryOrderResponse> AddDeliveryOrder(AddDeliveryOrderRequest request);

        /// <summary>
        /// The five cancel methods share CancelOrderRequest and CancelOrderResponse. Delivery
        /// exchange can be cancelled, but no get or add method exists for it here.
        /// </summary>
        Task<CancelOrderResponse> CancelTechnicalAssistanceOrder(CancelOrderRequest request);

        Task<CancelOrderResponse> CancelDeliveryOrder(CancelOrderRequest request);

        Task<CancelOrderResponse> CancelDeliveryExchangeOrder(CancelOrderRequest request);

        Task<CancelOrderResponse> CancelPickupOrder(CancelOrderRequest request);

        Task<CancelOrderResponse> CancelSupplyOrder(CancelOrderRequest request);

        Task<CancellationReasonResponse> GetCancelReason(CancelRequest request);
    }
}
