/*
 * Maps each of the three tab page types to a newly created view bound to its view model, built by
 * the page factory.
 */
using MobileAboGARLEVAN.Models;
using Prinevik.Mobile.CustomControls.TabBar.Domain;
using Prinevik.Mobile.CustomControls.TabBar.Services;
using Prinevik.Mobile.Module.Abo.Features.AboVertrag;
using Prinevik.Mobile.Module.Features.Profile;
using Prinevik.Mobile.Module.Tickets.Features.Tickets;
using System;

namespace MobileAboGARLEVAN.Services;

public sealed class PageResolver : IPageResolver
{
    public Page ResolvePage(IPageType pageType)
    {
        // PageType does not overload ==, so these checks compare references and only the three
        // static instances match; any other IPageType, or null, reaches the throw.
        if (pageType == PageType.Tickets)
        {
            return PageFactory.CreatePage<TicketUebersichtView, TicketUebersichtViewModel>();
        }
        if (pageType == PageType.Vertrag)
        {
            return PageFactory.CreatePage<AboVertragVerwaltungView, AboVertragVerwaltungViewModel>();
        }
        if (pageType == PageType.Profil)
        {
            return PageFactory.CreatePage<ProfileView, ProfileViewModel>();
        }
        // The null-conditional lets a null argument still produce this exception, with an empty
        // title in the message.
        throw new InvalidOperationException($"PageType {pageType?.Title} konnte nicht gefunden werden.");
    }
}
