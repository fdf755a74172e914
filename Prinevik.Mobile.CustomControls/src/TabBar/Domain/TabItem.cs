/*
 * A plain settable holder for one tab's page type, title, icon and route, with no logic.
 */
namespace Prinevik.Mobile.CustomControls.TabBar.Domain
{
    public class TabItem
    {
        #region Autoproperties

        public IPageType Page { get; set; }
        public string Title { get; set; }
        public string Icon { get; set; }
        public string Route { get; set; }

        #endregion Autoproperties
    }
}
