/*
 * Holds a user's version, project, timestamp, user name, NT roles and privilege tokens, with short
 * XML names for the serialized form. Copy gives a new record with its own role list, and ToString
 * formats the fields for logging.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Xml.Serialization;
using Dralelin.Infrastructure.Configuration;
using Dralelin.Modules.AccessControl;
using Dralelin.AccessControl;

namespace Dralelin.Authorization
{
    /// <summary>
    /// Berechtigungen des angemeldeten Benutzers (Win-Benutzer oder LocalDB)
    /// </summary>
    [Serializable]
    [XmlRoot("PERMISSIONS")]
    public sealed class PermissionsRecord
    {
        /// <summary>
        /// The short attribute and element names (V, K, DN, U, R) fix the XML shape, so renaming
        /// them stops older XML from mapping onto these properties.
        /// </summary>
        [XmlAttribute("V")]
        public string VorsystemVersion { get; set; }

        [XmlAttribute("K")]
        public ProjectName ProjectName { get; set; }

        [XmlAttribute("DN")]
        public DateTime DateNow { get; set; }

        [XmlElement("U")]
        public string User { get; set; }

        /// <summary>
        /// NT Rollen des Anwenders (Windows Benutzer, NTLM)
        /// </summary>
        [XmlElement("R")]
        public List<string> NtlmRoles { get; set; }

        /// <summary>
        /// Berechtigungstoken des Anwenders
        /// </summary>

        public Berechtigung[] Privileges { get; set; } = Array.Empty<Berechtigung>();

        /// <summary>
        /// NtlmRoles starts as an empty list, so Copy can call ToList on it unless a caller has set
        /// it to null.
        /// </summary>
        public PermissionsRecord()
        {
            NtlmRoles = new List<string>();
        }

        /// <summary>
        /// Erstellt eine neue Copy
        /// </summary>
        /// <returns></returns>
        public PermissionsRecord Copy()
        {
            // The role list is cloned, but the Privileges array reference is shared, so changes to
            // its elements show in both records.
            return new PermissionsRecord
            {
                VorsystemVersion = VorsystemVersion,
                ProjectName = ProjectName,
                DateNow = DateNow,
                User = User,
                NtlmRoles = NtlmRoles.ToList(),
                Privileges = Privileges
            };
        }

        public override string ToString()
        {
            // Uses the current culture, so DateNow's text differs between machines, and Privileges
            // is not included.
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, "DralelinVersion={0} Kunde={1} DateNow={2} User={3} Roles={4}", VorsystemVersion, ProjectName, DateNow, User, NtlmRoles != null ? string.Join(", ", NtlmRoles) : "null");
        }
    }
}
