/*
 * Gives the file name, written as the "Filename" attribute, and the server path of a message list.
 */
namespace Dralelin.Modules.Fremdsysteme.VerbundSystem.Config
{
    #region Using directives

    using System;
    using System.Xml.Serialization;

    #endregion

    [Serializable]
    public sealed class TelviliaMessageList
    {
        [XmlAttribute("Filename")]
        public string FileName { get; set; }

        [XmlAttribute]
        public string ServerPath { get; set; }
    }
}
