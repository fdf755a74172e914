/*
 * Contract for a service that holds observable TabItem and Tab collections. It can register page
 * types with an icon and visibility, initialize the tabs and add a TabItem to the shell.
 */
using Prinevik.Mobile.CustomControls.TabBar.Domain;
using System.Collections.ObjectModel;

namespace Prinevik.Mobile.CustomControls.TabBar.Services;

public interface ISimpleShellService
{
    ObservableCollection<TabItem> TabItems { get; }
    ObservableCollection<Tab> Tabs { get; }
    void InitializeTabs();
    void AddTabToShell(TabItem tabItem);
    void RegisterTab(IPageType pageType, string icon, bool isVisible);
}
