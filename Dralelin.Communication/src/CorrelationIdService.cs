/*
 * Reads, writes and creates correlation ids that travel in a single HTTP header whose name is
 * fixed at construction from DralelinHeaderKey.XCorrelationId. New ids come from the injected
 * generator. Existing ids are copied from incoming request headers into response headers, or
 * stored once into a request context. The key is read-only after construction, so every method
 * looks up the same header name.
 */
using System.Collections.Generic;
using System.Net;
using Dralelin.Infrastructure.Database.UnitOfWork;
using Briraria;
using Briraria.Diagnostics;

namespace Dralelin.Communication
{
    /// <summary>
    /// Implements the Service <see cref="ICorrelationIdService"/>
    /// </summary>
    public sealed class CorrelationIdService : ICorrelationIdService
    {
        private readonly ICorrelationIdGenerator generator;

        /// <inheritdoc />
        public string CorrelationIdKey { get; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="generator">CorrelationId Generator</param>
        public CorrelationIdService(ICorrelationIdGenerator generator)
        {
            Assert.NotNull(generator, nameof(generator));
            this.generator = generator;
            this.CorrelationIdKey = DralelinHeaderKey.XCorrelationId.GetDescription();
        }

        /// <summary>
        /// NameValueCollection.Add appends to an existing entry, so calling this twice with the
        /// same key leaves both ids under one header, joined by a comma when read back.
        /// </summary>
        public void AddCorrelationIdToHeader(System.Collections.Specialized.NameValueCollection headers, string correlationId)
        {
            Assert.NotNull(headers, nameof(headers));
            Assert.NotNull(correlationId, nameof(correlationId));
            Assert.NotNull(CorrelationIdKey, nameof(CorrelationIdKey));
            headers.Add(CorrelationIdKey, correlationId);
        }

        public bool CopyFromRequestToResponse(HttpListenerContext context)
        {
            Assert.NotNull(context, nameof(context));

            var request = context.Request;
            var response = context.Response;

            Assert.NotNull(request, nameof(request));
            Assert.NotNull(response, nameof(response));

            string? correlationId = request?.Headers[this.CorrelationIdKey];

            // A missing or empty header yields false, and the response is left without the header.
            if (correlationId.IsNullOrEmpty())
            {
                return false;
            }
            response.AddHeader(this.CorrelationIdKey, correlationId);
            return true;
        }

        public bool CopyFromRequestToResponse(
            System.Collections.Specialized.NameValueCollection requestHeaders,
            Dictionary<string, string> newResponseHeaders)
        {
            Assert.NotNull(requestHeaders, nameof(requestHeaders));
            Assert.NotNull(newResponseHeaders, nameof(newResponseHeaders));
            var correlationId = requestHeaders[this.CorrelationIdKey];
            if (correlationId.IsNullOrEmpty()) return false;
            // Dictionary.Add throws if the key is already present, so the target dictionary must
            // not yet hold a correlation header.
            newResponseHeaders.Add(this.CorrelationIdKey, correlationId);
            return true;
        }

        public string GetCorrelationIdFromHeader(System.Collections.Specialized.NameValueCollection headers)
        {
            Assert.NotNull(headers, nameof(headers));
            Assert.NotNull(this.CorrelationIdKey, nameof(this.CorrelationIdKey));
            // Returns null when the header is absent, as the NameValueCollection indexer does for
            // unknown keys.
            return headers[this.CorrelationIdKey];
        }

        /// <inheritdoc/>
        public string GenerateCorrelationId()
        {
            Assert.NotNull(generator, nameof(generator));
            return generator.GenerateCorrelationId();
        }

        public string GenerateCorrelationId(IDatabaseSessionContext context)
        {
            Assert.NotNull(context, nameof(context));
            Assert.NotNull(this.CorrelationIdKey, nameof(this.CorrelationIdKey));
            Assert.NotNull(generator, nameof(generator));

            // With CorrelationIdGenerator the context is not used, and a fresh Guid string comes
            // back, the same as from the overload without context.
            return generator.GenerateCorrelationId(context);
        }

        public void SetCorrelationIdInContext(
            ICorrelatedRequestContext context,
            string correlationId)
        {
            Assert.NotNull(context, nameof(context));
            // The id can be set only once per context: a context that already carries one fails
            // this assertion, and the message includes the existing id.
            Assert.That(context.CorrelationId == null,
                            $"Der ModuleRequestContext enthält bereits die CorrelationId:" +
                            context.CorrelationId);
            Assert.NotNull(correlationId, nameof(correlationId));
            context.CorrelationId = correlationId;
        }
    }
}
