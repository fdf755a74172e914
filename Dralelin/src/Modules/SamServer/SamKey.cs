/*
 * Plain settable holder for a SamId, LoadKeyZaehler, Sfi, RecordNr, KID, KV, OrgId, NutzungsLimit
 * and NutzungsSequenzZaehler. ToString renders all nine properties as name:value pairs.
 */
namespace Dralelin.Modules.SamServer;

public sealed class SamKey
{
    public string SamId { get; set; }
    public uint LoadKeyZaehler { get; set; }
    public byte Sfi { get; set; }
    public int RecordNr { get; set; }
    public byte KID { get; set; }
    public byte KV { get; set; }
    public ushort OrgId { get; set; }
    public uint NutzungsLimit { get; set; }
    public uint NutzungsSequenzZaehler { get; set; }

    public override string ToString()
    {
        return
            $"SamKey( SamId:{SamId}, LoadKeyZaehler:{LoadKeyZaehler}, Sfi:{Sfi}, RecordNr:{RecordNr}, KID:{KID}, KV:{KV}, OrgId:{OrgId}, NutzungsLimit:{NutzungsLimit}, NutzungsSequenzZaehler:{NutzungsSequenzZaehler})";
    }
}
