using System;
using System.Collections.Generic;
using System.Linq;

using Dralelin.Modules.DatenBroadcaster;

namespace Dralelin.Modules.Ereignisliste
{
    /// <summary>
    /// Ereignis der Ereignisliste
    /// </summary>
    public sealed class Ereignis
        : IUserSpecificDatenBroadcasterEntity
    {
        /// <summary>
        /// Parameterless constructor for serializers and object initializers.
        /// </summary>
        public Ereignis()
        {
        }

        /// <summary>
        /// EreignisId, Nachrichten and SynchronizationsZeitpunkt stay unset here and must be filled
        /// afterwards.
        /// </summary>
        public Ereignis(
            int mandantId,
            EreignisTyp typ,
            DateTime zeitpunkt,
            string? meldung,
            string? detailText)
        {
            // UserIds keeps its empty default, so a new event goes to every user until ids are
            // added.
            MandantId = mandantId;
            Typ = typ;
            Zeitpunkt = zeitpunkt;
            Meldung = meldung;
            Detailtext = detailText;
        }

        /// <inheritdoc/>
        public bool HasEqualId(IDatenBroadcasterEntity entity) => EreignisId == ((Ereignis)entity).EreignisId;

        /// <inheritdoc/>
        public bool IsForUser(int userId) => UserIds == null || UserIds.Count == 0 || UserIds.Contains(userId);

        /// <inheritdoc/>
        public bool IsValid() => SynchronizationsZeitpunkt >= DateTime.Now.AddDays(-1);


        /// <summary>
        /// Mandant-ID
        /// </summary>
        public int MandantId { get; set; }

        /// <summary>
        /// Ereignis-ID
        /// </summary>
        public int EreignisId { get; set; }

        /// <summary>
        /// EreignisTyp
        /// </summary>
        public EreignisTyp Typ { get; set; }

        /// <summary>
        /// Zeitpunkt
        /// </summary>
        public DateTime Zeitpunkt { get; set; }

        /// <summary>
        /// Meldung
        /// </summary>
        public string? Meldung { get; set; }

        /// <summary>
        /// Detailtext
        /// </summary>
        public string? Detailtext { get; set; }

        /// <summary>
        /// Nachrichten
        /// </summary>
        public List<EreignisNachricht>? Nachrichten { get; set; }

        /// <summary>
        /// SynchronizationsZeitpunkt
        /// </summary>
        public DateTime? SynchronizationsZeitpunkt { get; set; }

        /// <summary>
        /// IDs der Benutzer, die Ereignismeldungen erhalten sollen
        /// </summary>
        public List<int> UserIds { get; set; } = new();

        /// <summary>
        /// Name des Accounts, der für die Fach-Logik des Ereignisses verantwortlich ist
        /// </summary>
        public string? AccountName { get; set; }

        /// <summary>
        /// Ip-Adresse des per Account über den Anwendungsserver authentifizierten/verbundenen Clients
        /// </summary>
        public string? IpAddress { get; set; }

        /// <summary>
        /// Name des Computers, andem per Account über den Anwendungsserver authentifizierten/verbundenen Clients
        /// </summary>
        public string? ComputerName { get; set; }
    }
}
