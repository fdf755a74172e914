/*
 * Academic title choices, each tagged with a text key through its Description attribute.
 */
using System.ComponentModel;

namespace Prinevik.Mobile.Module.Abo.Features.AboVertrag.Models
{
    public enum Titel
    {
        [Description("abo_titel_diplom")]
        DiplIng,

        [Description("abo_titel_dr")]
        Doktor,

        [Description("abo_titel_ing")]
        Ing
    }
}
