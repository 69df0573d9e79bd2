/*
 * Checks how the services turn failures into exceptions: no internet before sending, unknown
 * tokens, a server refusal listing several problems, HTTP error statuses and a transport error.
 * Some tests fix the response with ScriptedHandler, others use a SolStub server.
 */
using System.Net;
using Alvatec.Innovacion.Movilidad.Example;
using Alvatec.Innovacion.Movilidad.Crosscutting.Exceptions;
using Alvatec.Innovacion.Movilidad.MAUI.Common.Platforms.Android.Services;
using Alvatec.Innovacion.Movilidad.Sol.Employee.Models;
using Alvatec.Innovacion.Movilidad.Sol.Employee.Services;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models;
using RequestParameters = Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.RequestParameters;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Services;
using Microsoft.Maui.Networking;
using Xunit;

namespace Alvatec.Innovacion.Movilidad.Tests;

public class SolFailureTests
{
    [Fact]
    public async Task Without_internet_nothing_is_sent()
    {
        var handler = new ScriptedHandler(() => new HttpResponseMessage(HttpStatusCode.OK));
        // Local access counts as offline, so both service families throw NoInternetException. The
        // handler would answer 200, and its zero count shows nothing was sent.
        var offline = new CheckConnectivityService(new DeviceHost.NetworkState { NetworkAccess = NetworkAccess.Local });

        await Assert.ThrowsAsync<NoInternetException>(() => new AccountService(handler, offline).Login(new LoginRequest("http://127.0.0.1:9", "ES", "1") { Username = "E1001", Password = "x" }));
        await Assert.ThrowsAsync<NoInternetException>(() => new CurrenciesService(handler, offline).GetAll(new CurrencyRequest(new RequestParameters("http://127.0.0.1:9", "ES", new Token("t")))));
        Assert.Equal(0, handler.Sent);
    }

    [Fact]
    public async Task An_unknown_token_is_unauthorized_and_a_refusal_joins_its_messages()
    {
        await using var sol = await SolStub.Start();
        var handler = new HttpClientHandler();

        // An unknown token gives UnauthorizedException on both employee and MyCash services.
        await Assert.ThrowsAsync<UnauthorizedException>(() => new ContactsService(handler, sol.Check).GetContacts(new GetContactsRequest(sol.Employee("stale"))));
        await Assert.ThrowsAsync<UnauthorizedException>(() => new SuppliesService(handler, sol.Check).GetAll(new SupplyRequest(new RequestParameters(sol.BaseUrl, "ES", new Token("stale")))));

        var login = await new AccountService(handler, sol.Check).Login(new LoginRequest(sol.BaseUrl, "ES", "1") { Username = "E1001", Password = "alba-2026" });
        // The first id matches no day off, and the second is a day the server refuses to change.
        // Both reasons come back in one message, joined by a comma with no space in request order,
        // with the date in the day-first format.
        var refused = await Assert.ThrowsAsync<ServiceException>(() => new AvailabilityService(handler, sol.Check).CommunicateAvailability(new CommunicateAvailabilityRequest(sol.Employee(login.Token))
        {
            NonLaborDays = [new UpdateNonLaborDayDto { Id = Guid.Empty }, new UpdateNonLaborDayDto { Id = Guid.Parse("9e4f2c10-1111-4a8e-8c1e-2d7a3b9c0d02") }]
        }));
        Assert.Equal($"Unknown day off {Guid.Empty},The day off 25/12/2026T00:00:00 can't be changed", refused.Message);
    }

    [Fact]
    public async Task Statuses_and_transport_failures_map_to_their_exceptions()
    {
        var online = new CheckConnectivityService(new DeviceHost.NetworkState());
        var request = new CurrencyRequest(new RequestParameters("http://127.0.0.1:9/", "ES", new Token("t")));
        // Each call builds its own handler that answers the given status with a fixed body, so
        // only the status varies between calls.
        Task Call(HttpStatusCode status) =>
            new CurrenciesService(new ScriptedHandler(() => new HttpResponseMessage(status) { Content = new StringContent("backend said no") }), online).GetAll(request);

        await Assert.ThrowsAsync<ServiceUnavailableException>(() => Call(HttpStatusCode.ServiceUnavailable));
        await Assert.ThrowsAsync<GatewayTimeoutException>(() => Call(HttpStatusCode.GatewayTimeout));
        // Statuses without their own exception become ApiException, carrying the full URL and the
        // response body. The trailing slash on the base address does not double up before
        // v1/currency.
        var other = await Assert.ThrowsAsync<ApiException>(() => Call(HttpStatusCode.InternalServerError));
        Assert.Equal(("http://127.0.0.1:9/v1/currency", "backend said no"), (other.Url, other.Response));

        var refused = new ScriptedHandler(() => throw new HttpRequestException("Connection refused"));
        // An HttpRequestException from the handler becomes ConnectionException with the same
        // message.
        var failure = await Assert.ThrowsAsync<ConnectionException>(() => new SchedulesService(refused, online).GetSchedules(new GetSchedulesRequest(new Sol.Employee.Models.RequestParameters("http://127.0.0.1:9", "ES", "1", "E1001", "t"))));
        Assert.Equal("Connection refused", failure.Message);
    }
}
