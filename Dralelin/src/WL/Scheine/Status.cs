/*
 * Holds two status enums, both with explicit values from 0 and short EnumCodeLongText codes. The
 * code mz appears in both but with different numbers, 1 in VergabeStatus and 2 in PaketStatus, so
 * the same code does not mean the same value.
 */
using Briraria;

namespace Dralelin.WL.Scheine
{
    public enum VergabeStatus
    {
        [EnumCodeLongText("erst", "Erlagschein Erstellt")]
        Erstellt = 0,
        [EnumCodeLongText("mz", "Mitarbeiter Zugewiesen")]
        MitarbeiterZugewiesen = 1,
        [EnumCodeLongText("agg", "Ausgegeben")]
        Ausgegeben = 2,
        [EnumCodeLongText("st", "Storniert")]
        Storniert = 3,
        [EnumCodeLongText("agb", "Ausgebucht")]
        Ausgebucht = 4
    }

    public enum PaketStatus
    {
        [EnumCodeLongText("neu", "Paket erstellt")]
        Erstellt = 0,
        [EnumCodeLongText("pool", "Pool Zugewiesen")]
        PoolZugewiesen = 1,
        [EnumCodeLongText("mz", "Mitarbeiter Zugewiesen")]
        MitarbeiterZugewiesen = 2
    }
}
