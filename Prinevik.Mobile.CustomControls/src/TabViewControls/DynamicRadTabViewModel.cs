/*
 * Holds tabs whose views reuse the content and binding context of pages resolved from the app's
 * service container. Init and LoadOnAppearing pass through to each tab's view model before the
 * base call, so only tabs added beforehand take part.
 */
using System.Collections.ObjectModel;
using Microsoft.Extensions.DependencyInjection;
using Prinevik.Mobile.Base;

namespace Prinevik.Mobile.CustomControls.TabViewControls;

public sealed class DynamicRadTabViewModel : ValidatorViewModelBase
{
    public ObservableCollection<DynamicRadTab> Tabs { get; } = new();
    
    public void AddTab<TPage>(string title) where TPage : ContentPage
    {
        var page = IPlatformApplication.Current?.Services.GetService<TPage>();
        // Page is null either when there is no current platform application or when TPage is not
        // registered.
        if (page == null)
        {
            throw new InvalidOperationException($"View {typeof(TPage).Name} konnte nicht gefunden werden.");
        }

        // Only the page's Content and BindingContext are copied into a new ContentView; the page
        // object itself is not stored.
        Tabs.Add(new DynamicRadTab
        {
            Title = title,
            View = new ContentView
            {
                Content = page.Content,
                BindingContext = page.BindingContext
            }
        });
    }

    public override Task Init()
    {
        // The as-cast skips tabs whose binding context is not a ValidatorViewModelBase.
        foreach (var tab in Tabs)
        {
            (tab.View.BindingContext as ValidatorViewModelBase)?.Init();
        }
        
        return base.Init();
    }

    public override Task LoadOnAppearing()
    {
        foreach (var tab in Tabs)
        {
            (tab.View.BindingContext as ValidatorViewModelBase)?.LoadOnAppearing();
        }
        
        return base.LoadOnAppearing();
    }
}
