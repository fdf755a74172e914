using System;
using Dralelin.Communication.Parser;

namespace Dralelin.Communication
{
    /// <summary>
    ///     Interface für den Payload Parser zum lesen der Soap Response vom Dralelin.
    /// </summary>
    public interface IPayloadParser
    {
        /// <summary>
        ///     Liefert das erwartete Ergebnis.
        /// </summary>
        String AllowedContentType { get; }

        /// <summary>
        /// Wird geworfen, wenn sich der Verarbeitungsstatus geändert hat.
        /// </summary>
        event EventHandler<ServiceParserStatusEventArgs> StatusChanged;

        /// <summary>
        ///     Wertet das Ergebnis der Anfrage aus.
        /// </summary>
        /// <param name="context">Ergebnis der Anfrage.</param>
        /// <typeparam name="TPayload">Typ des zu extrahierenden Ergebnisses.</typeparam>
        TPayload Parse<TPayload>(ReceivedDataContext context);
    }
}
