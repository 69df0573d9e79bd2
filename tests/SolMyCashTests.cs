/*
 * Exercises the MyCash services against a SolStub server, passing the parameters from sol.MyCash()
 * to every request. Orders are added, listed by position, read one by one and cancelled, and a
 * rating is added to an order and fetched by its id. The catalogue and search tests check fixed
 * server data. They also check how results depend on the account, the entity and the search type.
 */
using Alvatec.Innovacion.Movilidad.Crosscutting.Exceptions;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.SearchEmployee;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Services;
using Xunit;

namespace Alvatec.Innovacion.Movilidad.Tests;

public class SolMyCashTests
{
    [Fact]
    public async Task Catalogues_are_scoped_by_country_and_entity()
    {
        await using var sol = await SolStub.Start();
        var parameters = await sol.MyCash();
        var handler = new HttpClientHandler();

        var currencies = new CurrenciesService(handler, sol.Check);
        // Sequence comparisons are ordered, so they also fix the order the server returns; EUR
        // denominations come from highest to lowest value.
        Assert.Equal(["EUR", "USD"], (await currencies.GetAll(new CurrencyRequest(parameters))).Currencies.Select(c => c.IsoCode));
        Assert.Equal([50m, 20m, 2m], (await currencies.GetDenomination(new DenominationRequest(parameters) { CurrencyId = "EUR" })).Denominations.Select(d => d.Value));
        Assert.Equal("P100", (await new PacksService(handler, sol.Check).GetAll(new PacksRequest(parameters) { EntityId = "ENT-ES-01" })).Packs.Single().Code);
        Assert.Equal(2, (await new FaultsService(handler, sol.Check).GetFaults(new FaultRequest(parameters) { EntityId = "ENT-ES-01" })).Faults.Count);
        Assert.Equal(["S-1", "S-2"], (await new SuppliesService(handler, sol.Check).GetAll(new SupplyRequest(parameters))).Supplies.Select(s => s.Id));
        Assert.Equal(["CR-1", "CR-2"], (await new OrdersService(handler, sol.Check).GetCancelReason(new CancelRequest(parameters))).CancellationReasons.Select(r => r.Code));

        // A second account gets only EUR from the same currency call, and an entity the first
        // account can read is unknown to it. Catalogue results therefore depend on the account.
        var portugal = await sol.MyCash("loja.porto");
        Assert.Equal("EUR", (await currencies.GetAll(new CurrencyRequest(portugal))).Currencies.Single().IsoCode);
        var otherCountry = await Assert.ThrowsAsync<ServiceException>(() => new FaultsService(handler, sol.Check).GetFaults(new FaultRequest(portugal) { EntityId = "ENT-ES-01" }));
        Assert.Equal("Unknown entity", otherCountry.Message);
    }

    [Fact]
    public async Task Orders_are_added_read_back_listed_and_cancelled()
    {
        await using var sol = await SolStub.Start();
        var parameters = await sol.MyCash();
        var orders = new OrdersService(new HttpClientHandler(), sol.Check);
        // All dated orders share this date, so the pickup can be checked against it when read
        // back.
        var date = new DateTime(2026, 12, 18, 9, 0, 0);

        await orders.AddPickupOrder(new AddPickupOrderRequest(parameters) { ServicePointId = "SP-1", ServiceDate = date, UserName = "tienda.centro", CountryCode = "ES", Amounts = [new PickupAmount { CurrencyId = "EUR", TotalAmount = 1500 }] });
        await orders.AddDeliveryOrder(new AddDeliveryOrderRequest(parameters) { ServicePointId = "SP-1", ServiceDate = date, UserName = "tienda.centro", CountryCode = "ES", Amounts = [new DeliveryAmount { CurrencyId = "EUR", TotalAmount = 100, Denominations = [new DeliveryDenomination { Id = "EUR-20", Quantity = 5 }] }] });
        // IsChange marks this delivery as an exchange. It still lists as OrderType.Delivery, and
        // it is cancelled only through CancelDeliveryExchangeOrder below.
        await orders.AddDeliveryOrder(new AddDeliveryOrderRequest(parameters) { ServicePointId = "SP-1", ServiceDate = date, UserName = "tienda.centro", CountryCode = "ES", IsChange = true, Amounts = [new DeliveryAmount { CurrencyId = "EUR", TotalAmount = 100 }] });
        await orders.AddSupplyOrder(new AddSupplyOrderRequest(parameters) { ServicePointId = "SP-1", UserName = "tienda.centro", CountryCode = "ES", Supplies = [new SupplyDto { Id = "S-2", Quantity = 3 }] });
        await orders.AddTechnicalAssistanceOrder(new AddTechnicalAssistanceOrderRequest(parameters) { ServicePointId = "SP-1", UserName = "tienda.centro", CountryCode = "ES", FaultDescription = "Cajón bloqueado" });

        // LowerLimit and UpperLimit are 1-based inclusive positions, so 1 to 10 returns all five
        // orders in the order they were added.
        var history = (await orders.GetAll(new OrdersRequest(parameters) { ServicePointId = "SP-1", LowerLimit = 1, UpperLimit = 10 })).RequestedHistorials.Services;
        Assert.Equal([OrderType.PickUp, OrderType.Delivery, OrderType.Delivery, OrderType.Supply, OrderType.TechnicalAssistance], history.Select(s => s.Type));
        // Limits 2 to 3 return the second and third orders, the same as Skip(1).Take(2) over the
        // full list.
        Assert.Equal(history.Skip(1).Take(2).Select(s => s.ServiceId), (await orders.GetAll(new OrdersRequest(parameters) { ServicePointId = "SP-1", LowerLimit = 2, UpperLimit = 3 })).RequestedHistorials.Services.Select(s => s.ServiceId));
        // Positions 0 to 4 hold pickup, delivery, exchange delivery, supply and technical
        // assistance, which Read and Cancel index by.
        var ids = history.Select(s => s.ServiceId).ToArray();
        OrderRequest Read(int i) => new(parameters) { ServiceId = ids[i] };

        var pickup = (await orders.GetPickupOrder(Read(0))).Order;
        // The pickup comes back with the same date, and its CurrencyIsoCode holds the CurrencyId
        // that was sent.
        Assert.Equal((date, "EUR", 1500m), (pickup.Date, pickup.RequestedAmounts.Single().CurrencyIsoCode, pickup.RequestedAmounts.Single().TotalAmount));
        Assert.Equal(("EUR-20", 5), ((await orders.GetDeliveryOrder(Read(1))).Order.RequestedAmounts.Single().Denominations.Select(d => (d.Id, d.Quantity)).Single()));
        // Only the supply id and quantity were sent; the description is filled in from the
        // supplies catalogue.
        Assert.Equal(("Precintos", 3), (await orders.GetSupplyOrder(Read(3))).Order.Supplies.Select(s => (s.Description, s.Quantity)).Single());
        Assert.Equal("Cajón bloqueado", (await orders.GetTechnicalAssistanceOrder(Read(4))).Order.FaultDescription);

        // Every cancel uses the same reason and observations, which the exchange delivery returns
        // when read afterwards.
        CancelOrderRequest Cancel(int i) => new(parameters) { ServiceId = ids[i], CountryCode = "ES", CancellationReasonId = "CR-2", Observations = "Otro día" };
        await orders.CancelPickupOrder(Cancel(0));
        await orders.CancelDeliveryOrder(Cancel(1));
        await orders.CancelDeliveryExchangeOrder(Cancel(2));
        await orders.CancelSupplyOrder(Cancel(3));
        // Each order is cancelled through the method for its own type; only the last result's
        // message is checked.
        var cancelled = await orders.CancelTechnicalAssistanceOrder(Cancel(4));

        Assert.Equal($"The service {ids[4]} is cancelled", cancelled.Message);
        var read = (await orders.GetDeliveryOrder(Read(2))).Order;
        Assert.Equal(("CR-2", "Otro día"), (read.ReasonCancellationCode, read.ObservationCancellation));
        // A second cancel of the same order is refused with a ServiceException naming that order.
        var again = await Assert.ThrowsAsync<ServiceException>(() => orders.CancelPickupOrder(Cancel(0)));
        Assert.Equal($"The service {ids[0]} is already cancelled", again.Message);
        // Cancelling the plain delivery, already cancelled, through the exchange method fails with
        // ApiException rather than a ServiceException.
        await Assert.ThrowsAsync<ApiException>(() => orders.CancelDeliveryExchangeOrder(Cancel(1)));
    }

    [Fact]
    public async Task Ratings_are_added_and_read_back()
    {
        await using var sol = await SolStub.Start();
        var parameters = await sol.MyCash();
        var ratings = new RatingsService(new HttpClientHandler(), sol.Check);
        var orders = new OrdersService(new HttpClientHandler(), sol.Check);
        await orders.AddTechnicalAssistanceOrder(new AddTechnicalAssistanceOrderRequest(parameters) { ServicePointId = "SP-2", UserName = "tienda.centro", CountryCode = "ES", FaultDescription = "Pantalla" });
        // The order is placed on its own service point SP-2, so a listing from 1 to 1 holds only
        // that order.
        var serviceId = (await orders.GetAll(new OrdersRequest(parameters) { ServicePointId = "SP-2", LowerLimit = 1, UpperLimit = 1 })).RequestedHistorials.Services.Single().ServiceId;
        var options = (await ratings.GetRatingConfiguration(new RatingConfigurationRequest(parameters))).Options.Select(o => o.Id).ToList();

        // All configured options are selected, so Settings reads back as both option ids.
        var added = await ratings.AddServiceRating(new AddServiceRatingRequest(parameters) { ServiceId = serviceId, Rate = 4, Comments = "Rápido", Settings = options });

        var rating = await ratings.GetServiceRating(new ServiceRatingRequest(parameters) { RateId = added.RateId });
        Assert.Equal((serviceId, 4, "Rápido"), (rating.ServiceId, rating.Rate, rating.Comments));
        Assert.Equal(["RO-1", "RO-2"], rating.Settings);
        // A rate of 9 passes the client check that it is above zero, so this refusal comes from
        // the server's 1 to 5 range.
        var outOfRange = await Assert.ThrowsAsync<ServiceException>(() => ratings.AddServiceRating(new AddServiceRatingRequest(parameters) { ServiceId = serviceId, Rate = 9 }));
        Assert.Equal("The rate goes from 1 to 5", outOfRange.Message);
    }

    [Fact]
    public async Task Staff_and_vehicles_are_searched_and_photo_and_signature_read()
    {
        await using var sol = await SolStub.Start();
        var parameters = await sol.MyCash();
        var search = new SearchEmployeeService(new HttpClientHandler(), sol.Check);

        var byRegistry = (await search.SearchEmployee(new SearchEmployeeRequest(parameters) { Employee = "V-2040" })).Employees.Single();
        // Type selects which field is searched. Without it the registry is searched, which is why
        // the badge value alone finds nobody below.
        var byBadge = (await search.SearchEmployee(new SearchEmployeeRequest(parameters) { Employee = "WB-88121", Type = SearchEmployeeRequestType.WorkBadge })).Employees.Single();
        Assert.Equal(("Jorge", "V-2040"), (byBadge.Name, byBadge.Registry));
        Assert.Equal(byRegistry.WorkBadge, byBadge.WorkBadge);
        Assert.Empty((await search.SearchEmployee(new SearchEmployeeRequest(parameters) { Employee = "WB-88121" })).Employees);

        Assert.Equal("1234-KLM", (await search.SearchFleet(new SearchFleetRequest(parameters) { Code = "VH-17" })).FleetVehicle.Single().Plate);
        Assert.Equal("VH-21", (await search.SearchFleet(new SearchFleetRequest(parameters) { Plate = "5678-NPR" })).FleetVehicle.Single().Code);
        // A plate with no vehicle leaves FleetVehicle null rather than an empty list.
        Assert.Null((await search.SearchFleet(new SearchFleetRequest(parameters) { Plate = "0000-XXX" })).FleetVehicle);

        var image = new EmployeeImageRequest(parameters) { EmployeeId = "V-2040" };
        // Picture and signature are compared against the exact text the server holds for this
        // employee.
        Assert.Equal("cGhvdG8gb2YgVi0yMDQw", (await search.GetPicture(image)).Picture);
        Assert.Equal("c2lnbmF0dXJlIG9mIFYtMjA0MA==", (await search.GetSignature(image)).Signature);
    }
}
