/*
 * Builds the profile-editing page around its view model and provides a template that creates an
 * outlined entry for a supplement value.
 */
using Microsoft.Maui.Controls;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.CustomControls.Entry;

namespace Prinevik.Mobile.Module.Features.Profile;

public partial class EditProfileView : ViewBase
{
    public EditProfileView(EditProfileViewModel viewModel) : base(viewModel)
    {
        // Set first so the bindings find the view model while InitializeComponent creates them.
        BindingContext = viewModel;
        InitializeComponent();
    }

    private static DataTemplate CreateSupplementEntryTemplate()
    {
        // The factory runs each time the template is instantiated, so every item gets its own
        // entry.
        return new DataTemplate(() =>
        {
            var entry = new OutlinedEntryControl();
            entry.SetValue(OutlinedEntryControl.PlaceholderValueProperty, "Zusatz");
            // Two-way, so text typed into the entry is written back to the templated parent's
            // Value.
            entry.SetBinding(
                OutlinedEntryControl.SelectedValueProperty,
                new Binding("Value", BindingMode.TwoWay, source: RelativeBindingSource.TemplatedParent));
            return entry;
        });
    }
}
