/*
 * A MessagePack-serializable pair of parameter name and string value. Keys 0 and 1 fix their
 * positions in the serialized form, and ToString renders "name: value".
 */
using MessagePack;

namespace Dralelin.Infrastructure.Database
{
    [MessagePackObject]
    public sealed class TextDataParameter
    {
        [Key(0)]
        public string ParameterName { get; set; }

        [Key(1)]
        public string Value { get; set; }

        public TextDataParameter()
        {
        }

        public TextDataParameter(string parameterName, string value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        public override string ToString()
        {
            return $"{ParameterName}: {Value}";
        }
    }
}
