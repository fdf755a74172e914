/*
 * A Dictionary that implements IXmlSerializable, so XmlSerializer writes it as a run of Item
 * elements, each holding a Key and a Value element with the serialized key and value inside. The
 * serializers for TKey and TValue are fetched from XmlSerializerInstanceHolder on first use and
 * cached for this instance. ReadXml expects the reader on the dictionary's own element and
 * consumes everything up to and including its end tag, adding each pair in turn.
 */
using System.Xml.Schema;
using System.Xml.Serialization;
using Briraria.Diagnostics;
using Briraria.Storage;

namespace Briraria.Collections;

public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
{
    /// <summary>
    /// WriteXml and ReadXml share these element names, so renaming one changes the XML format in
    /// both directions.
    /// </summary>
    private const string ItemNodeName = "Item";
    private const string KeyNodeName = "Key";
    private const string ValueNodeName = "Value";

    private XmlSerializer keySerializer;
    private XmlSerializer valueSerializer;

    public SerializableDictionary()
    { }

    public SerializableDictionary(IDictionary<TKey, TValue> dictionary)
        : base(dictionary)
    { }

    /// <summary>
    /// The comparer is not written to XML, so ReadXml keys entries with whatever comparer this
    /// instance was built with.
    /// </summary>
    public SerializableDictionary(IEqualityComparer<TKey> comparer)
        : base(comparer)
    { }

    public SerializableDictionary(int capacity)
        : base(capacity)
    { }

    public SerializableDictionary(IDictionary<TKey, TValue> dictionary,
                                  IEqualityComparer<TKey> comparer)
        : base(dictionary, comparer)
    { }

    public SerializableDictionary(int capacity, IEqualityComparer<TKey> comparer)
        : base(capacity, comparer)
    { }

    /// <summary>
    /// Protected, so subclasses that override the virtual WriteXml or ReadXml can reuse it; the key
    /// serializer is private.
    /// </summary>
    protected XmlSerializer ValueSerializer
    {
        get
        {
            if (valueSerializer == null)
            {
                valueSerializer = XmlSerializerInstanceHolder<TValue>.Serializer;
            }
            return valueSerializer;
        }
    }

    private XmlSerializer KeySerializer
    {
        get
        {
            if (keySerializer == null)
            {
                keySerializer = XmlSerializerInstanceHolder<TKey>.Serializer;
            }
            return keySerializer;
        }
    }

    #region IXmlSerializable Members

    public virtual void WriteXml(System.Xml.XmlWriter writer)
    {
        Assert.NotNull(writer, "writer");

        // No wrapper element is written here, because XmlSerializer has already written the
        // dictionary's own start tag before calling WriteXml. Each entry becomes
        // <Item><Key>serialized key</Key><Value>serialized value</Value></Item>.
        foreach (KeyValuePair<TKey, TValue> entry in this)
        {
            writer.WriteStartElement(ItemNodeName);

            writer.WriteStartElement(KeyNodeName);
            KeySerializer.Serialize(writer, entry.Key);
            writer.WriteEndElement();

            writer.WriteStartElement(ValueNodeName);
            ValueSerializer.Serialize(writer, entry.Value);
            writer.WriteEndElement();

            writer.WriteEndElement();
        }
    }

    public virtual void ReadXml(System.Xml.XmlReader reader)
    {
        Assert.NotNull(reader, "reader");

        // An empty element such as <Items /> has no end tag. One Read moves past it, and nothing
        // is added.
        if (reader.IsEmptyElement)
        {
            reader.Read();
            return;
        }

        // check if first node exists
        if (!reader.Read())
        {
            throw new System.Xml.XmlException("Error in Deserialization of Dictionary");
        }

        // Each pass consumes one whole Item. The loop ends when the reader reaches the wrapper's
        // end tag.
        while (reader.NodeType != System.Xml.XmlNodeType.EndElement)
        {
            reader.ReadStartElement(ItemNodeName);

            reader.ReadStartElement(KeyNodeName);
            // The key serializer reads the single element it expects inside Key, and the result is
            // cast to TKey.
            var key = (TKey)KeySerializer.Deserialize(reader);
            Assert.NotNull(key, "key");
            reader.ReadEndElement();

            reader.ReadStartElement(ValueNodeName);
            var value = (TValue)ValueSerializer.Deserialize(reader);
            Assert.NotNull(value, "value");
            reader.ReadEndElement();

            reader.ReadEndElement();

            // Dictionary.Add throws ArgumentException on a duplicate key. This happens if the XML
            // repeats a key, or if it holds a key the dictionary already contains.
            Add(key, value);

            // Skips whitespace and comments, so the loop condition sees the next Item or the
            // closing tag.
            reader.MoveToContent();
        }

        // Consumes the wrapper's end tag, leaving the reader after this element as
        // IXmlSerializable callers expect.
        reader.ReadEndElement();
    }

    public virtual XmlSchema GetSchema()
    {
        // IXmlSerializable implementations that supply no schema return null here.
        return null;
    }

    #endregion
}
