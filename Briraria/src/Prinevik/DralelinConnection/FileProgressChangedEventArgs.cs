/*
 * Reports one file transfer's progress as bytes completed out of file size, plus a status text
 * built from speed and time left.
 */
using System;
using Briraria;

namespace Prinevik.DralelinConnection
{
    public sealed class FileProgressChangedEventArgs : IProgressChangedEventArgs
    {
        public string? FileName { get; set; }
        public long FileSize { get; set; }
        public long BytesCompleted { get; set; }
        public int SpeedInBytesPerSecond { get; set; }
        public TimeSpan TimeLeft { get; set; }

        /// <summary>
        /// Speed shows in whole kilobytes, 5000 bytes/s giving 4kB/s; a speed of zero or less, or a
        /// TimeLeft of MaxValue, leaves that part out.
        /// </summary>
        string IProgressChangedEventArgs.InfoText =>
            (SpeedInBytesPerSecond > 0 ? SpeedInBytesPerSecond/1024 + "kB/s" : string.Empty) +
            (TimeLeft < TimeSpan.MaxValue ? " - " + TimeLeft.ToNiceString() + " verbleibend" : null) 
        ;

        long IProgressChangedEventArgs.MaximumProgress => FileSize;
        long IProgressChangedEventArgs.Progress => BytesCompleted;
        bool IProgressChangedEventArgs.AffectsTotalProgress => true;

        public FileProgressChangedEventArgs()
        {
            // MaxValue marks time left as unknown, which hides it from the info text.
            this.TimeLeft = TimeSpan.MaxValue;
        }

        public FileProgressChangedEventArgs(string fileName)
            : this()
        {
            this.FileName = fileName;
        }
    }
}
