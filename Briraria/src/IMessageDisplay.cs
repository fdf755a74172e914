/*
 * Declares the dialogs the app can show: info, warning and error messages, yes/no and
 * yes/no/cancel questions, list picks, text, numeric and decimal input, and a dynamic dialog.
 * Every method returns void, so answers come back only through the action callbacks.
 */
using Briraria.Messages;

namespace Briraria;

public interface IMessageDisplay
{
    void ShowInfo(String message);
    void ShowInfo(String title, String message, Action action = null, Boolean isCancelable = true);
    void ShowWarn(String message);
    void ShowWarn(String title, String message, Boolean isCancelable = true);
    void ShowWarn(String title, String message, Boolean closePreviousDialog, Boolean isCancelable = true);
    void ShowWarn(string title, string message, int timeoutMs);
    /// <summary>
    /// The button labels default to the German Ja and Nein; pass other strings to change them.
    /// </summary>
    void ShowYesNo(String title, String message, Func<bool, bool> action, Boolean isCancelable = true, String yesButtonText = "Ja", String noButtonText = "Nein");
    /// <summary>
    /// Here the callback takes bool?, whereas ShowYesNo passes a plain bool, which leaves room for
    /// a third answer.
    /// </summary>
    void ShowYesNoAndCancel(String title, String message, Func<bool?, bool> action, Boolean isCancelable = true);
    void ShowError(String message);
    void ShowInfo(String message, Int32 timeoutMilliSeconds);
    void ShowInfo(String title, String message, Int32 timeoutMilliSeconds);
    void ShowInfo(String title, String message, Int32 timeoutMs, String backgroundColorHex, String textColorHex);
    void HideInfo();
    void ShowListView(String title, IList<String> items, Action<String> action);
    void ShowTextInput(String title, String hint, Action<String> action);
    void ShowNumericTextInput(String title, String hint, Action<String> action, String infoText = null, Boolean hasCancelbutton = true);
    void ShowDecimalTextInput(String title, String hint, Action<String> action, String infoText = null, Boolean hasCancelbutton = true);
    void ShowMessageScreen(DynamicDialog dynamicDialog);
}
