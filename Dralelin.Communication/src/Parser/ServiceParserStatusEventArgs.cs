using System;

namespace Dralelin.Communication.Parser
{
    /// <summary>
    /// Progress from a parser, reported as parts done out of the expected total. With an unknown
    /// length the total can be 0.
    /// </summary>
    public sealed class ServiceParserStatusEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the number of overall parts.
        /// </summary>
        public int OverallParts { get; }

        /// <summary>
        /// Gets the parts done.
        /// </summary>
        /// <value>The number of parts done</value>
        public int PartsDone { get; }

        public ServiceParserStatusEventArgs(int overallParts, int partsDone)
        {
            this.OverallParts = overallParts;
            this.PartsDone = partsDone;
        }
    }
}
