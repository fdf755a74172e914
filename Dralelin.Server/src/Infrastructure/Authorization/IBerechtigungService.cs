/*
 * Turns token and UI group pairs into an array of Berechtigung entries.
 */
namespace Dralelin.Infrastructure.Authorization;

public interface IBerechtigungService
{
    Berechtigung[] GetBerechtigungen((string token, string uiGroup)[] berechtigungConfig);
}
