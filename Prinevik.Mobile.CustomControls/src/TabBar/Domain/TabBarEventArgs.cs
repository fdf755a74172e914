/*
 * Event data carrying one IPageType, fixed at construction because its setter is private.
 */
using System;

namespace Prinevik.Mobile.CustomControls.TabBar.Domain
{
    public class TabBarEventArgs : EventArgs
    {
        public IPageType CurrentPage { get; private set; }

        public TabBarEventArgs(IPageType currentPage)
        {
            CurrentPage = currentPage;
        }
    }
}
