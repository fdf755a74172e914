/*
 * Pairs a code of caller-chosen type TCode with a string Description.
 */
namespace Dralelin.Infrastructure
{
    public interface ICodeLongTextEntity<TCode>
    {
        TCode Code { get; set; }
        string Description { get; set; }
    }
}
