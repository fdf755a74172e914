/*
 * Wraps one subscription customer as the single member of subscription data.
 */
namespace Prinevik.Mobile.Module.Abo.Models
{
    public sealed class AboDaten
    {
        public AboKunde AboKunde { get; set; }
    }
}
