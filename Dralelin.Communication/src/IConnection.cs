using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;

namespace Dralelin.Communication
{
    /// <summary>
    ///     Interface, welche die Methoden zu Kommunikation zwischen Client und Server-API definiert. 
    /// </summary>
    public interface IConnection
    {
        /// <summary>
        ///     Verbindet sich über REST mittels Serialisierung eines beliebigen Objekts im Body of the POST-<see cref="HttpWebRequest"/>.
        /// </summary>
        /// <typeparam name="TUploadObject">
        ///     Gibt den Type das Objekts des <paramref name="uploadObject"/>-Parameters an.
        /// </typeparam>
        /// <param name="context">Der Kontext zur Erstellung des <see cref="HttpListenerRequest"/>.</param>
        /// <param name="uploadObject">Das Objekt, welches im Body an den Rest-Endpunkt gesendet wird.</param>
        /// <param name="completeOnHeadersReceived">Default Wert false, blockiert bis die Antwort vollständig gelesen wurde.</param>
        /// <returns>Gibt als <see cref="Stream"/> die Antwort des <see cref="HttpListenerRequest"/> zurück.</returns>
        ReceivedDataContext Connect<TUploadObject>(RequestContext context, TUploadObject uploadObject, Boolean completeOnHeadersReceived = false) where TUploadObject : class;

        /// <summary>
        ///     Verbindet sich über den Rest-Endpunkt des Dralelin und sendet den <paramref name="uploadStream"/>
        /// im Body der POST-<see cref="HttpWebRequest"/>.
        /// </summary>
        /// <param name="context">Der Kontext zur Erstellung des <see cref="HttpListenerRequest"/>.</param>
        /// <param name="uploadStream">Per POST hochzuladende Datei.</param>
        /// <param name="progressCallbackAction">Optionale Callback Methode, welche den 
        /// aktuellen Fortschritt übergibt.</param>
        /// <returns>Gibt als <see cref="Stream"/> die Antwort des <see cref="HttpListenerRequest"/> zurück.</returns>
        ReceivedDataContext Connect(RequestContext context, Stream uploadStream, Action<Int64, Int64> progressCallbackAction);


        /// <summary>
        ///     Verbindet sich über REST mittels Serialisierung eines beliebigen Objekts im Body of the POST-<see cref="HttpWebRequest"/> asynchron.
        /// </summary>
        /// <typeparam name="TUploadObject">
        ///     Gibt den Type das Objekts des <paramref name="uploadObject"/>-Parameters an.
        /// </typeparam>
        /// <param name="context">Der Kontext zur Erstellung des <see cref="HttpListenerRequest"/>.</param>
        /// <param name="uploadObject">Das Objekt, welches im Body an den Rest-Endpunkt gesendet wird.</param>
        /// <param name="completeOnHeadersReceived">Default Wert false, blockiert bis die Antwort vollständig gelesen wurde.</param>
        /// <returns>Gibt als <see cref="Stream"/> die Antwort des <see cref="HttpListenerRequest"/> zurück.</returns>
        Task<ReceivedDataContext> ConnectAsync<TUploadObject>(RequestContext context, TUploadObject uploadObject, Boolean completeOnHeadersReceived = false) where TUploadObject : class;

        /// <summary>
        ///     Verbindet sich über den Rest-Endpunkt des Dralelin und sendet den <paramref name="uploadStream"/>
        /// im Body der POST-<see cref="HttpWebRequest"/> asynchron.
        /// </summary>
        /// <param name="context">Der Kontext zur Erstellung des <see cref="HttpListenerRequest"/>.</param>
        /// <param name="uploadStream">Per POST hochzuladende Datei.</param>
        /// <param name="progressCallbackAction">Optionale Callback Methode, welche den 
        /// aktuellen Fortschritt übergibt.</param>
        /// <returns>Gibt als <see cref="Stream"/> die Antwort des <see cref="HttpListenerRequest"/> zurück.</returns>
        Task<ReceivedDataContext> ConnectAsync(RequestContext context, Stream uploadStream, Action<Int64, Int64> progressCallbackAction);
    }
}
