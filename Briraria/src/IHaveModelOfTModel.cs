/*
 * Typed variant of IHaveModel. Its Model hides the object-typed one, so implementers supply both.
 */
namespace Briraria;

public interface IHaveModel<TModel> : IHaveModel
{
    new TModel Model { get; set; }
}
