/*
 * Attaches a permission token string to a class or method and reads it back from an object's type.
 */
using Briraria;
using System;


namespace Dralelin.Authorization;

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
public sealed class PermissionTokenAttribute : Attribute
{
    public PermissionTokenAttribute(string token)
    {
        Briraria.Diagnostics.Assert.NotNull(token, nameof(token));

        Token = token;
    }

    public string Token { get; }

    /// <summary>
    /// Reads the attribute from the object's runtime type only, so a token placed on a method is
    /// not found here; returns null when the type has none.
    /// </summary>
    public static string? GetTokenOf(object permissionObject)
    {
        Briraria.Diagnostics.Assert.NotNull(permissionObject, nameof(permissionObject));

        var attribute = permissionObject.GetType().GetAttribute<PermissionTokenAttribute>(false);
        return attribute?.Token;
    }
}
