namespace Dralelin.Modules.OfflineNachrichten
{
    using Dralelin.Modules.DokumentenArchiv;
    using Briraria;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Abbildung der Durchsage Stamm-Tabelle
    /// </summary>
    public sealed class OfflineNachrichtTemplate : IEquatable<OfflineNachrichtTemplate>, ICloner<OfflineNachrichtTemplate>
    {
        #region Properties

        /// <summary>
        /// Eindeutiger Schlüssel der Durchsage vorlage
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Der Mandant der zu der Offline Nachricht gehört
        /// </summary>
        public int MandantId { get; set; }

        /// <summary>
        /// Alle Gruppen ids einer Durchsage die hier an erster Stelle stehen
        /// </summary>
        public List<int> GruppenIds { get; set; }

        /// <summary>
        /// Der Betreff der Durchsage
        /// </summary>
        public string Betreff { get; set; }

        /// <summary>
        /// Der Text der Offline-Nachricht
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Zeitstempel der Aktualisierung der Durchsage
        /// </summary>
        public DateTime ErstellungsZeit { get; set; }

        /// <summary>
        /// Id der Datei
        /// </summary>
        public int DokumentId { get; set; }

        /// <summary>
        /// Durchsage aktiv?
        /// </summary>
        public bool Aktiv { get; set; }

        /// <summary>
        /// Zeitpunkt ab der die Durchsage Aktiv ist.
        /// </summary>
        public DateTime? GueltigAb { get; set; }

        /// <summary>
        /// Zeitpunkt bis zu der die Durchsage Aktiv ist
        /// </summary>
        public DateTime? GueltigBis { get; set; }

        /// <summary>
        /// Holt oder setzt das Dokument
        /// </summary>
        public Dokument Dokument { get; set; }

        /// <summary>
        /// Holt oder setzt die Datei
        /// </summary>
        public DokumentFile DokumentFile {
            // Returns null when there is no Dokument, no file array, or an empty array; otherwise
            // the first slot, which may itself be null.
            get => Dokument?.Files?.FirstOrDefault();
            // Writes into slot 0, so Dokument and its Files array must exist with at least one
            // slot; the constructor provides exactly one.
            set => Dokument.Files[0] = value;
        }

        /// <summary>
        /// Holt oder setzt die Bestätigungsart der Offlinenachricht
        /// </summary>
        public OfflineNachrichtBestaetigungArt OfflineNachrichtBestaetigungArt { get; set; }

        /// <summary>
        /// Holt oder setzt den Letztem Exportzeitpunkt der Offlinenachricht
        /// </summary>
        public DateTime? LetzterExport { get; set; }

        /// <summary>
        /// Holt oder setzt den Zeitzommentlichen Zeitpunkt der Offlinenachricht
        /// </summary>
        public DateTime? Zeitpunkt { get; set; }

        /// <summary>
        /// Holt oder setzt den Zeitraum
        /// </summary>
        public OfflineNachrichtenIntervall Zeitraum { get; set; }

        #endregion
        #region Constructors

        /// <summary>
        /// Initialisiert eine neue Instanz der OfflineNachrichtTemplate-Klasse.
        /// </summary>
        public OfflineNachrichtTemplate()
        {
            // Starts with a single empty file slot so the DokumentFile setter has somewhere to
            // write.
            Dokument = new Dokument { Files = new DokumentFile[1], Module = Communication.DralelinModule.OfflineNachrichten };
        }

        #endregion
        #region Public methods

        /// <summary>
        /// Klont alle Properties tief in eine neue Instanz
        /// </summary>
        public OfflineNachrichtTemplate DeepClone()
        {
            // The clone gets its own Dokument with its own file array, so changing the clone's
            // document or file does not change the original's.
            Dokument dokument = Dokument?.Copy();

            if (DokumentFile != null)
            {
                DokumentFile deepClone = DokumentFile.Clone();
                deepClone.Id = DokumentFile.Id;
                deepClone.DokumentId = DokumentFile.DokumentId;
                deepClone.Revision = DokumentFile.Revision;
                dokument.Files[0] = deepClone;
            }

            // The clone gets its own GruppenIds list.
            OfflineNachrichtTemplate clone = new OfflineNachrichtTemplate
            {
                Id = Id,
                MandantId = MandantId,
                GruppenIds = new List<int>(),
                Betreff = Betreff,
                Text = Text,
                ErstellungsZeit = ErstellungsZeit,
                DokumentId = DokumentId,
                Aktiv = Aktiv,
                GueltigAb = GueltigAb,
                GueltigBis = GueltigBis,
                Dokument = dokument,
                OfflineNachrichtBestaetigungArt = OfflineNachrichtBestaetigungArt,
                LetzterExport = LetzterExport,
                Zeitpunkt = Zeitpunkt,
                Zeitraum = Zeitraum,
            };

            // A null source list yields an empty list in the clone, never null.
            if (GruppenIds != null)
            {
                clone.GruppenIds.AddRange(GruppenIds);
            }

            return clone;
        }

        /// <inheritdoc/>
        public bool Equals(OfflineNachrichtTemplate other)
        {
            // Group ids compare element by element and order matters, so [1,2] and [2,1] are
            // different. A list that is null on both sides counts as equal.
            bool result = this.GruppenIds == null && other?.GruppenIds == null
                || (this.GruppenIds != null && other?.GruppenIds != null && this.GruppenIds.SequenceEqual(other.GruppenIds));

            // The other != null check sits here because the list test above can pass when other is
            // null.
            result = result && other != null && Id == other.Id
                && MandantId == other.MandantId
                && Betreff == other.Betreff
                && Text == other.Text
                && ErstellungsZeit == other.ErstellungsZeit
                && DokumentId == other.DokumentId
                && Aktiv == other.Aktiv
                && GueltigAb == other.GueltigAb
                && GueltigBis == other.GueltigBis
                && EqualityComparer<Dokument>.Default.Equals(Dokument, other.Dokument);

            return result;
        }

        /// <summary>
        /// Überschreibt die Eigenschaften mit denen aus der übergebenen Offline Nachricht Instanz.
        /// </summary>
        /// <param name="offlineNachricht">Die Offline Nachricht Instanz, deren Werte die Eigenschaften ersetzen sollen.</param>
        public void OverwriteProperties(OfflineNachrichtTemplate offlineNachricht)
        {
            // GruppenIds, Bestätigungsart, LetzterExport, Zeitpunkt and Zeitraum are not
            // overwritten and keep their current values.
            this.Id = offlineNachricht.Id;
            this.MandantId = offlineNachricht.MandantId;
            this.Betreff = offlineNachricht.Betreff;
            this.Text = offlineNachricht.Text;
            this.ErstellungsZeit = offlineNachricht.ErstellungsZeit;
            this.DokumentId = offlineNachricht.DokumentId;
            this.Aktiv = offlineNachricht.Aktiv;
            this.GueltigAb = offlineNachricht.GueltigAb;
            this.GueltigBis = offlineNachricht.GueltigBis;
            this.Dokument = offlineNachricht.Dokument;
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Arithmetic overflow is expected while the hash is built and wraps around instead of
            // throwing.
            unchecked
            {
                int hashCode = 502348113;
                hashCode = (hashCode * -1521134295) + this.Id.GetHashCode();
                hashCode = (hashCode * -1521134295) + this.MandantId.GetHashCode();
                // The list is hashed by its contents in order, matching Equals.
                if (this.GruppenIds != null)
                {
                    foreach (int gruppenId in this.GruppenIds)
                    {
                        hashCode = (hashCode * -1521134295) + gruppenId.GetHashCode();
                    }
                }
                hashCode = (hashCode * -1521134295) + EqualityComparer<string>.Default.GetHashCode(this.Betreff);
                hashCode = (hashCode * -1521134295) + EqualityComparer<string>.Default.GetHashCode(this.Text);
                hashCode = (hashCode * -1521134295) + this.ErstellungsZeit.GetHashCode();
                hashCode = (hashCode * -1521134295) + this.DokumentId.GetHashCode();
                hashCode = (hashCode * -1521134295) + this.Aktiv.GetHashCode();
                hashCode = (hashCode * -1521134295) + this.GueltigAb.GetHashCode();
                hashCode = (hashCode * -1521134295) + this.GueltigBis.GetHashCode();
                hashCode = (hashCode * -1521134295) + EqualityComparer<Dokument>.Default.GetHashCode(this.Dokument);
                return hashCode;
            }
        }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            return this.Equals(obj as OfflineNachrichtTemplate);
        }

        /// <summary>
        /// Konvertiert die Offline-Nachricht-Vorlage in eine Offline-Nachricht.
        /// </summary>
        /// <returns>Die konvertierte Offline-Nachricht.</returns>
        public OfflineNachricht ToOfflineNachricht()
        {
            // The result shares the GruppenIds list and the Dokument with this template, so
            // changes through either object are seen by both.
            return new OfflineNachricht
                   {
                       Aktiv = Aktiv,
                       Betreff = Betreff,
                       Dokument = Dokument,
                       DokumentFile = DokumentFile,
                       DokumentId = DokumentId,
                       ErstellungsZeit = ErstellungsZeit,
                       GruppenIds = GruppenIds,
                       GueltigAb = GueltigAb,
                       GueltigBis = GueltigBis,
                       Id = Id,
                       MandantId = MandantId,
                       Text = Text,
                       Art = this.OfflineNachrichtBestaetigungArt
                   };
        }
        #endregion
    }
}
