/*
 * Builds a predefined service remark entity from a database record and lets the data broadcaster
 * match two of them by Id and MandantId.
 */
using System;
using Dralelin.Infrastructure.DataObjects;
using Dralelin.Modules.DatenBroadcaster;
using Dralelin.Modules.Stammdaten;

namespace Dralelin.Modules.Perdis;

[Serializable]
public sealed class VordefinierteDienstBemerkung : IStammdatenEntity, IDatenBroadcasterEntity
{
    public string TableName => "PERDIS_VordefinierteDienstBemerkung";

    public DateTime? SynchronizationsZeitpunkt { get; set; }

    public int Id { get; set; }

    public int MandantId { get; set; }

    public bool Aktiv { get; set; }

    public string? Text { get; set; }

    public IStammdatenEntity CreateEntity(IDataRecord record)
    {
        // Reads four columns, and SynchronizationsZeitpunkt is left null.
        return new VordefinierteDienstBemerkung
        {
            Id = (int)record.GetColumnValue("VordefinierteDienstBemerkung_Id"),
            MandantId = (int)record.GetColumnValue("Mandant_Id"),
            Aktiv = (bool)record.GetColumnValue("Aktiv"),
            Text = (string)record.GetColumnValue("Text"),
        };
    }

    public bool HasEqualId(IDatenBroadcasterEntity entity)
    {
        // The argument must be a VordefinierteDienstBemerkung or the cast throws. The class has no
        // Equals override, so plain equality stays by reference.
        return Id == ((VordefinierteDienstBemerkung)entity).Id && MandantId == ((VordefinierteDienstBemerkung)entity).MandantId;
    }
}
