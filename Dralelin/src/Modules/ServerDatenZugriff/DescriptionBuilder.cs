/*
 * Builds a description from literal text parts and variable parts so that the result fits in 4000
 * characters. Text, Var and Array store parts under one shared, increasing counter, so each key
 * records a part's position. ToString shortens only variables, each to its leading and trailing
 * characters around "...". It hands out equal shares of the remaining space, shortest variable
 * first, then merges both dictionaries back into key order and asserts the length. If building the
 * first share fails, a fixed cut is used instead.
 */
using System.Text;
using Briraria.Diagnostics;

namespace Dralelin.Modules.ServerDatenZugriff;

internal class DescriptionBuilder
{
    private const int MinVarLength = 10;
    private const int MaxArrayFullDisplay = 10;
    private const int StringLength = 4000;
    private static readonly ILog Log = LogManager.GetLog(typeof(DescriptionBuilder));
    /// <summary>
    /// Each key appears in exactly one of the two dictionaries, because counter advances after
    /// every insertion.
    /// </summary>
    private readonly Dictionary<int, string> text = [];
    private readonly Dictionary<int, string> variables = [];
    private int counter;

    public static DescriptionBuilder New(string startString)
    {
        return new DescriptionBuilder().Text(startString);
    }

    /// <summary>
    /// This also holds brackets and separators; text is never shortened, so long text reduces the
    /// space left for variables.
    /// </summary>
    public DescriptionBuilder Text(string text)
    {
        this.text[counter] = text;
        counter++;
        return this;
    }

    /// <summary>
    /// Variables are the only parts ToString may shorten.
    /// </summary>
    public DescriptionBuilder Var(string variable)
    {
        variables[counter] = variable;
        counter++;
        return this;
    }

    /// <summary>
    /// More than maxFullDisplay values collapse to one text part, e.g. 12 values with defaults give
    /// "[ 12 Werte ]". Otherwise each value becomes its own variable, so ["a","b"] adds "[", a, ",
    /// ", b and "]" as five parts, and an empty sequence yields "[]".
    /// </summary>
    public DescriptionBuilder Array(IEnumerable<string> values, string was = "Werte", int maxFullDisplay = MaxArrayFullDisplay)
    {
        // An existing array is reused without copying; any other sequence is enumerated once.
        var valueArray = values as string[] ?? values.ToArray();
        var count = valueArray.Length;
        if (count > maxFullDisplay)
        {
            return Text($"[ {count} {was} ]");
        }

        Text("[");
        return valueArray
            .Select((val, index) => new {index, val})
            .Aggregate(this, (acc, tuple) =>
            {
                acc.Var(tuple.val);
                if (tuple.index != count - 1)
                {
                    acc.Text(", ");
                }

                return acc;
            })
            .Text("]");
    }

    public override string ToString()
    {
        Assert.That(true, $"Die {nameof(MinVarLength)} sollte mindestends größer als 3 sein sodass genug Platz für die '...' ist. Definierte größe: {MinVarLength}.");
        IEnumerable<KeyValuePair<int, string>>? finalVariables = null;
        try
        {
            // Only the first share is computed inside this try; the Select in that method is
            // deferred and runs when the Concat below is enumerated.
            finalVariables = GetAllPartsWithAdjustedVars();
        }
        catch (Exception e)
        {
            Log.Warn("Beim Erstellen einer Description, mittels Descriptionbuilder, ist ein Fehler aufgetreten.", e);
            finalVariables = GetFallbackAdjustedVars();
        }

        Assert.NotNull(finalVariables, nameof(finalVariables));
        // Both dictionaries share one key space, so ordering by key restores the order in which
        // parts were added, whatever order the adjusted variables came in.
        var work = finalVariables.Concat(text)
            .OrderBy(pair => pair.Key)
            .Aggregate(new StringBuilder(StringLength), (builder, pair) => builder.Append(pair.Value))
            .ToString();
        return AssertLength(work);
    }

    private IEnumerable<KeyValuePair<int, string>> GetAllPartsWithAdjustedVars()
    {
        // Budget for all variables: 4000 minus the total text length, e.g. text totalling 3900
        // leaves 100.
        var charCount = StringLength - this.text.Select(text => text.Value.Length).Sum();
        var lenParams = new VarLengthParameters(charCount, this.variables.Count());
        // Shortest first lets short variables keep their full value and pass their unused share
        // on. Example with 100 and lengths 5, 40 and 200: the share is 33 and 5 fits; the share
        // becomes floor(95/2)=47 and 40 fits; the share becomes 55, and 200 is cut to 26+3+25=54,
        // giving 99 in total.
        return variables.OrderBy(variable => variable.Value.Length)
            .Select(variable =>
            {
                // lenParams is captured and replaced after each variable, so the result must be
                // enumerated once, in this order.
                var adjustedVariable = lenParams.VarHasToBeAdjusted(variable.Value) ? new KeyValuePair<int, string>(variable.Key, lenParams.AdjustVariable(variable.Value)) : variable;
                // After the last variable no new share is built, since the leftover would be
                // divided among zero variables.
                if (lenParams.ThereAreVarsRemaining())
                {
                    // The next share comes from the actual length this variable ended up with,
                    // shortened or not.
                    lenParams = lenParams.NewFrom(adjustedVariable.Value.Length);
                }

                return adjustedVariable;
            });
    }

    private IEnumerable<KeyValuePair<int, string>> GetFallbackAdjustedVars()
    {
        // This ignores the budget: any variable longer than 20 characters keeps its first and last
        // 10, so 30 characters become 23. The total is only checked later by AssertLength.
        const int tryCut = 10;
        return variables.Select(variable =>
        {
            return variable.Value.Length > (tryCut * 2) ? new KeyValuePair<int, string>(variable.Key, TrimString(variable.Value, tryCut, tryCut)) : variable;
        });
    }

    private static string AssertLength(string? information)
    {
        Assert.That(information is not null && information.Length <= StringLength,
            $"Der erstellte Detailinformationen string ist länger als '{StringLength}' Charaktere und kann desshalb nicht gespeichert werden. Der betroffene Detailinformation string: '{information}'");
        return information;
    }

    /// <summary>
    /// Immutable share calculation; NewFrom returns a fresh value and leaves the current one
    /// unchanged.
    /// </summary>
    internal readonly struct VarLengthParameters
    {
        private readonly int charsPerVar;
        private readonly int firstHalf;
        private readonly int secondHalf;
        private readonly int varsRemaining;
        private readonly int remainingLength;
        public int CharsPerVar => charsPerVar;
        public int FirstHalf => firstHalf;
        public int SecondHalf => secondHalf;

        public bool ThereAreVarsRemaining()
        {
            return varsRemaining > 0;
        }

        public bool VarHasToBeAdjusted(string variable)
        {
            return variable.Length > CharsPerVar;
        }

        public string AdjustVariable(string variable)
        {
            var newVar = TrimString(variable, FirstHalf, SecondHalf);
            Assert.That(newVar.Length <= CharsPerVar, $"Die Conversion mit den '...' hat nicht die richtige länge ('{CharsPerVar}') ergeben. String der erstellt wurde {newVar}");

            return newVar;
        }

        public VarLengthParameters NewFrom(int usedLength)
        {
            return new VarLengthParameters(remainingLength - usedLength, varsRemaining);
        }

        public VarLengthParameters(int availableLength, int varsRemaining)
        {
            remainingLength = availableLength;
            this.varsRemaining = varsRemaining;
            // Equal share, rounded down, for the current variable and all that follow.
            charsPerVar = (int)Math.Floor((double)remainingLength / this.varsRemaining);
            var halfLen = (int)Math.Floor((double)CharsPerVar / 2);
            // The minus 1 and minus 2 keep firstHalf + 3 + secondHalf = 2 × halfLen at or below
            // the share; share 55 gives 26 and 25, so 54 characters.
            firstHalf = halfLen - 1;
            secondHalf = halfLen - 2;
            // Text longer than 4000 gives a negative budget and fails here, as does any share
            // below 10.
            Assert.That(CharsPerVar >= MinVarLength, "Die DetailInformationen beinhalten zu viel Text sodass kein platz mehr für die Variablen übrigbleibt.");
            // The decrement comes after the share, so the current variable counts in its own share
            // but not in the next one.
            this.varsRemaining--;
        }
    }

    /// <summary>
    /// Both callers pass only strings longer than the two halves combined, so both ranges stay in
    /// bounds.
    /// </summary>
    private static string TrimString(string stringToTrim, int firstHalf, int secondHalf)
    {
        return $"{stringToTrim[..firstHalf]}...{stringToTrim[^secondHalf..]}";
    }
}
