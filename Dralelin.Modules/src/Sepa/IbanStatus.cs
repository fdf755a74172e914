/*
 * Immutable result of an IBAN check, holding the validity, a message, the checked IBAN and the
 * country format that was used.
 */
namespace Dralelin.Modules.Sepa;

public sealed class IbanStatus
{
    public bool IsValid { get; }
    public string Message { get; }
    public string Iban { get; }
    public IbanData Schema { get; }

    /// <summary>
    /// The constructor is private, so instances come only from Valid or Invalid, which differ only
    /// in the flag.
    /// </summary>
    private IbanStatus(bool isValid, string message, string iban, IbanData schema)
    {
        IsValid = isValid;
        Message = message;
        Iban = iban;
        Schema = schema;
    }

    public static IbanStatus Valid(string message, string iban, IbanData schema)
    {
        return new IbanStatus(true, message, iban, schema);
    }

    public static IbanStatus Invalid(string message, string iban, IbanData schema)
    {
        return new IbanStatus(false, message, iban, schema);
    }
}
