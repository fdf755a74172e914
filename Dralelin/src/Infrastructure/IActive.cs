/*
 * A flag that implementers expose for both reading and writing.
 */
namespace Dralelin.Infrastructure
{
    public interface IActive
    {
        bool IsActive { get; set; }
    }
}
