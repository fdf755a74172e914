/*
 * One entry of the GENERATORSTATUS list, written as XML attributes. StartZeit and Dauer are plain
 * strings, so they keep whatever format the producer supplies.
 */
namespace Dralelin.Modules.Monitor
{
    using System.Xml.Serialization;

    [System.Serializable]
    public sealed class GenStatus
    {
        [XmlAttribute]
        public string DateiName { get; set; }

        [XmlAttribute]
        public string Request { get; set; }

        [XmlAttribute]
        public string StartZeit { get; set; }

        [XmlAttribute]
        public string Dauer { get; set; }

        [XmlAttribute]
        public string StatusMessage { get; set; }

        [XmlAttribute]
        public int Fortschritt { get; set; }
    }
}
