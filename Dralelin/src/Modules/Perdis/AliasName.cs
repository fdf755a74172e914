/*
 * Turns a data record into an alias-name entity, copies it, and identifies it by Id together with
 * MandantId.
 */
using Dralelin.Modules.DatenBroadcaster;
using Dralelin.Modules.Stammdaten;

namespace Dralelin.Modules.Perdis;

public class AliasName : IStammdatenEntity, IDatenBroadcasterEntity, Briraria.ICloner<AliasName> {
    public int Id { get; set; }

    public int MandantId { get; set; }

    public string Bezeichnung { get; set; }

    public string TableName => "STA_AliasName";

    public System.DateTime? SynchronizationsZeitpunkt { get; set; }

    /// <summary>
    /// The casts throw if a column holds a null or another type; SynchronizationsZeitpunkt is left
    /// unset here.
    /// </summary>
    public IStammdatenEntity CreateEntity(Dralelin.Infrastructure.DataObjects.IDataRecord record) {
        return new AliasName {
            Id = (int)record.GetColumnValue("AliasName_Id"),
            MandantId = (int)record.GetColumnValue("Mandant_Id"),
            Bezeichnung = (string)record.GetColumnValue("Bezeichnung")
        };
    }

    public AliasName DeepClone() {
        return new AliasName {
            Id = Id,
            MandantId = MandantId,
            Bezeichnung = Bezeichnung,
            SynchronizationsZeitpunkt = SynchronizationsZeitpunkt
        };
    }

    /// <summary>
    /// Throws InvalidCastException if entity is not an AliasName.
    /// </summary>
    public bool HasEqualId(IDatenBroadcasterEntity entity) => Id == ((AliasName)entity).Id && MandantId == ((AliasName)entity).MandantId;
}
