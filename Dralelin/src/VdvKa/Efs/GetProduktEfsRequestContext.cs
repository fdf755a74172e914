/*
 * Pairs a product subscription id with a TarifExterneDaten payload.
 */
using System;

namespace Dralelin.VdvKa.Efs;

public sealed class GetProduktEfsRequestContext
{
    public Int32 ProduktAboId { get; set; }

    public TarifExterneDaten ExterneDaten { get; set; }
}
