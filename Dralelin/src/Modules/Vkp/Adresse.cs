using MessagePack;

namespace Dralelin.Modules.Vkp
{
	/// <summary>
	/// Straßenadresse.
	/// </summary>
	[MessagePackObject(false)]
	public sealed class Adresse
	{
        /// <summary>
        /// Gets or sets die Straße.
        /// </summary>
        [Key(1)]
        public string Strasse { get; set; }

        /// <summary>
        /// Gets or sets die Hausnnummer.
        /// </summary>
        [Key(2)]
        public int? Hausnummer { get; set; }

        /// <summary>
        /// Gets or sets den Hausnummernzusatz.
        /// </summary>
        [Key(3)]
        public string Hausnummernzusatz { get; set; }

        /// <summary>
        /// Gets or sets den Ort.
        /// </summary>
        [Key(4)]
        public string Ort { get; set; }

        /// <summary>
        /// Gets or sets die Postleitzahl.
        /// </summary>
        [Key(5)]
        public string Plz { get; set; }

        /// <summary>
        /// Gets or sets den hausnummerntext.
        /// </summary>
        [Key(6)]
        public string HausnummernText { get; set; }

        /// <inheritdoc />
        public override string ToString()
        {
            return $"{OrtString} - {StrasseString}";
        }

        /// <summary>
        /// Gets Ortstring - Plz Ort.
        /// </summary>
        [IgnoreMember]
        public string OrtString
        {
            // A null Plz or Ort leaves an extra space. For example, only Ort "Wien" gives " Wien".
            get { return Plz + " " + Ort; }
        }

        /// <summary>
        /// Gets Strasse Hausnummer HausnrText Hausnrzusatz.
        /// </summary>
        [IgnoreMember]
        public string StrasseString
        {
            // Empty parts still keep their separating spaces. For example, "Hauptstr" with number
            // 5 and nothing else gives "Hauptstr 5  ".
            get { return $"{Strasse} {Hausnummer} {HausnummernText} {Hausnummernzusatz}"; }
        }
    }
}
