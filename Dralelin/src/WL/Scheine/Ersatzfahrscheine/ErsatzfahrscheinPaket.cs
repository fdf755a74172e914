using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Dralelin.Modules.WL.PersonalStamm;
using Briraria;
using MessagePack;

namespace Dralelin.WL.Scheine.Ersatzfahrscheine
{
    /// <summary>
    /// Ein kontingentierter Satz vom nachdruckbarer Ersatzfahrscheine, welche in Einzelfahrscheine, Tageskarten oder Wochen- und Monatscheine unterteilt werden können.
    /// </summary>
    [MessagePackObject(keyAsPropertyName: true)]
    public class ErsatzfahrscheinPaket: IEquatable<ErsatzfahrscheinPaket>, ICloner<ErsatzfahrscheinPaket>
    {
        /// <summary>
        /// Der Primärschlüssel des Pakets besteht aus Serie, erste Nummer und letzte Nummer.<br/><br/>
        /// Die Nummern eines Ersatzfahrscheinpakets dürfen sich nicht überschneiden!
        /// </summary>
        [MessagePack.IgnoreMember,XmlIgnore]
        public (string Seriennummer, int ErsteNummer, int LetzteNummer) Key => (Seriennummer, ErsteNummer, LetzteNummer);

        /// <summary>
        /// Erste Fahrscheinnummer des Pakets
        /// </summary>
        public required int ErsteNummer { get; set; }

        /// <summary>
        /// Letzte Fahrscheinnummer des Pakets
        /// </summary>
        public required int LetzteNummer { get; set; }

        /// <summary>
        /// Anzahl der Einträge des Pakets
        /// </summary>
        [MessagePack.IgnoreMember,XmlIgnore]
        public int Anzahl => LetzteNummer - ErsteNummer + 1;

        /// <summary>
        /// 1-Stelliger Buchstabe für diese Ersatzfahrscheinserie!
        /// </summary>
        public required string Seriennummer { get; set; }

        /// <summary>
        /// Defientiert, ob die Scheine noch wie vorgesehen verkauft werden, ein Vorfall vorliegt, welcher besondere Fähigkeiten der Techniker benötigt, ob ein Diebstahl vorliegt oder ob die Scheine bereits im Umlauf sind.
        /// </summary>
        public required PaketStatus PaketStatus { get; set; }

        /// <summary>
        /// Zeigt an, ob das Paket noch einem Pool zugeordnet werden kann, und ob dazu ein Phasing Merkmal nötig ist.
        /// </summary>
        public List<ScheinePool> Pools { get; set; }

        /// <summary>
        /// Ab Status <see cref="PaketStatus.InUmlauf"/> ist kann ein Account hinterlegt sein, der dafür verantwortlich ist, dass die Scheine in Umlauf geben.
        /// Die Accountklasse wird innerhalb des DTO nicht definiert, bei Bedarf ist die nötige Information in das ACC-Modul zu ergänzen.
        /// </summary>
        public WlAccountOverview Account { get; set; }

        /// <summary>
        /// Alias des Paket umfassend Seriennummer, ErsteNummer und LetzteNummer.
        /// </summary>
        [MessagePack.IgnoreMember,XmlIgnore]
        public string PaketBezeichnung => Seriennummer + ErsteNummer.ToString().PadLeft(7, '0') + "-" + LetzteNummer.ToString().PadLeft(7, '0');

        #region IEquatable
        /// <summary>
        /// Vergleicht, ob die Felder die sich auf die Identifikation und Anzahl an Ersatzfahrscheinen des Paket-Eintrag bezieht sich derzeit übereinstimmt.
        /// </summary>
        /// <param name="other">Das zu vergleichende Paket</param>
        /// <returns><c>true</c> wenn eine Übereinstimmung vorliegt und sonst <c>false</c>.</returns>
        public bool Equals(ErsatzfahrscheinPaket other)
        {
            // Pools and Account are left out of the comparison. Two packages with the same number
            // range, series and status are equal even if they are assigned to different pools.
            return other is not null
                   && ErsteNummer == other.ErsteNummer
                   && LetzteNummer == other.LetzteNummer
                   && Seriennummer == other.Seriennummer
                   && PaketStatus == other.PaketStatus;
        }

        /// <summary>
        /// Prüft ob das als Parameter übergebene Objekt <see langword="Type(ErsatzfahrscheinPaket)"/> ist und gibt bei einer Typübereinstimmung das Ergebnis einer <see cref="ErsatzfahrscheinPaket.Equals(DralelinCore.ErsatzfahrscheinPaket)"/> zurück.
        /// </summary>
        /// <param name="obj">Das zu prüfendes <see langword="Object"/> instanz.</param>
        /// <returns>true, wenn <see cref="ErsatzfahrscheinPaket.Equals(DralelinCore.ErsatzfahrscheinPaket)"/> <paramref name="obj"/> entspricht. Andernfalls <c>false</c>.</returns>
        public override bool Equals(object obj) => Equals(obj as ErsatzfahrscheinPaket);

        /// <summary>
        /// The hash uses exactly the Equals fields. PaketStatus is one of them, so a package
        /// changing status while stored in a hash set or as a dictionary key can no longer be
        /// found.
        /// </summary>
        public override int GetHashCode() => HashCode.Combine(ErsteNummer, LetzteNummer, Seriennummer, PaketStatus);

        #endregion IEquatable

        #region ICloner

        /// <summary>
        /// Account is not copied, so the clone's Account is null. Pools is cloned element by
        /// element, and a null list stays null.
        /// </summary>
        public ErsatzfahrscheinPaket DeepClone()
        {
            return new ErsatzfahrscheinPaket()
                   {
                       ErsteNummer = this.ErsteNummer,
                       LetzteNummer = this.LetzteNummer,
                       Seriennummer = this.Seriennummer,
                       PaketStatus = this.PaketStatus,
                       Pools = Pools?.Select((ScheinePool pool) => pool.DeepClone()).ToList(),
                   };
        }

        #endregion ICloner
    }
}
