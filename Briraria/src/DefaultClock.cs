/*
 * Reads the system clock on every access, so values are never cached.
 */
using System;

namespace Briraria
{
    public sealed class DefaultClock : IClock
    {
        public DateTime Now => DateTime.Now;
        public DateTime UtcNow => DateTime.UtcNow;
        public DateTime Today => DateTime.Today;
    }
}
