/*
 * Exception type for parse failures, with the three usual constructors passing message and inner
 * exception to Exception.
 */
using Briraria;
using Briraria.Diagnostics;
using System;


namespace Dralelin.Infrastructure;
public sealed class ParseException : Exception
{
    public ParseException()
    {
    }

    public ParseException(string message)
        : base(message)
    {
    }

    public ParseException(string message, Exception innerException)
        : base(message, innerException)
    {
    }
}
