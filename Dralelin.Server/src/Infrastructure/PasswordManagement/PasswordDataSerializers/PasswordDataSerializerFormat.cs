/*
 * Holds integer constants that identify password data serializer formats; all three values are
 * distinct.
 */
namespace Dralelin.Infrastructure.PasswordManagement.PasswordDataSerializers;

public static class PasswordDataSerializerFormat
{
    public const int PasswordData = 1001337;
    public const int PasswordHashSetting = 1001338;
    public const int MSIdentityPasswort = 791621423;
}
