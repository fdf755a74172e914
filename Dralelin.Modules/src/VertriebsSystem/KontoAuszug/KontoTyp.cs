/*
 * Lists the account kinds used for statements. Unbekannt is 0 and so the default value.
 */
using Dralelin.Modules.VertriebsSystem;

namespace Dralelin.Modules.VertriebsSystem.KontoAuszug;

public enum KontoTyp
{
    Unbekannt,
    Abo,
    Ebe,
    VertriebsStelle,
    SachKonto,
    MitbuchKonto
};
