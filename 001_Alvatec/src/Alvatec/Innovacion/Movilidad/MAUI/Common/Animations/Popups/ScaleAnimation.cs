using Alvatec.Innovacion.Movilidad.MAUI.Common.Views.Popups;

namespace Alvatec.Innovacion.Movilidad.MAUI.Common.Animations.Popups;

/// <summary>
/// The content grows from a smaller scale as the popup appears and shrinks back as it goes.
/// </summary>
public class ScaleAnimation : IPopupAnimation
{
    private const double HiddenScale = 0.8;
    private const uint Length = 250;

    public void Preparing(View content, PopupViewBase page) => content.Scale = HiddenScale;

    public Task Appearing(View content, PopupViewBase page) => content.ScaleToAsync(1, Length, Easing.SinOut);

    public Task Disappearing(View content, PopupViewBase page) => content.ScaleToAsync(HiddenScale, Length, Easing.SinIn);

    public void Disposing(View content, PopupViewBase page) => content.Scale = 1;
}
