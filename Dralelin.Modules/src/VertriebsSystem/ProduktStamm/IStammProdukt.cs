/*
 * Declares a read-only view of a master product: its id, code, name, tariff type, whether it is a
 * third-party product, and its display text.
 */
using Dralelin.Modules.Tarif;
using Briraria;

namespace Dralelin.Modules.VertriebsSystem.ProduktStamm;

public interface IStammProdukt
{
    int ProduktId { get; }
    string Code { get; }

    string Bezeichnung { get; }

    TarifTyp TarifTyp { get; }

    bool IsFremdProdukt { get; }

    string DisplayText { get; }
}
