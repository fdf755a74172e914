using Dralelin.Infrastructure.DataObjects;

namespace Dralelin.Modules.Stammdaten
{
    /// <summary>
    /// Schnittstelle einer Domain-Objektes, die für eine Persistierung in die Stammdaten notwendig sind
    /// </summary>
    public interface IStammdatenEntity
    {
        /// <summary>
        /// Tabellenname des Domain-Objektes
        /// </summary>
        string TableName { get; }

        /// <summary>
        /// Erstellt ein vollständig gefülltes Domain-Objekt anhand der Liste der Datenbank-Eigenschaften
        /// </summary>
        /// <param name="record">Liste von Eigenschaften eines Datenbankeintrags</param>
        /// <returns>Neues vollständig beschriebene Domain-Objekt, das in der Datenbank hinterlegt ist</returns>
        IStammdatenEntity CreateEntity(IDataRecord record);

    }
}
