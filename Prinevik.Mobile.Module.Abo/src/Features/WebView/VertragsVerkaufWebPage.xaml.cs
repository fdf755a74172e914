/*
 * Sets the page override of this partial web page class to an empty string.
 */
using Prinevik.Mobile.Module.Abo.Models;
using Prinevik.Mobile.Services.Payment.Domain;

namespace Prinevik.Mobile.Module.Abo.Features.WebView;

public partial class VertragsVerkaufWebPage
{
    protected override string page => string.Empty;
}
