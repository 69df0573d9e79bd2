/*
 * Adds extension methods that a MAUI app builder chains to register this library's services with
 * dependency injection. UseCommon registers navigation, dialogs, storage, connectivity and core
 * service bundles, plus the platform Connectivity, AppInfo and SecureStorage instances and a
 * MonkeyCache barrel. UseFirebase adds remote config, analytics and crash services and initializes
 * Firebase on Android. UserInsights registers only the insights service.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Firebase;
using Microsoft.Maui.LifecycleEvents;
using MonkeyCache;
using MonkeyCache.FileStore;
using Alvatec.Innovacion.Movilidad.MAUI.Common.Platforms.Android.Services;
using Alvatec.Innovacion.Movilidad.MAUI.Common.Services;

namespace Alvatec.Innovacion.Movilidad.MAUI.Common;

public static class AppBuilderExtensions
{
	public static MauiAppBuilder UseCommon(this MauiAppBuilder builder)
	{
        // Transient services are built anew on every resolution, while the AddSingleton
        // registrations below share one instance for the app's lifetime.
        _ = builder.Services.AddTransient<INavigationService, NavigationService>();
        _ = builder.Services.AddTransient<IDateTimeService, DateTimeService>();
        _ = builder.Services.AddTransient<IPopupService, PopupService>();
        _ = builder.Services.AddTransient<ISecureStorageService, SecureStorageService>();
        _ = builder.Services.AddTransient<IViewModelCoreServices, ViewModelCoreServices>();

        _ = builder.Services.AddSingleton<Movilidad.Core.Services.Abstractions.ICheckConnectivityService, CheckConnectivityService>();
        _ = builder.Services.AddSingleton<IDialogsService, DialogsService>();
        _ = builder.Services.AddSingleton<IInsightsService, InsightsService>();
        _ = builder.Services.AddSingleton<ITroubleshootingServices, TroubleshootingServices>();
        _ = builder.Services.AddSingleton<IUserExperienceCoreServices, UserExperienceCoreServices>();
        _ = builder.Services.AddSingleton<IAppCoreServices, AppCoreServices>();
        _ = builder.Services.AddSingleton<IViewModelCoreServices, ViewModelCoreServices>();
        // These register existing platform instances as singletons, so services can take
        // connectivity, app info and secure storage through their constructors.
        _ = builder.Services.AddSingleton(Connectivity.Current);
        _ = builder.Services.AddSingleton(AppInfo.Current);
        _ = builder.Services.AddSingleton(SecureStorage.Default);
        _ = builder.Services.AddSingleton(GetBarrel());

        return builder;
    }

    public static MauiAppBuilder UseFirebase(this MauiAppBuilder builder)
    {
        _ = builder.Services.AddSingleton<IRemoteConfigService, RemoteConfigService>();
        _ = builder.Services.AddSingleton<IAnalyticsService, AnalyticsService>();
        _ = builder.Services.AddSingleton<ICrashesService, CrashesService>();

        // Firebase is initialized in the Android OnCreate callback, so it runs each time an
        // activity is created.
        _ = builder.ConfigureLifecycleEvents(events =>
            events.AddAndroid(platform => platform.OnCreate((activity, _) =>
            {
                FirebaseApp.InitializeApp(activity);
            })));

        return builder;
    }

    public static MauiAppBuilder UserInsights(this MauiAppBuilder builder)
    {
        _ = builder.Services.AddSingleton<IInsightsService, InsightsService>();
        return builder;
    }

    /// <summary>
    /// ApplicationId is assigned before Barrel.Current is read, because the barrel's file store is
    /// placed under that identifier.
    /// </summary>
    private static IBarrel GetBarrel()
    {
        Barrel.ApplicationId = AppInfo.PackageName;
        return Barrel.Current;
    }
}
