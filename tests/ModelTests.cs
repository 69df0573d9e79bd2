/*
 * Checks model mapping without any network. It covers how a login's functionality string becomes
 * feature states, how the two date converters read and write text, and how an unknown enum string
 * is read. Each test builds a model in memory and asserts on mapped values or exact serialized
 * text.
 */
using System;
using Alvatec.Innovacion.Movilidad.Sol.Employee.Models;
using Alvatec.Innovacion.Movilidad.Sol.Employee.Models.Exceptions;
using Alvatec.Innovacion.Movilidad.Sol.Employee.Models.Extensions;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models;
using Alvatec.Innovacion.Movilidad.Sol.MyCash.Models.Orders;
using Newtonsoft.Json;
using Xunit;

namespace Alvatec.Innovacion.Movilidad.Tests;

public class ModelTests
{
    [Fact]
    public void GetFeatures_maps_each_digit_and_rejects_short_or_empty_flags()
    {
        // Each character maps to one feature in order: 2 gives Enabled, 1 Disabled and 0
        // Unavailable, so "210" repeats across the eight asserted features.
        var features = new LoginResponse { Functionalities = "210210219" }.GetFeatures();

        // Assert.Same passes only when both are the same instance, so feature states are compared
        // by reference.
        Assert.Same(FeatureState.Enabled, features.Schedules);
        Assert.Same(FeatureState.Disabled, features.Absence);
        Assert.Same(FeatureState.Unavailable, features.Delay);
        Assert.Same(FeatureState.Enabled, features.NonLaborDayAvailability);
        Assert.Same(FeatureState.Disabled, features.MyContacts);
        Assert.Same(FeatureState.Unavailable, features.UpdateUserInfo);
        Assert.Same(FeatureState.Enabled, features.ChangePassword);
        Assert.Same(FeatureState.Disabled, features.ChangePanicPassword);

        // A seven-character string and an empty one both raise ModelException rather than yielding
        // partial features.
        Assert.Throws<ModelException>(() => new LoginResponse { Functionalities = "2102102" }.GetFeatures());
        Assert.Throws<ModelException>(() => new LoginResponse { Functionalities = "" }.GetFeatures());
    }

    [Fact]
    public void AlvatecDateTimeConverter_reads_and_writes_the_day_first_format()
    {
        // The day-first value reads as 5 March, not 3 May. Deserialization does not throw on the
        // date-only start value and leaves Start at DateTime.MinValue.
        var day = JsonConvert.DeserializeObject<NonLaborDayDto>("{\"fecha\":\"05/03/2024T08:30:00\",\"horarioInicio\":\"2024-03-05\"}");

        Assert.Equal(new DateTime(2024, 3, 5, 8, 30, 0), day.Date);
        Assert.Equal(DateTime.MinValue, day.Start);

        var json = JsonConvert.SerializeObject(new UpdateNonLaborDayDto { Date = new DateTime(2024, 12, 31, 23, 5, 9) });
        Assert.Contains("\"fecha\":\"31/12/2024T23:05:09\"", json);
    }

    [Fact]
    public void CustomDateTimeConverter_reads_and_writes_the_given_format()
    {
        var date = new DateTimeOffset(2024, 3, 5, 8, 30, 0, TimeSpan.FromHours(1));
        var request = new AddPickupOrderRequest(new Sol.MyCash.Models.RequestParameters("http://localhost", "ES", new Token("t")))
        {
            ServiceDate = date.DateTime
        };
        // The expected text is built at run time because zzz on a DateTime with no offset prints
        // the machine's local offset, so a fixed string would fail in other time zones.
        var expected = date.DateTime.ToString("yyyy-MM-ddTHH:mm:sszzz");
        Assert.Contains($"\"serviceDate\":\"{expected}\"", JsonConvert.SerializeObject(request));

        // Reading converts the offset instant to local time, which is why the expected value goes
        // through LocalDateTime.
        var order = JsonConvert.DeserializeObject<OrderPickupDto>("{\"serviceDate\":\"2024-03-05T08:30:00+00:00\"}");
        Assert.Equal(new DateTimeOffset(2024, 3, 5, 8, 30, 0, TimeSpan.Zero).LocalDateTime, order.Date);
    }

    [Fact]
    public void SafeStringEnumConverter_reads_enum_member_strings_and_unknown_ones_as_the_default()
    {
        var known = JsonConvert.DeserializeObject<PermissionDto>("{\"permitCode\":\"PEDIDO_ENTREGA_CAMBIO\"}");
        var unknown = JsonConvert.DeserializeObject<PermissionDto>("{\"permitCode\":\"SOMETHING_NEW\"}");

        // The unrecognised code falls back to Unknown instead of failing the whole
        // deserialization.
        Assert.Equal(SolUserPermissionType.DeliveryChange, known.PermissionType);
        Assert.Equal(SolUserPermissionType.Unknown, unknown.PermissionType);
    }
}
