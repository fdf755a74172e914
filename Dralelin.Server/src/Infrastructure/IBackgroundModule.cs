/*
 * Lets an implementing type start and stop a background task through two calls.
 */
namespace Dralelin.Infrastructure;

public interface IBackgroundModule
{
    void StartBackgroundTask();

    void StopBackgroundTask();
}
