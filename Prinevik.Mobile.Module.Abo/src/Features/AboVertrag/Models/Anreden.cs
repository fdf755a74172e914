/*
 * Salutation values for contract data, each tagged with a text key through its Description
 * attribute.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;

namespace Prinevik.Mobile.Module.Abo.Features.AboVertrag.Models
{
    public enum Anreden
    {
        [Description("anrede_divers")]
        Divers,

        [Description("anrede_w")]
        Frau,

        [Description("anrede_m")]
        Herr
    }
}
