/*
 * Ticket status that Newtonsoft.Json writes and reads as the lowercase EnumMember strings rather
 * than the numbers 19 and 7.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Dralelin.Modules.Elvinex
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum ETicketStatus
    {
        [EnumMember(Value = "disabled")]
        Disabled = 19,
        [EnumMember(Value = "enabled")]
        Enabled = 7
    }
}
