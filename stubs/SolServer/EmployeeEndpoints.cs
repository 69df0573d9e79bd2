// Stands in for the Sol backend's employee service: sign-in with the credentials in headers, then
// POST calls with the Bearer token that read or change the signed-in employee's data.
using System.Text.Json.Nodes;

internal static class EmployeeEndpoints
{
    public static void Map(WebApplication app, SolState state)
    {
        app.MapPost("/v1/login", (HttpContext http) =>
        {
            lock (state)
            {
                string password = http.Request.Headers["password"].ToString();
                var employee = state.List("employees").FirstOrDefault(e => (string?)e["username"] == http.Request.Headers["username"].ToString());
                if (employee is null || (password != (string?)employee["password"] && password != (string?)employee["panicPassword"]))
                {
                    return SolState.Json(Fail("Wrong username or password"));
                }

                var token = Guid.NewGuid().ToString("N");
                state.EmployeeTokens[token] = employee;
                return SolState.Json(Ok(new JsonObject
                {
                    ["nombre"] = (string?)employee["name"],
                    ["token"] = token,
                    ["funcionalidades"] = (string?)employee["flags"],
                    ["citaciones"] = employee["schedules"]!.DeepClone(),
                    ["fechaHoraConsulta"] = DateTime.Now.ToString("dd'/'MM'/'yyyy'T'HH':'mm':'ss"),
                    ["bolCambiarContrasena"] = false,
                    ["bolCambiarContrasenaPanico"] = false
                }));
            }
        });

        Post(app, state, "/v1/change-password", call => ChangePassword(call, "password", "contrasenaActual", "contrasenaNueva"));
        Post(app, state, "/v1/change-panic-password", call => ChangePassword(call, "panicPassword", "contrasenaPanicoActual", "contrasenaPanicoNueva"));
        Post(app, state, "/v1/contacts", call => Ok(new JsonObject { ["contactos"] = call.User["contacts"]!.DeepClone() }));
        Post(app, state, "/v1/my-info", call => Ok(new JsonObject { ["telefono"] = (string?)call.User["phone"], ["direccion"] = (string?)call.User["address"] }));
        Post(app, state, "/v1/update-my-info", call =>
        {
            call.User["phone"] = (string?)call.Body["telefono"];
            call.User["address"] = (string?)call.Body["direccion"];
            return Ok();
        });
        Post(app, state, "/v1/schedules", call => Ok(new JsonObject { ["citaciones"] = call.User["schedules"]!.DeepClone() }));
        Post(app, state, "/v1/unavailability-reasons", call => Ok(new JsonObject { ["indisponibilidades"] = call.User["unavailabilityReasons"]!.DeepClone() }));
        Post(app, state, "/v1/communicate-absence", CommunicateAbsence);
        Post(app, state, "/v1/communicate-delay", CommunicateDelay);
        Post(app, state, "/v1/non-labor-days", call => Ok(new JsonObject
        {
            ["diasNoLaborales"] = call.User["nonLaborDays"]!.DeepClone(),
            ["franjasHorarias"] = call.User["timeSlots"]!.DeepClone()
        }));
        Post(app, state, "/v1/communicate-availability", CommunicateAvailability);
    }

    private static void Post(WebApplication app, SolState state, string path, Func<Call, JsonObject> handle) =>
        state.Map(app, "POST", path, state.EmployeeTokens, call => SolState.Json(handle(call)));

    private static JsonObject Ok(JsonObject? answer = null)
    {
        answer ??= [];
        answer["exito"] = true;
        answer["errores"] = new JsonArray();
        return answer;
    }

    private static JsonObject Fail(params string[] messages) => new()
    {
        ["exito"] = false,
        ["errores"] = new JsonArray(messages.Select(m => (JsonNode)new JsonObject { ["errorCodigo"] = "SOL", ["errorMensaje"] = m }).ToArray())
    };

    private static JsonObject ChangePassword(Call call, string field, string current, string next)
    {
        if ((string?)call.Body[current] != (string?)call.User[field])
        {
            return Fail("The current password is not correct");
        }

        if (string.IsNullOrEmpty((string?)call.Body[next]))
        {
            return Fail("The new password is empty");
        }

        call.User[field] = (string?)call.Body[next];
        return Ok();
    }

    private static JsonObject? FindSchedule(Call call) => call.User["schedules"]!.AsArray().Select(s => s!.AsObject()).FirstOrDefault(s =>
        string.Equals((string?)s["idCitacion"], (string?)call.Body["idCitacion"], StringComparison.OrdinalIgnoreCase)
        && (int?)s["codTipoCitacion"] == (int?)call.Body["codTipoCitacion"]);

    private static JsonObject CommunicateAbsence(Call call)
    {
        var schedule = FindSchedule(call);
        var reason = call.User["unavailabilityReasons"]!.AsArray().FirstOrDefault(r =>
            string.Equals((string?)r!["id"], (string?)call.Body["idIndisponibilidad"], StringComparison.OrdinalIgnoreCase));
        if (schedule is null || reason is null)
        {
            return Fail(schedule is null ? "Unknown schedule" : "Unknown unavailability reason");
        }

        schedule["citado"] = false;
        schedule["descripcionIndisponibilidad"] = (string?)reason["descripcion"];
        schedule["mensajes"]!.AsArray().Add($"Absence: {(string?)call.Body["motivo"]}");
        return Ok();
    }

    private static JsonObject CommunicateDelay(Call call)
    {
        var schedule = FindSchedule(call);
        if (schedule is null || schedule["soportaRetrasoAusencia"]?.GetValue<bool>() != true)
        {
            return Fail(schedule is null ? "Unknown schedule" : "This schedule takes no delay");
        }

        schedule["mensajes"]!.AsArray().Add($"Delay of {(int?)call.Body["tiempoRetraso"]} min, arriving {(string?)call.Body["horarioPrevistoLlegada"]}: {(string?)call.Body["motivo"]}");
        return Ok();
    }

    /// <summary>
    /// Checks every change first, then applies the fields that each one carries.
    /// </summary>
    private static JsonObject CommunicateAvailability(Call call)
    {
        var changes = call.Body["disponibilidades"]?.AsArray().Select(c => c!.AsObject()).ToList() ?? [];
        var days = changes.Select(c => call.User["nonLaborDays"]!.AsArray().Select(d => d!.AsObject()).FirstOrDefault(d =>
            string.Equals((string?)d["oidDisponibilidad"], (string?)c["oidDisponibilidad"], StringComparison.OrdinalIgnoreCase))).ToList();
        var errors = changes.Select((c, i) => days[i] is null ? $"Unknown day off {(string?)c["oidDisponibilidad"]}"
            : days[i]!["permiteModificacion"]!.GetValue<bool>() ? null : $"The day off {(string?)days[i]!["fecha"]} can't be changed")
            .OfType<string>().ToArray();
        if (errors.Length > 0)
        {
            return Fail(errors);
        }

        for (var i = 0; i < changes.Count; i++)
        {
            foreach (var field in new[] { "fecha", "horarioInicio", "horarioFin" }.Where(f => changes[i][f] is not null))
            {
                days[i]![field] = (string?)changes[i][field];
            }
        }

        return Ok();
    }
}
