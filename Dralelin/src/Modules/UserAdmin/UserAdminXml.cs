/*
 * Serializable shape for the read time, inspectors and clients. Unlike the view model, the lists
 * are not created here, so they stay null until assigned.
 */
namespace Dralelin.Modules.UserAdmin
{
    using System;
    using System.Collections.Generic;

    using Dralelin.Modules.FahrausweisPrueferVerwaltung;

    [Serializable]
    public sealed class UserAdminXml
    {
        public DateTime ReadTime { get; set; }

        public List<FahrausweisPruefer> FahrausweisPruefer { get; set; }

        public List<FahrausweisPrueferMandant> Mandanten { get; set; }
    }
}
