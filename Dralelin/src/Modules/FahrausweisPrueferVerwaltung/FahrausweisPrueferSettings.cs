/*
 * Holds a password as a byte array. Dispose overwrites every byte with zero so its contents do not
 * outlive the object; a null array is skipped.
 */
namespace Dralelin.Modules.FahrausweisPrueferVerwaltung
{
    using System;

    public sealed class FahrausweisPrueferSettings : IDisposable
    {
        public byte[] FahrausweisprueferStandardPasswort { get; set; }

        public void Dispose()
        {
            if (this.FahrausweisprueferStandardPasswort != null)
            {
                Array.Clear(this.FahrausweisprueferStandardPasswort, 0, this.FahrausweisprueferStandardPasswort.Length);
            }
        }
    }
}
