/*
 * Shared settable fields of the three MacPruefung request contexts: a transaction id, the key id,
 * version and org id, and the raw Transaktion and MacKvp bytes.
 */
namespace Dralelin.Modules.SamServer;

public class MacPruefungRequestContext
{
    public long TransaktionId { get; set; }
    public byte KeyId { get; set; }
    public byte KeyVersion { get; set; }
    public ushort KeyOrgId { get; set; }
    public byte[] Transaktion { get; set; }
    public byte[] MacKvp { get; set; }
}
