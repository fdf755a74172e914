/*
 * Defines the input and output of VerifyMac: the input maps XML elements named after each
 * property, including the lower-case txId, and the output serializes to JSON as a camel-case valid
 * flag.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.Xml.Serialization;

namespace Dralelin.Modules.SamServer.PublicInterface
{
    [XmlRoot("VerifyMacInput")]
    public class VerifyMacInput
    {
        public string OrgId { get; set; }
        public string TxData { get; set; }
        public string Mac { get; set; }
        public string Key { get; set; }
        public string KeyDerivationData { get; set; }
        public string txId { get; set; }
    }

    [JsonObject(NamingStrategyType = typeof(CamelCaseNamingStrategy))]
    public class VerifyMacOutput
    {
        public bool Valid { get; set; }
    }
}
