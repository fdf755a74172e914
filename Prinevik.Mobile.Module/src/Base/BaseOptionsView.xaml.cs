/*
 * Loads the XAML-defined options view and can bind it to a supplied view model.
 */
namespace Prinevik.Mobile.Module.Base;

public partial class BaseOptionsView : ContentView
{
    /// <summary>
    /// Without a view model, bindings use the context inherited from the parent.
    /// </summary>
    public BaseOptionsView()
    {
        InitializeComponent();
    }

    public BaseOptionsView(BaseOptionsViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
