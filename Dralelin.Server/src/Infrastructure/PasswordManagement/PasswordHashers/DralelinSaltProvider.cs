/*
 * Supplies salts of the requested size by delegating to CryptographyHelper.CreateSalt.
 */
using Briraria;

namespace Dralelin.Infrastructure.PasswordManagement.PasswordHashers
{
    public sealed class DralelinSaltProvider : ISaltProvider
    {
        public byte[] CreateSalt(int saltSize)
        {
            return CryptographyHelper.CreateSalt(saltSize);
        }
    }
}
