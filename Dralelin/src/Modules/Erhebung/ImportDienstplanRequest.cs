/*
 * Request data: raw CSV bytes plus MandantId; CsvFile is null until set.
 */
namespace Dralelin.Modules.Erhebung;

public sealed class ImportDienstplanRequest
{
    public byte[] CsvFile { get; set; } = null!;
    public int MandantId { get; set; }
}
