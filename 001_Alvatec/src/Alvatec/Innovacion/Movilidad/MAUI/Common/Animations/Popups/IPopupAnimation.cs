using Alvatec.Innovacion.Movilidad.MAUI.Common.Views.Popups;

namespace Alvatec.Innovacion.Movilidad.MAUI.Common.Animations.Popups;

/// <summary>
/// How a popup's content is prepared, shown, hidden and restored.
/// </summary>
public interface IPopupAnimation
{
    void Preparing(View content, PopupViewBase page);

    Task Appearing(View content, PopupViewBase page);

    Task Disappearing(View content, PopupViewBase page);

    void Disposing(View content, PopupViewBase page);
}
