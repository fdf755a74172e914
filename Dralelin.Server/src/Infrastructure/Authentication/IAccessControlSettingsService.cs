/*
 * Exposes the access control settings as a readable and writable property.
 */
namespace Dralelin.Infrastructure.Authentication;

public interface IAccessControlSettingsService
{
    /// <summary>Zugriffssteuerung</summary>
    AccessControlSettings AccessControl { get; set; }
}
