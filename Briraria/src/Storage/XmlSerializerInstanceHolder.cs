/*
 * Caches one XmlSerializer per type in a concurrent map keyed by type alone. Whichever Get
 * overload first stores a serializer for a type decides what every later caller gets, including
 * callers that pass a different root. The default factory first runs the extra-type register's
 * one-time module registration, then adds any extra types registered for that type.
 */
using System.Collections.Concurrent;
using System.Xml.Serialization;
using Briraria.Diagnostics;

namespace Briraria.Storage;

public static class XmlSerializerInstanceHolder
{
    private static readonly XmlSerializerExtraTypeRegister ExtraTypeRegister = new ();

    private static readonly ConcurrentDictionary<Type, XmlSerializer> Serializers = new ();

    public static XmlSerializer Get(Type type)
    {
        return Get(type, t =>
        {
            ExtraTypeRegister.Initialize();

            var extraTypes = GetExtraTypes(type);

            // Extra types are read once, when the serializer is built. Types registered later are
            // not added to a serializer that is already cached.
            return extraTypes.Length == 0 ? new XmlSerializer(t) : new XmlSerializer(t, extraTypes);
        });
    }

    public static XmlSerializer Get(Type type, XmlRootAttribute xmlRoot)
    {
        return Get(type, t => {
            return new XmlSerializer(t, xmlRoot);
        });
    }

    public static XmlSerializer Get(Type type, Func<Type, XmlSerializer> serializerFactory)
    {
        Assert.NotNull(type);
        Assert.NotNull(serializerFactory);

        // Under concurrent first calls GetOrAdd may run the factory more than once, but only one
        // result is stored and every caller receives that one.
        return Serializers.GetOrAdd(type, serializerFactory);
    }

    private static Type[] GetExtraTypes(Type type)
    {
        return ExtraTypeRegister.GetExtraTypes(type);
    }
}

public static class XmlSerializerInstanceHolder<T>
{
    /// <summary>
    /// Initialized once per T on first use, so XmlHelper reaches the cache only once per type.
    /// </summary>
    public static readonly XmlSerializer Serializer = XmlSerializerInstanceHolder.Get(typeof(T));
}
