using System.Collections.Generic;
using Briraria.Collections;

namespace Dralelin.Communication
{
    /// <summary>
    ///     Interface, welches eine API zum konvertieren von Key-Value Werten eines Query-Strings zur Verfügung stellt.
    /// </summary>
    public interface IQueryStringConverter
    {
        /// <summary>
        ///     Konvertiert die <paramref name="parameters"/> zu einer MultiMap.
        /// </summary>
        /// <param name="parameters">Die zu konvertierenden Parameter.</param>
        /// <returns>Die konvertierten Parameter.</returns>
        FastMultiMap<string, string> ConvertQueryStringParameters(IEnumerable<KeyValuePair<string, object>> parameters);

        /// <summary>
        ///     Konvertiert einen Schlüssel und einen Wert in einem String.
        /// </summary>
        /// <param name="parameter">Der zu konvertierende Schlüssel und dazugehöriger Wert.</param>
        /// <returns>Konvertierter Schlüssel und Wert.</returns>
        KeyValuePair<string, string> ConvertQueryStringParameter(KeyValuePair<string, object> parameter);
    }
}
