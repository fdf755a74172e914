/*
 * Turns one terminal record into a semicolon-separated line whose column order matches
 * GetCsvHeader.
 */
namespace Dralelin.Modules.Monitor
{
    using System;
    using System.Globalization;

    public class SimpleTerminalStatus
    {
        public string Bezeichnung { get; set; }

        public string Seriennummer { get; set; }

        public DateTime LastOnlineDate { get; set; }

        public string Version { get; set; }

        public string ToCsv()
        {
            // Values are inserted as they are, with no quoting or escaping. The invariant culture
            // keeps '/' as a literal slash in the day/month/year date.
            return $"{this.Seriennummer};{this.Bezeichnung};{this.LastOnlineDate.ToString("dd/MM/yyyy HH:mm", CultureInfo.InvariantCulture)};{this.Version}";
        }

        public static string GetCsvHeader()
        {
            return $"Seriennummer;Bezeichnung;LetzteVerbindung;Version";
        }
    }
}
