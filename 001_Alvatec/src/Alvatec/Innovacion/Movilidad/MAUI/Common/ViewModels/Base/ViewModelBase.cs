namespace Alvatec.Innovacion.Movilidad.MAUI.Common.ViewModels.Base;

/// <summary>
/// Base of the view models bound by ViewBase; the page and the Shell call these as it appears,
/// disappears or gets the back button.
/// </summary>
public abstract class ViewModelBase
{
    public virtual void OnAppearing()
    {
    }

    public virtual void OnDisappearing()
    {
    }

    /// <summary>
    /// False leaves the back button to the page's default handling.
    /// </summary>
    public virtual bool OnBackButtonPressed() => false;
}
