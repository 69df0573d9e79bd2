using System.Windows.Input;
using Alvatec.Innovacion.Movilidad.MAUI.Common.ViewModels.Base;

namespace Alvatec.Innovacion.Movilidad.MAUI.Common.ViewModels.Popups;

/// <summary>
/// Base of the popups' view models; a tap on the background closes the popup.
/// </summary>
public abstract class ViewModelPopupBase : ViewModelBase
{
    public ICommand BackgroundTappedCommand { get; } = new Command(async () => await Shell.Current.GoToAsync(".."));
}
