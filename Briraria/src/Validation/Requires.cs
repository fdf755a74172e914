using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace Briraria.Validation;

/// <summary>
/// Thrown by Requires when a requirement fails; Assert raises AssertionException instead, so
/// callers can tell argument errors from internal assertion failures.
/// </summary>
public sealed class RequirementException : Exception
{
    /// <summary>
    /// Initialisiert eine neue Instanz der <see cref="RequirementException"/>-Klasse.
    /// </summary>
    public RequirementException()
    {
    }

    /// <summary>
    /// Initialisiert eine neue Instanz der <see cref="RequirementException"/>-Klasse
    /// mit einer Fehlermeldung.
    /// </summary>
    /// <param name="message">Die Fehlermeldung.</param>
    public RequirementException(string message) : base(message)
    {
    }

    /// <summary>
    /// Initialisiert eine neue Instanz der <see cref="RequirementException"/>-Klasse
    /// mit einer Fehlermeldung und einer inneren Ausnahme.
    /// </summary>
    /// <param name="message">Die Fehlermeldung.</param>
    /// <param name="innerException">Die innere Ausnahme.</param>
    public RequirementException(string message, Exception innerException) : base(message, innerException)
    {
    }
}

/// <summary>
/// Enthält Methoden, die überprüfen, ob die Bedingungen in Methoden
/// außerhalb des Bereichs der Zuweisungs- oder Fehlerbehandlungstests
/// zutreffen. Die Bedingungstests bleiben immer aktiv.
/// </summary>
public static class Requires
{
    /// <summary>
    /// Prüft, ob eine Anforderungsbedingung erfüllt ist.
    /// </summary>
    /// <param name="condition">Die zu prüfende Bedingung.</param>
    /// <param name="message">Die anzuzeigende Nachricht bei Nicht-Erfüllung.</param>
    public static void That([DoesNotReturnIf(false)] bool condition, string message)
    {
        // Fail never returns, so a false condition always ends in a RequirementException.
        if (!condition)
        {
            Fail(message);
        }
    }

    /// <summary>
    /// Prüft, ob ein Objekt nicht <see langword="null"/> ist.
    /// </summary>
    /// <typeparam name="T">Der Typ des Objekts.</typeparam>
    /// <param name="obj">Das zu prüfende Objekt.</param>
    /// <param name="argumentName">Der Name des Arguments.</param>
    public static void NotNull<T>([NotNull] T obj, string argumentName) where T : class
    {
        // With [NotNull] and DoesNotReturnIf on That, the compiler treats obj as non-null after
        // this call returns.
        That(obj != null, argumentName + " must not be null.");
    }

    /// <summary>
    /// Prüft, ob ein nullbarer Wert nicht <see langword="null"/> ist.
    /// </summary>
    /// <typeparam name="T">Der Typ des nullbaren Werts.</typeparam>
    /// <param name="obj">Der zu prüfende nullbare Wert.</param>
    /// <param name="argumentName">Der Name des Arguments.</param>
    public static void NotNull<T>([NotNull] T? obj, string argumentName) where T : struct
    {
        That(obj.HasValue, argumentName + " must not be null.");
    }

    /// <summary>
    /// Prüft, ob ein String nicht <see langword="null"/>, leer oder nur Leerzeichen ist.
    /// </summary>
    /// <param name="value">Der zu prüfende String.</param>
    /// <param name="argumentName">Der Name des Arguments.</param>
    public static void NotNullOrWhiteSpace(string value, string argumentName)
    {
        That(!string.IsNullOrWhiteSpace(value), argumentName + " must not be null,  empty or whitespace.");
    }

    /// <summary>
    /// Prüft, ob die Länge eines Strings maximal so groß ist wie angegeben.
    /// </summary>
    /// <param name="maxLength">Maximalwert.</param>
    /// <param name="value">Wert.</param>
    /// <param name="argumenteName">Argumentenname.</param>
    public static void StringLength(int maxLength, string value, string argumenteName)
    {
        // A minimum of 0 means only the upper bound is checked; an empty string passes.
        StringLength(0, maxLength, value, argumenteName);
    }

    /// <summary>
    /// Prüft, ob die Länge eines Strings zwischen den angegebenen minimum und maximum liegt.
    /// </summary>
    /// <param name="minLength">Minimalwert.</param>
    /// <param name="maxLength">Maximalwert.</param>
    /// <param name="value">Wert.</param>
    /// <param name="argumenteName">Argumentenname.</param>
    public static void StringLength(int minLength, int maxLength, string value, string argumenteName)
    {
        // These checks guard this method's own arguments and raise AssertionException, while a
        // length outside the range raises RequirementException.
        Diagnostics.Assert.NotNull(value);
        Diagnostics.Assert.NotNull(argumenteName);
        Diagnostics.Assert.That(minLength <= maxLength, "mintLength must be smaller or equal maxLength");
        // Both bounds are inclusive: with 2 and 5, "ab" and "abcde" pass and "a" fails.
        That(value.Length >= minLength && value.Length <= maxLength,
             "Stringlength of " + argumenteName + " must be larger or equal to minLength:" + minLength +
             " and smaller or equal to maxLength:" + maxLength);
    }

    [DoesNotReturn]
    private static void Fail(string failedMessage, params object[] args)
    {
        // The message goes through string.Format with the current culture even when no arguments
        // are given.
        throw new RequirementException(string.Format(CultureInfo.CurrentCulture, failedMessage, args));
    }
}
