using System.Runtime.CompilerServices;

namespace Dralelin.Infrastructure.Database
{
    /// <summary>
    /// Ermöglicht Datenbankschlüsseln den Tuple des Schlüssels anzugeben.
    /// </summary>
    public interface ICompositeKeyTupleConvertible
    {
        /// <summary>
        /// Gibt den Schlüssel als Tuple zurück.
        /// </summary>
        ITuple GetKeyAsTuple();

        /// <summary>
        /// Gibt den Schlüssel als Array zurück.
        /// </summary>
        object[] GetKeyAsArray()
        {
            // Copies the key parts in tuple order. A key with three parts gives an array of length
            // 3 with element 0 being the first part.
            ITuple tuple = GetKeyAsTuple();
            var result = new object[tuple.Length];

            for (int i = 0; i < tuple.Length; i++)
            {
                result[i] = tuple[i];
            }

            return result;
        }
    }
}
