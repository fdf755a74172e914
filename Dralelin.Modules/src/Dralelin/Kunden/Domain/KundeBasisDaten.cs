/*
 * Pairs a customer's full display name with the key that identifies the customer.
 */
using Dralelin.Modules.VertriebsSystem;

namespace Dralelin.Kunden.Domain;

public sealed class KundeBasisDaten
{
    public string FullName { get; set; }
    public KundeKey Key { get; set; }
}
