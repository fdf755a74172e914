using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Dralelin.Modules.WL.PersonalStamm;
using Briraria;
using MessagePack;

namespace Dralelin.WL.Scheine.Erlagscheine
{
    /// <summary>
    /// Ein kontingentierter Satz von Erlagscheinen mit fortlaufenden Nummern.
    /// </summary>
    [MessagePackObject(keyAsPropertyName: true)]
    public class ErlagscheinPaket: IEquatable<ErlagscheinPaket>, ICloner<ErlagscheinPaket>
    {
        /// <summary>
        /// Der Primärschlüssel des Pakets besteht aus erste Nummer und letzte Nummer.<br/><br/>
        /// Die Nummern eines Erlagscheinpakets dürfen sich nicht überschneiden!
        /// </summary>
        [MessagePack.IgnoreMember,XmlIgnore]
        public (int ErsteNummer, int LetzteNummer) Key => (ErsteNummer, LetzteNummer);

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
        /// Alias des Paket umfassend ErsteNummer und LetzteNummer.
        /// </summary>
        [MessagePack.IgnoreMember,XmlIgnore]
        public string PaketBezeichnung => ErsteNummer.ToString().PadLeft(7, '0') + "-" + LetzteNummer.ToString().PadLeft(7, '0');

        #region ICloner

        /// <summary>
        /// Account is not copied and remains null in the clone. The Pools elements are cloned
        /// individually, and a null list stays null.
        /// </summary>
        public ErlagscheinPaket DeepClone()
        {
            return new ErlagscheinPaket()
                   {
                       ErsteNummer = ErsteNummer,
                       LetzteNummer = LetzteNummer,
                       PaketStatus = PaketStatus,
                       Pools = Pools?.Select((ScheinePool pool) => pool.DeepClone()).ToList(),
                   };
        }

        #endregion ICloner

        #region IEquatable
        /// <summary>
        /// Vergleicht, ob die Felder die sich auf die Identifikation und Anzahl an Erlagscheinen des Paket-Eintrag bezieht sich derzeit übereinstimmt.
        /// </summary>
        /// <param name="other">Das zu vergleichende Paket</param>
        /// <returns><c>true</c> wenn eine Übereinstimmung vorliegt und sonst <c>false</c>.</returns>
        public bool Equals(ErlagscheinPaket other)
        {
            // Pools and Account are not compared. Because PaketStatus is part of the comparison, a
            // change of status breaks equality with earlier copies.
            return other is not null
                   && ErsteNummer == other.ErsteNummer
                   && LetzteNummer == other.LetzteNummer
                   && PaketStatus == other.PaketStatus;
        }

        /// <summary>
        /// Prüft ob das als Parameter übergebene Objekt <see langword="Type(ErlagscheinPaket)"/> ist und gibt bei einer Typübereinstimmung das Ergebnis einer <see cref="ErlagscheinPaket.Equals(DralelinCore.ErlagscheinPaket)"/> zurück.
        /// </summary>
        /// <param name="obj">Das zu prüfendes <see langword="Object"/> instanz.</param>
        /// <returns>true, wenn <see cref="ErlagscheinPaket.Equals(DralelinCore.ErlagscheinPaket)"/> <paramref name="obj"/> entspricht. Andernfalls <c>false</c>.</returns>
        public override bool Equals(object obj) => Equals(obj as ErlagscheinPaket);

        /// <summary>
        /// The hash matches the Equals fields. A status change alters the hash of a package held in
        /// a hashed collection.
        /// </summary>
        public override int GetHashCode() => HashCode.Combine(ErsteNummer, LetzteNummer, PaketStatus);

        #endregion IEquatable
    }
}
