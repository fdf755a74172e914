/*
 * Empty class with no members, so its instances carry no data.
 */
namespace Dralelin.Modules.VertriebsSystem.EBE
{
    public sealed class EbeVorfallPkm
    {
    }
}
