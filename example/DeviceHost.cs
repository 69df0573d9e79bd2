using System.Reflection;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Networking;

namespace Alvatec.Innovacion.Movilidad.Example;

/// <summary>
/// Stand-ins for what a device gives a MAUI app: a dispatcher, the app's package name (AppInfo
/// has no public setter, so it is set through its internal SetCurrent) and the network state.
/// </summary>
public static class DeviceHost
{
    public const string PackageName = "com.alvatec.movilidad.example";

    public static void Install()
    {
        DispatcherProvider.SetCurrent(new InlineDispatcherProvider());
        var appInfo = DispatchProxy.Create<IAppInfo, AppInfoProxy>();
        typeof(AppInfo).GetMethod("SetCurrent", BindingFlags.NonPublic | BindingFlags.Static)!.Invoke(null, [appInfo]);
    }

    public class AppInfoProxy : DispatchProxy
    {
        protected override object? Invoke(MethodInfo? targetMethod, object?[]? args) =>
            targetMethod!.Name == "get_PackageName" ? PackageName
            : targetMethod.ReturnType.IsValueType ? Activator.CreateInstance(targetMethod.ReturnType) : null;
    }

    public sealed class NetworkState : IConnectivity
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

    /// <summary>
    /// Runs what is dispatched on the calling thread.
    /// </summary>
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
}
