/*
 * Holds one extra report-dispatch setting as a runtime Type plus an object. For XML it exposes
 * both as strings: TypeString carries the assembly-qualified name, and ConfigXml carries the
 * object serialized with that type's serializer. Type and Config are ignored by XML, so only the
 * two strings are written. TypeString must be read back before ConfigXml, because the ConfigXml
 * setter does nothing while Type is null.
 */
using Briraria.Storage;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace Dralelin.Modules.Berichte.BerichtVersand;

[Serializable]
public sealed class AdditionalBerichtVersandConfig
{
  public string TypeString
  {
    get
    {
      if (Type != null)
      {
        return Type.AssemblyQualifiedName;
      }
      return string.Empty;
    }
    set
    {
      // Assigning the name already in effect keeps the current Type; any other name is resolved
      // anew.
      if (!string.Equals(TypeString, value, StringComparison.Ordinal))
      {
        Type = System.Type.GetType(value);
      }
    }
  }

  public string ConfigXml
  {
    get
    {
      if (Config != null)
      {
        XmlSerializer serializer = XmlSerializerInstanceHolder.Get(Type);
        using var textWriter = new StringWriter();
        serializer.Serialize(textWriter, Config);
        return textWriter.ToString();
      }

      return string.Empty;
    }
    set
    {
      // Comparing with the current serialized form avoids deserializing XML that matches what
      // Config already holds.
      if (!string.Equals(ConfigXml, value, StringComparison.Ordinal) && Type != null)
      {
        XmlSerializer serializer = XmlSerializerInstanceHolder.Get(Type);
        using var textReader = new StringReader(value);
        Config = serializer.Deserialize(textReader);
      }
    }
  }

  [XmlIgnore]
  public Type Type { get; set; }

  [XmlIgnore]
  public object Config { get; set; }

  public AdditionalBerichtVersandConfig()
  {
  }

  public AdditionalBerichtVersandConfig(Type type, object config)
  {
    Type = type;
    Config = config;
  }

  public static T GetFirstConfigOfType<T>(IEnumerable<AdditionalBerichtVersandConfig> additionalConfigs) where T : class
  {
    // Only the first entry whose Type is exactly T is checked; if its Config is not a T, null
    // comes back even when a later entry would match.
    var configToFind = additionalConfigs.FirstOrDefault(additionalConfig => additionalConfig.Type == typeof(T));

    if (configToFind != null && configToFind.Config is T foundConfig)
    {
      return foundConfig;
    }

    return null;
  }
}
