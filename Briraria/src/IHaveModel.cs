/*
 * Exposes a settable model typed as object.
 */
namespace Briraria;

public interface IHaveModel
{
    object Model { get; set; }
}
