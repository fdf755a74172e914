/*
 * Binds a payment terminal to a duty with a connection token and binding time, and embeds the
 * terminal's data. DeepClone, Equals and GetHashCode walk the terminal field by field instead of
 * relying on SixPayTerminal, which defines no equality of its own, so a clone compares equal to
 * its source.
 */
using Dralelin.Modules.WL.Dienstplan;
using Briraria;
using MessagePack;
using System;

namespace Dralelin.Modules.WL.PayTerminal;

[MessagePackObject(true)]
public sealed class PayTerminalBindung : ICloner<PayTerminalBindung>, IEquatable<PayTerminalBindung>
{
	public Guid PayTerminalId { get; set; }
	/// <summary>
	/// These start as null only to satisfy nullability. DienstKey and PayTerminal must be assigned
	/// before DeepClone or Equals, and PayTerminal before GetHashCode, because those methods
	/// dereference them.
	/// </summary>
	public DienstKey DienstKey { get; set; } = null!;
	public string VerbindungsToken { get; set; } = null!;
    public DateTime BindungsZeitpunkt { get; set; }

	public SixPayTerminal PayTerminal { get; set; } = null!;

    public PayTerminalBindung DeepClone()
    {
        return new PayTerminalBindung
        {
            PayTerminalId = PayTerminalId,
            DienstKey = DienstKey.DeepClone(),
            VerbindungsToken = VerbindungsToken,
            BindungsZeitpunkt = BindungsZeitpunkt,
            PayTerminal = new()
            {
                Id = PayTerminal.Id,
                QrCodeUid = PayTerminal.QrCodeUid,
                Geraetenummer = PayTerminal.Geraetenummer,
                Bezeichnung = PayTerminal.Bezeichnung,
                Aktiv = PayTerminal.Aktiv
            }
        };
    }

    public bool Equals(PayTerminalBindung? other)
    {
	    return other is not null &&
	           PayTerminalId == other.PayTerminalId &&
	           DienstKey.Equals(other.DienstKey) &&
	           VerbindungsToken == other.VerbindungsToken &&
	           BindungsZeitpunkt == other.BindungsZeitpunkt &&
	           PayTerminal.Id == other.PayTerminal.Id &&
	           PayTerminal.QrCodeUid == other.PayTerminal.QrCodeUid &&
	           PayTerminal.Geraetenummer == other.PayTerminal.Geraetenummer &&
	           PayTerminal.Bezeichnung == other.PayTerminal.Bezeichnung &&
	           PayTerminal.Aktiv == other.PayTerminal.Aktiv;
    }

    public override bool Equals(object? obj)
    {
	    // The type pattern returns false for null or any other type before the typed overload
	    // runs.
	    return obj is PayTerminalBindung other && Equals(other);
    }

    public override int GetHashCode()
    {
	    var hashCode = new HashCode();
	    hashCode.Add(PayTerminalId);
	    hashCode.Add(DienstKey);
	    hashCode.Add(VerbindungsToken);
	    hashCode.Add(BindungsZeitpunkt);
	    hashCode.Add(PayTerminal.Id);
	    hashCode.Add(PayTerminal.QrCodeUid);
	    hashCode.Add(PayTerminal.Geraetenummer);
	    hashCode.Add(PayTerminal.Bezeichnung);
	    hashCode.Add(PayTerminal.Aktiv);
	    return hashCode.ToHashCode();
    }
}
