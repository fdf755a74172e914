using Dralelin.Modules.Login;

namespace Dralelin {
    /// <summary>
    /// Steuert die verwendung von Login und Logout im System.
    /// </summary>
    public interface ILoginFeatureConfig {
        LoginTyp LoginTyp { get; }

        string DefaultLoginName { get; }

        /// <summary>
        /// Used together with DefaultLoginName as preset login data.
        /// </summary>
        string DefaultPassword { get; }

        bool UseMandanten { get; }

        /// <summary>
        /// Presumably decides whether Mandants come from configuration; the implementation is not
        /// shown.
        /// </summary>
        bool UseConfigMandanten { get; }

        /// <summary>
        /// The Mandant used when no other is chosen.
        /// </summary>
        Mandant DefaultMandant { get; }

        /// <summary>
        /// Gibt an ob die "OnScreenKeyboard" im Loginscreen verwendet wird.
        /// </summary>
        bool ShowOnScreenKeyboardOnLogin { get; }

        /// <summary>
        /// Flag ob der Logout Button angezeigt werden soll.
        /// </summary>
        bool UseExit { get; }

        /// <summary>
        /// Gibt bei Tabletanwendungen an, ob mittels Barcode das Gerät freigeschaltet werden soll.
        /// </summary>
        bool UseAddimatUsbKellner { get; set; }

        /// <summary>
        /// Gibt bei Tabletanwendungen an, ob ein Offline-Gerät mittels Eingabe von Online-Benutzername und Online-Passwort frei geschaltet werden soll.
        /// </summary>
        bool AllowOfflineModuleOnlineLogin { get; set; }
    }
}
