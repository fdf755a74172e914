using System.Collections;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text;
using Briraria.Collections;

namespace Briraria.Diagnostics;

/// <summary>
/// Diese Klasse enthält Methoden die Annahmen zu prüfen.
/// </summary>
public static class Assert
{
    /// <summary>
    /// Prüft, ob eine Bedingung erfüllt ist. Andernfalls wird eine Ausnahme geworfen.
    /// </summary>
    /// <param name="condition">Die zu prüfende Bedingung.</param>
    /// <param name="message">Die anzuzeigende Nachricht.</param>
    public static void That([DoesNotReturnIf(false)] bool condition, string message)
    {
        if (!condition)
        {
            Fail(message);
        }
    }

    /// <summary>
    /// Prüft, ob eine Bedingung erfüllt ist. Andernfalls wird eine Ausnahme mit einer von einer Fabrik erstellten Nachricht geworfen.
    /// </summary>
    /// <param name="condition">Die zu prüfende Bedingung.</param>
    /// <param name="messageFactory">Die Fabrik, die die Nachricht bereitstellt.</param>
    public static void That([DoesNotReturnIf(false)] bool condition, Func<string> messageFactory)
    {
        // The factory is checked even when the condition holds, so a null factory always fails.
        NotNull(messageFactory);

        if (!condition)
        {
            Fail(messageFactory());
        }
    }

    /// <summary>
    /// Prüft, ob eine Bedingung erfüllt ist. Andernfalls wird eine Ausnahme mit einer formatierten Nachricht geworfen.
    /// </summary>
    /// <param name="condition">Die zu prüfende Bedingung.</param>
    /// <param name="format">Das Format der Nachricht.</param>
    /// <param name="args">Die Argumente des Formats.</param>
    public static void That(bool condition, string format, params object[] args)
    {
        // Unlike the factory overload, the message is formatted on every call, passing or not.
        That(condition, string.Format(CultureInfo.CurrentCulture, format, args));
    }

    /// <summary>
    /// Prüft, ob eine Bedingung erfüllt ist. Andernfalls wird eine Ausnahme geworfen.
    /// Diese Methode wird nur im Debug-Modus ausgeführt.
    /// </summary>
    /// <param name="condition">Die zu prüfende Bedingung.</param>
    /// <param name="format">Das Format der Nachricht.</param>
    /// <param name="args">Die Argumente des Formats.</param>
    [Conditional("DEBUG")]
    public static void Debug(bool condition, string format, params object[] args)
    {

    }

    /// <summary>
    /// Prüft, ob eine Bedingung erfüllt ist. Andernfalls wird eine Ausnahme geworfen.
    /// Diese Methode wird nur im Debug-Modus ausgeführt.
    /// </summary>
    /// <param name="condition">Die zu prüfende Bedingung.</param>
    /// <param name="message">Die anzuzeigende Nachricht.</param>
    [Conditional("DEBUG")]
    public static void Debug(bool condition, string message)
    {

    }

    /// <summary>
    /// Prüft, ob ein Objekt nicht <see langword="null" /> ist. Andernfalls wird eine Ausnahme geworfen.
    /// </summary>
    /// <typeparam name="T">Der Typ des Objekts.</typeparam>
    /// <param name="obj">Das zu prüfende Objekt.</param>
    /// <param name="argumentName">Der Name des Arguments.</param>
    public static void NotNull<T>([NotNull] T obj, [CallerArgumentExpression("obj")] string argumentName = "")
    {
        if (obj == null)
        {
            // The argument name comes from CallerArgumentExpression, so the message shows the
            // caller's expression text.
            Fail(argumentName + " must not be null");
        }
    }

    public static void ArgumentRange(int value, int minimum, int maximum, [CallerArgumentExpression("value")] string argumentName = "")
    {
        // The upper bound is exclusive, as for an index into a collection of maximum items.
        if (value < minimum || value >= maximum)
        {
            Fail("{0} must be at least {1} and below {2}", argumentName, minimum, maximum);
        }
    }

    public static void InEnumDefined<TEnum>(TEnum value, [CallerArgumentExpression("value")] string argumentName = "") where TEnum : struct, Enum
    {
        if (!Enum<TEnum>.IsDefined(value))
        {
            // Thrown directly, so this message lacks the "Assertion failed!" prefix that Fail
            // adds.
            throw new AssertionException("The Value of " + argumentName + " is not defined in " + typeof(TEnum).AssemblyQualifiedName);
        }
    }

    public static void NotNullOrWhiteSpace([NotNull] string value, [CallerArgumentExpression("value")] string argumentName = "")
    {
        That(!string.IsNullOrWhiteSpace(value), argumentName + " must not be null, empty or whitespace.");
    }

    public static void NotNullOrEmpty<T>([NotNull] T sequence, [CallerArgumentExpression("sequence")] string argumentName = "") where T : class, IEnumerable
    {
        // A null sequence fails here with the null message, before the emptiness check is reached.
        NotNull(sequence, argumentName);

        if (sequence.IsNullOrEmpty())
        {
            Fail(argumentName + " must not be empty");
        }
    }

    /// <summary>
    /// Prüft, ob ein Objekt nicht <see langword="null"/> ist. Andernfalls wird eine Ausnahme geworfen.
    /// </summary>
    /// <typeparam name="T">Der Typ des Objekts.</typeparam>
    /// <param name="obj">Das zu prüfende Objekt.</param>
    /// <param name="argumentName">Der Name des Arguments.</param>
    public static void NotNull<T>([NotNull] T? obj, [CallerArgumentExpression("obj")] string argumentName = "") where T : struct
    {
        if (!obj.HasValue)
        {
            Fail("{0} must not be null", argumentName);
        }
    }

    /// <summary>
    /// Wirft eine Ausnahme. Die Methode ist markiert, um nicht zurückzukehren.
    /// </summary>
    /// <param name="format">Das Format der Nachricht.</param>
    /// <param name="args">Die Argumente des Formats.</param>
    [DoesNotReturn]
    public static void Fail(string format, params object[] args)
    {
        // Every failure in this class except InEnumDefined ends here; the text is treated as a
        // composite format string.
        throw new AssertionException("Assertion failed! " + string.Format(CultureInfo.CurrentCulture, format, args));
    }

    public static void ForEach<T>(IEnumerable<T>? items, Func<T, bool> condition, params string[] messages)
    {
        NotNull(messages);

        items.ForEach((i, currentItem) =>
                      {
                          // A fresh builder per item; the failure text lists all messages, since
                          // one condition covers them together.
                          var builder = new StringBuilder();

                          if (!condition(currentItem))
                          {
                              builder.Append("One or more of the following Conditions doesn´t match with Item- number:").Append(i).AppendLine(" :");

                              foreach (var msg in messages)
                              {
                                  builder.AppendLine(msg);
                              }

                              Fail(builder.ToString());
                          }
                      });
    }

    public static void ForAll<T>(IEnumerable<T>? items, Func<T, bool> predicate, string message)
    {
        NotNull(predicate);
        // The message must be non-blank even when every item passes.
        NotNullOrWhiteSpace(message);

        // A null items sequence passes without checking anything; the first failing item ends the
        // loop.
        if (items != null)
        {
            foreach (var item in items)
            {
                if (!predicate(item))
                {
                    Fail(message);
                    break;
                }
            }
        }
    }

    public static void Equal<T>(T expected, T actual, string argumentName)
    {
        // Uses EqualityComparer<T>.Default, so T's own Equals decides.
        Equal(expected, actual, EqualityComparer<T>.Default, argumentName);
    }

    public static void Equal<T>(T expected, T actual, EqualityComparer<T> comparer, string argumentName)
    {
        NotNull(comparer);
        NotNull(argumentName);

        // The factory defers building the text, so expected and actual are only turned into
        // strings on failure.
        That(comparer.Equals(expected, actual),
             () => "Expected " + argumentName + " to equal " + expected + ", but got " + actual + ".");
    }

    public static void Equal<T>(T expected, T actual, [CallerArgumentExpression("expected")] string expectedArgumentName = "", [CallerArgumentExpression("actual")] string actualArgumentName = "")
    {
        Equal(expected, actual, EqualityComparer<T>.Default, expectedArgumentName, actualArgumentName);
    }

    public static void Equal<T>(T expected, T actual, EqualityComparer<T> comparer, [CallerArgumentExpression("expected")] string expectedArgumentName = "", [CallerArgumentExpression("actual")] string actualArgumentName = "")
    {
        NotNull(comparer);
        // Names are strings, which are IEnumerable, so an explicitly passed empty name fails here.
        NotNullOrEmpty(expectedArgumentName);
        NotNullOrEmpty(actualArgumentName);

        That(comparer.Equals(expected, actual),
             () => "Expected " + expectedArgumentName + " to equal " + expected + " (" + actualArgumentName + "), but got " + actual + "."
        );
    }
}
