/*
 * Partner subtype with no fields of its own. Its Clone override keeps the runtime type.
 */
namespace Dralelin.Modules.VertriebsSystem.EBE
{
    public sealed class EbeVorfallWohnhaftBei : EbeVorfallPartner
    {
        public override EbeVorfallPartner Clone()
        {
            var result = new EbeVorfallWohnhaftBei();
            this.SetupClone(result);
            return result;
        }
    }
}
