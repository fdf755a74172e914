/*
 * Callback receiving an HTTP method, a path and a processing time in milliseconds.
 */
namespace Dralelin.Infrastructure
{
    public interface IHttpRequestListener
    {
        void ProcessRequestCalled(string method, string path, long processTimeMilliseconds);
    }
}
