using Briraria;
using System;

namespace Dralelin.Modules.Mpos
{
    /// <summary>
    /// Enumeration der verschiedene Vorgangskennzeichen
    /// </summary>
    public enum MposVorgangskennzeichen
    {
        /// <summary>
        /// Storno Verkaufssatz
        /// </summary>
        [EnumCodeLongText("ST", "Storno Verkaufssatz")]
        StornoVerkaufssatz,

        /// <summary>
        /// Storno EBE
        /// </summary>
        [EnumCodeLongText("SE", "Storno EBE")]
        StornoEbe,

        /// <summary>
        /// Storno ABO
        /// </summary>
        [EnumCodeLongText("SA", "Storno ABO")]
        StornoAbo,

        /// <summary>
        /// Storno Erstattung
        /// </summary>
        [EnumCodeLongText("SR", "Storno Erstattung")]
        StornoErstattung,

        /// <summary>
        /// Fehlbon
        /// </summary>
        [EnumCodeLongText("FB", "Fehlbon")]
        Fehlbon,

        /// <summary>
        /// Erstattung
        /// </summary>
        [EnumCodeLongText("ER", "Erstattung")]
            Erstattung,

        /// <summary>
        /// Abonnement Barzahlung
        /// </summary>
        [EnumCodeLongText("AB", "Abonnement Barzahlung")]
            AbonnementBarzahlung,

        /// <summary>
        /// Freifahrschein
        /// </summary>
        [EnumCodeLongText("FS", "Freifahrschein")]
            Freifahrschein,

        /// <summary>
        /// EBE Einzahlung
        /// </summary>
        [EnumCodeLongText("EB", " EBE Einzahlung")]
            EbeEinzahlung,

        /// <summary>
        /// FAW-Prüfer-Einzahlung
        /// </summary>
        [EnumCodeLongText("FP", "FAW-Prüfer-Einzahlung")]
            FawPrueferEinzahlung,

        /// <summary>
        /// Summe Verkäufe
        /// </summary>
        [EnumCodeLongText("GS", "Summe Verkäufe ")]
            SummeVerkaufe,

        /// <summary>
        /// Auszahlung Gutschein. Ersetzt durch Auszahlung Geldbetrag( AZ )
        /// </summary>
        [Obsolete("Ersetzt durch AuszahlungGeldbetrag.")]
        [EnumCodeLongText("AG", "Auszahlung Gutschein. Ersetzt durch Auszahlung Geldbetrag( AZ )")]
            AuszahlungGutschein,

        /// <summary>
        /// Ersatz-FAW mit Gebühr
        /// </summary>
        [EnumCodeLongText("EF", "Ersatz-FAW mit Gebühr")]
            ErsatzFawMitGebuehr,

        /// <summary>
        /// Mehreinnahmen
        /// </summary>
        [EnumCodeLongText("ME", "Mehreinnahmen")]
        Mehreinnahmen,

        /// <summary>
        /// Einzahlung Geldbetrag
        /// </summary>
        [EnumCodeLongText("EZ", "Einzahlung Geldbetrag")]
        EinzahlungGeldbetrag,

        /// <summary>
        /// Storno Einzahlung Geldbetrag. Muss innerhalb der Schicht auf den Vorgang EZ folgen.
        /// </summary>
        [EnumCodeLongText("SI", "Storno Einzahlung Geldbetrag. Muss innerhalb der Schicht auf den Vorgang EZ folgen.")]
        StornoEinzahlungGeldbetrag,

        /// <summary>
        /// Auszahlung Geldbetrag
        /// </summary>
        [EnumCodeLongText("AZ", "Auszahlung Geldbetrag")]
        AuszahlungGeldbetrag,

        /// <summary>
        /// Storno Auszahlung Geldbetrag. Muss innerhalb der Schicht auf den Vorgang AZ folgen.
        /// </summary>
        [EnumCodeLongText("SO", "Storno Auszahlung Geldbetrag. Muss innerhalb der Schicht auf den Vorgang AZ folgen.")]
        StornoAuszahlungGeldbetrag
    }
}
