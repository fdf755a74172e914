/*
 * Mobile platform identifiers; Unknown is the zero default, so an unset value reads as Unknown.
 */
namespace Prinevik.Mobile.Services.Metadata.Domain;
public enum Platform
{
    Unknown,
    Android,
    IOS
}
