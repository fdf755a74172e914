/*
 * Identifies an account by name within a tenant; MessagePack keys 0 and 1 fix the field order on
 * the wire.
 */
using MessagePack;

namespace Dralelin.Modules.AccessControl
{
    [MessagePackObject]
    public sealed class MandantenSeparatedAccountIdentifier
    {
        [Key(0)]
        public string AccountName { get; set; }

        [Key(1)]
        public int MandantId { get; set; }

        public override string ToString() {
            return $"AccountName: {AccountName} Mandant: {MandantId}";
        }
    }
}
