/*
 * Runs an action on the UI thread, calling it inline when already there and queuing it otherwise.
 */
using Microsoft.Maui.Dispatching;

namespace Alvatec.Innovacion.Movilidad.MAUI.Common;

internal static class AppDispatcher
{
    internal static void BeginInvokeOnMainThread(Action action)
    {
        if (IsMainThread)
        {
            action();
        }
        else
        {
            MainThread.BeginInvokeOnMainThread(action);
        }
    }

    /// <summary>
    /// An Unknown platform counts as the main thread.
    /// </summary>
    internal static bool IsMainThread => DeviceInfo.Platform == DevicePlatform.Unknown || MainThread.IsMainThread;
}
