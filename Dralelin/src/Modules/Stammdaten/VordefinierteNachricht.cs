/*
 * Master-data entity for a predefined message, filled from a database record with its text, type,
 * sort order, user group and the IsApp and IsRegiecenter flags. Two entities count as the same
 * record when both Id and MandantId match.
 */
using System;
using Dralelin.Infrastructure.DataObjects;
using Dralelin.Modules.DatenBroadcaster;

namespace Dralelin.Modules.Stammdaten;

[Serializable]
public class VordefinierteNachricht : IStammdatenEntity
{
    public string TableName => "STA_VordefinierteNachricht";

    public DateTime? SynchronizationsZeitpunkt { get; set; }

    public int Id { get; set; }

    public int MandantId { get; set; }

    public bool Aktiv { get; set; }

    public int SortOrder { get; set; }

    public string? Text { get; set; }

    public string? Typ { get; set; }

    public int BenutzerGruppeId { get; set; }

    public bool IsApp { get; set; }

    public bool IsRegiecenter { get; set; }

    public IStammdatenEntity CreateEntity(IDataRecord record)
    {
        // Reads nine columns into a new base VordefinierteNachricht, and SynchronizationsZeitpunkt
        // stays null.
        return new VordefinierteNachricht
        {
            Id = (int)record.GetColumnValue("VordefinierteNachricht_Id"),
            MandantId = (int)record.GetColumnValue("Mandant_Id"),
            Aktiv = (bool)record.GetColumnValue("Aktiv"),
            SortOrder = (int)record.GetColumnValue("SortOrder"),
            Text = (string)record.GetColumnValue("Text"),
            Typ = (string)record.GetColumnValue("Typ"),
            BenutzerGruppeId = (int)record.GetColumnValue("BenutzerGruppe_Id"),
            IsApp = (bool)record.GetColumnValue("IsApp"),
            IsRegiecenter = (bool)record.GetColumnValue("IsRegiecenter"),
        };
    }

    public bool HasEqualId(IDatenBroadcasterEntity entity)
    {
        // The argument must be a VordefinierteNachricht, otherwise the cast throws
        // InvalidCastException.
        return Id == ((VordefinierteNachricht)entity).Id && MandantId == ((VordefinierteNachricht)entity).MandantId;
    }
}
