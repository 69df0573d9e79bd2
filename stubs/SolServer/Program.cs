// Stands in for the Sol backend (its employee and MyCash services), which can't be had here.
// State lives in memory, seeded from seed.json beside this file; every answer is computed from
// the request and that state. Start: dotnet run --project stubs/SolServer -- --urls http://127.0.0.1:5080
using System.Text.Json.Nodes;

SolServer.Build(args).Run();

public static class SolServer
{
    public static WebApplication Build(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        builder.Logging.ClearProviders();
        var app = builder.Build();
        var seed = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "seed.json")))!.AsObject();
        var state = new SolState(seed);
        EmployeeEndpoints.Map(app, state);
        MyCashEndpoints.Map(app, state);
        return app;
    }
}

/// <summary>
/// One call of a signed-in user: who it is, the JSON body and the HTTP request.
/// </summary>
internal sealed record Call(JsonObject User, JsonObject Body, HttpContext Http)
{
    public string Country => (string)User["countryCode"]!;

    public string? Query(string name) => Http.Request.Query[name].FirstOrDefault();

    public string Id => (string)Http.Request.RouteValues["id"]!;
}

/// <summary>
/// The stub's state: the seed data as it changes, the issued tokens, the orders and ratings.
/// </summary>
internal sealed class SolState(JsonObject seed)
{
    public JsonObject Seed { get; } = seed;

    public Dictionary<string, JsonObject> EmployeeTokens { get; } = [];

    public Dictionary<string, JsonObject> MyCashTokens { get; } = [];

    public List<JsonObject> Orders { get; } = [];

    public Dictionary<string, JsonObject> Ratings { get; } = [];

    public int LastId { get; set; } = 1000;

    public IEnumerable<JsonObject> List(string name) => Seed[name]!.AsArray().Select(n => n!.AsObject());

    public static IResult Json(JsonObject answer) => Results.Text(answer.ToJsonString(), "application/json");

    /// <summary>
    /// Reads the body, then runs the call under one lock for the user whose Bearer token it
    /// carries; without a known token the answer is 401.
    /// </summary>
    public void Map(WebApplication app, string method, string path, Dictionary<string, JsonObject> tokens, Func<Call, IResult> handle) =>
        app.MapMethods(path, [method], async (HttpContext http) =>
        {
            var body = http.Request.ContentLength > 0 ? (await JsonNode.ParseAsync(http.Request.Body))?.AsObject() : null;
            lock (this)
            {
                var header = http.Request.Headers.Authorization.ToString();
                return header.StartsWith("Bearer ") && tokens.TryGetValue(header[7..], out var user)
                    ? handle(new Call(user, body ?? [], http))
                    : Results.Unauthorized();
            }
        });
}
