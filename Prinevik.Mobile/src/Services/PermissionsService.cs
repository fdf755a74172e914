/*
 * Checks a MAUI permission of type T and asks the user only when it is not already granted,
 * returning the requested status in that case and the checked status otherwise.
 */
using Microsoft.Maui.ApplicationModel;

namespace Prinevik.Mobile.Services;

public static class PermissionsService<T> where T : Permissions.BasePermission, new()
{
    /// <summary>
    /// Überprüft asynchron eine Berechtigung.
    /// </summary>
    /// <returns>Der Status der Berechtigung.</returns>
    public static async Task<PermissionStatus> AskPermissionIfNeeded()
    {
        PermissionStatus status = await Permissions.CheckStatusAsync<T>();

        if (status != PermissionStatus.Granted)
        {
            status = await Permissions.RequestAsync<T>();
        }

        return status;
    }
}
