/*
 * Ties Shell navigation to view-model lifecycle calls and popup animations. While navigating away,
 * the leaving page's view model gets OnDisappearing and a popup plays its closing animation. After
 * arrival, the new page gets OnAppearing and its opening animation. Both paths run on the main
 * thread under one shared semaphore, so their steps never interleave.
 */
using System;

namespace Alvatec.Innovacion.Movilidad.MAUI.Common.Views;

public class ShellBase : Shell
{
    /// <summary>
    /// A single slot, so only one appearing or disappearing sequence runs at a time.
    /// </summary>
    internal SemaphoreSlim InternalLock { get; private set; } = new SemaphoreSlim(1, 1);

    protected override void OnNavigated(ShellNavigatedEventArgs args)
    {
        if (CurrentPage is not null)
        {
            AppDispatcher.BeginInvokeOnMainThread(async () =>
            {
                await InternalLock.WaitAsync();

                if (CurrentPage.BindingContext is ViewModels.Base.ViewModelBase baseViewModel)
                {
                    baseViewModel.OnAppearing();
                }

                if (CurrentPage is Popups.PopupViewBase popup)
                {
                    await popup.AppearingAnimation();
                }

                InternalLock.Release();
            });
        }
        base.OnNavigated(args);
    }

    protected override void OnNavigating(ShellNavigatingEventArgs args)
    {
        if (CurrentPage is not null)
        {
            // Holds the navigation until deferral.Complete runs, so the old page's animation
            // finishes before it is replaced.
            var deferral = args.GetDeferral();

            AppDispatcher.BeginInvokeOnMainThread(async () =>
            {
                await InternalLock.WaitAsync();

                if (CurrentPage.BindingContext is ViewModels.Base.ViewModelBase baseViewModel)
                {
                    baseViewModel.OnDisappearing();
                }

                if (CurrentPage is Popups.PopupViewBase popup)
                {
                    await popup.DisappearingAnimation();
                }

                InternalLock.Release();
                deferral.Complete();
            });
        }

        base.OnNavigating(args);
    }
}
