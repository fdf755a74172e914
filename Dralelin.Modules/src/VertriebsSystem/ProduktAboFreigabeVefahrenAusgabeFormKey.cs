namespace Dralelin.Modules.VertriebsSystem;

using System;
using System.Runtime.CompilerServices;
using Infrastructure.Database;
using MessagePack;

/// <summary>
/// Enthält den Schlüssel für <see cref="ProduktAboFreigabeVefahrenAusgabeForm" />.
/// </summary>
public sealed class ProduktAboFreigabeVefahrenAusgabeFormKey : IEquatable<ProduktAboFreigabeVefahrenAusgabeFormKey>, ICompositeKeyTupleConvertible
{
    /// <summary>
    /// Ruft die ID des Produktes ab oder legt sie fest.
    /// </summary>
    public Int32 ProduktAboId { get; set; }
    
    /// <summary>
    /// Ruft die ID des Freigabeverfahrens ab oder legt sie fest.
    /// </summary>
    public String FreigabeVerfahrenId { get; set; } = String.Empty;
    
    /// <summary>
    /// Ruft die ID des Mandanten ab oder legt sie fest.
    /// </summary>
    public Int32 MandantId { get; set; }
    
    /// <summary>
    /// Ruft die ID der Ausgabeform ab oder legt sie fest.
    /// </summary>
    public Int32 AusgabeFormId { get; set; }

    /// <summary>
    /// Ruft die ID der Version dieses Verfahrens ab oder legt sie fest.
    /// </summary>
    public Int32 VersionId { get; set; }
    
    /// <summary>
    /// Erstellt eine neue Instanz dieser Komponente.
    /// </summary>
    /// <param name="produktAboId">ID des Produktes.</param>
    /// <param name="freigabeVerfahrenId">ID des Freigabeverfahrens.</param>
    /// <param name="mandantId">ID des Mandanten.</param>
    /// <param name="ausgabeFormId">ID der Ausgabeform.</param>
    /// <param name="versionId">ID der Version.</param>
    public ProduktAboFreigabeVefahrenAusgabeFormKey(Int32 produktAboId, String freigabeVerfahrenId, Int32 mandantId, Int32 ausgabeFormId, Int32 versionId)
    {
        // FreigabeVerfahrenId takes the argument as given, so passing null replaces the empty
        // default with null; Equals and GetHashCode still work, because string == and
        // HashCode.Combine both accept null.
        ProduktAboId = produktAboId;
        FreigabeVerfahrenId = freigabeVerfahrenId;
        MandantId = mandantId;
        AusgabeFormId = ausgabeFormId;
        VersionId = versionId;
    }
    
    /// <summary>
    /// Erstellt eine neue Instanz dieser Komponente.
    /// </summary>
    public ProduktAboFreigabeVefahrenAusgabeFormKey() { }

    /// <summary>
    /// Stellt fest, ob dieser Schlüssel mit einem anderen Schlüssel gleich ist.
    /// </summary>
    /// <param name="other">Der mit Schlüssel zu vergleichende Schlüssel.</param>
    /// <returns>
    /// <c>true</c>, Wenn der angegebene Parameter gleich ist, andernfalls <c>false</c>.
    /// </returns>
    public Boolean Equals(ProduktAboFreigabeVefahrenAusgabeFormKey? other)
    {
        // Returns false when other is null. This is an overload, so the == inside it resolves to
        // the overloaded operator, which then calls back into Equals(right) only when left is not
        // null, so there is no infinite recursion.
        if (other == null)
        {
            return false;
        }

        // FreigabeVerfahrenId is compared ordinally and case-sensitively by the string ==
        // operator; the other four parts are plain integer comparisons. GetHashCode, GetKeyAsTuple
        // and this method must all use the same five fields in step.
        return ProduktAboId == other.ProduktAboId
               && FreigabeVerfahrenId == other.FreigabeVerfahrenId
               && MandantId == other.MandantId
               && AusgabeFormId == other.AusgabeFormId
               && VersionId == other.VersionId;
    }

    /// <summary>
    /// Gibt an, ob die Angegeben Parameter gleich sind.
    /// </summary>
    /// <param name="left">Das erste zu vergleichende Objekt.</param>
    /// <param name="right">Das zweite zu vergleichende Objekt.</param>
    /// <returns><c>true</c>, wenn die beide Parameter gleich sind.</returns>
    public static Boolean operator ==(ProduktAboFreigabeVefahrenAusgabeFormKey? left, ProduktAboFreigabeVefahrenAusgabeFormKey? right)
    {
        // Two null keys count as equal and a single null key never equals a non-null one; the
        // is-pattern avoids calling this overloaded operator again.
        if (left is null)
        {
            return right is null;
        }

        return left.Equals(right);
    }

    /// <summary>
    /// Gibt an, ob die Angegeben Parameter ungleich sind.
    /// </summary>
    /// <param name="left">Das erste zu vergleichende Objekt.</param>
    /// <param name="right">Das zweite zu vergleichende Objekt.</param>
    /// <returns><c>true</c>, wenn die beide Parameter gleich sind.</returns>
    public static Boolean operator !=(ProduktAboFreigabeVefahrenAusgabeFormKey? left, ProduktAboFreigabeVefahrenAusgabeFormKey? right)
    {
        return !(left == right);
    }

    /// <summary>
    /// Bestimmt, ob dieses Objekt mit dem angegebenen Objekt gleich ist.
    /// </summary>
    /// <param name="obj">Das mit diesem Objekt zu vergleichende Objekt.</param>
    /// <returns>
    /// <c>true</c>, Wenn die angegebenen Objekt gleich ist, andernfalls <c>false</c>.
    /// </returns>
    public override Boolean Equals(Object? obj) =>
        // ReSharper disable once AssignNullToNotNullAttribute
        Equals(obj as ProduktAboFreigabeVefahrenAusgabeFormKey);

    /// <summary>
    /// Dient als HashCode.
    /// </summary>
    /// <returns>Die HashCode.</returns>
    public override Int32 GetHashCode() => HashCode.Combine(ProduktAboId, FreigabeVerfahrenId, MandantId, AusgabeFormId, VersionId);

    /// <summary>
    /// Liefert den Schlüssel als Tuple.
    /// </summary>
    /// <returns>Der Schlüssel als Tuple.</returns>
    public ITuple GetKeyAsTuple() => 
        (ProduktAboId, FreigabeVerfahrenId, MandantId, AusgabeFormId, VersionId);
}
