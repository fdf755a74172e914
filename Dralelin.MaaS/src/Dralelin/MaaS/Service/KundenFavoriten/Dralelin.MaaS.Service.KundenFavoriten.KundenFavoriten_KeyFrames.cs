/*
 * Declares the favourite types a request can ask for, as Protobuf enum values whose OriginalName
 * attributes keep the wire names.
 */
namespace Dralelin.MaaS.Service.KundenFavoriten
{
    #region Enums

    ///<summary> 
    /// <para>
    /// Angefragte Favoriten-Typen
    /// </para> 
    ///</summary> 
    public enum FavoritenTyp
    {
        /// <summary>
        /// Zero is the Protobuf default, so an unset field reads as FtVerbindungFavoriten.
        /// </summary>
        [global::Google.Protobuf.Reflection.OriginalName("FT_VerbindungFavoriten")] FtVerbindungFavoriten = 0,
        [global::Google.Protobuf.Reflection.OriginalName("FT_ProduktFavoriten")] FtProduktFavoriten = 1,
        [global::Google.Protobuf.Reflection.OriginalName("FT_OrtFavoriten")] FtOrtFavoriten = 2,
    }
    
    #endregion  

}
