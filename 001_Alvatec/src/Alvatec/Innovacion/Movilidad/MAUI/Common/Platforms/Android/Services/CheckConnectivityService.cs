using Alvatec.Innovacion.Movilidad.Core.Services.Abstractions;

namespace Alvatec.Innovacion.Movilidad.MAUI.Common.Platforms.Android.Services;

/// <summary>
/// Answers from the device's network state: only full internet access counts.
/// </summary>
public class CheckConnectivityService : ICheckConnectivityService
{
    private readonly IConnectivity _connectivity;

    public CheckConnectivityService(IConnectivity connectivity)
    {
        _connectivity = connectivity;
    }

    public Task<bool> HasInternetConnection() => Task.FromResult(_connectivity.NetworkAccess == NetworkAccess.Internet);
}
