/*
 * Mutable key-value pair that XML and MessagePack can serialize, plus a helper that infers the
 * type arguments.
 */
namespace Dralelin;

using Briraria.Diagnostics;
using MessagePack;
using System;
using System.Xml.Serialization;

public static class SerializeableKeyValuePair
{
	/// <summary>
	/// The type arguments come from the arguments, e.g. Create("a", 1) yields a pair of string and
	/// int.
	/// </summary>
	public static SerializeableKeyValuePair<TKey, TValue> Create<TKey, TValue>(TKey key, TValue value)
	{
		return new SerializeableKeyValuePair<TKey, TValue>(key, value);
	}
}

///<summary>
/// Serializable KeyValuePair.
///</summary>
[Serializable]
[MessagePackObject]
public sealed class SerializeableKeyValuePair<TKey, TValue>
{
	/// <summary>
	/// Key.
	/// </summary>
	[XmlElement]
	[Key(0)]
	public TKey Key { get; set; }
	/// <summary>
	/// Value.
	/// </summary>
	[XmlElement]
	[Key(1)]
	public TValue Value { get; set; }

	/// <summary>
	/// Ctor.
	/// </summary>
	public SerializeableKeyValuePair(){}

	/// <summary>
	/// Ctor.
	/// </summary>
	public SerializeableKeyValuePair(TKey key, TValue value)
	{
		this.Key = key;
		this.Value = value;
	}

	/// <summary>
	/// E.g. key "a" and value 1 give "Key: a - Value: 1".
	/// </summary>
	public override string ToString() => $"Key: {Key} - Value: {Value}";
}
