/*
 * Bundles organisation, app instance and product subscription ids with a TarifExterneDaten payload
 * for one request.
 */
using System;

namespace Dralelin.VdvKa.Efs;

public sealed class CreateTarifbereichZusatzRequestContext
{
    public UInt16 PvOrgId { get; set; }

    public UInt32 NmAppInstanzNummer { get; set; }

    public UInt16 NmAppInstanzKvpId { get; set; }

    public Int32 ProduktAboId { get; set; }

    public TarifExterneDaten ExterneDaten { get; set; }
}
