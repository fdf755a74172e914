/*
 * Contract exposing a page type's Title and Route as read-only strings.
 */
namespace Prinevik.Mobile.CustomControls.TabBar.Domain;

public interface IPageType
{
    string Title { get; }

    string Route { get; }
}
