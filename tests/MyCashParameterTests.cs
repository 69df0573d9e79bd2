/*
 * Drives MyCash service calls with requests that leave out or zero one required value, and checks
 * that each is refused with a ServiceException carrying the expected message. The HTTP handler
 * counts sends and throws if reached. The final count of zero therefore shows that every listed
 * check runs before any request goes out.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Alvatec.Innovacion.Movilidad.Example;
using Alvatec.Innovacion.Movilidad.Crosscutting.Exceptions;
using Alvatec.Innovacion.Movilidad.MAUI.Common.Platforms.Android.Services;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.SearchEmployee;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Services;
using Xunit;

namespace Alvatec.Innovacion.Movilidad.Tests;

public class MyCashParameterTests
{
    [Fact]
    public async Task Each_call_reports_its_first_missing_parameter_before_sending()
    {
        // If any call got through, Sent would be incremented and the thrown
        // InvalidOperationException would fail ThrowsAsync, since it is not a ServiceException.
        var handler = new ScriptedHandler(() => throw new InvalidOperationException("sent"));
        // The default network state has to pass the connectivity check, otherwise the calls would
        // fail with NoInternetException instead of the validation messages.
        var online = new CheckConnectivityService(new DeviceHost.NetworkState());
        var currencies = new CurrenciesService(handler, online);
        var faults = new FaultsService(handler, online);
        var packs = new PacksService(handler, online);
        var supplies = new SuppliesService(handler, online);
        var ratings = new RatingsService(handler, online);
        var search = new SearchEmployeeService(handler, online);
        var orders = new OrdersService(handler, online);
        // parameters has no country code and noToken has no token; each case picks one of them so
        // that the value under test is missing.
        var parameters = new RequestParameters("http://127.0.0.1:9", null, new Token("t"));
        // Cancel and add-order requests carry a CountryCode of their own, set in the cases where
        // another check is wanted. CancelPickupOrder leaves it unset and so reports CountryCode.
        var noToken = new RequestParameters("http://127.0.0.1:9", "ES", null);

        // Default values count as missing: a SupplyDto with Quantity 0, an unset ServiceDate, a
        // Rate of 0 and an UpperLimit of 0 each produce their own message. GetDenomination with
        // noToken reports CurrencyId rather than Token, while GetPicture reports Token once
        // EmployeeId is filled in.
        var cases = new (Func<Task> Call, string Message)[]
        {
            (() => currencies.GetAll(new CurrencyRequest(parameters)), "Parameter CountryCode is required"),
            (() => currencies.GetDenomination(new DenominationRequest(noToken)), "Parameter CurrencyId is required"),
            (() => faults.GetFaults(new FaultRequest(noToken)), "Parameter EntityId is required"),
            (() => packs.GetAll(new PacksRequest(parameters) { EntityId = "E1" }), "Parameter CountryCode is required"),
            (() => supplies.GetAll(new SupplyRequest(parameters)), "Parameter CountryCode is required"),
            (() => ratings.GetRatingConfiguration(new RatingConfigurationRequest(parameters)), "Parameter CountryCode is required"),
            (() => ratings.GetServiceRating(new ServiceRatingRequest(parameters)), "Parameter RateId is required"),
            (() => ratings.AddServiceRating(new AddServiceRatingRequest(parameters) { ServiceId = "S1" }), "Parameter Rate should be more than zero"),
            (() => search.SearchEmployee(new SearchEmployeeRequest(parameters)), "Parameter Employee is required"),
            (() => search.SearchFleet(new SearchFleetRequest(parameters)), "Parameter Code or parameter Plate is required"),
            (() => search.GetPicture(new EmployeeImageRequest(noToken) { EmployeeId = "1" }), "Parameter Token is required"),
            (() => search.GetSignature(new EmployeeImageRequest(parameters)), "Parameter EmployeeId is required"),
            (() => orders.GetAll(new OrdersRequest(parameters) { ServicePointId = "SP1", LowerLimit = 1, UpperLimit = 0 }), "Parameter UpperLimit should not be 0"),
            (() => orders.GetDeliveryOrder(new OrderRequest(parameters)), "Parameter ServiceId is required"),
            (() => orders.AddTechnicalAssistanceOrder(new AddTechnicalAssistanceOrderRequest(parameters) { ServicePointId = "SP1", UserName = "u", CountryCode = "ES" }), "Parameter FaultDescription is required"),
            (() => orders.AddSupplyOrder(new AddSupplyOrderRequest(parameters) { ServicePointId = "SP1", UserName = "u", CountryCode = "ES", Supplies = new[] { new SupplyDto() } }), "Parameter Quantity must be higher than 0"),
            (() => orders.AddPickupOrder(new AddPickupOrderRequest(parameters) { ServicePointId = "SP1" }), "Parameter ServiceDate should be a valid date"),
            (() => orders.AddDeliveryOrder(new AddDeliveryOrderRequest(parameters) { ServicePointId = "SP1", ServiceDate = DateTime.Today, UserName = "u", CountryCode = "ES" }), "Parameter Amounts should have at least one amount"),
            (() => orders.CancelDeliveryExchangeOrder(new CancelOrderRequest(parameters) { ServiceId = "S1", CountryCode = "ES" }), "Parameter CancellationReasonId is required"),
            (() => orders.CancelPickupOrder(new CancelOrderRequest(parameters) { ServiceId = "S1" }), "Parameter CountryCode is required"),
            (() => orders.GetCancelReason(new CancelRequest(parameters)), "Parameter CountryCode is required"),
        };

        foreach (var (call, message) in cases)
        {
            // Messages are compared exactly, so changing the wording of any validation message
            // breaks its case.
            var error = await Assert.ThrowsAsync<ServiceException>(call);
            Assert.Equal(message, error.Message);
        }

        // Zero sends confirms that no listed call reached the handler.
        Assert.Equal(0, handler.Sent);
    }
}
