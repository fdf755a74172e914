/*
 * Copies the secure content into an unmanaged Unicode buffer and reads it into a managed string.
 * The finally block zeroes and frees the buffer even when the read throws.
 */
using System.Runtime.InteropServices;
using System.Security;

namespace Briraria.Unmanaged.Extensions;

/// <summary>
/// Reads the plain text out of a SecureString.
/// </summary>
public static class SecureStringExtensions
{
    public static string UnsecureString(this SecureString secureString)
    {
        var pointer = Marshal.SecureStringToGlobalAllocUnicode(secureString);
        try
        {
            return Marshal.PtrToStringUni(pointer)!;
        }
        finally
        {
            Marshal.ZeroFreeGlobalAllocUnicode(pointer);
        }
    }
}
