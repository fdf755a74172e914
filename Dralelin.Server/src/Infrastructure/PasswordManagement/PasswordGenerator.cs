/*
 * Derives a four-digit reset PIN from a serial number and a calendar day, so the same pair gives
 * the same PIN each time.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Dralelin.Infrastructure.PasswordManagement;

public sealed class PasswordGenerator : IPasswordGenerator
{
    public string GetResetPin(string serialNumber, DateTime date)
    {
        using var md5 = MD5.Create();

        var plainPasswordToHash = serialNumber + date.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
        var plainPasswordHashBytes = md5.ComputeHash(Encoding.ASCII.GetBytes(plainPasswordToHash));

        // Takes the first four hash bytes as an Int32 in machine byte order. The remainder lies in
        // -9999..9999 and Abs maps it to 0..9999; for example -42 becomes 42 and prints as 0042.
        var hashInt = Math.Abs(BitConverter.ToInt32(plainPasswordHashBytes.Take(4).ToArray(), 0) % 10000);
        var pin = hashInt.ToString("0000", CultureInfo.InvariantCulture);

        return pin;
    }
}
