/*
 * Sorts personalization types into static entitlements and print-at-home barcodes.
 */
namespace Dralelin.Modules.Tarif;

public static class ProduktPersonalisierungsTypExtensions
{
    public static bool IstStatischeBerechtigung(this ProduktPersonalisierungsTyp personalisierungAls)
    {
        // Range test on the enum's numeric values: any value from Summenkarte to
        // NxMarktkarteMitSchmuckband inclusive counts, so renumbering or inserting members changes
        // the result.
        return personalisierungAls is
            >= ProduktPersonalisierungsTyp.Summenkarte and
            <= ProduktPersonalisierungsTyp.NxMarktkarteMitSchmuckband;
    }

    public static bool IstPrintAtHome(this ProduktPersonalisierungsTyp personalisierungAls)
    {
        return personalisierungAls == ProduktPersonalisierungsTyp.UicBarcodeAlsPrintAtHome ||
               personalisierungAls == ProduktPersonalisierungsTyp.VdvBarcodeAlsPrintAtHome;
    }
}
