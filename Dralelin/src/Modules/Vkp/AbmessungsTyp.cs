/*
 * Dimension kinds with implicit values: Höhe 0, Länge 1, Breite 2.
 */
namespace Dralelin.Modules.Vkp
{
    public enum AbmessungsTyp
    {
        Höhe,
        Länge,
        Breite
    }
}
