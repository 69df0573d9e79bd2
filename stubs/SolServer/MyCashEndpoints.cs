// Stands in for the Sol backend's MyCash service: catalogues scoped by the user's country and the
// entity in the query, orders, ratings and staff checks, for users holding a Bearer token from the
// sign-in stand-in at /token (the app's real sign-in service is outside this code).
using System.Text.Json.Nodes;

internal static class MyCashEndpoints
{
    private const int PickUp = 0, Delivery = 1, TechnicalAssistance = 3, Supply = 4;

    /// <summary>
    /// The order paths: the order type each serves, the key of its read answer, and for deliveries
    /// whether it is the exchange path.
    /// </summary>
    private static readonly (string Path, int Type, string Key, bool IsChange)[] OrderKinds =
    [
        ("pick-up-service", PickUp, "pickUpService", false),
        ("deliver-service", Delivery, "deliverService", false),
        ("deliver-exchange-service", Delivery, "deliverService", true),
        ("supply-material-service", Supply, "supplyMaterialService", false),
        ("assistance-service", TechnicalAssistance, "assistanceService", false)
    ];

    public static void Map(WebApplication app, SolState state)
    {
        app.MapPost("/token", async (HttpContext http) =>
        {
            var userName = (string?)(await JsonNode.ParseAsync(http.Request.Body))?["userName"];
            lock (state)
            {
                var user = state.List("myCashUsers").FirstOrDefault(u => (string?)u["userName"] == userName);
                if (user is null)
                {
                    return Results.Unauthorized();
                }

                var token = Guid.NewGuid().ToString("N");
                state.MyCashTokens[token] = user;
                return SolState.Json(new JsonObject { ["token"] = token });
            }
        });

        Get(app, state, "/v1/currency", call => Ok("currencies", Catalogue(state, "currencies", call)));
        Get(app, state, "/v1/denomination", call =>
        {
            var currency = Catalogue(state, "currencies", call).FirstOrDefault(c => (string?)c!["currencyId"] == call.Query("currencyId"));
            return currency is null ? Fail("Unknown currency") : Ok("denominations", currency["denominations"]!.DeepClone());
        });
        Get(app, state, "/v1/pack", call => EntityList(state, call, "packs"));
        Get(app, state, "/v1/fault", call => EntityList(state, call, "faults"));
        Get(app, state, "/v1/supply", call => Ok("supplies", Catalogue(state, "supplies", call)));
        Get(app, state, "/v1/cancellation-reason", call =>
            Ok("cancellationReasons", Catalogue(state, "cancellationReasons", call), new JsonObject { ["type"] = "CANCELLATION" }));

        foreach (var kind in OrderKinds.Where(k => !k.IsChange))
        {
            state.Map(app, "PUT", $"/v1/{kind.Path}", state.MyCashTokens, call => AddOrder(state, call, kind.Type));
            Get(app, state, $"/v1/{kind.Path}/{{id}}", call => ReadOrder(state, call, kind.Type, kind.Key));
        }

        foreach (var kind in OrderKinds)
        {
            state.Map(app, "PATCH", $"/v1/{kind.Path}/{{id}}", state.MyCashTokens, call => CancelOrder(state, call, kind.Type, kind.IsChange));
        }

        Get(app, state, "/v1/request-historial/{id}", call => History(state, call));

        Get(app, state, "/v1/service-rating-settings", call => Ok("options", Catalogue(state, "ratingOptions", call)));
        state.Map(app, "PUT", "/v1/service-rating", state.MyCashTokens, call => AddRating(state, call));
        Get(app, state, "/v1/service-rating/{id}", call =>
            state.Ratings.TryGetValue(call.Id, out var rating) ? Ok(null, null, rating.DeepClone().AsObject()) : Results.NotFound());

        Get(app, state, "/v1/employee", call => SearchEmployee(state, call));
        Get(app, state, "/v1/vehicle", call =>
        {
            var vehicles = state.List("vehicles").Where(v => call.Query("plate") is { } plate
                ? (string?)v["plate"] == plate
                : (string?)v["code"] == call.Query("code")).Select(v => (JsonNode)v.DeepClone()).ToArray();
            return vehicles.Length == 0 ? Results.BadRequest() : Ok("vehicles", new JsonArray(vehicles));
        });
        Get(app, state, "/v1/getImage", call => GetImage(state, call));
    }

    private static void Get(WebApplication app, SolState state, string path, Func<Call, IResult> handle) =>
        state.Map(app, "GET", path, state.MyCashTokens, handle);

    private static IResult Ok(string? key, JsonNode? value, JsonObject? answer = null)
    {
        answer ??= [];
        if (key is not null)
        {
            answer[key] = value;
        }

        answer["success"] = true;
        return SolState.Json(answer);
    }

    private static IResult Fail(string message) => SolState.Json(new JsonObject
    {
        ["success"] = false,
        ["errors"] = new JsonArray(new JsonObject { ["code"] = "SOL", ["message"] = message })
    });

    /// <summary>
    /// The user's country's part of a catalogue in the seed data (empty when it has none).
    /// </summary>
    private static JsonArray Catalogue(SolState state, string name, Call call) =>
        state.Seed[name]![call.Country]?.DeepClone().AsArray() ?? [];

    private static IResult EntityList(SolState state, Call call, string name)
    {
        var entity = state.Seed["entities"]![call.Query("entityId") ?? string.Empty];
        return entity is null || (string?)entity["countryCode"] != call.Country
            ? Fail("Unknown entity")
            : Ok(name, entity[name]!.DeepClone());
    }

    private static IResult AddOrder(SolState state, Call call, int type)
    {
        var currencies = Catalogue(state, "currencies", call);
        var supplies = Catalogue(state, "supplies", call);
        var order = call.Body.DeepClone().AsObject();
        if (order["requestedAmounts"]?.AsArray().Any(a => !currencies.Any(c => (string?)c!["currencyId"] == (string?)a!["currencyId"])) == true)
        {
            return Fail("Unknown currency");
        }

        foreach (var supply in order["supplies"]?.AsArray() ?? [])
        {
            var known = supplies.FirstOrDefault(s => (string?)s!["supplyId"] == (string?)supply!["supplyId"]);
            if (known is null)
            {
                return Fail("Unknown supply");
            }

            supply!["supplyDescription"] = (string?)known["supplyDescription"];
        }

        order["serviceId"] = $"SRV-{++state.LastId}";
        order["serviceType"] = type;
        order["isChange"] = order["isChange"]?.GetValue<bool>() == true;
        state.Orders.Add(order);
        return Ok(null, null);
    }

    private static JsonObject? FindOrder(SolState state, Call call, int type) =>
        state.Orders.FirstOrDefault(o => (string?)o["serviceId"] == call.Id && (int)o["serviceType"]! == type);

    /// <summary>
    /// The stored order as its read answer: the amounts are given with their currency.
    /// </summary>
    private static IResult ReadOrder(SolState state, Call call, int type, string key)
    {
        var order = FindOrder(state, call, type)?.DeepClone().AsObject();
        if (order is null)
        {
            return Results.NotFound();
        }

        var currencies = Catalogue(state, "currencies", call);
        order["serviceCode"] = call.Id;
        order["applicant"] = (string?)order["userName"];
        order["servicePointDescription"] = (string?)order["servicePointId"];
        foreach (var amount in order["requestedAmounts"]?.AsArray() ?? [])
        {
            var currency = currencies.First(c => (string?)c!["currencyId"] == (string?)amount!["currencyId"])!;
            amount!["currencyIsoCode"] = (string?)currency["isoCode"];
            amount["currencyDescription"] = (string?)currency["description"];
        }

        return Ok(key, order);
    }

    private static IResult CancelOrder(SolState state, Call call, int type, bool isChange)
    {
        var order = FindOrder(state, call, type);
        if (order is null || order["isChange"]!.GetValue<bool>() != isChange)
        {
            return Results.NotFound();
        }

        if (order["motiveCode"] is not null)
        {
            return Fail($"The service {call.Id} is already cancelled");
        }

        var reasonId = (string?)call.Body["cancellationReasonId"];
        if (!Catalogue(state, "cancellationReasons", call).Any(r => (string?)r!["code"] == reasonId))
        {
            return Fail("Unknown cancellation reason");
        }

        order["motiveCode"] = reasonId;
        order["observation"] = (string?)call.Body["observations"];
        return Ok("message", $"The service {call.Id} is cancelled", new JsonObject
        {
            ["path"] = call.Http.Request.Path.Value,
            ["timestamp"] = DateTime.UtcNow.ToString("o")
        });
    }

    /// <summary>
    /// The service point's orders in the order they were added, from position lowerLimitSearch
    /// to upperLimitSearch (both counted from 1 and included).
    /// </summary>
    private static IResult History(SolState state, Call call)
    {
        if (!int.TryParse(call.Query("lowerLimitSearch"), out var lower) || !int.TryParse(call.Query("upperLimitSearch"), out var upper) || lower < 1 || upper < lower)
        {
            return Fail("Wrong search limits");
        }

        var services = state.Orders.Where(o => (string?)o["servicePointId"] == call.Id).Skip(lower - 1).Take(upper - lower + 1)
            .Select(o => (JsonNode)new JsonObject
            {
                ["serviceId"] = (string?)o["serviceId"],
                ["serviceType"] = (int)o["serviceType"]!,
                ["serviceDate"] = o["serviceDate"]?.DeepClone()
            });
        return Ok("requestHistorials", new JsonObject { ["services"] = new JsonArray(services.ToArray()) });
    }

    private static IResult AddRating(SolState state, Call call)
    {
        var options = Catalogue(state, "ratingOptions", call);
        var rate = (int?)call.Body["rate"] ?? 0;
        if (!state.Orders.Any(o => (string?)o["serviceId"] == (string?)call.Body["serviceId"]))
        {
            return Fail("Unknown service");
        }

        if (rate < 1 || rate > 5)
        {
            return Fail("The rate goes from 1 to 5");
        }

        if (call.Body["optionsIds"]?.AsArray().Any(id => !options.Any(o => (string?)o!["id"] == (string?)id)) == true)
        {
            return Fail("Unknown rating option");
        }

        var rateId = $"RT-{++state.LastId}";
        state.Ratings[rateId] = call.Body.DeepClone().AsObject();
        return Ok("rateId", rateId);
    }

    private static IResult SearchEmployee(SolState state, Call call)
    {
        var country = call.Query("countryCode") ?? call.Country;
        var employees = state.List("staff").Where(s => (string?)s["countryCode"] == country && (call.Query("workBadge") is { } badge
                ? (string?)s["workBadge"] == badge
                : (string?)s["registry"] == call.Query("registry")))
            .Select(s =>
            {
                var employee = s.DeepClone().AsObject();
                employee.Remove("photo");
                employee.Remove("signature");
                employee["photoURL"] = $"v1/getImage?p={(string?)s["registry"]}&type=P";
                employee["signatureURL"] = $"v1/getImage?p={(string?)s["registry"]}&type=F";
                return (JsonNode)employee;
            }).ToArray();
        return Ok("employees", new JsonArray(employees), new JsonObject
        {
            ["validarDocumento"] = employees.Any(e => e!["validationDocumentType"] is not null)
        });
    }

    /// <summary>
    /// The photo (type=P) or the signature of a staff member of the user's country; the token in
    /// the query must be the caller's own.
    /// </summary>
    private static IResult GetImage(SolState state, Call call)
    {
        if (!state.MyCashTokens.TryGetValue(call.Query("token") ?? string.Empty, out var user) || user != call.User)
        {
            return Results.Unauthorized();
        }

        var staff = state.List("staff").FirstOrDefault(s => (string?)s["registry"] == call.Query("p") && (string?)s["countryCode"] == call.Country);
        if (staff is null)
        {
            return Results.NotFound();
        }

        return call.Query("type") == "P" ? Ok("photo", (string?)staff["photo"]) : Ok("signature", (string?)staff["signature"]);
    }
}
