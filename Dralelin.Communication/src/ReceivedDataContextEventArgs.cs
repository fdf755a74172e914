using Briraria.Diagnostics;

namespace Dralelin.Communication
{
    /// <summary>
    /// Service Reply Args
    /// </summary>
    public sealed class ReceivedDataContextEventArgs
    {
        /// <summary>
        /// Service Reply
        /// </summary>
        public ReceivedDataContext ReceivedData { get; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="receivedData">Service Reply</param>
        public ReceivedDataContextEventArgs(ReceivedDataContext receivedData)
        {
            Assert.NotNull(receivedData, nameof(receivedData));
            ReceivedData = receivedData;
        }
    }
}
