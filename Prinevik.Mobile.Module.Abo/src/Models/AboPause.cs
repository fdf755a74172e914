/*
 * Holds a subscription pause span; nothing checks that PauseAb precedes PauseBis.
 */
using System;

namespace Prinevik.Mobile.Module.Abo.Models
{
    public sealed class AboPause
    {
        public DateTime PauseAb { get; set; }
        public DateTime PauseBis { get; set; }
    }
}
