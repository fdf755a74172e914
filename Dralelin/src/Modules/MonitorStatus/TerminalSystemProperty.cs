/*
 * Holds one imported key/value pair for the terminal identified by Id, along with its import time.
 */
using System;

namespace Dralelin.Modules.MonitorStatus
{
    public sealed class TerminalSystemProperty
    {
        public string Id { get; set; }
        public string Key { get; set; }
        public string Value { get; set; }
        public DateTime ImportDate { get; set; }
    }
}
