/*
 * Pairs a parameter name with a value for a query and can be XML-serialized, with the name as an
 * attribute and the value as an element.
 */
using System;
using System.Xml.Serialization;

namespace Dralelin.Infrastructure.Database
{
    /// <summary>
    /// Stellt einen Parameter zum Anlegen einer Abfrage zur Verfügung.
    /// </summary>
    [XmlInclude(typeof(DBNull))]
    [Serializable]
    public sealed class DataParameter
    {
        [XmlAttribute]
        public string ParameterName { get; set; }

        /// <summary>
        /// The class-level XmlInclude(typeof(DBNull)) lets XmlSerializer write and read
        /// DBNull.Value in this object-typed property.
        /// </summary>
        [XmlElement]
        public object Value { get; set; }

        public DataParameter() { }

        public DataParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        public override string ToString() => $"{ParameterName}: {Value}";
    }
}
