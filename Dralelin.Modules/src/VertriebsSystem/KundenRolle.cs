/*
 * Lists the roles a customer can hold. The XmlType attribute makes XML serialization name the type
 * VertriebsSystemKundenRolle instead of KundenRolle.
 */
using System.Xml.Serialization;
using Briraria;

namespace Dralelin.Modules.VertriebsSystem;

[XmlType("VertriebsSystemKundenRolle")]
public enum KundenRolle
{
    [EnumCodeLongText("K", "Keine")]
    None,

    [EnumCodeLongText("I", "Inhaber")]
    Inhaber,

    [EnumCodeLongText("V", "Vertreter")]
    Vertreter,

    [EnumCodeLongText("N", "Nutzer")]
    Nutzer,

    [EnumCodeLongText("Z", "Zahler")]
    Zahler
}
