using Dralelin;
using Briraria;
using MessagePack;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace Dralelin.Infrastructure.Sprache
{
    /// <summary>
    /// Datenobjekt, das die Text eines <see cref="Attribut"/> oder ein <see cref="Tabelle"/> enthält.
    /// </summary>
    [MessagePackObject(true)]
    [DataContract]
    [Table("TXT_Text")]
    public sealed class Text : DbEntity<TextKey?>, ICloneable<Text>
    {
        /// <summary>
        /// Der Primary Key.
        /// </summary>
        [DataMember(Order = 1)]
        public TextKey? TextKey { get; set; }

        /// <summary>
        ///  Die referenzierte Tabelle.
        /// </summary>
        [DataMember(Order = 2)]
        public string TableReference { get; set; }

        /// <summary>
        /// Der deutsche Text.
        /// </summary>
        [DataMember(Order = 3)]
        public string Deutsch { get; set; }

        /// <summary>
        /// Der englische Text.
        /// </summary>
        [DataMember(Order = 4)]
        public string Englisch { get; set; }

        /// <summary>
        /// Sets the text for the specified language.
        /// </summary>
        /// <param name="languageKey">Language.</param>
        /// <param name="value">String value.</param>
        public void Set(SpracheKey languageKey, string value)
        {
            // Only Deutsch and Englisch are stored. Any other language throws instead of being
            // ignored, so adding a language needs a new column and a case here and in Get.
            switch (languageKey)
            {
                case SpracheKey.Deutsch:
                    this.Deutsch = value;
                    break;

                case SpracheKey.Englisch:
                    this.Englisch = value;
                    break;

                default:
                    throw new ArgumentOutOfRangeException(nameof(languageKey), languageKey, null);
            }
        }

        /// <summary>
        /// Gets the text for the specified language.
        /// </summary>
        /// <param name="languageKey">Language.</param>
        /// <returns>String value.</returns>
        public string Get(SpracheKey languageKey)
        {
            // Must stay in step with Set. An unknown language throws rather than returning null.
            switch (languageKey)
            {
                case SpracheKey.Deutsch:
                    return this.Deutsch;

                case SpracheKey.Englisch:
                    return this.Englisch;

                default:
                    throw new ArgumentOutOfRangeException(nameof(languageKey), languageKey, null);
            }
        }

        /// <summary>
        /// Initializes a new instance of the 
        /// <see cref="Text"/> class. 
        /// </summary>
        public Text() { }

        /// <summary>
        /// Creates a new instance of <see cref="Text"/> with <see cref="DataState"/> == <see cref="DataState.Added"/>.
        /// </summary>
        public static Text CreateNew()
        {
            var text = new Text();
            // Marks the entity as added so that saving it inserts a new row.
            text.SetForInsert();
            return text;
        }

        /// <summary>
        /// True when both texts are null or empty. TableReference is not considered.
        /// </summary>
        public bool IsEmpty() => Deutsch.IsNullOrEmpty() && Englisch.IsNullOrEmpty();

        public Text Clone()
        {
            // The clone is a new insert record without TextKey, so saving it creates a separate
            // row rather than updating the original.
            var clone = CreateNew();
            clone.TableReference = TableReference;
            clone.Deutsch = Deutsch;
            clone.Englisch = Englisch;
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        public override TextKey? GetId() => TextKey;
    }
}
