/*
 * Tests the MAUI common library. Some tests build a MauiApp with UseCommon, UseFirebase or
 * UserInsights and check the services they register. Others start a ShellBase in a window and
 * drive ViewBase and PopupViewBase through navigation. The view models and the popup animation
 * write into one shared log, so the tests can assert the order of the appearing, disappearing and
 * animation steps. Navigation finishes asynchronously, so the tests poll with Until instead of
 * expecting a result right after a call returns.
 */
using Alvatec.Innovacion.Movilidad.Example;
using Alvatec.Innovacion.Movilidad.Core.Services.Abstractions;
using Alvatec.Innovacion.Movilidad.MAUI.Common;
using Alvatec.Innovacion.Movilidad.MAUI.Common.Animations.Popups;
using Alvatec.Innovacion.Movilidad.MAUI.Common.Services;
using Alvatec.Innovacion.Movilidad.MAUI.Common.ViewModels.Base;
using Alvatec.Innovacion.Movilidad.MAUI.Common.ViewModels.Popups;
using Alvatec.Innovacion.Movilidad.MAUI.Common.Views;
using Alvatec.Innovacion.Movilidad.MAUI.Common.Views.Popups;
using Android.App;
using Firebase;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Hosting;
using Microsoft.Maui.LifecycleEvents;
using Microsoft.Maui.Networking;
using MonkeyCache;
using MonkeyCache.FileStore;
using Xunit;
using Application = Microsoft.Maui.Controls.Application;

namespace Alvatec.Innovacion.Movilidad.Tests;

public class MauiCommonTests
{
    /// <summary>
    /// Filled by the view models and LoggingAnimation. xUnit makes a new instance for each test, so
    /// each test starts with an empty log.
    /// </summary>
    private readonly List<string> _log = [];

    public MauiCommonTests() => DeviceHost.Install();

    /// <summary>
    /// Gives an element the app's services, where MAUI looks up its animation manager.
    /// </summary>
    private sealed class HostHandler(IServiceProvider services) : IElementHandler
    {
        /// <summary>
        /// Built once over the app's services, so MAUI finds what UseCommon registered through the
        /// application's handler.
        /// </summary>
        public IMauiContext? MauiContext { get; } = new MauiContext(services);

        public object? PlatformView => null;

        public IElement? VirtualView { get; private set; }

        /// <summary>
        /// Ignored: the context is fixed at construction.
        /// </summary>
        public void SetMauiContext(IMauiContext mauiContext)
        {
        }

        public void SetVirtualView(IElement view) => VirtualView = view;

        public void UpdateValue(string property)
        {
        }

        public void Invoke(string command, object? args = null)
        {
        }

        public void DisconnectHandler()
        {
        }
    }

    private sealed class LoggingViewModel(string name, List<string> log, bool handlesBack = false) : ViewModelPopupBase
    {
        public override void OnAppearing() => log.Add(name + " appearing");

        public int DisappearingThread { get; private set; }

        public override void OnDisappearing()
        {
            // Recorded so the animation test can check that the old page's disappearing runs on
            // the thread that started the navigation.
            DisappearingThread = Environment.CurrentManagedThreadId;
            log.Add(name + " disappearing");
        }

        /// <summary>
        /// Answers the back button as chosen at construction. ViewBase returns this from
        /// SendBackButtonPressed.
        /// </summary>
        public override bool OnBackButtonPressed() => handlesBack;
    }

    /// <summary>
    /// Logs each step of the popup's own scale animation with the scale it leaves.
    /// </summary>
    private sealed class LoggingAnimation(List<string> log) : IPopupAnimation
    {
        /// <summary>
        /// The real scale animation does the work. This wrapper only logs the Scale each step
        /// leaves, for example 0.8 after Preparing and 1 after Appearing.
        /// </summary>
        private readonly ScaleAnimation _scale = new();

        public void Preparing(View content, PopupViewBase page) { _scale.Preparing(content, page); log.Add($"preparing {content.Scale}"); }

        public async Task Appearing(View content, PopupViewBase page) { await _scale.Appearing(content, page); log.Add($"appearing {content.Scale}"); }

        public async Task Disappearing(View content, PopupViewBase page) { await _scale.Disappearing(content, page); log.Add($"disappearing {content.Scale}"); }

        public void Disposing(View content, PopupViewBase page) { _scale.Disposing(content, page); log.Add($"disposing {content.Scale}"); }
    }

    private sealed class TappablePopup(ViewModelPopupBase viewModel) : PopupViewBase(viewModel)
    {
        /// <summary>
        /// Exposes the protected background-tap handler so a test can tap without a platform view.
        /// </summary>
        public void TapBackground() => OnBackgroundTapped();
    }

    private sealed class HostApplication(Shell shell) : Application
    {
        protected override Window CreateWindow(IActivationState? activationState) => new(shell);
    }

    private sealed class PageRoute(Page page) : RouteFactory
    {
        /// <summary>
        /// Hands back the test's own page instance, so navigating to the route shows the popup that
        /// the test holds and inspects.
        /// </summary>
        public override Element GetOrCreate() => page;

        public override Element GetOrCreate(IServiceProvider services) => page;
    }

    private static async Task Until(Func<bool> condition)
    {
        // Polls up to 100 times, 50 ms apart, about five seconds in all. The final assert turns a
        // timeout into a test failure.
        for (var i = 0; i < 100 && !condition(); i++)
        {
            await Task.Delay(50);
        }

        Assert.True(condition());
    }

    /// <summary>
    /// Starts a ShellBase with one page in a window, as the device does, and registers the popup's route.
    /// </summary>
    private async Task<(ShellBase Shell, string Route)> StartShell(Page popup)
    {
        var mauiApp = MauiApp.CreateBuilder().UseCommon().Build();
        var shell = new ShellBase();
        shell.Items.Add(new ShellContent { Content = new ViewBase(new LoggingViewModel("main", _log)) { Content = new Label() } });
        // The handler gives the application its MauiContext. CreateWindow is then called through
        // IApplication, as the platform would call it, which puts the shell in a window and makes
        // the main page appear.
        var app = new HostApplication(shell) { Handler = new HostHandler(mauiApp.Services) };
        ((IApplication)app).CreateWindow(null);
        await Until(() => _log.Contains("main appearing"));
        // Cleared so that later assertions see only the entries from the test's own navigation.
        _log.Clear();

        // Routing keeps its routes in static state shared by all tests, so each call registers a
        // new name.
        var route = "popup" + Guid.NewGuid().ToString("N");
        Routing.RegisterRoute(route, new PageRoute(popup));
        return (shell, route);
    }

    [Fact]
    public async Task UseCommon_registers_services_checks_the_network_and_names_the_barrel()
    {
        var builder = MauiApp.CreateBuilder().UseCommon();
        // A connectivity under the test's control replaces the registered one. It starts with full
        // internet access, as the first check shows.
        var connectivity = new DeviceHost.NetworkState();
        builder.Services.AddSingleton<IConnectivity>(connectivity);
        var services = builder.Build().Services;

        var check = services.GetRequiredService<ICheckConnectivityService>();
        Assert.True(await check.HasInternetConnection());
        // Constrained access counts as no connection.
        connectivity.NetworkAccess = NetworkAccess.ConstrainedInternet;
        Assert.False(await check.HasInternetConnection());

        Assert.Equal(DeviceHost.PackageName, Barrel.ApplicationId);
        // The registered barrel is the Barrel.Current singleton, which can only be had once
        // UseCommon has set the application id.
        Assert.Same(Barrel.Current, services.GetRequiredService<IBarrel>());
        Assert.IsType<NavigationService>(services.GetRequiredService<INavigationService>());
    }

    [Fact]
    public void UseFirebase_initialises_Firebase_when_an_activity_is_created_and_UserInsights_registers_insights()
    {
        var services = MauiApp.CreateBuilder().UseFirebase().UserInsights().Build().Services;
        var activity = new Activity();

        // Fires the Android OnCreate handlers through MAUI's lifecycle service, as the platform
        // does when an activity starts. The handler that UseFirebase added initialises Firebase
        // with that activity.
        services.GetRequiredService<ILifecycleEventService>()
            .InvokeEvents<AndroidLifecycle.OnCreate>(nameof(AndroidLifecycle.OnCreate), onCreate => onCreate(activity, null));

        Assert.Same(activity, FirebaseApp.Instance?.Context);
        Assert.IsType<AnalyticsService>(services.GetRequiredService<IAnalyticsService>());
        Assert.IsType<InsightsService>(services.GetRequiredService<IInsightsService>());
    }

    [Fact]
    public void ViewBase_binds_its_view_model_and_lets_it_answer_the_back_button()
    {
        var viewModel = new LoggingViewModel("page", _log, handlesBack: true);
        var page = new ViewBase(viewModel);

        Assert.Same(viewModel, page.BindingContext);
        // The view model built to handle back makes SendBackButtonPressed return true. The default
        // one below makes it return false.
        Assert.True(page.SendBackButtonPressed());
        Assert.False(new ViewBase(new LoggingViewModel("other", _log)).SendBackButtonPressed());
    }

    [Fact]
    public async Task PopupViewBase_closes_on_a_background_tap_only_when_CloseOnBackgroundTapped()
    {
        var popup = new TappablePopup(new LoggingViewModel("popup", _log)) { Content = new Label(), CloseOnBackgroundTapped = false };
        var (shell, route) = await StartShell(popup);
        await shell.GoToAsync(route);
        await Until(() => _log.Contains("popup appearing"));

        // With background closing off, the tap is ignored. The back button is also consumed,
        // although the view model does not handle it.
        popup.TapBackground();
        Assert.True(popup.SendBackButtonPressed());
        // Gives an unwanted close time to happen before checking that the popup is still shown.
        await Task.Delay(300);
        Assert.Same(popup, shell.CurrentPage);

        popup.CloseOnBackgroundTapped = true;
        // Once background closing is allowed, the back button is no longer consumed.
        Assert.False(popup.SendBackButtonPressed());
        popup.TapBackground();
        await Until(() => shell.CurrentPage is not PopupViewBase && _log.Contains("main appearing"));
    }

    [Fact]
    public async Task ShellBase_runs_disappearing_then_appearing_with_the_popup_animation_one_at_a_time()
    {
        var popup = new PopupViewBase(new LoggingViewModel("popup", _log)) { Animation = new LoggingAnimation(_log), Content = new Label() };
        // Setting Animation runs Preparing at once, which leaves the content at scale 0.8.
        Assert.Equal(["preparing 0.8"], _log);
        var (shell, route) = await StartShell(popup);
        var main = (LoggingViewModel)shell.CurrentPage.BindingContext;

        var mainThread = Environment.CurrentManagedThreadId;
        // Not awaited yet: the main page's disappearing has already run on this thread before
        // GoToAsync returns its task.
        var navigation = shell.GoToAsync(route);
        Assert.Equal(mainThread, main.DisappearingThread);
        await navigation;
        await Until(() => _log.Contains("appearing 1"));
        await shell.GoToAsync("..");
        await Until(() => _log.Contains("main appearing"));

        // Each step ends before the next starts. The popup's view model appears before its
        // animation grows the content to 1. The main page appears only after the popup has shrunk
        // to 0.8 and been disposed, and disposing sets the scale back to 1.
        Assert.Equal(
            ["main disappearing", "popup appearing", "appearing 1", "popup disappearing", "disappearing 0.8", "disposing 1", "main appearing"],
            _log);
    }
}
