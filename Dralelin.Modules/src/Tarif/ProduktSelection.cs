/*
 * An int-keyed code and long-text entry with no members of its own.
 */
namespace Dralelin.Modules.Tarif;

public sealed class ProduktSelection : CodeLongTextEntity<int>
{
}
