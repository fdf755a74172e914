/*
 * Hosts a dynamic data form view bound to its property view model. On each navigation to the page
 * it sets the title and optional confirm text and reloads the form, building the controls from the
 * view model only on the first navigation. The confirm button validates the form, copies
 * selections into it, saves through the view model and resets defaults after a successful save.
 */
using Briraria;
using Prinevik.Mobile.Base;
using System.Threading.Tasks;
using Telerik.Maui.Controls;

namespace Prinevik.Mobile.Module.Core.DynamicDataform;

public partial class DynamicDataFormPage : ViewBase
{
    /// <summary>
    /// Set once the controls have been built, so later navigations only reload values.
    /// </summary>
    private bool                        hasCreatedControls;
    private DynamicDataFormPropertyViewModel dynamicDataFormPropertyViewModel;

    public DynamicDataFormPage(DynamicDataFormPropertyViewModel dynamicDataFormPropertyViewModel)
        : base(dynamicDataFormPropertyViewModel)
    {
        this.InitializeComponent();

        this.BindingContext = dynamicDataFormPropertyViewModel;
        this.dynamicDataFormPropertyViewModel = dynamicDataFormPropertyViewModel;
    }

    protected override async void OnNavigatedTo(Microsoft.Maui.Controls.NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);

        await CreateControls();
    }

    private async Task CreateControls()
    {
        this.Title = dynamicDataFormPropertyViewModel.Title;

        if (!dynamicDataFormPropertyViewModel.CustomConfirmButtonText.IsNullOrEmpty())
        {
            this.confirmButton.Text = dynamicDataFormPropertyViewModel.CustomConfirmButtonText;
        }

        // Busy stays on through the pauses, the one-time build and the reload below.
        this.dynamicDataFormPropertyViewModel.IsBusy = true;

        await Task.Delay(100);

        if (!this.hasCreatedControls)
        {
            this.hasCreatedControls = true;
            this.dynamicDataFormView.CreateControlsFromProperties(dynamicDataFormPropertyViewModel);
            await this.dynamicDataFormView.Init();
            await Task.Delay(500);
        }

        // Runs on every navigation, after the one-time build or on its own.
        await this.dynamicDataFormView.LoadOnAppearing();
        this.dynamicDataFormPropertyViewModel.IsBusy = false;
    }

    private async void OnConfirmButtonClicked(object sender, System.EventArgs e)
    {
        try
        {
            this.dynamicDataFormPropertyViewModel.IsBusy = true;

            // Validate returns true when errors exist, not when the form is valid.
            bool hasErrors = this.dynamicDataFormView.Validate();
            if (hasErrors == true)
            {
                this.dynamicDataFormView.SetFocusToFirstValidationErrorItem();
            }
            else
            {
                this.dynamicDataFormView.SetSelectedValuesInDataForm();

                bool result = await this.dynamicDataFormPropertyViewModel.Save();
                if (result == true)
                {
                    // Only a true save result resets the form; false leaves the entered values in
                    // place.
                    this.dynamicDataFormView.SetDefaultValues();
                }
            }

            this.dynamicDataFormPropertyViewModel.IsBusy = false;
        }
        catch (System.Exception ex)
        {
            this.dynamicDataFormPropertyViewModel.IsBusy = false;
            await this.DisplayAlert("Error", ex.Message, "OK");
        }
    }
}
