using System;
using Briraria;

namespace Dralelin.Communication
{
    /// <summary>
    ///     Interface, zur Bestimmung der Struktur für das API-Connection Handling
    /// </summary>
    public interface INetworkConfig : ICloneable<INetworkConfig>
    {
        /// <summary>
        ///     Entrypoint-Uri für das API-Handling
        /// </summary>
        Uri Url { get; }

        /// <summary>
        ///     Timeout
        /// </summary>
        Int32 TimeoutMilliSeconds { get; }
    }
}
