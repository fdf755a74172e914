/*
 * Exception carrying the failing object's id, a severity, a message code and nested
 * PerdisException instances, all set after construction.
 */
using System;

namespace Dralelin.Modules.Perdis;

public sealed class PerdisException : Exception
{
    public PerdisException(string message)
        : base(message)
    {
    }

    public PerdisException()
    {
    }

    public PerdisException(string message, Exception innerException)
        : base(message, innerException)
    {
    }

    public int IdDesFehlerhaftenObjekts { get; set; }

    public PerdisException[] PerdisExceptions { get; set; }

    public PerdisAntwortSchweregrad PerdisAntwortSchweregrad { get; set; }

    public MessageCode MessageCode { get; set; }
}
