namespace Prinevik.Mobile.Services.MaaS.Models;

/// <summary>
/// Fahrplanzeitoptionen
/// </summary>
public enum FahrplanzeitTyp
{
    /// <summary>
    /// Die Zeitangabe beschreibt die gewünschte Abfahrtszeit, bzw., wenn
    /// nur der Ort angegeben ist, die ab kommende Fahrplanauskunft
    /// </summary>
    Abfahrt,
    /// <summary>
    /// Die Zeitangabe beschreibt die gewünschte Ankunftszeit, bzw. wenn nur
    /// der Ort angegeben ist, die bis ankommende Fahrplanauskunft.
    /// </summary>
    Ankunft
}

/// <summary>
/// Gehgeschwindigkeiten
/// </summary>
public enum Gehgeschwindigkeit
{
    /// <summary>
    /// Sehr langsam
    /// </summary>
    SehrLangsam,

    /// <summary>
    /// Langsam
    /// </summary>
    Langsam,
    
    /// <summary>
    /// Normal
    /// </summary>
    Normal,
    
    /// <summary>
    /// Schnell
    /// </summary>
    Schnell
}

/// <summary>
/// Verkehrsmittel-Typen
/// </summary>
public enum Verkehrsmittel
{
    /// <summary>
    /// Fernzug
    /// </summary>
    Fernzug,
    
    /// <summary>
    /// Regionalzug
    /// </summary>
    Regionalzug,
    
    /// <summary>
    /// S-Bahn
    /// </summary>
    SBahn,
    
    /// <summary>
    /// Straßenbahn
    /// </summary>
    Strassenbahn,
    
    /// <summary>
    /// Bus
    /// </summary>
    Bus,
    
    /// <summary>
    /// Bedarfsverkehr
    /// </summary>
    Bedarfsverkehr,
    
    /// <summary>
    /// Faehre
    /// </summary>
    Faehre,
}
