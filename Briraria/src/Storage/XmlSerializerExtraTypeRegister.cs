using System.Collections.Concurrent;
using System.Xml.Serialization;
using Briraria.Diagnostics;

namespace Briraria.Storage;

/// <summary>
/// Maps a base type to extra types for XmlSerializer. The lists are plain List&lt;T&gt;, so
/// concurrent registrations for the same base type are not synchronized.
/// </summary>
public sealed class XmlSerializerExtraTypeRegister : IXmlSerializerExtraTypeRegister
{
    private static readonly object InitLock = new ();
    private static readonly ILog Log = LogManager.GetLog(typeof(XmlSerializerExtraTypeRegister));
    private static bool isInitialized;
    private readonly ConcurrentDictionary<Type, List<Type>> extraTypesDictionary = new ();

    public void RegisterExtraType<TBaseType, TExtraType>()
    {
        this.RegisterExtraType(typeof(TBaseType), typeof(TExtraType));
    }

    public void RegisterExtraType(Type baseType, Type extraType)
    {
        // If two threads add the same new base type together, TryAdd keeps only one list, and the
        // other extra type is lost.
        if (this.extraTypesDictionary.TryGetValue(baseType, out var extraTypes))
        {
            extraTypes.Add(extraType);
            return;
        }

        this.extraTypesDictionary.TryAdd(baseType, new List<Type> { extraType });
    }

    public Type[] GetExtraTypes(Type type)
    {
        // ToArray is required because the type list might not be complete when this method is called.
        // Common scenario: TWorkflow requires TUpdateState. Thus TWorkflow needs the extra type TUpdateState.
        // The TUpdateState are registered at the IXmlSerializerExtraTypeModule AFTER the call of GetExtraTypes(TWorkflow)
        return this.extraTypesDictionary.TryGetValue(type, out var extraTypes) ? extraTypes.ToArray() : Array.Empty<Type>();
    }

    /// <summary>
    /// Runs module registration once per process, since the flag is static even though the register
    /// is an instance. The flag is set before modules run, so a failing module is never retried.
    /// </summary>
    public void Initialize()
    {
        if (isInitialized)
        {
            return;
        }

        lock (InitLock)
        {
            if (isInitialized)
            {
                return;
            }

            isInitialized = true;

            if (ServiceContainer.IsSetup)
            {
                foreach (var module in ServiceContainer.GetAll<IXmlSerializerExtraTypeModule>())
                {
                    module.RegisterExtraTypes(typeRegister: this);
                }
            }
            else
            {
                // Without a ServiceContainer no extra types are registered, and the flag stays
                // set, so a later setup is not picked up.
                Log.Warn("ServiceContainer wurde nicht initialisiert.");
            }
        }
    }
}
