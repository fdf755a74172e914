/*
 * NDEF record type-name formats, numbered 0 to 7 like the NDEF type name format field.
 */
namespace Prinevik.Mobile.Hardware.Services.Shared;

public enum NFCNdefTypeFormat
{
        Empty = 0,
        WellKnown = 1,
        Mime = 2,
        Uri = 3,
        External = 4,
        Unknown = 5,
        Unchanged = 6,
        Reserved = 7,
}
