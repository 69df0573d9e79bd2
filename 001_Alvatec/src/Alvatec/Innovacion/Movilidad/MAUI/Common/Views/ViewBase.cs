/*
 * Content page that binds its view model, hides the keyboard on outside taps, and lets the view
 * model handle back presses.
 */
using Alvatec.Innovacion.Movilidad.MAUI.Common.ViewModels.Base;

namespace Alvatec.Innovacion.Movilidad.MAUI.Common.Views;

public class ViewBase : ContentPage
{
    private readonly ViewModelBase _viewModel;

    public ViewBase(ViewModelBase viewModel)
    {
        BindingContext = _viewModel = viewModel;
        HideSoftInputOnTapped = true;
    }

    protected override bool OnBackButtonPressed()
    {
        return _viewModel.OnBackButtonPressed();
    }
}
