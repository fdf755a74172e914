/*
 * Defines the fixed set of tab pages, each a title and route pair, as three shared static
 * instances. The constructor is private, so code outside the class cannot create other instances,
 * and callers can tell pages apart by reference.
 */
using Prinevik.Mobile.CustomControls.TabBar.Domain;

namespace MobileAboGARLEVAN.Models;

public sealed class PageType : IPageType
{
    public static PageType Tickets { get;  } = new PageType(
                                    title: "Tickets",
                                     route: "tickets");
    public static PageType Vertrag { get; } = new PageType(
                                    title: "Vertrag",
                                    route: "vertragverwaltung");
    public static PageType Profil { get; } = new PageType(
                                    title: "Profil",
                                     route: "profil");

   
    public string Title { get; }

    public string Route { get; }

    private PageType(string title, string route)
    {
        Title = title;
        Route = route;
    }
}
