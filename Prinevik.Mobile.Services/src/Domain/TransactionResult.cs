/*
 * Holds the RPC transaction id, which must be set when the object is created.
 */
using System.ComponentModel.DataAnnotations;

namespace Prinevik.Mobile.Services.Domain;

public sealed class TransactionResult
{
    /// <summary>
    /// Die RPC-TransaktionsId
    /// </summary>
    public required string TransactionId { get; set; }
}
