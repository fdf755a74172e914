/*
 * Names the SAM for a key file request; SamNummer is required, and MD5 carries 32 as both its
 * maximum and minimum length.
 */
using Briraria.Domain.Annotations;

#nullable enable

namespace Dralelin.Modules.MobileTerminal.Sams
{
    public sealed class LoadKeyFileRequest
    {
        [LocalizedRequiredAttribute]
        public string? SamNummer { get; set; }

        [LocalizedStringLength(32, MinimumLength = 32)]
        public string? MD5 { get; set; }
    }
}
