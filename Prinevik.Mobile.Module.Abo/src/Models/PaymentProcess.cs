/*
 * The two payment process kinds: PSP and SEPA direct debit.
 */
using System.Diagnostics.CodeAnalysis;

namespace Prinevik.Mobile.Module.Abo.Models
{
    public enum PaymentProcess
    {
        PSP,
        SEPA
    }
}
