/*
 * Runs the employee services against a server started by SolStub in each test, logging in first
 * and reusing the returned token for later calls. Each test writes through one call and reads the
 * result back through another, so later assertions depend on the earlier write having been
 * accepted.
 */
using Alvatec.Innovacion.Movilidad.Crosscutting.Exceptions;
using Alvatec.Innovacion.Movilidad.Sol.Employee.Models;
using Alvatec.Innovacion.Movilidad.Sol.Employee.Models.Extensions;
using Alvatec.Innovacion.Movilidad.Sol.Employee.Services;
using Xunit;

namespace Alvatec.Innovacion.Movilidad.Tests;

public class SolEmployeeTests
{
    /// <summary>
    /// Ids of the two schedules the server returns for this employee; an absence on the first shows
    /// in read[0] and a delay on the second in read[1].
    /// </summary>
    private static readonly Guid FirstSchedule = Guid.Parse("5b1d6a52-35c4-4d0e-9a51-8d5f0b7c1a01");
    private static readonly Guid SecondSchedule = Guid.Parse("5b1d6a52-35c4-4d0e-9a51-8d5f0b7c1a02");

    /// <summary>
    /// Builds a new AccountService for each call with the same user and country, so a test can try
    /// several passwords in a row; sol.Check supplies the connectivity check.
    /// </summary>
    private static Task<LoginResponse> Login(SolStub sol, string password) =>
        new AccountService(new HttpClientHandler(), sol.Check).Login(new LoginRequest(sol.BaseUrl, "ES", "1") { Username = "E1001", Password = password });

    [Fact]
    public async Task Login_returns_name_token_schedules_and_features()
    {
        await using var sol = await SolStub.Start();

        var login = await Login(sol, "alba-2026");

        Assert.Equal("Alba Ruiz Medina", login.Name);
        Assert.False(string.IsNullOrEmpty(login.Token));
        Assert.Equal([new DateTime(2026, 12, 15, 7, 30, 0), new DateTime(2026, 12, 16, 14, 0, 0)], login.Schedules.Select(s => s.Time));
        var features = login.GetFeatures();
        Assert.Same(FeatureState.Enabled, features.Schedules);
        Assert.Same(FeatureState.Disabled, features.MyContacts);
        Assert.Same(FeatureState.Unavailable, features.ChangePanicPassword);
    }

    [Fact]
    public async Task Changed_passwords_are_the_ones_that_sign_in_next()
    {
        await using var sol = await SolStub.Start();
        var accounts = new AccountService(new HttpClientHandler(), sol.Check);
        // The token is taken once, before the passwords change, and is still accepted afterwards.
        // The last ChangePassword call reaches the password check instead of failing as
        // unauthorized.
        var parameters = sol.Employee((await Login(sol, "alba-2026")).Token);

        await accounts.ChangePassword(new ChangePasswordRequest(parameters) { CurrentPassword = "alba-2026", NewPassword = "nueva-1" });
        // The panic password is a separate credential that Login also accepts, as the sign-ins
        // below show.
        await accounts.ChangePanicPassword(new ChangePanicPasswordRequest(parameters) { CurrentPassword = "0911", NewPassword = "4242" });

        // Both old values are refused and both new ones sign in, so each change replaced only its
        // own password.
        await Assert.ThrowsAsync<ServiceException>(() => Login(sol, "alba-2026"));
        await Assert.ThrowsAsync<ServiceException>(() => Login(sol, "0911"));
        Assert.Equal("Alba Ruiz Medina", (await Login(sol, "nueva-1")).Name);
        Assert.Equal("Alba Ruiz Medina", (await Login(sol, "4242")).Name);
        var wrong = await Assert.ThrowsAsync<ServiceException>(() =>
            accounts.ChangePassword(new ChangePasswordRequest(parameters) { CurrentPassword = "alba-2026", NewPassword = "x" }));
        Assert.Equal("The current password is not correct", wrong.Message);
    }

    [Fact]
    public async Task Contacts_and_own_details_are_read_and_updated()
    {
        await using var sol = await SolStub.Start();
        var contacts = new ContactsService(new HttpClientHandler(), sol.Check);
        var parameters = sol.Employee((await Login(sol, "alba-2026")).Token);

        var list = await contacts.GetContacts(new GetContactsRequest(parameters));
        Assert.Equal(["Jefe de turno", "Centro de control"], list.Contacts.Select(c => c.Name));
        Assert.Equal("+34 600 111 222", (await contacts.GetMyInfo(new GetMyInfoRequest(parameters))).PhoneNumber);

        // Both fields go in one update and are read back together, so a partial write would show
        // in the tuple comparison.
        await contacts.UpdateMyInfo(new UpdateMyInfoRequest(parameters) { PhoneNumber = "+34 611 999 000", Address = "Plaza Nueva 3, Sevilla" });

        var mine = await contacts.GetMyInfo(new GetMyInfoRequest(parameters));
        Assert.Equal(("+34 611 999 000", "Plaza Nueva 3, Sevilla"), (mine.PhoneNumber, mine.Address));
    }

    [Fact]
    public async Task Absences_and_delays_are_recorded_on_their_schedules()
    {
        await using var sol = await SolStub.Start();
        var schedules = new SchedulesService(new HttpClientHandler(), sol.Check);
        var parameters = sol.Employee((await Login(sol, "alba-2026")).Token);
        // Takes the first reason the server lists. The description read back later comes from that
        // catalogue entry, not from the free-text Reason.
        var reason = (await schedules.GetUnavailabilityReasons(new GetUnavailabilityReasonsRequest(parameters))).Reasons.First();

        // Date uses the day-first text of the converter and matches the first schedule's time of
        // 15 December 07:30.
        await schedules.CommunicateAbsence(new CommunicateAbsenceRequest(parameters)
        {
            UnavailabilityId = reason.Id, Date = "15/12/2026T07:30:00", Reason = "Fiebre", ScheduleType = ScheduleType.Route, ScheduleId = FirstSchedule
        });
        await schedules.CommunicateDelay(new CommunicateDelayRequest(parameters)
        {
            Reason = "Tráfico", DelayTime = 20, ExpectedArrivalTime = "14:20", ScheduleType = ScheduleType.Group, ScheduleId = SecondSchedule
        });

        // After the absence the first schedule is no longer scheduled. The delay is stored as a
        // message built from DelayTime, ExpectedArrivalTime and Reason, so 20, 14:20 and the
        // reason give the text asserted below.
        var read = (await schedules.GetSchedules(new GetSchedulesRequest(parameters))).Schedules.ToList();
        Assert.Equal((false, "Enfermedad"), (read[0].IsScheduled, read[0].UnavailabilityDescription));
        Assert.Equal(["Delay of 20 min, arriving 14:20: Tráfico"], read[1].Messages);
        // Schedules are matched by type and id together, so the second schedule, recorded above as
        // a Group one, is unknown when asked for as a Route.
        var unknown = await Assert.ThrowsAsync<ServiceException>(() => schedules.CommunicateDelay(new CommunicateDelayRequest(parameters) { ScheduleType = ScheduleType.Route, ScheduleId = SecondSchedule }));
        Assert.Equal("Unknown schedule", unknown.Message);
    }

    [Fact]
    public async Task Days_off_are_read_and_their_availability_changed()
    {
        await using var sol = await SolStub.Start();
        var availability = new AvailabilityService(new HttpClientHandler(), sol.Check);
        var parameters = sol.Employee((await Login(sol, "alba-2026")).Token);
        var days = await availability.GetNonLaborDays(new GetNonLaborDaysRequest(parameters));
        var day = days.NonLaborDays.First();
        var slot = days.TimeSlots.First();

        await availability.CommunicateAvailability(new CommunicateAvailabilityRequest(parameters)
        {
            NonLaborDays = [new UpdateNonLaborDayDto { Id = day.Id, Start = day.Date + slot.Start.TimeOfDay, End = day.Date + slot.End.TimeOfDay }]
        });

        var changed = (await availability.GetNonLaborDays(new GetNonLaborDaysRequest(parameters))).NonLaborDays.First();
        Assert.Equal((new DateTime(2026, 12, 20, 7, 0, 0), new DateTime(2026, 12, 20, 15, 0, 0)), (changed.Start, changed.End));
    }
}
