namespace Dralelin.Modules.WL.Taetigkeiten
{
    /// <summary>
    /// Members up to Gefährdungsraster are numbered by position from None as 0, so
    /// Gefährdungsraster is 13.
    /// </summary>
    public enum AufgabenTyp
    {
        None,

        /// <summary>
        /// Eingabe einer Zeile Text im FrontEnd
        /// </summary>
        Kurztext,

        /// <summary>
        /// Eingabe eines Textfeldes im FrontEnd
        /// </summary>
        Langtext,

        /// <summary>
        /// Eingabe einer Zahl im FrontEnd
        /// </summary>
        Zahl,

        /// <summary>
        /// Auswahl einer Option im FrontEnd
        /// </summary>
        DropDown,

        /// <summary>
        /// Eine Checkbox im FrontEnd
        /// </summary>
        CheckBox,

        /// <summary>
        /// Eine Option z.B. Ja/Nein bzw. Richtig/Falsch
        /// </summary>
        Optionsfeld,

        /// <summary>
        /// Kamera bestätigt ein Foto im FrontEnd
        /// </summary>
        FotoErfassen,

        /// <summary>
        /// Infotext
        /// </summary>
        Infotext,

        /// <summary>
        /// Haltestellenauswahl
        /// </summary>
        Haltestellenauswahl,

        /// <summary>
        /// Adressauswahl (Strasse, Ort, Plz, Land)
        /// </summary>
        Adressauswahl,

        Trennlinie,

        Gefährdungsraster,

        /// <summary>
        /// 14 is also what it would get by position; the explicit value guards against shifts
        /// above.
        /// </summary>
        Standardkommentar = 14,
        /// <summary>
        /// Numbers 15 and 16 are unused.
        /// </summary>
        ErsatzfahrscheinVerkauf = 17
    }
}
