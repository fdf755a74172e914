/*
 * XML root shape that combines one server status element with one element per file status. Files
 * starts empty, so callers can add entries without a null check.
 */
namespace Dralelin.Modules.Fremdsysteme.HintergrundSystem
{
    #region Using directives

    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    #endregion

    [Serializable]
    public sealed class HgsStatus
    {
        [XmlElement]
        public HgsServerStatus Server { get; set; }

        [XmlElement]
        public List<HgsFileStatus> Files { get; set; } = [];
    }
}
