/*
 * Exposes the MyCash order operations: a service point's order history, reading, creating and
 * cancelling orders of several kinds, cancelling delivery-exchange orders, and listing
 * cancellation reasons. Every public method validates its required fields first and throws
 * ServiceException at the first missing one, so no request is made. It then builds a relative
 * route and passes it, with the request, to the inherited HttpCall. The verb picks the action on a
 * shared path: GET with an id reads, PUT on the bare path creates, and PATCH with an id cancels.
 */
using Alvatec.Innovacion.Movilidad.Core.Services.Abstractions;
using Alvatec.Innovacion.Movilidad.Crosscutting.Exceptions;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Abstractions;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Services.Base;
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Services
{
    public class OrdersService : MyCashApiServiceBase, IOrdersService
    {
        /// <summary>
        /// Order history is the only endpoint that takes the service point id as a path segment
        /// followed by a paging query string.
        /// </summary>
        private const string GetAllEndpoint = "v1/request-historial";
        /// <summary>
        /// Read, create and cancel for one order kind share a path value; GetPickupEndpoint,
        /// PickupEndpoint and CancelPickupEndpoint are all "v1/pick-up-service". Changing one
        /// constant without the others sends those operations to different paths.
        /// </summary>
        private const string GetPickupEndpoint = "v1/pick-up-service";
        private const string GetDeliveryEndpoint = "v1/deliver-service";
        private const string GetSupplyMaterialEndpoint = "v1/supply-material-service";
        /// <summary>
        /// Serves both the GET by id and the PUT create for technical assistance; cancellation uses
        /// its own constant with the same value.
        /// </summary>
        private const string TechnicalAssistanceEndpoint = "v1/assistance-service";
        private const string SupplyEndpoint = "v1/supply-material-service";
        private const string PickupEndpoint = "v1/pick-up-service";
        private const string DeliveryEndpoint = "v1/deliver-service";
        /// <summary>
        /// Delivery-exchange orders only have a cancel path in this class; nothing here reads or
        /// creates them.
        /// </summary>
        private const string CancelDeliveryExchangeEndpoint = "v1/deliver-exchange-service";
        private const string CancelTechnicalAssistanceEndpoint = "v1/assistance-service";
        private const string CancelDeliveryEndpoint = "v1/deliver-service";
        private const string CancelPickupEndpoint = "v1/pick-up-service";
        private const string CancelSupplyEndpoint = "v1/supply-material-service";
        /// <summary>
        /// Cancellation reasons are requested by country alone, not per order.
        /// </summary>
        private const string CancellationReasonEndpoint = "v1/cancellation-reason";

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="handler"></param>
        public OrdersService(HttpClientHandler handler, ICheckConnectivityService checkConnectivityService) : base(handler, checkConnectivityService)
        {
        }

        /// <summary>
        /// Gets all orders by service point.
        /// </summary>
        /// <returns>Orders</returns>
        public async Task<OrdersResponse> GetAll(OrdersRequest request)
        {
            
            // ServicePointId becomes a path segment of the history route, so it is required before
            // anything else.
            if (string.IsNullOrEmpty(request.ServicePointId))
            {
                throw new ServiceException("Parameter ServicePointId is required");
            }
            // Both limits must be non-zero, so a request left at default values is rejected and
            // callers must always page explicitly.
            if (request.LowerLimit == 0)
            {
                throw new ServiceException("Parameter LowerLimit should not be 0");
            }
            if (request.UpperLimit == 0)
            {
                throw new ServiceException("Parameter UpperLimit should not be 0");
            }
            var query = GetQueryString(request);
            // With ServicePointId "SP1", LowerLimit 1 and UpperLimit 20, the route becomes
            // "v1/request-historial/SP1?lowerLimitSearch=1&upperLimitSearch=20".
            var route = $"{GetAllEndpoint}/{request.ServicePointId}{query}";            

            // The limits already travel in the query string, yet the whole request object is still
            // handed to HttpCall.
            var response = await HttpCall<OrdersResponse, OrdersRequest>(HttpMethod.Get,
                route, request).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Gets PickUp order by id.
        /// </summary>
        /// <returns>PickUp order</returns>
        public async Task<OrderPickUpResponse> GetPickupOrder(OrderRequest request)
        {
            
            // The four Get*Order methods differ only in endpoint and response type; each requires
            // ServiceId, which becomes the last path segment.
            if (string.IsNullOrEmpty(request.ServiceId))
            {
                throw new ServiceException("Parameter ServiceId is required");
            }
            // ServiceId "42" gives "v1/pick-up-service/42".
            var route = $"{GetPickupEndpoint}/{request.ServiceId}";

            var response = await HttpCall<OrderPickUpResponse, OrderRequest>(HttpMethod.Get,
                route, request).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Gets Delivery order by id.
        /// </summary>
        /// <returns>Delivery order</returns>
        public async Task<OrderDeliveryResponse> GetDeliveryOrder(OrderRequest request)
        {
            
            if (string.IsNullOrEmpty(request.ServiceId))
            {
                throw new ServiceException("Parameter ServiceId is required");
            }
            var route = $"{GetDeliveryEndpoint}/{request.ServiceId}";

            var response = await HttpCall<OrderDeliveryResponse, OrderRequest>(HttpMethod.Get,
                route, request).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Gets Supply order by id.
        /// </summary>
        /// <returns>Supply order</returns>
        public async Task<OrderSupplyResponse> GetSupplyOrder(OrderRequest request)
        {
            
            if (string.IsNullOrEmpty(request.ServiceId))
            {
                throw new ServiceException("Parameter ServiceId is required");
            }
            var route = $"{GetSupplyMaterialEndpoint}/{request.ServiceId}";

            var response = await HttpCall<OrderSupplyResponse, OrderRequest>(HttpMethod.Get,
                route, request).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Gets technical assistance order by id.
        /// </summary>
        /// <returns>Technical assistance order</returns>
        public async Task<OrderTechnicalAssistanceResponse> GetTechnicalAssistanceOrder(OrderRequest request)
        {
            
            if (string.IsNullOrEmpty(request.ServiceId))
            {
                throw new ServiceException("Parameter ServiceId is required");
            }
            var route = $"{TechnicalAssistanceEndpoint}/{request.ServiceId}";

            var response = await HttpCall<OrderTechnicalAssistanceResponse, OrderRequest>(HttpMethod.Get,
                route, request).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Add new technical assistance order.
        /// </summary>
        /// <returns>Created technical assistance order</returns>
        public async Task<AddTechnicalAssistanceOrderResponse> AddTechnicalAssistanceOrder(AddTechnicalAssistanceOrderRequest request)
        {
            
            // Create methods check fields in a fixed order and report only the first one missing;
            // the request itself is passed to HttpCall unchanged.
            if (string.IsNullOrEmpty(request.ServicePointId))
            {
                throw new ServiceException("Parameter ServicePointId is required");
            }
            if (string.IsNullOrEmpty(request.UserName))
            {
                throw new ServiceException("Parameter UserName is required");
            }
            if (string.IsNullOrEmpty(request.CountryCode))
            {
                throw new ServiceException("Parameter CountryCode is required");
            }
            // Technical assistance is the only create that requires a FaultDescription.
            if (string.IsNullOrEmpty(request.FaultDescription))
            {
                throw new ServiceException("Parameter FaultDescription is required");
            }

            // Creation targets the bare endpoint with no id; the PUT verb, not the path, separates
            // it from the GET by id on the same resource.
            var route = $"{TechnicalAssistanceEndpoint}";

            var response = await HttpCall<AddTechnicalAssistanceOrderResponse, AddTechnicalAssistanceOrderRequest>(HttpMethod.Put,
                route, request).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Add new supply order.
        /// </summary>
        /// <returns>Created supply order</returns>
        public async Task<AddSupplyOrderResponse> AddSupplyOrder(AddSupplyOrderRequest request)
        {
            
            // Supply orders need no ServiceDate, unlike pickup and delivery orders, but they must
            // list their items.
            if (string.IsNullOrEmpty(request.ServicePointId))
            {
                throw new ServiceException("Parameter ServicePointId is required");
            }
            if (string.IsNullOrEmpty(request.UserName))
            {
                throw new ServiceException("Parameter UserName is required");
            }
            if (string.IsNullOrEmpty(request.CountryCode))
            {
                throw new ServiceException("Parameter CountryCode is required");
            }
            // Supplies must be non-null here, since Enumerable.Any on null throws
            // ArgumentNullException instead of ServiceException.
            if (!request.Supplies.Any())
            {
                throw new ServiceException("Parameter Supplies must have any elements");
            }
            // Every supply line is checked, and a single line with Quantity 0 rejects the whole
            // order; for example, quantities [3, 0, 5] fail.
            if (request.Supplies.Any(p=> p.Quantity == 0))
            {
                throw new ServiceException("Parameter Quantity must be higher than 0");
            }

            var route = $"{SupplyEndpoint}";

            var response = await HttpCall<AddSupplyOrderResponse, AddSupplyOrderRequest>(HttpMethod.Put,
                route, request).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Add new pickup order.
        /// </summary>
        /// <returns>Created pickup order</returns>
        public async Task<AddPickupOrderResponse> AddPickupOrder(AddPickupOrderRequest request)
        {
            
            if (string.IsNullOrEmpty(request.ServicePointId))
            {
                throw new ServiceException("Parameter ServicePointId is required");
            }
            // Comparing the Date part with DateTime.MinValue rejects an unset default date,
            // whatever time of day it carries.
            if (request.ServiceDate.Date == DateTime.MinValue)
            {
                throw new ServiceException("Parameter ServiceDate should be a valid date");
            }            
            if (string.IsNullOrEmpty(request.UserName))
            {
                throw new ServiceException("Parameter UserName is required");
            }
            if (string.IsNullOrEmpty(request.CountryCode))
            {
                throw new ServiceException("Parameter CountryCode is required");
            }

            var route = $"{PickupEndpoint}";

            var response = await HttpCall<AddPickupOrderResponse, AddPickupOrderRequest>(HttpMethod.Put,
                route, request).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Add new delivery order.
        /// </summary>
        /// <returns>Created delivery order</returns>
        public async Task<AddDeliveryOrderResponse> AddDeliveryOrder(AddDeliveryOrderRequest request)
        {

            // Delivery repeats the pickup checks in the same order and adds a requirement for at
            // least one amount.
            if (string.IsNullOrEmpty(request.ServicePointId))
            {
                throw new ServiceException("Parameter ServicePointId is required");
            }
            if (request.ServiceDate.Date == DateTime.MinValue)
            {
                throw new ServiceException("Parameter ServiceDate should be a valid date");
            }
            if (string.IsNullOrEmpty(request.UserName))
            {
                throw new ServiceException("Parameter UserName is required");
            }
            if (string.IsNullOrEmpty(request.CountryCode))
            {
                throw new ServiceException("Parameter CountryCode is required");
            }
            // Amounts is tested for null before Count, so both a null list and an empty list raise
            // ServiceException.
            if (request.Amounts == null || request.Amounts.Count == 0)
            {
                throw new ServiceException("Parameter Amounts should have at least one amount");
            }

            var route = $"{DeliveryEndpoint}";

            var response = await HttpCall<AddDeliveryOrderResponse, AddDeliveryOrderRequest>(HttpMethod.Put,
                route, request).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Cancel technical assistance order.
        /// </summary>
        /// <returns>Cancellation result</returns>
        public async Task<CancelOrderResponse> CancelTechnicalAssistanceOrder(CancelOrderRequest request)
        {
            // All five cancel methods share ValidateParametersCancel, which throws before the
            // route is built.
            ValidateParametersCancel(request);

            var route = $"{CancelTechnicalAssistanceEndpoint}/{request.ServiceId}";

            // The PATCH method is created from its name as a new HttpMethod. The id in the path
            // selects the order, and the request, holding the validated CountryCode and
            // CancellationReasonId, is passed along.
            var response = await HttpCall<CancelOrderResponse, CancelOrderRequest>(new HttpMethod("PATCH"),
                route, request).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Cancel delivery order.
        /// </summary>
        /// <returns>Cancellation result</returns>
        public async Task<CancelOrderResponse> CancelDeliveryOrder(CancelOrderRequest request)
        {
            ValidateParametersCancel(request);

            var route = $"{CancelDeliveryEndpoint}/{request.ServiceId}";

            var response = await HttpCall<CancelOrderResponse, CancelOrderRequest>(new HttpMethod("PATCH"),
                route, request).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Cancel delivery exchange order.
        /// </summary>
        /// <returns>Cancellation result</returns>
        public async Task<CancelOrderResponse> CancelDeliveryExchangeOrder(CancelOrderRequest request)
        {
            ValidateParametersCancel(request);

            // Uses the same validation and verb as the other cancels; only the resource path
            // differs.
            var route = $"{CancelDeliveryExchangeEndpoint}/{request.ServiceId}";

            var response = await HttpCall<CancelOrderResponse, CancelOrderRequest>(new HttpMethod("PATCH"),
                route, request).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Cancel pickup order.
        /// </summary>
        /// <returns>Cancellation result</returns>
        public async Task<CancelOrderResponse> CancelPickupOrder(CancelOrderRequest request)
        {
            ValidateParametersCancel(request);

            var route = $"{CancelPickupEndpoint}/{request.ServiceId}";

            var response = await HttpCall<CancelOrderResponse, CancelOrderRequest>(new HttpMethod("PATCH"),
                route, request).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Cancel supply order.
        /// </summary>
        /// <returns>Cancellation result</returns>
        public async Task<CancelOrderResponse> CancelSupplyOrder(CancelOrderRequest request)
        {
            ValidateParametersCancel(request);

            var route = $"{CancelSupplyEndpoint}/{request.ServiceId}";

            var response = await HttpCall<CancelOrderResponse, CancelOrderRequest>(new HttpMethod("PATCH"),
                route, request).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Builds the paging query for GetAll from the two limits, lower first then upper;
        /// LowerLimit 21 and UpperLimit 40 give "?lowerLimitSearch=21&amp;upperLimitSearch=40".
        /// </summary>
        private static string GetQueryString(OrdersRequest request)
        {
            var parameters = new System.Collections.Generic.List<string>() {
$"lowerLimitSearch={request.LowerLimit}", $"upperLimitSearch={request.UpperLimit}"
             };

            if (parameters.Count > 0)
                return "?" + string.Join("&", parameters.ToArray());

            return string.Empty;
        }

        /// <summary>
        /// Lists cancellation reasons from the bare endpoint, with CountryCode as the only required
        /// field; each cancel method in turn requires a CancellationReasonId.
        /// </summary>
        public async Task<CancellationReasonResponse> GetCancelReason(CancelRequest request)
        {
            if (string.IsNullOrEmpty(request.CountryCode))
            {
                throw new ServiceException("Parameter CountryCode is required");
            }

            var response = await HttpCall<CancellationReasonResponse, CancelRequest>(HttpMethod.Get,
                CancellationReasonEndpoint, request).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Guard shared by every Cancel*Order method. It checks ServiceId, which forms the route,
        /// then CountryCode, then CancellationReasonId, and the first null or empty value throws
        /// ServiceException.
        /// </summary>
        private void ValidateParametersCancel(CancelOrderRequest request)
        {
            if (string.IsNullOrEmpty(request.ServiceId))
            {
                throw new ServiceException("Parameter ServiceId is required");
            }
            if (string.IsNullOrEmpty(request.CountryCode))
            {
                throw new ServiceException("Parameter CountryCode is required");
            }
            if (string.IsNullOrEmpty(request.CancellationReasonId))
            {
                throw new ServiceException("Parameter CancellationReasonId is required");
            }
        }
    }
}
