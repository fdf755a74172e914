/*
 * Exception for wildcard pattern errors. It offers the usual constructors plus the private
 * SerializationInfo constructor, which runtime serialization calls when it recreates this
 * [Serializable] exception.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Briraria.Wildcard;

[Serializable]
public sealed class WildcardPatternException : Exception {
    public WildcardPatternException() { }
    public WildcardPatternException(string message) : base(message) { }
    public WildcardPatternException(string message, Exception? innerException) : base(message, innerException) { }

    [SuppressMessage("Interoperability",
        "SYSLIB0051:Obsolete serialization constructors are marked 'Obsolete'",
        Justification = "<Pending>")]
    private WildcardPatternException(SerializationInfo info, StreamingContext context)
        : base(info, context) { }
}
