/*
 * Holds script strings, serialized as repeated Scripts elements directly under a StatistikScripts
 * root.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Dralelin.Modules.Statistik;

[Serializable]
[XmlRoot("StatistikScripts")]
public sealed class StatistikListScripts
{
    [XmlElement]
    public List<string> Scripts { get; set; }
}
