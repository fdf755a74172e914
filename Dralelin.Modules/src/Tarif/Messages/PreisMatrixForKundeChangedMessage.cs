/*
 * Immutable message carrying a changed price-matrix entry: version id, customer key, product
 * number and the customer's own share in euro cents. All four are set once in the constructor and
 * have no setters.
 */
using Dralelin.Modules.VertriebsSystem;

namespace Dralelin.Modules.Tarif.Messages;

public sealed class PreisMatrixForKundeChangedMessage
{
    public int VersionId { get; }

    public KundeKey KundeKey { get; }

	public int ProduktNr { get; }

	public int EigenanteilInEuroCent { get; }

    public PreisMatrixForKundeChangedMessage(int versionId, KundeKey kundeKey, int produktNr, int eigenanteilInEuroCent)
	{
        VersionId = versionId;
        KundeKey = kundeKey;
		ProduktNr = produktNr;
		EigenanteilInEuroCent = eigenanteilInEuroCent;
	}
}
