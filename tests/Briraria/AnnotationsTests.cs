/*
 * Checks the Briraria validation attributes through the standard Validator, which reports every
 * failing attribute when validateAllProperties is true. Form has one property per attribute, and
 * its defaults pass. Each case changes one value and expects exactly that member to fail. The
 * asserted texts are the German messages the attributes produce.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;
using Briraria.Domain.Annotations;
using Xunit;

namespace Tests.Briraria;

public class AnnotationsTests
{
    public class Form
    {
        /// <summary>
        /// The default "Abo" passes: it is three characters, within 2 to 5, and has no leading or
        /// trailing whitespace.
        /// </summary>
        [LocalizedRequired, LocalizedStringLength(5, MinimumLength = 2), NoLeadingTrailingWhitespace]
        public string? Name { get; set; } = "Abo";

        [LocalizedRange(1, 10)] public int Anzahl { get; set; } = 5;

        [NullableIntRange(0, 99)] public int? Nummer { get; set; }

        [Regex(@"\d{3}", "Drei Ziffern", RegexOptions.None)] public string? Code { get; set; }

        [LessThanOrEqualTo(nameof(GueltigBis))] public DateTime? GueltigAb { get; set; }

        [GreaterThanOrEqualTo(nameof(GueltigAb))] public DateTime? GueltigBis { get; set; }

        public bool MitBank { get; set; }

        [RequiredIf(nameof(MitBank))] public string? Iban { get; set; }
    }

    public class BadFlagForm
    {
        public string? Flag { get; set; }

        [RequiredIf(nameof(Flag))] public string? Iban { get; set; }
    }

    private static List<ValidationResult> Validate(object form)
    {
        var results = new List<ValidationResult>();
        Validator.TryValidateObject(form, new ValidationContext(form), results, validateAllProperties: true);
        return results;
    }

    /// <summary>
    /// Flattens the results into one entry per member named by each failing result.
    /// </summary>
    private static string[] Failing(object form) => Validate(form).SelectMany(r => r.MemberNames).ToArray();

    [Fact]
    public void FieldRulesAcceptGoodValuesAndRejectBadOnes()
    {
        Assert.Empty(Failing(new Form { Nummer = 0, Code = "123", Anzahl = 10 }));
        // An empty Code is accepted although the pattern wants three digits. The null Nummer and
        // the null dates pass in every case.
        Assert.Empty(Failing(new Form { Code = "" }));

        Assert.Equal(new[] { "Name" }, Failing(new Form { Name = null }));
        Assert.Equal(new[] { "Name" }, Failing(new Form { Name = "Abonnent" }));
        Assert.Equal(new[] { "Name" }, Failing(new Form { Name = " Abo" }));
        Assert.Equal("Das Feld Name muss mindestens 2 und darf höchstens 5 Zeichen lang sein.",
            Validate(new Form { Name = "A" }).Single().ErrorMessage);
        Assert.Equal("Das Feld Anzahl muss zwischen 1 und 10 liegen.", Validate(new Form { Anzahl = 11 }).Single().ErrorMessage);
        Assert.Equal(new[] { "Nummer" }, Failing(new Form { Nummer = 100 }));
        // Both 1234 and x123 fail, so the pattern must cover the whole value, not just a part of
        // it.
        Assert.Equal(new[] { "Code" }, Failing(new Form { Code = "1234" }));
        Assert.Equal(new[] { "Code" }, Failing(new Form { Code = "x123" }));
    }

    [Fact]
    public void CrossPropertyRulesLookAtTheOtherProperty()
    {
        var day = new DateTime(2026, 1, 1);
        Assert.Empty(Failing(new Form { GueltigAb = day, GueltigBis = day }));
        // A null GueltigBis leaves the comparison out, so an open end is valid.
        Assert.Empty(Failing(new Form { GueltigAb = day, GueltigBis = null }));
        // One reversed pair fails both attributes, each naming its own property, in declaration
        // order.
        Assert.Equal(
            new[] { "Das Feld GueltigAb muss kleiner oder gleich als GueltigBis sein.", "Das Feld GueltigBis muss größer oder gleich als GueltigAb sein." },
            Validate(new Form { GueltigAb = day.AddDays(1), GueltigBis = day }).Select(r => r.ErrorMessage));

        Assert.Empty(Failing(new Form { MitBank = false, Iban = null }));
        Assert.Empty(Failing(new Form { MitBank = true, Iban = "DE12" }));
        // A blank Iban counts as missing when MitBank is true.
        Assert.Equal(new[] { "Iban" }, Failing(new Form { MitBank = true, Iban = " " }));
        // Pointing RequiredIf at a string property throws instead of yielding a validation result.
        Assert.Throws<InvalidOperationException>(() => Validate(new BadFlagForm { Flag = "ja" }));
    }
}
