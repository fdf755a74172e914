using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Numerics;

using Briraria.Diagnostics;

namespace Briraria;

public static class ConvertHelper
{
    /// <summary>
    /// Erstellt eine SamId.
    /// </summary>
    /// <param name="nummer">20-stellige Nummer.</param>
    /// <param name="verfallDatum">Ablaufdatum des Zertifikates.</param>
    /// <param name="gueltigkeitsBeginn">Ausstelldatum des Zertifkates.</param>
    /// <param name="orgId">Organisationskennung.</param>
    /// <returns>SamId.</returns>
    public static string ConvertSamDataToSamId(string nummer, DateTime verfallDatum, DateTime gueltigkeitsBeginn, int orgId)
    {
        Assert.NotNull(nummer, nameof(nummer));

        // Ten bytes: five BCD date bytes, two organisation bytes and three bytes from the number,
        // which stay zero if it cannot be read.
        var samId = new byte[10];
        // Intern wird der Verfall immer auf den letzten des Ablaufdatum-Monats verschoben, bei der VHO passiert das bereits im Nummernkreis.
        var intVerfallDatum = verfallDatum.AddMonths(-1);
        // Years outside 2000 to 2099 give a value outside 0 to 99, which ConvertToBcdByte turns
        // into 0.
        samId[0x00] = ConvertToBcdByte(intVerfallDatum.Year - 2000); // BCD-Wert der Jahreszahl des Verfallsdatums
        samId[0x01] = ConvertToBcdByte(intVerfallDatum.Month); // BCD-Wert des Monats des Verfallsdatums
        samId[0x02] = ConvertToBcdByte(gueltigkeitsBeginn.Year - 2000); // BCD-Wert der Jahreszahl der Gültigkeitsdatums
        samId[0x03] = ConvertToBcdByte(gueltigkeitsBeginn.Month); // BCD-Wert des Monats des Gültigkeitsdatums
        samId[0x04] = ConvertToBcdByte(gueltigkeitsBeginn.Day); // BCD-Wert des Tages des Gültigkeitsdatums
        // Only the lower 16 bits of orgId are kept; e.g. 0x1234 gives 0x12 and 0x34.
        samId[0x05] = (byte)(orgId >> 8); // Upper-Byte der Organisationskennung
        samId[0x06] = (byte)orgId; // Lower-Byte der Organisationskennung

        // Any other length, or a number that cannot be read, leaves the last three bytes
        // as zero.
        if (nummer.Length == 20)
        {
            try
            {
                long intSamId = Convert.ToInt64(nummer.Substring(0, 18), CultureInfo.InvariantCulture);
                // Only the low 24 bits of the parsed number are stored, most significant byte
                // first.
                samId[0x07] = (byte)((intSamId >> 16) & 0xFF);
                samId[0x08] = (byte)((intSamId >> 8) & 0xFF);
                samId[0x09] = (byte)(intSamId & 0xFF);
            }
            catch
            {
            }
        }

        // Yields 20 uppercase hex characters without separators.
        return BitConverter.ToString(samId).Replace("-", string.Empty, StringComparison.Ordinal).ToUpperInvariant();
    }

    /// <summary>
    /// Konvertiert einen Integerwert in den entsprechenden BCD-Byte.
    /// </summary>
    /// <param name="value">Integerwert.</param>
    /// <returns>BCD-Byte.</returns>
    public static byte ConvertToBcdByte(int value)
    {
        if (value < 0 || value > 99)
            return 0;
        // Example: 47 becomes 0x47, i.e. the tens digit in the high nibble and the units digit in
        // the low nibble.
        return (byte)(((value / 10) << 4) + value % 10);
    }
}
