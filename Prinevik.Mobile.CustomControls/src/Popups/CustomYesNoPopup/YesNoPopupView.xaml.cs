using CommunityToolkit.Maui.Views;

namespace Prinevik.Mobile.CustomControls.Popups.CustomYesNoPopup
{
    /// <summary>
    /// Die Klasse zeigt eine Popup-Nachricht an, in der die verfügbaren Optionen angezeigt werden: Ja oder Nein
    /// </summary>
    public partial class YesNoPopupView : Popup
    {
        /// <summary>
        /// Diese Methode initialisiert eine neue Instanz der Klasse "YesNoPopupView", die eine anpassbare Zustimmungsnachricht anzeigt.
        /// </summary>
        /// <param name="viewModel">Benutzerdefinierte Zustimmungsnachricht</param>
        public YesNoPopupView(YesNoPopupViewModel viewModel)
        {
            InitializeComponent();
            // The view model must be set after InitializeComponent so the compiled bindings for
            // width, title, title colour and message resolve against it; the XAML declares
            // x:DataType YesNoPopupViewModel.
            BindingContext = viewModel;
        }

        /// <summary>
        /// Wenn Ja geklickt wird, wird das Popup geschlossen.
        /// </summary>
        /// <param name="sender">Bezieht sich auf das Objekt, das das Ereignis ausgelöst hat</param>
        /// <param name="e">Ereignisdaten, die mit dem Klickereignis verknüpft sind.</param>
        private async void YesButtonClicked(object sender, EventArgs e)
        {
            // True is the result the caller receives for Ja. Closing is the only way out, since
            // tapping outside does not dismiss the popup.
            await CloseAsync(true);
        }

        /// <summary>
        /// Wenn auf die Schaltfläche "Nein" geklickt wird, wird das Popup mit dem Ergebnis "false" geschlossen.
        /// </summary>
        /// <param name="sender">Bezieht sich auf das Objekt, das das Ereignis ausgelöst hat</param>
        /// <param name="e">Ereignisdaten, die mit dem Klickereignis verknüpft sind.</param>
        private async void NoButtonClicked(object sender, EventArgs e)
        {
            // False is returned for Nein.
            await CloseAsync(false);
        }

    }
}
