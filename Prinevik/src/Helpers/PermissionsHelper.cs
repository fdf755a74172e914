namespace Prinevik.Helpers;

public static class PermissionsHelper
{
    /// <summary>
    /// Whether the permission token is among the account's permissions.
    /// </summary>
    public static bool CheckIfPermissionIsIncluded(IEnumerable<string>? berechtigungen, string permission)
        => berechtigungen?.Contains(permission) == true;
}
