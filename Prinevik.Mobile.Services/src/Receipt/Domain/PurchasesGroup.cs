/*
 * Groups purchases into a list under a month-year heading, one group per heading.
 */
namespace Prinevik.Mobile.Services.Receipt.Domain;

public sealed class PurchasesGroup : List<Purchase>
{
    public string KaufdatumMonatJahr { get; set; }

    public PurchasesGroup(string kaufdatumMonatJahr, List<Purchase> purchases)
        : base(purchases)
    {
        // The base constructor has already copied the purchases. A null or empty heading is then
        // rejected by the assert.
        Diagnostics.Assert.NotNullOrEmpty(kaufdatumMonatJahr, nameof(kaufdatumMonatJahr));
        KaufdatumMonatJahr = kaufdatumMonatJahr;
    }
}
