/*
 * Kind of a print template, identified by its TemplateArt code. Beschreibung translates that code
 * through the Druck.DruckTemplateArt enum into its description text. Equals and GetHashCode both
 * use only TemplateArt and Bezeichnung, so they stay consistent with each other.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Xml.Serialization;

using Dralelin.Infrastructure;
using Dralelin.Infrastructure.Database;
using Dralelin.Modules.Druck;

using Briraria;
using Briraria.Diagnostics;

using MessagePack;


namespace Dralelin.Modules.DralelinStamm;

[XmlType(Namespace = "DralelinStamm")]
public sealed class DruckTemplateArt : DbEntity
{
    public string TemplateArt { get; set; }

    public string Bezeichnung { get; set; }

    public DruckTemplateTyp TemplateTyp { get; set; }

    public string[] BereichList { get; set; }

    public bool EndkundeSichtbar { get; set; }

    public DateTime? StichtagEndkundeSichtbar { get; set; }

    /// <summary>
    /// Beschreibung is recomputed on every read. It throws when TemplateArt is null or when
    /// TemplateArt matches no enum code, so only read it on instances that hold a valid code.
    /// </summary>
    public string Beschreibung => GetBeschreibungFromTemplateArt(TemplateArt);

    /// <summary>
    /// Copies only TemplateArt, Bezeichnung and a fresh copy of the BereichList array. TemplateTyp,
    /// the visibility fields and the DbEntity state keep their defaults, yet the clone still equals
    /// the original because Equals compares only the two strings.
    /// </summary>
    public DruckTemplateArt DeepClone()
    {
        return new()
        {
            TemplateArt = this.TemplateArt,
            Bezeichnung = this.Bezeichnung,
            BereichList = this.BereichList?.ToArray()
        };
    }

    public override bool Equals(object obj)
    {
        return obj is DruckTemplateArt other && (this.TemplateArt == other.TemplateArt && this.Bezeichnung == other.Bezeichnung);
    }

    public override int GetHashCode()
    {
        return System.HashCode.Combine(this.TemplateArt, this.Bezeichnung);
    }

    public override string ToString()
    {
        return this.Bezeichnung;
    }

    private static string GetBeschreibungFromTemplateArt(string templateArt)
    {
        Assert.NotNull(templateArt, nameof(templateArt));

        // TryParseCode yields null when no enum code matches, which the following check turns into
        // an exception.
        Druck.DruckTemplateArt? templateart = Enum<Druck.DruckTemplateArt>.TryParseCode(templateArt);

        if (!templateart.HasValue)
        {
            throw new FriendlyException($"Es wurde kein {nameof(DruckTemplateArt)} Enum-Code gefunden welcher dem Namen {templateArt} entspricht.");
        }

        return templateart.Value.GetDescription();
    }
}
