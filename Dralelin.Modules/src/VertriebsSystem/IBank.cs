/*
 * Exposes a bank account's IBAN and BIC as two settable strings.
 */
namespace Dralelin.Modules.VertriebsSystem;

public interface IBank
{
    string InternationalBankAccountNumber { get; set; }
    string BusinessIdentifierCode { get; set; }
}
