/*
 * Groups error and debug text lines, a list of logged request entries, a mode and a Mandant into
 * one status object.
 */
using System;
using System.Collections.Generic;
using Dralelin.Modules.VdvKa.Kose;

namespace Dralelin.Modules.VdvKa.ION
{
    public sealed class IONStatus
    {
        public List<string> ErrorLog { get; set; }
        public List<string> DebugLog { get; set; }
        public List<KoseLogElement> Requests { get; set; }
        public KoseModus Mode { get; set; }
        public Mandant Mandant { get; set; }

        /// <summary>
        /// Creates all three lists empty so callers can append at once, while Mode and Mandant keep
        /// their default values until assigned.
        /// </summary>
        public IONStatus()
        {
            ErrorLog = new List<string>();
            DebugLog = new List<string>();
            Requests = new List<KoseLogElement>();
        }
    }

    public sealed class KoseLogElement
    {
        public DateTime ErstellungsDatum { get; set; }
        public int TransaktionsNummer { get; set; }
        public string Request { get; set; }
        public DateTime BestaetigungsDatum { get; set; }
        public string Message { get; set; }
        public string Status { get; set; }
        public bool Fehler { get; set; }

        /// <summary>
        /// Two entries count as the same when both ErstellungsDatum and BestaetigungsDatum match
        /// exactly. Number, request text, message, status and error flag are ignored, and a null
        /// argument throws NullReferenceException.
        /// </summary>
        public bool Compare(KoseLogElement koseLogElement)
        {
            return ErstellungsDatum == koseLogElement.ErstellungsDatum &&
                   BestaetigungsDatum == koseLogElement.BestaetigungsDatum;
        }
    }
}
