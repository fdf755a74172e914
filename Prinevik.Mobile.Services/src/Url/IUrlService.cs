/*
 * Opens a URL through a single awaitable call.
 */
using System.Threading.Tasks;

namespace Prinevik.Mobile.Services.Url;

public interface IUrlService
{
    Task OpenUrl(string url);
}
