/*
 * Clock whose three readings are set by hand and stay fixed until changed.
 */
using System;

namespace Briraria
{
    public sealed class FakeClock : IClock
    {
        public DateTime Now { get; set; }

        public DateTime UtcNow { get; set; }

        public DateTime Today { get; set; }

        public FakeClock()
        {
            // NOP
        }

        public FakeClock(DateTime now)
        {
            Now = now;
            // UtcNow gets the same value, with no time-zone conversion.
            UtcNow = now;
            Today = now.Date;
        }
    }
}
