/*
 * Declares two small contracts: an exception's enum code and its HTTP status.
 */
using System;
using System.Net;

namespace Dralelin.Infrastructure.Exceptions
{
    public interface ICodeException
    {
        Enum ExceptionCode { get; }
    }

    public interface IHasStatusCode
    {
        HttpStatusCode HttpStatusCode { get; }
    }
}
