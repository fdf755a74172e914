/*
 * Treats two user groups as equal when their Id values match and hashes by Id alone, so groups can
 * be deduplicated or used as keys by identity whatever their other fields hold.
 */
using System.Collections.Generic;

using Briraria.Diagnostics;

namespace Dralelin.Modules.AccessControl {
    public sealed class BenutzerGruppeEqualityComparer : IEqualityComparer<BenutzerGruppe> {
        public bool Equals(BenutzerGruppe x, BenutzerGruppe y) {
            Assert.NotNull(x, "x");
            Assert.NotNull(y, "y");

            return x.Id == y.Id;
        }

        public int GetHashCode(BenutzerGruppe obj) {
            Assert.NotNull(obj, "obj");

            return obj.Id.GetHashCode();
        }
    }
}
