using System;

namespace Dralelin.WL.KassabuchVerwaltung
{
    /// <summary>
    /// This is the input for cancelling a surcharge. The surcharge is found by its identifier
    /// together with the payment slip number of the cash book entry.
    /// </summary>
    public sealed class MehrgebuehrStornoContext
    {
        /// <summary>
        /// RelationshipKey der zu stornierenden Mehrgebühr.
        /// </summary>
        public required Guid MehrgebuehrId { get; set; }
            
        /// <summary>
        /// Kassabucheintrag, welcher die Mehrgebühr enthalten hat.
        /// </summary>
        public required string ErlagscheinNummer { get; set; }
        
        /// <summary>
        /// Zeitpunkt der Stornierung
        /// </summary>
        public required DateTime StornoZeitpunkt { get; set; }
        
        /// <summary>
        /// Optionaler Kommentar für den Storno.
        /// </summary>
        public string StornoKommentar { get; set; }
    }
}
