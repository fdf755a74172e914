/*
 * Describes one response message by severity, code and key/value parameters. SchweregradString
 * takes the severity's long text from its enum attribute.
 */
using System.Collections.Generic;
using Briraria;

namespace Dralelin.Modules.Perdis;

public sealed class PerdisAntwortDetail
{
    public PerdisAntwortSchweregrad Schweregrad { get; set; }

    public string SchweregradString => EnumCodeLongTextAttribute.GetLongText(Schweregrad);

    public string MeldungsCode { get; set; }

    public List<PerdisAntwortParameter> Parameter { get; set; }
}
