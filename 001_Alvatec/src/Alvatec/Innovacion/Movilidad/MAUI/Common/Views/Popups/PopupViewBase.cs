using Alvatec.Innovacion.Movilidad.MAUI.Common.Animations.Popups;
using Alvatec.Innovacion.Movilidad.MAUI.Common.ViewModels.Popups;
using System.Runtime.CompilerServices;

namespace Alvatec.Innovacion.Movilidad.MAUI.Common.Views.Popups;

public class PopupViewBase : ViewBase
{
    private readonly ViewModelPopupBase _viewModel;

#if ANDROID
    private static bool _isPopupMapped;
#endif

    public static readonly BindableProperty CloseOnBackgroundTappedProperty =
        BindableProperty.Create(nameof(CloseOnBackgroundTapped), typeof(bool), typeof(PopupViewBase), true, BindingMode.OneWay);

    public static readonly BindableProperty IsAnimationEnabledProperty =
        BindableProperty.Create(nameof(IsAnimationEnabled), typeof(bool), typeof(PopupViewBase), true, BindingMode.OneWay);

    public static readonly BindableProperty AnimationProperty =
        BindableProperty.Create(nameof(Animation), typeof(IPopupAnimation), typeof(PopupViewBase), new ScaleAnimation(), BindingMode.OneWay);

    public bool CloseOnBackgroundTapped
    {
        get { return (bool)GetValue(CloseOnBackgroundTappedProperty); }
        set { SetValue(CloseOnBackgroundTappedProperty, value); }
    }

    public bool IsAnimationEnabled
    {
        get { return (bool)GetValue(IsAnimationEnabledProperty); }
        set { SetValue(IsAnimationEnabledProperty, value); }
    }

    public IPopupAnimation Animation
    {
        get { return (IPopupAnimation)GetValue(AnimationProperty); }
        set { SetValue(AnimationProperty, value); }
    }

    public PopupViewBase(ViewModelPopupBase viewmodel) : base(viewmodel)
    {
        Shell.SetPresentationMode(this, PresentationMode.ModalNotAnimated);
        _viewModel = viewmodel;

#if ANDROID
        // The mapper is global: it is given the mapping once, for every popup.
        if (!_isPopupMapped)
        {
            _isPopupMapped = true;
            Microsoft.Maui.Handlers.PageHandler.Mapper.AppendToMapping("PopupCustomization", (handler, view) =>
            {
                if (view is not PopupViewBase popup)
                {
                    return;
                }

                handler.PlatformView.Click += (sender, e) =>
                {
                    popup.OnBackgroundTapped();
                };
            });
        }
#endif
    }

    protected override void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        base.OnPropertyChanged(propertyName);
        if (propertyName == nameof(Content) && Content is not null)
        {
            Content.GestureRecognizers.Add(new TapGestureRecognizer());
            PreparingAnimation();
        }
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        DisposingAnimation();
    }

    protected void OnBackgroundTapped()
    {
        if (CloseOnBackgroundTapped)
        {
            _viewModel?.BackgroundTappedCommand?.Execute(null);
        }
    }

    protected override bool OnBackButtonPressed()
    {
        return !CloseOnBackgroundTapped || _viewModel.OnBackButtonPressed();
    }

    internal void PreparingAnimation()
    {
        if (IsAnimationEnabled)
        {
            Animation?.Preparing(Content, this);
        }
    }

    internal void DisposingAnimation()
    {
        if (IsAnimationEnabled)
        {
            Animation?.Disposing(Content, this);
        }
    }

    internal async Task AppearingAnimation()
    {
        if (IsAnimationEnabled && Animation is not null)
        {
            await Animation.Appearing(Content, this);
        }
    }

    internal async Task DisappearingAnimation()
    {
        if (IsAnimationEnabled && Animation is not null)
        {
            await Animation.Disappearing(Content, this);
        }
    }
}
