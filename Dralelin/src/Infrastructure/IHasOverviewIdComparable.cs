/*
 * Contravariant id check of this object against an overview of type TOverview.
 */
namespace Dralelin.Infrastructure
{
    public interface IHasOverviewIdComparable<in TOverview>
    {
        bool IdEquals(TOverview overview);
    }
}
