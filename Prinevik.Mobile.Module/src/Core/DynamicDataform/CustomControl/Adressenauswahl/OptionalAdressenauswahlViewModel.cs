namespace Prinevik.Mobile.Module.Core.DynamicDataform.CustomControl.Adressenauswahl
{
    /// <summary>
    /// ViewModel für eine optionale Adressauswahl, bei der nicht alle Felder erforderlich sind.
    /// </summary>
    public sealed class OptionalAdressenauswahlViewModel : AdressenauswahlViewModel
    {
        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="OptionalAdressenauswahlViewModel"/> Klasse.
        /// </summary>
        public OptionalAdressenauswahlViewModel()
        {
            // Only the required flag differs from the base view model; all other behaviour is
            // inherited.
            IsRequired = false;
        }
    }
}
