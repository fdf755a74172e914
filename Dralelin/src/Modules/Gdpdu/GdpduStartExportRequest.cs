/*
 * Request to start an export, identified by a Guid. Optional From and To dates may stay null, and
 * a flag asks for anonymized output. The parameterless constructor leaves every value at its
 * default.
 */
namespace Dralelin.Modules.Gdpdu
{
    #region Using directives

    using System;

    #endregion

    public sealed class GdpduStartExportRequest
    {
        public Guid RequestId { get; set; }

        public DateTime? DatumVon { get; set; }

        public DateTime? DatumBis { get; set; }

        public bool Anonym { get; set; }

        public GdpduStartExportRequest()
        {
        }

        public GdpduStartExportRequest(Guid requestId, DateTime? datumVon, DateTime? datumBis, bool anonym)
        {
            RequestId = requestId;
            DatumVon = datumVon;
            DatumBis = datumBis;
            Anonym = anonym;
        }
    }
}
