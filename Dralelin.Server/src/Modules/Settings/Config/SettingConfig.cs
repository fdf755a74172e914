/*
 * Describes one configurable setting as read from and written to XML: its value, default, bounds,
 * and a list of allowed values with display texts. Bounds are stored as string attributes with
 * integer views. The list text is split into key and display pairs whenever it is set.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;


namespace Dralelin.Modules.Settings.Config;

[Serializable]
public sealed class SettingConfig
{
    
    [XmlAttribute]
    public string Name { get; set; } = string.Empty;
    [XmlAttribute]
    public string Key { get; set; } = string.Empty;

    [XmlAttribute]
    public string Value { get; set; } = string.Empty;

    public string DefaultValue { get; set; } = string.Empty;
    
    [XmlAttribute]
    public string Kommentar { get; set; } = string.Empty;
    [XmlAttribute]
    public string Maske { get; set; } = string.Empty;
    [XmlAttribute]
    public string TargetOperatingSystem { get; set; } = "universal";

    
    [XmlAttribute]
    public string? Typ { get; set; }

    /// <summary>
    /// Parses the string attribute with the invariant culture. Null means no bound, while a
    /// non-numeric or empty string makes int.Parse throw when the property is read.
    /// </summary>
    [XmlIgnore]
    public int? Minimum
    {
        get => (MinimumString != null) ? int.Parse(MinimumString, CultureInfo.InvariantCulture) : null;
        set => MinimumString = value?.ToString(CultureInfo.InvariantCulture);
    }

    [XmlAttribute("Minimum")]
    public string? MinimumString { get; set; }

    [XmlIgnore]
    public int? Maximum
    {
        get => (MaximumString != null) ? int.Parse(MaximumString, CultureInfo.InvariantCulture) : null;
        set => MaximumString = value?.ToString(CultureInfo.InvariantCulture);
    }

    [XmlAttribute("Maximum")]
    public string? MaximumString { get; set; }

    /// <summary>
    /// Entries are separated by ';' and each has the form 'display,key'. Setting the property
    /// rebuilds the lookup pairs, including when the XML serializer assigns it.
    /// </summary>
    [XmlAttribute]
    public string ListItems
    {
        get => listItems;
        set
        {
            listItems = value;
            RefreshSplitListItems();
        }
    }


    public string? GetListItemDisplayText(string value)
    {

        // Keys are compared ignoring case and the first match wins; the result is null when no
        // list is set or no key matches. Example: with ListItems "Yes,1;No,0", the value "1" gives
        // "Yes".
        var foundItem = splitListItems?.FirstOrDefault(kv => string.Equals(
            kv.Key,
            value,
            StringComparison.OrdinalIgnoreCase));

        return foundItem?.Value;
    }

    private void RefreshSplitListItems()
    {
        if (string.IsNullOrEmpty(ListItems))
        {
            splitListItems = null;
            return;
        }

        splitListItems = ListItems?
            .Split([';'], StringSplitOptions.RemoveEmptyEntries)
            .Select(kv =>
            {
                // Each entry needs at least two comma-separated parts, otherwise items[1] throws
                // when ListItems is set; parts after the second are ignored.
                var items = kv.Split([','], StringSplitOptions.RemoveEmptyEntries);
                return new KeyValuePair<string, string>(items[1], items[0]);
            })
            .ToArray();
    }

    [XmlIgnore]
    public byte[] RV { get; set; } = Array.Empty<byte>();

    private string listItems = string.Empty;
    private KeyValuePair<string, string>[]? splitListItems;

    public override string ToString()
    {
        return $"{Key} ({Typ}) = '{Value}'";
    }
}
