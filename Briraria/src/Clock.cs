/*
 * Routes Now, UtcNow and Today through one shared, replaceable clock, which starts as the system
 * clock.
 */
using System;

namespace Briraria
{
    public static class Clock
    {
        private static IClock clock = new DefaultClock();

        public static IClock Instance
        {
            get { return clock; }
            set
            {
                // Rejecting null means the static readers never dereference a null clock.
                if (value == null)
                {
                    throw new ArgumentNullException(nameof(value));
                }

                clock = value;
            }
        }

        public static DateTime Now => clock.Now;
        public static DateTime UtcNow => clock.UtcNow;
        public static DateTime Today => clock.Today;
    }
}
