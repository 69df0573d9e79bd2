/*
 * Starts the stub Sol server on a loopback port the OS picks, reads back the bound address, and
 * builds MyCash and Employee request parameters aimed at it. Start must finish before any other
 * member is used, and disposal stops the server.
 */
using System.Net.Http.Json;
using Alvatec.Innovacion.Movilidad.Example;
using Alvatec.Innovacion.Movilidad.MAUI.Common.Platforms.Android.Services;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models;
using Microsoft.AspNetCore.Builder;

namespace Alvatec.Innovacion.Movilidad.Tests;

/// <summary>
/// The stub Sol server on a free 127.0.0.1 port, with fresh state, and the app's connectivity check.
/// </summary>
internal sealed class SolStub : IAsyncDisposable
{
    private readonly WebApplication _app;

    private SolStub(WebApplication app)
    {
        _app = app;
        // Read only after StartAsync, so the address carries the real bound port instead of 0.
        BaseUrl = app.Urls.First();
        Check = new CheckConnectivityService(new DeviceHost.NetworkState());
    }

    public string BaseUrl { get; }

    public CheckConnectivityService Check { get; }

    public static async Task<SolStub> Start()
    {
        var app = SolServer.Build(["--urls", "http://127.0.0.1:0"]);
        await app.StartAsync();
        return new SolStub(app);
    }

    public async Task<RequestParameters> MyCash(string userName = "tienda.centro")
    {
        using var client = new HttpClient();
        var answer = await client.PostAsJsonAsync($"{BaseUrl}/token", new { userName });
        // A response without a "token" entry throws here instead of yielding a null token.
        var token = (await answer.Content.ReadFromJsonAsync<Dictionary<string, string>>())!["token"];
        return new RequestParameters(BaseUrl, "ES", new Token(token));
    }

    /// <summary>
    /// Unlike MyCash, no request is made: the caller supplies the token.
    /// </summary>
    public Sol.Employee.Models.RequestParameters Employee(string token) => new(BaseUrl, "ES", "1", "E1001", token);

    public ValueTask DisposeAsync() => _app.DisposeAsync();
}
