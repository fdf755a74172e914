using Briraria;

namespace Dralelin.Modules.MTStammdaten
{
    /// <summary>
    /// Reasons for account e-mails to mobile terminals. Each code picks the matching template text.
    /// </summary>
    public enum MTAccountEmailGrund
    {
        /// <summary>
        ///     Wird verwendet wenn ein neuer Account (und nicht nur ein neues Passwort) angelegt wird
        /// </summary>
        [EnumCodeLongText("NeuerAccount", "Neuer Account")]
        NeuerAccount,

        /// <summary>
        ///     Wird verwendet wenn der Account deaktiviert wird
        /// </summary>
        [EnumCodeLongText("AccountGeloescht", "Account gelöscht")]
        AccountGeloescht,

        /// <summary>
        ///     Wird verwendet wenn das Passwort eines bestehenden Accounts neu gesetzt wird
        /// </summary>
        [EnumCodeLongText("PasswortGeaendert", "Passwort geändert")]
        PasswortZuruecksetzen
    }
}
