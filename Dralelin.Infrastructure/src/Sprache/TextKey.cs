/*
 * Wraps an integer text key in a data-contract record struct. An int converts to it implicitly,
 * but getting the int back needs an explicit cast.
 */
using System.Runtime.Serialization;

namespace Dralelin.Infrastructure.Sprache
{
    [DataContract]
    public record struct TextKey
    {
        [DataMember(Order = 1)]
        public int Key { get; set; }

        public TextKey(int key)
        {
            Key = key;
        }

        public static implicit operator TextKey(int key)
        {
            return new TextKey(key);
        }

        public static explicit operator int(TextKey key)
        {
            return key.Key;
        }
    }
}
