using System.Reflection;
using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Networking;

namespace Alvatec.Innovacion.Movilidad.Tests;

/// <summary>
/// The host's part that a device does for a MAUI app: a dispatcher, the package name, the network
/// state and a handler that hands MAUI's own services to the pages.
/// </summary>
internal static class MauiHost
{
    public const string PackageName = "com.alvatec.movilidad.tests";

    static MauiHost()
    {
        DispatcherProvider.SetCurrent(new InlineDispatcherProvider());
        var appInfo = DispatchProxy.Create<IAppInfo, AppInfoProxy>();
        typeof(AppInfo).GetMethod("SetCurrent", BindingFlags.NonPublic | BindingFlags.Static)!.Invoke(null, [appInfo]);
    }

    public static void Init()
    {
    }

    public class AppInfoProxy : DispatchProxy
    {
        protected override object? Invoke(MethodInfo? targetMethod, object?[]? args) =>
            targetMethod!.Name == "get_PackageName" ? PackageName
            : targetMethod.ReturnType.IsValueType ? Activator.CreateInstance(targetMethod.ReturnType) : null;
    }

    public sealed class FakeConnectivity : IConnectivity
    {
        public NetworkAccess NetworkAccess { get; set; } = NetworkAccess.Internet;

        public IEnumerable<ConnectionProfile> ConnectionProfiles => [ConnectionProfile.WiFi];

        public event EventHandler<ConnectivityChangedEventArgs>? ConnectivityChanged { add { } remove { } }
    }

    private sealed class InlineDispatcherProvider : IDispatcherProvider
    {
        private readonly InlineDispatcher _dispatcher = new();

        public IDispatcher? GetForCurrentThread() => _dispatcher;
    }

    private sealed class InlineDispatcher : IDispatcher
    {
        public bool IsDispatchRequired => false;

        public bool Dispatch(Action action)
        {
            action();
            return true;
        }

        public bool DispatchDelayed(TimeSpan delay, Action action)
        {
            Task.Delay(delay).ContinueWith(_ => action());
            return true;
        }

        public IDispatcherTimer CreateTimer() => throw new NotSupportedException();
    }

    /// <summary>
    /// Gives an element the app's services, where MAUI looks up its animation manager.
    /// </summary>
    public sealed class HostHandler(IServiceProvider services) : IElementHandler
    {
        public IMauiContext? MauiContext { get; } = new MauiContext(services);

        public object? PlatformView => null;

        public IElement? VirtualView { get; private set; }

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
}
