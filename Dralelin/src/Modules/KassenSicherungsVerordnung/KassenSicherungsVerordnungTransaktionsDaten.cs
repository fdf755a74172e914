/*
 * Transaction data pairing a TransaktionId with a TseId and that device's details (serial number,
 * signature algorithm, time format, encoding, public key, certificate, ClientId). It also holds
 * the Tse_ values recorded for the transaction: number, start and end time, Vorgangsart, Sigz, Sig
 * and Log.
 */
namespace Dralelin.Modules.KassenSicherungsVerordnung;

public sealed class KassenSicherungsVerordnungTransaktionsDaten
{
    public string TransaktionId { get; set; }

    public int TseId { get; set; }

    public string Seriennummer { get; set; }

    public string SignaturAlgorithmus { get; set; }

    public string Zeitformat { get; set; }

    public string Encoding { get; set; }

    public string PublicKey { get; set; }

    public string Zertifikat { get; set; }

    public string ClientId { get; set; }

    public int Tse_Nummer { get; set; }

    public DateTime Tse_Start { get; set; }

    public DateTime Tse_Ende { get; set; }

    public string Tse_Vorgangsart { get; set; }

    public int Tse_Sigz { get; set; }

    public string Tse_Sig { get; set; }

    public string Tse_Log { get; set; }
}
