/*
 * Four modes with implicit values 0 to 3; CheckLastUpdate is the default.
 */
namespace Prinevik.Mobile.Services.Updater.Services;

public enum UpdateOutofDateWarningMode
{
    CheckLastUpdate,
    CheckLastDralelinConnection,
    SaveLastUpdate,
    None
}
