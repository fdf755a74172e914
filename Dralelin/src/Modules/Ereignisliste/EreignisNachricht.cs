using System;
using System.Collections.Generic;
using System.Linq;
using Dralelin.Communication;
using MessagePack;

namespace Dralelin.Modules.Ereignisliste
{
    /// <summary>
    /// EreignisNachricht
    /// </summary>
    [MessagePackObject(keyAsPropertyName: false)]
    public sealed class EreignisNachricht : IEquatable<EreignisNachricht>
    {
        public EreignisNachricht()
        {
        }

        /// <summary>
        /// Keeps the given list itself, so later changes by the caller show up in this message.
        /// </summary>
        public EreignisNachricht(
            DralelinModule moduleName,
            string? subModuleName,
            List<NachrichtEigenschaft> properties)
        {
            ModuleName = moduleName;
            SubModuleName = subModuleName;
            Eigenschaften = properties;
        }

        /// <summary>
        /// Name match ignores case; the first match wins when a name appears twice, and null is
        /// returned when none matches. Throws if Eigenschaften is still null.
        /// </summary>
        public string? GetEigenschaft(string name) =>
            Eigenschaften.Find(x => x.Name.Equals(name, StringComparison.OrdinalIgnoreCase))?.Wert;

        /// <summary>
        /// Each value is turned into text with ToString; a null value stays null. A tuple with a
        /// null name yields a property that later makes GetEigenschaft throw.
        /// </summary>
        public static EreignisNachricht Create(DralelinModule moduleName, string? subModuleName, (string, object)[] eigenschaften) =>
            new()
            {
                ModuleName = moduleName,
                SubModuleName = subModuleName,
                Eigenschaften = eigenschaften.Select(e => new NachrichtEigenschaft { Name = e.Item1, Wert = e.Item2?.ToString() })
                    .ToList()
            };


        /// <summary>
        /// ModuleName
        /// </summary>
        [Key(0)]
        public DralelinModule ModuleName { get; set; }

        /// <summary>
        /// SubModuleName
        /// </summary>
        [Key(1)]
        public string? SubModuleName { get; set; }

        /// <summary>
        /// Eigenschaften der Nachricht
        /// </summary>
        [Key(2)]
        public List<NachrichtEigenschaft> Eigenschaften { get; set; } = null!;


        /// <summary>
        /// Equality looks only at module and submodule, with the submodule compared ignoring case,
        /// so messages with different properties count as equal.
        /// </summary>
        public bool Equals(EreignisNachricht? other) =>
            other is not null &&
            ModuleName == other.ModuleName &&
            string.Equals(SubModuleName, other.SubModuleName, StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// The hash ignores the case of SubModuleName, as Equals does, so "A" and "a" hash alike in a
        /// set or dictionary.
        /// </summary>
        public override int GetHashCode() => HashCode.Combine(ModuleName, SubModuleName == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(SubModuleName));

        public static bool operator ==(EreignisNachricht left, EreignisNachricht right) =>
            EqualityComparer<EreignisNachricht>.Default.Equals(left, right);
        public static bool operator !=(EreignisNachricht left, EreignisNachricht right) => !(left == right);

        /// <summary>
        /// kein Vergleich der Eigenschaften, da beim Erstellen einer neuen EreignisNachricht die Eigenschaften zur Nachricht hinzugefügt werden und der Hash nicht neu geprüft wird
        /// </summary>
        /// <inheritdoc/>
        public override bool Equals(object? obj) => Equals(obj as EreignisNachricht);
    }
}
