/*
 * Tracks master-data version checks per request and rolls them up for the monitor: each
 * VersionWatchFileStatus holds one request's status, date and message, while VersionWatchStatus
 * keeps the failing entries, derives the worst status, builds a German report listing warnings
 * before errors and compares instances entry by entry.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;
using Dralelin.Modules.Monitor;

#nullable enable

namespace Dralelin.Modules.MobileTerminal
{
    public sealed class VersionWatchFileStatus : IEquatable<VersionWatchFileStatus>
    {
        [XmlAttribute]
        public string? Request { get; set; }

        [XmlAttribute]
        public StatusFlag Status { get; set; }

        [XmlAttribute]
        public string? Message { get; set; }

        // timestamps are annoying with xml
        [XmlElement]
        public DateTime? VersionDate { get; set; }

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor, and declaring the four-argument
        /// one would otherwise remove the implicit one.
        /// </summary>
        public VersionWatchFileStatus()
        {
        }

        public VersionWatchFileStatus(string request, StatusFlag status,
            DateTime? versionDate, string? message)
        {
            Request = request;
            Status = status;
            VersionDate = versionDate;
            Message = message;
        }

        public override bool Equals(object? obj) => Equals(obj as VersionWatchFileStatus);

        /// <summary>
        /// The is not null pattern does not call the overloaded operator, which itself routes back
        /// here through the default comparer.
        /// </summary>
        public bool Equals(VersionWatchFileStatus? other) =>
            other is not null &&
            string.Equals(Request, other.Request, StringComparison.Ordinal) &&
            Status == other.Status &&
            string.Equals(Message, other.Message, StringComparison.Ordinal) &&
            VersionDate == other.VersionDate;

        public override int GetHashCode() => HashCode.Combine(Request, Status, Message, VersionDate);

        /// <summary>
        /// The default comparer settles null on either side before calling Equals: both null gives
        /// true, one null gives false.
        /// </summary>
        public static bool operator ==(VersionWatchFileStatus? status1, VersionWatchFileStatus? status2) =>
            EqualityComparer<VersionWatchFileStatus>.Default.Equals(status1, status2);

        public static bool operator !=(VersionWatchFileStatus? status1, VersionWatchFileStatus? status2) =>
            !(status1 == status2);
    }

    public sealed class VersionWatchStatus: IEquatable<VersionWatchStatus>
    {
        [XmlElement]
        public List<VersionWatchFileStatus>? NegativeCheckResults { get; set; }

        /// <summary>
        /// Re-evaluated on each access: keeps only Error entries, sorted by Request with the
        /// default string comparer; entries with any other flag appear in neither this list nor the
        /// warning list.
        /// </summary>
        [XmlIgnore]
        private IEnumerable<VersionWatchFileStatus>? ErrorCheckResults =>
            NegativeCheckResults?
                .Where(r => r.Status == StatusFlag.Error)
                .OrderBy(r => r.Request);

        [XmlIgnore]
        private IEnumerable<VersionWatchFileStatus>? WarningCheckResults =>
            NegativeCheckResults?
                .Where(r => r.Status == StatusFlag.Warning)
                .OrderBy(r => r.Request);

        [XmlIgnore]
        public string ErrorMessage
        {
            get
            {
                var sb = new System.Text.StringBuilder();

                sb.AppendLine("Stammdaten-Status:");

                // Materialized once, so the length check and the loop share one enumeration; with
                // no entries the message is only the header line.
                var warningResults = WarningCheckResults?.ToArray() ?? Array.Empty<VersionWatchFileStatus>();
                if (warningResults.Length > 0)
                {
                    sb.AppendLine("Es sind aktuellere Stammdaten verfügbar für:");
                    foreach (var result in warningResults)
                        AppendFileStatus(result, sb);
                }

                var errors = ErrorCheckResults?.ToArray() ?? Array.Empty<VersionWatchFileStatus>();
                if (errors.Length > 0)
                {
                    sb.AppendLine("Folgende Stammdaten sind veraltet:");
                    foreach (var result in errors)
                        AppendFileStatus(result, sb);
                }

                return sb.ToString();
            }
        }

        /// <summary>
        /// Writes one line indented by two spaces: Request and a colon, then Message plus a space
        /// when it is non-empty, then VersionDate in the current culture; with neither, the line
        /// ends after the colon.
        /// </summary>
        private static void AppendFileStatus(VersionWatchFileStatus result, System.Text.StringBuilder sb)
        {
            sb.Append("  ");

            sb.Append(result.Request);
            sb.Append(": ");

            if (!string.IsNullOrEmpty(result.Message))
            {
                sb.Append(result.Message);
                sb.Append(' ');
            }
            if (result.VersionDate != null)
                sb.Append(result.VersionDate.Value.ToString(CultureInfo.CurrentCulture));

            sb.AppendLine();
        }

        /// <summary>
        /// gets the maximum status of this compilation
        /// </summary>
        [XmlIgnore]
        public StatusFlag Status
        {
            // The worst entry wins: Error overrides everything, Warning applies only while no
            // Error has been seen, and other flags are ignored, so Warning, Error, Warning yields
            // Error and a null or empty list yields Ok.
            get
            {
                var status = StatusFlag.Ok;
                foreach (var entry in NegativeCheckResults ?? Enumerable.Empty<VersionWatchFileStatus>())
                {
                    if (entry.Status == StatusFlag.Error)
                        status = StatusFlag.Error;
                    else if (entry.Status == StatusFlag.Warning && status != StatusFlag.Error)
                        status = StatusFlag.Warning;
                }
                return status;
            }
        }

        public override bool Equals(object? obj) => Equals(obj as VersionWatchStatus);

        public bool Equals(VersionWatchStatus? other)
        {
            // This goes through the overloaded operator, which the default comparer settles
            // without calling back into this method.
            if (other == null)
                return false;

            // This is a reference comparison, so it is true only when both lists are null.
            if (NegativeCheckResults == null || other.NegativeCheckResults == null)
                return NegativeCheckResults == other.NegativeCheckResults;

            // Order matters, and elements compare by VersionWatchFileStatus value equality.
            return NegativeCheckResults.SequenceEqual(other.NegativeCheckResults);
        }

        /// <summary>
        /// Every term derives from NegativeCheckResults alone; in C#'s default unchecked context
        /// the multiplications wrap instead of throwing.
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = -263971597;
            hashCode = hashCode * -1521134295 + SequenceHash(NegativeCheckResults);
            hashCode = hashCode * -1521134295 + SequenceHash(ErrorCheckResults);
            hashCode = hashCode * -1521134295 + SequenceHash(WarningCheckResults);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(ErrorMessage);
            hashCode = hashCode * -1521134295 + Status.GetHashCode();
            return hashCode;
        }

        /// <summary>
        /// Null gives 0 and an empty sequence gives 17; one item with hash h gives 17 * 31 + h =
        /// 527 + h, and a null item adds 0.
        /// </summary>
        private static int SequenceHash(IEnumerable<VersionWatchFileStatus>? items)
        {
            if (items == null)
                return 0;
            var hash = 17;
            foreach (var item in items)
                hash = hash * 31 + (item?.GetHashCode() ?? 0);
            return hash;
        }

        public static bool operator ==(VersionWatchStatus? status1, VersionWatchStatus? status2) =>
            EqualityComparer<VersionWatchStatus>.Default.Equals(status1, status2);

        public static bool operator !=(VersionWatchStatus? status1, VersionWatchStatus? status2) =>
            !(status1 == status2);
    }
}
