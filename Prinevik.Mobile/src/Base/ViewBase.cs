/*
 * Content page that drives its view model's lifecycle: on appearing it runs Init once, guarded by
 * IsInitialized, then LoadOnAppearing; on disappearing it calls LoadOnDisappearing. Each
 * constructor sets only one of the two view model fields, and the validator view model is checked
 * first.
 */
using Briraria.Diagnostics;

namespace Prinevik.Mobile.Base;

public class ViewBase : ContentPage
{
    private readonly ViewModelBase? viewModel;
    private readonly ValidatorViewModelBase? validatorViewModelBase;

    public ViewBase(ViewModelBase viewModel)
    {
        this.viewModel = viewModel;
    }

    public ViewBase(ValidatorViewModelBase validatorViewModelBase)
    {
        this.validatorViewModelBase = validatorViewModelBase;
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();

        if(validatorViewModelBase != null)
        {            
            if (!validatorViewModelBase.IsInitialized)
            {
                // The flag is set before awaiting Init, so an appearing event that arrives while
                // Init is still running does not start it again.
                validatorViewModelBase.IsInitialized = true;

                await validatorViewModelBase.Init();

                await Task.Delay(200);
            }
            
            await validatorViewModelBase.LoadOnAppearing();
        }
        else
        {
            // This branch is reached only when the page was built with a ViewModelBase, so
            // viewModel is taken as non-null here.
            if (!viewModel!.IsInitialized)
            {
                viewModel.IsInitialized = true;

                await viewModel.Init();
            }

            await viewModel!.LoadOnAppearing();            
        }
    }

    protected override async void OnDisappearing()
    {
        base.OnDisappearing();

        if (validatorViewModelBase != null)
        {
            if (!validatorViewModelBase.IsInitialized)
            {
                validatorViewModelBase.IsInitialized = true;

                await validatorViewModelBase.Init();
            }

            await validatorViewModelBase.LoadOnDisappearing();
        }
        else if(viewModel != null)
        {
            // For a ViewModelBase that was never initialized, disappearing runs Init and skips
            // LoadOnDisappearing; the validator branch above calls LoadOnDisappearing in both
            // cases.
            if (!viewModel.IsInitialized)
            {
                viewModel.IsInitialized = true;

                await viewModel.Init();
            }
            else
            {
                await viewModel!.LoadOnDisappearing();
            }
        }        
    }
}
