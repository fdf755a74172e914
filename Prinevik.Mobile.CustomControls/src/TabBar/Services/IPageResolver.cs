/*
 * Contract that maps an IPageType description to a MAUI Page instance.
 */
using Prinevik.Mobile.CustomControls.TabBar.Domain;

namespace Prinevik.Mobile.CustomControls.TabBar.Services;

public interface IPageResolver
{
    Page ResolvePage(IPageType pageType);
}
