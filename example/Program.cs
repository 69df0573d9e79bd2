// Does what an app on Android does with these libraries, off a device: builds the MauiApp with the
// common services, raises the activity's OnCreate, signs an employee in and lists a MyCash user's
// currencies against the Sol server at the base URL given.
using System.Net.Http.Json;
using Alvatec.Innovacion.Movilidad.Core.Services.Abstractions;
using Alvatec.Innovacion.Movilidad.Crosscutting.Exceptions;
using Alvatec.Innovacion.Movilidad.Example;
using Alvatec.Innovacion.Movilidad.MAUI.Common;
using Alvatec.Innovacion.Movilidad.Sol.Employee.Models;
using Alvatec.Innovacion.Movilidad.Sol.Employee.Models.Extensions;
using Alvatec.Innovacion.Movilidad.Sol.Employee.Services;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models;
using RequestParameters = Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.RequestParameters;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Services;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Hosting;
using Microsoft.Maui.LifecycleEvents;
using Microsoft.Maui.Networking;

if (args.Length < 4)
{
    Console.Error.WriteLine("usage: example BASE_URL EMPLOYEE PASSWORD MYCASH_USER");
    return 2;
}

var (baseUrl, employee, password, myCashUser) = (args[0], args[1], args[2], args[3]);

DeviceHost.Install();
var builder = MauiApp.CreateBuilder().UseCommon().UseFirebase().UserInsights();
builder.Services.AddSingleton<IConnectivity>(new DeviceHost.NetworkState());
var app = builder.Build();
app.Services.GetRequiredService<ILifecycleEventService>()
    .InvokeEvents<AndroidLifecycle.OnCreate>(nameof(AndroidLifecycle.OnCreate), onCreate => onCreate(new Android.App.Activity(), null));

var check = app.Services.GetRequiredService<ICheckConnectivityService>();
using var handler = new HttpClientHandler();
try
{
    var login = await new AccountService(handler, check).Login(new LoginRequest(baseUrl, "ES", "1") { Username = employee, Password = password });
    var features = login.GetFeatures();
    var enabled = typeof(Features).GetProperties().Where(p => ((FeatureState)p.GetValue(features)!).IsEnabled).Select(p => p.Name);
    Console.WriteLine($"Signed in: {login.Name}");
    Console.WriteLine($"Enabled features: {string.Join(", ", enabled)}");

    // The app gets its MyCash token from a sign-in service outside these libraries; the stub
    // server stands in for it.
    using var client = new HttpClient();
    var signIn = await client.PostAsJsonAsync($"{baseUrl.TrimEnd('/')}/token", new { userName = myCashUser });
    var token = (await signIn.EnsureSuccessStatusCode().Content.ReadFromJsonAsync<Dictionary<string, string>>())!["token"];
    var currencies = await new CurrenciesService(handler, check).GetAll(new CurrencyRequest(new RequestParameters(baseUrl, "ES", new Token(token))));
    Console.WriteLine($"Currencies of {myCashUser}: {string.Join(", ", currencies.Currencies.Select(c => $"{c.IsoCode} ({c.Description})"))}");
    return 0;
}
catch (ServiceException e)
{
    Console.WriteLine(e.Message);
    return 1;
}
