/*
 * Supplies the value "/vertrag" through this partial web page's page override.
 */
namespace Prinevik.Mobile.Module.Abo.Features.WebView;

public partial class VertragDetailsWebPage
{
    protected override string page => "/vertrag";
}
