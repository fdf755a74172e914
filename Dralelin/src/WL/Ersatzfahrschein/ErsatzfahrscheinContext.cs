/*
 * Holds the data for issuing a replacement ticket and for cancelling one, as two property bags
 * with no logic of their own. Members marked required must be set in the object initializer; the
 * others keep their defaults (0, false, null or the enum's zero value) unless set.
 */
using System;
using Dralelin.Modules.WL.Dienstplan;
using Dralelin.WL.Haltestellen;
using Dralelin.WL.Stammdaten;

namespace Dralelin.WL.Ersatzfahrschein
{
    /// <summary>
    /// Issuing record; ErsatzfahrscheinId together with SerienNummer identifies the ticket, as in
    /// the cancellation context below.
    /// </summary>
    public sealed class ErsatzfahrscheinAusgabeContext
    {
        /// <summary>
        /// Taetigkeitskey der DurchgefuehrteTaetigkeit, in welche der Fahrschein eingetragen warde
        /// </summary>
        public required Guid DurchgefuehrteTaetigkeitId { get; set; }
            
        public required DienstKey DienstKey { get; set; }
            
        /// <summary>
        /// Seriennummer
        /// </summary>
        public required string SerienNummer { get; set;  }
            
        /// <summary>
        /// ErsatzfahrscheinId
        /// </summary>
        public required int ErsatzfahrscheinId { get; set;  }
            
        /// <summary>
        /// Preis in Cent
        /// </summary>
        public int PreisInCent { get; set; }
            
        /// <summary>
        /// These passenger details are optional, so if left unset they stay false and 0, and an
        /// unset age cannot be told from an age of 0.
        /// </summary>
        public bool IstHalbpreis { get; set; }
            
        public int Alter {get; set;  }
            
        public WlGeschlecht Geschlecht {get; set;  }
            
        /// <summary>
        /// VorfallGrundId
        /// </summary>
        public required int VorfallGrundId {get; set;  }
            
        /// <summary>
        /// Not required, so it keeps the zero value of VergabeStatus unless the caller sets it.
        /// </summary>
        public Scheine.VergabeStatus Status {get; set;  }
            
        /// <summary>
        /// Ausgabezeitpunkt
        /// </summary>
        public required DateTime AusgabeZeitpunkt { get; set;  }
            
        /// <summary>
        /// Bemerkung
        /// </summary>
        public string Kommentar { get; set;  }
            
        public required WlHaltestellenStandort Standort { get; set;  }
    }

    public sealed class ErsatzfahrscheinStornoContext
    {
        /// <summary>
        /// Seriennummer
        /// </summary>
        public required string SerienNummer { get; set;  }
            
        /// <summary>
        /// ErsatzfahrscheinId
        /// </summary>
        public required int ErsatzfahrscheinId { get; set;  }
            
        /// <summary>
        /// Storno-Zeitpunkt
        /// </summary>
        public required DateTime StornoZeitpunkt { get; set;  }
            
        /// <summary>
        /// Optional, so it stays null when no remark is given.
        /// </summary>
        public string StornoKommentar { get; set;  }
    }
}
