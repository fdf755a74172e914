using System;
using System.Globalization;
using Briraria.Diagnostics;
using Newtonsoft.Json;

namespace Dralelin.Modules.Elvinex
{
    /// <summary>
    /// Repräsentiert eine Berechtigung/ETicket-ID.
    /// </summary>
    public sealed class BerechtigungId
    {
        /// <summary>
        /// KVP-ID.
        /// </summary>
        public ushort KvpId { get; set; }

        /// <summary>
        /// Berechtigungsnummer.
        /// </summary>
        public uint BerechtigungNummer { get; set; }

        /// <summary>
        /// Erstellt eine neue Instanz von BerechtigungId.
        /// </summary>
        /// <param name="kvpId">KVP-ID.</param>
        /// <param name="berechtigungnummer">Berechtigungsnummer.</param>
        public BerechtigungId(ushort kvpId, uint berechtigungnummer)
        {
            KvpId = kvpId;
            BerechtigungNummer = berechtigungnummer;
        }

        /// <summary>
        /// Erstellt eine neue Instanz von BerechtigungId (parst string).
        /// </summary>
        /// <param name="berechtigungId">BerechtigungId</param>
        public BerechtigungId(string berechtigungId)
        {
            // Throws the same exceptions as Parse, so an invalid string can't produce a half-built
            // instance.
            var berechtigungIdInst = Parse(berechtigungId);
            KvpId = berechtigungIdInst.KvpId;
            BerechtigungNummer = berechtigungIdInst.BerechtigungNummer;
        }

        /// <summary>
        /// Parst Berechtigungnummer String ([kvpId]-[berechtigungNummer]) zur Instanz von BerechtigungId.
        /// </summary>
        /// <param name="berechtigungId"></param>
        /// <returns></returns>
        public static BerechtigungId Parse(string berechtigungId)
        {
            Assert.NotNull(berechtigungId, nameof(berechtigungId));

            // Exactly one '-' is allowed. "12-345" gives KvpId 12 and BerechtigungNummer 345.
            // "12-3-4" and "12345" throw a FormatException.
            var berechtigungIdParts = berechtigungId.Split('-');
            if (berechtigungIdParts.Length != 2)
            {
                throw new FormatException("BerechtgungId/ETicketId muss folgendes Format haben: [kvpId]-[berechtigungNummer]");
            }

            // Unlike ProduktId.Parse, this throws the framework's FormatException or
            // OverflowException directly. For example, a KvpId above 65535 overflows a ushort.
            return new BerechtigungId(ushort.Parse(berechtigungIdParts[0], CultureInfo.InvariantCulture), uint.Parse(berechtigungIdParts[1], CultureInfo.InvariantCulture));
        }

        /// <inheritdoc />
        public override string ToString()
        {
            // The inverse of Parse: Parse(x.ToString()) restores both values. Leading zeros are
            // not kept, so "012-5" comes back as "12-5".
            return $"{KvpId}-{BerechtigungNummer}";
        }
    }
}
