/*
 * Request type with no properties; callers pass it without any data.
 */
namespace Dralelin.Modules.Erhebung;

public sealed class GetExportRequest
{
}
