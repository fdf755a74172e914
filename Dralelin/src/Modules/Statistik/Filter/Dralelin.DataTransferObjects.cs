namespace Dralelin.Modules.Statistik.Filter
{
    /// <summary>
    /// Enthält den Operator und den Wert eines <see cref="FieldFilter"/>
    /// </summary>
    [MessagePack.MessagePackObject(false)]
    [System.Serializable]
    public sealed class FilterItem
    {
        /// <summary>
        /// Der gewählte Operator
        /// </summary>
        [MessagePack.Key(0)]
        public int Operator { get; set; }

        /// <summary>
        /// Der gewählte Wert
        /// </summary>
        [MessagePack.Key(1)]
        public object Value { get; set; }

        /// <summary>
        /// MessagePack uses this parameterless constructor and then fills the properties by key.
        /// Keys 0 and 1 must stay stable so that stored filters can still be read.
        /// </summary>
        [MessagePack.SerializationConstructor]
        public FilterItem() { }

        /// <summary>
        /// The value is stored as given, and no check is made on either the operator or the value.
        /// </summary>
        public FilterItem(int @operator, object value)
        {
            Operator = @operator;
            Value = value;
        }
    }
}

namespace Dralelin.Modules.Statistik.Filter
{
    public sealed class GetStatistikFilterNameAndMandant
    {
        public string StatistikName { get; set; }

        public int MandantId { get; set; }
    }
}

namespace Dralelin.Modules.Statistik.Filter
{
    /// <summary>
    /// Enthält die gewählten Filter (sortiert nach Spalte) sowie weitere Einstellungen (Spaltensortierung, etc.)
    /// </summary>
    [MessagePack.MessagePackObject(false)]
    [System.Serializable]
    public sealed class StatistikColumnFilter
    {
        /// <summary>
        /// Eindeutiger Name der Spalte an welcher der Filter angehängt ist
        /// </summary>
        [MessagePack.Key(0)]
        public string ColumnName { get; set; }

        /// <summary>
        /// Die selektierte Werte im DistinctValue Tree.
        /// Wird benötigt, um die Filter korrekt in der jeweiligen Statistik zu restaurieren.
        /// </summary>
        [MessagePack.Key(1)]
        public System.Collections.Generic.List<object> SelectedDistinctValues { get; set; }

        /// <summary>
        /// enthält alle Filter, welche auf die Spalte angewendet werden
        /// </summary>
        [MessagePack.Key(2)]
        public FieldFilter FieldFilter { get; set; }

        /// <summary>
        /// MessagePack uses this constructor, so the asserts in the other constructor do not apply
        /// to deserialized objects, and their fields may be null.
        /// </summary>
        [MessagePack.SerializationConstructor]
        public StatistikColumnFilter() { }

        public StatistikColumnFilter(
            string columnName,
            System.Collections.Generic.List<object> selectedDistinctValue,
            FieldFilter fieldFilter
            )
        {
            // These checks apply only to objects built in code. A blank column name or a null list
            // or filter is rejected here.
            Briraria.Diagnostics.Assert.NotNullOrWhiteSpace(columnName);
            Briraria.Diagnostics.Assert.NotNull(selectedDistinctValue);
            Briraria.Diagnostics.Assert.NotNull(fieldFilter);

            ColumnName = columnName;
            // The list is kept by reference, so later changes by the caller show up in this
            // filter.
            SelectedDistinctValues = selectedDistinctValue;
            FieldFilter = fieldFilter;
        }
    }
}

namespace Dralelin.Modules.Statistik.Filter
{
    /// <summary>
    /// Enthält alle Filter (sortiert nach Spalte) sowie einen gespeicherten Query und weitere Einstellungen der Statistik (Spaltensortierung, etc.)
    /// </summary>
    [MessagePack.MessagePackObject(false)]
    [System.Serializable]
    public sealed class StatistikFile
    {
        /// <summary>
        /// Key 0 is part of the stored file format. Renumbering the keys breaks files that were
        /// already saved.
        /// </summary>
        [MessagePack.Key(0)]
        public string Query
        {
            // A null query, for example from deserialized data, is replaced with an empty string
            // on first read, so callers never see null.
            get => query ?? (query = string.Empty);
            set => query = value;
        }

        private string query;

        /// <summary>
        /// Jede Filterspalte
        /// </summary>
        [MessagePack.Key(1)]
        public System.Collections.Generic.List<StatistikColumnFilter> Filters { get; set; } = new System.Collections.Generic.List<StatistikColumnFilter>();

        /// <summary>
        /// Key 2 is also part of the stored file format. It defaults to an empty list so that files
        /// without hidden columns still work.
        /// </summary>
        [MessagePack.Key(2)]
        public System.Collections.Generic.List<string> HiddenColumns { get; set; } = new System.Collections.Generic.List<string>();

        /// <summary>
        /// Löscht den Inhalt des StatistikFile und versetzt das Objekt in den Standard-Zustand.
        /// </summary>
        public void Clear()
        {
            // This throws if Filters or HiddenColumns was set to null from outside, because only
            // the initialisers guarantee non-null lists.
            Filters.Clear();
            HiddenColumns.Clear();

            // The field is written directly. The getter would also map null to empty, so either
            // way Query reads as empty afterwards.
            query = string.Empty;
        }
    }
}
namespace Dralelin.Modules.Statistik.Filter
{
    public sealed class StatistikFileSaveContext
    {
        public StatistikFilterUniqueIdentifier Identifier { get; set; }
        public StatistikFile FileToSave { get; set; }
    }
}
namespace Dralelin.Modules.Statistik.Filter
{
    public sealed class StatistikFileSerializationBinder : System.Runtime.Serialization.SerializationBinder
    {
        /// <summary>
        /// The checks use substring matches on the serialized type name, so their order matters. A
        /// broader match placed earlier would swallow a more specific one.
        /// </summary>
        public override System.Type BindToType(string assemblyName, string typeName)
        {
            // hier alle neuen Namen zum Typcheck hinzufügen...also den Namespace in dem diese Datei liegt
            if (typeName.Contains("StatistikFile", System.StringComparison.Ordinal)) return typeof(StatistikFile);

            // A generic list's type name contains its element type's name. This check must come
            // before the plain StatistikColumnFilter check, or the list would be bound to the
            // element type.
            if   (typeName.Contains(typeof(System.Collections.Generic.List<>).FullName, System.StringComparison.Ordinal)
               && typeName.Contains("StatistikColumnFilter", System.StringComparison.Ordinal)) 
                return typeof(System.Collections.Generic.List<StatistikColumnFilter>);

            if (typeName.Contains("StatistikColumnFilter", System.StringComparison.Ordinal)) return typeof(StatistikColumnFilter);

            // This must stay after the StatistikColumnFilter checks. Those names end in "Filter"
            // but do not contain "FieldFilter", so the order only matters if new names are added.
            if (typeName.Contains("FieldFilter", System.StringComparison.Ordinal)) return typeof(FieldFilter);

            if (typeName.Contains("FilterItem", System.StringComparison.Ordinal)) return typeof(FilterItem);

            // Any name not matched above is resolved with Type.GetType and accepted only for simple
            // value types and arrays or lists of them. Other types are rejected.
            var type = System.Type.GetType(typeName); // fallback standard verhalten
            if (IsAllowedFallbackType(type)) return type;
            throw new System.Runtime.Serialization.SerializationException($"Type not allowed: {typeName}");
        }

        private static bool IsAllowedFallbackType(System.Type type)
        {
            if (type == null) return false;
            if (type.IsArray) return IsSimpleOrObject(type.GetElementType());
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(System.Collections.Generic.List<>))
                return IsSimpleOrObject(type.GetGenericArguments()[0]);
            return IsSimpleOrObject(type);
        }

        private static bool IsSimpleOrObject(System.Type type)
            => type != null
               && (type.IsPrimitive
                   || type == typeof(object)
                   || type == typeof(string)
                   || type == typeof(decimal)
                   || type == typeof(System.DateTime)
                   || type == typeof(System.DateTimeOffset)
                   || type == typeof(System.TimeSpan)
                   || type == typeof(System.Guid)
                   || type == typeof(System.DBNull)
                   // A stored DBNull value is written under the name of its serialization holder.
                   || type.FullName == "System.UnitySerializationHolder");
    }
}
namespace Dralelin.Modules.Statistik.Filter
{
    public sealed class StatistikFilterOverview
    {
        public string Statistik { get; set; }
        public string FilterName { get; set; }
    }
}

namespace Dralelin.Modules.Statistik.Filter
{
    public sealed class StatistikFilterUniqueIdentifier
    {
        /// <summary>
        /// Es wird hier der Statistikname verwendet, da dieser eindeutig ist und wir anhand des Statistiknamens die Filter laden wollen/speichern werden
        /// </summary>
        public string StatistikName { get; set; }

        public string FilterName { get; set; }

        /// <summary>
        /// This is used for readable output such as log text. Null names show up as empty text.
        /// </summary>
        public override string ToString() => $"StatistikName: {StatistikName} - FilterName: {FilterName}";
    }
}

namespace Dralelin.Modules.Statistik.Export
{
    public sealed class CsvExportContext
    {
        public char Delimiter { get; set; }
        public bool IncludeColumnHeaders { get; set; }
        public bool IncludeColumnFooters { get; set; }
        public string BlockDelimiter { get; set; }
        public System.Data.DataTable Table { get; set; }
        public StatistikColumn[] Columns { get; set; }
    }
}

namespace Dralelin.Modules.Statistik.Export
{
    public sealed class FooterRow
    {
        public string Title { get; set; }

        public System.Collections.Generic.List<FooterRowColumn> Columns { get; set; }

        public FooterRow()
        {
            // The list starts empty so that columns can be added straight away.
            Columns = new System.Collections.Generic.List<FooterRowColumn>();
        }
    }
}
namespace Dralelin.Modules.Statistik.Export
{
    public sealed class FooterRowColumn
    {
        public string ColumnName { get; set; }

        public object ColumnValue { get; set; }
    }
}
namespace Dralelin.Modules.Statistik.Export
{
    using DataTransferObjects;

    public sealed class ReportHeader
    {
        public System.Collections.Generic.List<ReportSpan> HeaderContent { get; set; }

        public PdfHeaderConfig PdfHeaderConfig { get; set; }

        public ReportHeaderDaten ReportHeaderDaten { get; set; }

        /// <summary>
        /// The list starts empty so that spans can be added without a null check.
        /// </summary>
        public ReportHeader() => HeaderContent = new System.Collections.Generic.List<ReportSpan>();
    }

    public sealed class ReportHeaderDaten
    {
        public string FilterName { get; set; }

        public System.DateTime? FilterDatumVon { get; set; }

        public System.DateTime? FilterDatumBis { get; set; }

        public string MandantInfo { get; set; }

        public string SachbearbeiterInfo { get; set; }

        public Filter.StatistikFile AngewendeteFilter { get; set; }

        public string BetragSumme { get; set; }
    }

    public sealed class ReportSpan
    {
        public string Text { get; set; }

        public double FontSize { get; set; }

        public FontWeight FontWeight { get; set; }

        public bool IsCenter { get; set; }
    }

    public sealed class PageConfig
    {
        public string PaperType { get; set; }

        public string PageOrientation { get; set; }
    }

    public sealed class PdfExportContext
    {
        public ReportHeader Header { get; set; }

        public PageConfig PageConfig { get; set; }

        public System.Data.DataTable Table { get; set; }

        public double TableColumnHeaderFontSize { get; set; }

        public double TableContentFontSize { get; set; }

        public System.Collections.Generic.List<FooterRow> FooterRows { get; set; }

        public PdfExportContext()
        {
            // The list starts empty, so a PDF export without footer rows needs no null check.
            FooterRows = new System.Collections.Generic.List<FooterRow>();
            // These are default font sizes for column headers and cells. Callers override them as
            // needed.
            TableColumnHeaderFontSize = 12;
            TableContentFontSize = 10;
        }
    }

    public sealed class PdfHeaderConfig
    {
        /// <summary>
        /// Name des selektierten PDF Scriptes
        /// </summary>
        public string SelectedScriptName { get; set; }

        /// <summary>
        /// Zeigt den Header an
        /// </summary>
        public bool PdfShowHeader { get; set; }

        /// <summary>
        /// Name welcher im PdfExport verwendet wird/ B=Berechnet
        /// </summary>
        public string PdfHeaderName { get; set; }

        /// <summary>
        /// Informationen die im Kopf vor Programmversion angezeigt werden
        /// </summary>
        public System.Collections.Generic.List<string> AdditionalInfo { get; set; }

        /// <summary>
        /// Datum/Zeit anzeigen
        /// </summary>
        public bool PdfShowDatumZeit { get; set; }

        /// <summary>
        /// Vom und bis Datum anzeigen
        /// </summary>
        public bool PdfShowFilter { get; set; }

        /// <summary>
        /// Mandant anzeigen
        /// </summary>
        public bool PdfShowMandant { get; set; }

        /// <summary>
        /// Sachbearbeiter anzeigen
        /// </summary>
        public bool PdfShowSachbearbeiterLogin { get; set; }

        /// <summary>
        /// Angewendete Filter anzeigen
        /// </summary>
        public bool PdfShowAngewendeteFilter { get; set; }

        /// <summary>
        /// Summe anzeigen
        /// </summary>
        public bool PdfShowSum { get; set; }
    }
}
namespace Dralelin.Modules.Stammdaten
{
    /// <summary>
    /// For framework usage only!
    /// </summary>
    public sealed class SqlCommandRequest
    {
        /// <summary>
        /// The table name
        /// </summary>
        public string TableName { get; set; }

        /// <summary>
        /// The primary keys
        /// </summary>
        public System.Collections.Generic.List<SqlCommandRequestParameter> PrimaryKeys { get; set; }

        /// <summary>
        /// The command parameters
        /// </summary>
        public System.Collections.Generic.List<SqlCommandRequestParameter> CommandParameters { get; set; }

        /// <summary>
        /// The dml action
        /// </summary>
        public SqlCommandAction DmlAction { get; set; }
    }

    /// <summary>
    /// For framework usage only!
    /// </summary>
    public sealed class SqlCommandRequestParameter
    {
        /// <summary>
        /// The parameter
        /// </summary>
        public string Parameter { get; set; }

        /// <summary>
        /// The value
        /// </summary>
        public object? Value { get; set; }

        /// <summary>
        /// This parameterless constructor is needed for serializers that create the object before
        /// setting its properties.
        /// </summary>
        public SqlCommandRequestParameter() { }

        /// <summary>
        /// A null value is allowed and is stored as given.
        /// </summary>
        public SqlCommandRequestParameter(string parameter, object? value)
        {
            Parameter = parameter;
            Value = value;
        }
    }
}
namespace Dralelin.Modules.Stammdaten
{
    /// <summary>
    /// For framework usage only!
    /// </summary>
    public sealed class StammdatenData
    {
        /// <summary>
        /// The bezeichnung
        /// </summary>
        public string Bezeichnung { get; set; }

        /// <summary>
        /// The tabelle name
        /// </summary>
        public string TabelleName { get; set; }
    }
}
namespace Dralelin.Modules.Stammdaten
{
    public sealed class Verfahren
    {
        public int Id { get; set; }
        public string Kuerzel { get; set; }
    }
}
namespace Dralelin.Modules.Settings
{
    /// <summary>
    ///  ein Einstellung
    /// </summary>
    [System.Serializable]
    public sealed class DralelinSetting : DbEntity, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// This event is raised only by the Value setter. Changes to other properties do not raise
        /// it.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// This starts as an empty string so that Value never reads as null before it is first set.
        /// </summary>
        private string settingValue = string.Empty;

        /// <summary>
        /// Settings Code
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("C")]
        public string Code { get; set; }

        /// <summary>
        /// Settings Name
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string Name { get; set; }

        /// <summary>
        /// Settings Wert
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("V")]
        public string Value
        {
            get => settingValue; 
            set
            {
                if (Typ != null)
                {
                    if (Typ.Equals("TimeSpan", System.StringComparison.Ordinal))
                    {
                        try
                        {
                            // Only the TimeSpan type is normalised, and only if Typ is already set
                            // when Value is assigned. If Value is assigned first, the text is
                            // stored as given.
                            value = value.Replace(".", string.Empty, System.StringComparison.Ordinal).Replace(":", string.Empty, System.StringComparison.Ordinal);
                            // Below one day TimeSpan.ToString() leaves the day part out, e.g.
                            // "02:03:04", which leaves six digits here; these read as zero days.
                            value = value.Length == 6 ? "0" + value : value;
                            // The digits are read by fixed position from the end after the
                            // separators are removed. Example: "1.02:03:04" becomes "1020304", which
                            // reads as 1 day, 02 h, 03 min, 04 s and is stored as "1.02:03:04"; the
                            // days are all digits before the last six, so "12.02:03:04" is 12 days.
                            var tage = int.Parse(value.Substring(0, value.Length - 6), System.Globalization.CultureInfo.InvariantCulture);     // Tage
                            var stunden = int.Parse(value.Substring(value.Length - 6, 2), System.Globalization.CultureInfo.InvariantCulture);  // Stunden
                            var min = int.Parse(value.Substring(value.Length - 4, 2), System.Globalization.CultureInfo.InvariantCulture);      // min
                            var sek = int.Parse(value.Substring(value.Length - 2, 2), System.Globalization.CultureInfo.InvariantCulture);      // sek
                            // Out-of-range parts are normalised by TimeSpan rather than rejected.
                            // For example, "0.00:90:00" is stored as "01:30:00".
                            var ts = new System.TimeSpan(tage, stunden, min, sek);
                            // If the input is null, too short or not numeric, an exception is
                            // thrown before this line; it is passed on as a FormatException, the
                            // previous value is kept and PropertyChanged is not raised.
                            settingValue = ts.ToString();
                        }
                        catch (System.Exception exception)
                        {
                            throw new System.FormatException("Der Wert ist keine Zeitspanne im Format T.hh:mm:ss.", exception);
                        }
                    }
                    else
                    {
                        settingValue = value;
                    }
                }
                else
                {
                    settingValue = value;
                }

                // This is raised on every assignment that is taken, even when the value did not
                // change.
                OnPropertyChanged(nameof(Value));
            }
        }

        /// <summary>
        /// MtSerialNumber
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("VM")]
        public string ValueMtSet { get; set; }

        /// <summary>
        /// Bezeichnung des Settings
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("B")]
        public string Bezeichnung { get; set; }

        /// <summary>
        /// Der Einstellungstyp sofern es sich nicht um einen freien Wert handelt
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("T")]
        public string Typ { get; set; }

        /// <summary>
        /// Erlaubte Zeichen bzw. Maske ( &lt; Platzhalter &gt; ) werden aus der Verwendung heraus gebildet.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("MSK")]
        public string Maske { get; set; }

        /// <summary>
        /// Minimaler Wert der Einstellung dient zum selben für Typ Menge/Positiv/Datei.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int? Minimum
        {
            // This parses the raw XML attribute on each read and throws if MIN holds something
            // other than an invariant-culture integer. Null means no minimum.
            get => MinimumString == null ? (int?)null : int.Parse(MinimumString, System.Globalization.CultureInfo.InvariantCulture);
            // The value is written with invariant culture so that it parses back the same way on
            // any server locale.
            set => MinimumString = value == null ? null : value.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Minimaler Wert der Einstellung dient zum selben für Typ Menge/Positiv/Datei - vom XmlSerializer verwendet.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute(AttributeName = "MIN")]
        public string MinimumString { get; set; }

        /// <summary>
        /// Maximaler Wert der Einstellung dient zum selben für Typ Menge/Positiv/Datei.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int? Maximum
        {
            // This follows the same rule as Minimum. A non-integer MAX attribute throws on read,
            // and null means no maximum.
            get => MaximumString == null ? (int?)null : int.Parse(MaximumString, System.Globalization.CultureInfo.InvariantCulture);
            // The value is written with invariant culture so that it round-trips through the MAX
            // attribute.
            set => MaximumString = value == null ? null : value.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Maximaler Wert der Einstellung dient zum selben für Typ Menge/Positiv/Datei - vom XmlSerializer verwendet.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute(AttributeName = "MAX")]
        public string MaximumString { get; set; }

        /// <summary>
        /// Mögliche Werte für den ListItems mit "|" getrennt 
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("LISTITEMS")]
        public string ListItems { get; set; }

        /// <summary>
        /// Gibt die Werte an, für die das Setting ist (z.B. tablet,dex,device) 
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("TOS")]
        public string TargetOperatingSystem { get; set; }

        /// <summary>
        /// Der Originalwert aus der XML-Datei.
        /// Der Wert kann nur einmalig gesetzt werden.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string OriginalValue { get; private set; }

        private void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));

        /// <summary>
        /// This copies whatever Value holds at the time of the call. It is meant to run after
        /// deserialization so that later edits can be compared against the loaded value.
        /// </summary>
        public void OnDeserialized() => OriginalValue = Value;
    }

    [System.Serializable]

    public class SettingsSet
    {
        [System.Xml.Serialization.XmlElement("T")]
        public SettingsSetType SettingsType { get; set; } = SettingsSetType.MobileTerminalGlobal;

        [System.Xml.Serialization.XmlElement("H")]
        public System.Collections.Generic.List<SettingsSetHeader> Headers { get; set; } = new System.Collections.Generic.List<SettingsSetHeader>();

        /// <summary>
        /// Mtseriennummer nur im Mt-Set Typ enthalten
        /// </summary>
        [System.Xml.Serialization.XmlElement("UI")]
        public string MtSerialNumber { get; set; }
        
        [System.Xml.Serialization.XmlElement("S")]
        public System.Collections.Generic.List<DralelinSetting> Settings { get; set; } = new System.Collections.Generic.List<DralelinSetting>();

        /// <summary>
        /// is true, wenn der TOS nicht tablet, dex und device ist
        /// </summary>
        [System.Xml.Serialization.XmlElement("TOSV")]
        public bool TargetOperatingSystemVisible { get; set; }

        /// <summary>
        /// Diese Methode muss aufgerufen werden, wenn das Objekt deserialisiert wurde.
        /// </summary>
        public void OnDeserialized()
        {
            // XmlSerializer does not call this method by itself. The caller must call it after
            // loading, or OriginalValue stays null for every setting. A null Settings list is
            // skipped without error.
            if (this.Settings != null)
            {
                foreach (var item in this.Settings)
                {
                    item.OnDeserialized();
                }
            }
        }
    }
    
    public sealed class SettingsSetChangedMessage
    {
        public SettingsSetType SetType { get; }

        /// <summary>
        /// The set type is fixed when the message is built and cannot be changed afterwards.
        /// </summary>
        public SettingsSetChangedMessage(SettingsSetType setType) => SetType = setType;
    }

    [System.Serializable]
    public class SettingsSetHeader
    {
        [System.Xml.Serialization.XmlAttribute("K")]
        public string Kunde { get; set; }

        [System.Xml.Serialization.XmlAttribute("LT")]
        public SettingsSetType SettingsType { get; set; }

        [System.Xml.Serialization.XmlAttribute("WI")]
        public string MtSerialNumber { get; set; }

        [System.Xml.Serialization.XmlAttribute("C")]
        public int Count { get; set; }

        [System.Xml.Serialization.XmlAttribute("CA")]
        public int CountAll { get; set; }

        [System.Xml.Serialization.XmlAttribute("S")]
        public string SQLCmd { get; set; }

        [System.Xml.Serialization.XmlAttribute("SP0")]
        public long SQLPerformance0 { get; set; }

        [System.Xml.Serialization.XmlAttribute("SP")]
        public long SQLPerformance { get; set; }

        /// <summary>
        /// Gibt an, mit welcher Version/Build das Setting erstellt wurde
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("V")]
        public string DralelinServerVersion { get; set; }
    }
}
namespace Dralelin.Modules.ServiceAnfrage
{
    public sealed class GetServiceAnfragenRequest
    {
        /// <summary>
        /// Sind diese auf false, dann werden nur alle offenen Anfragen geladen.
        /// </summary>
        public bool ShowFinished { get; set; } = false;
        /// <summary>
        /// Sind diese auf false, dann werden nur alle offenen Anfragen geladen.
        /// </summary>
        public bool ShowAnswered { get; set; } = false;
    }

    public sealed class GetServiceAnfrageRequestContext
    {
        public System.Guid Id { get; set; }
    }

    public sealed class ServiceAnfrageAbschliesenRequest
    {
        public System.Guid Id { get; set; } 
    }

    public sealed class SaKategorie : DbEntity
    {
        /// <summary>
        /// Id der Tabelle
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Bezeichnung der Kategorie
        /// </summary>
        public string Bezeichnung { get; set; }

        /// <summary>
        /// ist er aktiv oder nicht
        /// </summary>
        public bool Aktiv { get; set; }
    }

    public class SaServiceAnfrage
    {
        /// <summary>
        /// Der Primärschlüssel als GUID
        /// </summary>
        public System.Guid Id { get; set; }
        /// <summary>
        /// Ein von Dralelin generierte Ticketsnummer zur einfacheren Verfolgung
        /// den Primärschlüssel nicht verwenden, weil diese nicht ordinal ist
        /// </summary>
        public int TicketNummer { get; set; }
        /// <summary>
        /// Der Zeitpunkt wann die Anfrage abgeschickt wurde, wird in der App im UTC geladen
        /// </summary>
        public System.DateTime ServiceAnfrageZeitpunkt { get; set; }
        /// <summary>
        /// Der Zeitpunkt des Auftritts, wann die App und indessen zum UTC umrechnet wurde
        /// </summary>
        public System.DateTime AuftrittsZeitpunkt { get; set; }
        /// <summary>
        /// Die KategorieId, falls es seiten der App in Zukunft noch notwendig ist eine Kategorie auszuwählen
        /// </summary>
        public int KategorieId { get; set; }
        /// <summary>
        /// Die Fotos welche im JSON Format vorliegen, die als Array gedacht werden
        /// mögliche Form als string list und dann serialisert? dadurch ist die Länge
        /// aber unbegrenzt;
        /// </summary>
        public string Fotos { get; set; }
        /// <summary>
        /// Der Freitext der eingegeben werden kann seiten der App
        /// </summary>
        public string Freitext { get; set; }
        /// <summary>
        /// Der Anfragensteller der die Emailadresse eintragen kann
        /// </summary>
        public string AnfrageStellerMail { get; set; }
        /// <summary>
        /// Ist die Mail beantwortet bereits, oder nicht?
        /// wird hier grundsätzlich geprüft ?? ist nicht immmer der Fall
        /// </summary>
        public bool IstBeantwortet { get; set; }
        /// <summary>
        /// Es kann durch den Dralelin User eine Anfrage abgeschlossen werden
        /// dadurch sind dann anschliesend die Buttons an der App deaktivierbar
        /// </summary>
        public bool IstAbgeschlossen { get; set; }
        /// <summary>
        /// Wird von seiten der App geladen ist aber optional
        /// Android-Version
        /// </summary>
        public string AndroidVersion { get; set; }
        /// <summary>
        /// Wird von seiten der App geladen ist aber optional
        /// Terminal Name
        /// </summary>
        public string DeviceName { get; set; }
        /// <summary>
        /// Wird von seiten der App geladen ist aber optional
        /// Version der Software          
        /// </summary>
        public string SoftwareVersion { get; set; }
        /// <summary>
        /// Wird von seiten der App geladen ist aber optional
        /// Die Serienummer des Terminals
        /// </summary>
        public string DeviceSeriennummer { get; set; }
        /// <summary>
        /// Wird von seiten der App geladen ist aber optional
        /// Die Firmwarenbuildversion des Android Betriebsystems auf dem Terminal
        /// </summary>
        public string AndroidFirmwareBuildnummer { get; set; }
    }

    /// <summary>
    /// Auto Mapped zu <see cref="SaServiceAnfrage"/>
    /// </summary>
    public sealed class SaServiceAnfrageExtended : SaServiceAnfrage
    {
        /// <summary>
        /// In der Tabelle enthalten
        /// wird nur für die Kommunikation und zum Mapping verwendet,
        /// Service Anfrage Kategorie
        /// </summary>
        public string Kategorie { get; set; }
        /// <summary>
        /// Routing und Vereinfachung der Abfragen, ist nicht in der Tabelle enthalten,
        /// ist eine Hilfszuweisung, außerhalb vom Mapping
        /// Hat Fotos
        /// </summary>
        public bool HasFotos { get; set; }
    }
    public sealed class ServiceAnfrageDetail
    {
        /// <summary>
        /// Fotos im Binären Format komprimiert
        /// </summary>
        public byte[] Fotos { get; set; }
    }

    public sealed class ServiceAnfrageBeantwortenRequest
    {
        /// <summary>
        /// Der Primärschlüssel / ist eine GUID
        /// </summary>
        public System.Guid Id { get; set; }
        /// <summary>
        /// Der Anfrageteller mit Mailadresse als String
        /// </summary>
        public string AnfrageStellerMail { get; set; }
        /// <summary>
        /// Längenbegrenzter bzw. getester Text für die Antwort an den Anfragesteller
        /// </summary>
        public string Antwort { get; set; }
    }
}
namespace Dralelin.Modules.ServerDatenZugriff
{
    /// <summary>
    /// Modell für das Datentransferobjekt des Anlegens eines neuen Ordners.
    /// </summary>
    public sealed class CreateFolderActionContext
    {
        /// <summary>
        /// Erhält den Namen des neuen Ordners.
        /// </summary>
        public string FolderName { get; set; }

        /// <summary>
        /// Der Pfad auf dem der Ordnern angelegt werden soll.
        /// </summary>
        public string FolderPath { get; set; }
    }

    /// <summary>
    /// Das Eloquera Datenbank Objekt für den Eintrag eines Vorganges aus der Datenaustausch.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Table("MD_Manueller_Datenaustausch_Vorgang")]
    public sealed class DatenaustauschVorgang
    {
        /// <summary>
        /// Die maximale Länge für die Detail Informationen eines Vorganges.
        /// </summary>
        public const int DetailInformationsMaxLength = 4000;

        /// <summary>
        /// Erhält den Wert welcher den eindeutigen Id entspricht.
        /// </summary>
        public int VorgangsId { get; set; }

        /// <summary>
        /// Erhält den Wert, welcher der Id eines Accounts entspricht.
        /// </summary>
        public required int AccountId { get; set; }

        /// <summary>
        /// Erhält den Wert, welcher dem ausgeführten Vorganges entspricht.
        /// </summary>
        public required DatenZugriffAction Vorgang { get; set; }

        /// <summary>
        /// Erhält den Wert, welcher dem Datum des Vorganges entspricht.
        /// </summary>
        public required System.DateTime Datum { get; set; }

        /// <summary>
        /// Erhält einen Textwert der Details zum jeweiligen Vorgang beinhaltet.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(DetailInformationsMaxLength)]
        public required string DetailInformations { get; set; }

        /// <summary>
        /// Erhält den Wert der die IP-Adresse des Computers Beinhaltet.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string IpAdresse { get; set; }

        /// <summary>
        /// Erhält den Wert welcher den Computernamen eines Computers beinhaltet.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string ComputerName { get; set; }
    }

    /// <summary>
    /// Die Übersetzung verschiedener Vorgänge der Datenaustausch im Aktenmanagement mit Ablage.
    /// </summary>
    public static class DatenZugriffInformationHelper
    {
        /// <summary>
        /// Gibt die Information über den gezippten oder heruntergeführten Ordner wider.
        /// </summary>
        /// <param name="heruntergeladenerOrdner">Der Name des Ordners welcher gezippt oder heruntergeladen wurde.</param>
        /// <param name="resultFileName">Der Dateiname der Zip-Datei.</param>
        /// <returns>Die Information über den gezippten oder heruntergeführten Ordner wider.</returns>
        public static string OrdnerHeruntergeladen(string heruntergeladenerOrdner, string resultFileName)
            => DescriptionBuilder.New("Der Ordner ").Var(heruntergeladenerOrdner).Text(" wurde heruntergeladen: ").Var(resultFileName).ToString();

        /// <summary>
        /// Gibt die Information über das hinzugefügten Ordners wider.
        /// </summary>
        /// <param name="newFolderName">Der Name des Ornders welcher hinzugefügt wurde.</param>
        /// <param name="selectedFolder">Der Speicherort, an welcher der neue Ordner auf die Festplatte erstellt wurde.</param>
        /// <returns>Die Information über das hinzugefügten Ordners wider.</returns>
        public static string OrdnerHinzugefuegt(string newFolderName, string selectedFolder)
            => DescriptionBuilder.New("Der Ordner ").Var(newFolderName).Text(" wurde hinzugefuegt: ").Var(selectedFolder).ToString();

        /// <summary>
        /// Gibt die Information über das gelöschte Verzeichnis wider.
        /// </summary>
        /// <param name="ordnerName">Der Name des Verzeichnisses.</param>
        /// <param name="ordnerFullPath">Der komplette Pfad des Verzeichnisses.</param>
        /// <returns>Die Information über das gelöschte Verzeichnis wider.</returns>
        public static string OrdnerGeloescht(string ordnerName, string ordnerFullPath)
            => DescriptionBuilder.New("Ordner ").Var(ordnerName).Text(" wurde geloescht: ").Var(ordnerFullPath).ToString();

        /// <summary>
        /// Gibt die Information über das verschieben von Dateien in den Ordner der gelöschten Dateien wider.
        /// </summary>
        /// <param name="files">Die komplette Auflistung der Dateien welche gelöscht wurden </param>
        /// <param name="muellEimerPath">Der Speicherpfad an welchem sich der Ordner mit den gelöschten Dateien befindet.</param>
        /// <returns>Die Information über das verschieben von Dateien in den Ordner der gelöschten Dateien wider.</returns>
        public static string FilesGeloescht(System.Collections.Generic.IEnumerable<string> files, string muellEimerPath)
            => DescriptionBuilder.New("Die Files '").Array(files, "Dateien", 10).Text("' wurden in den Papierkorb verschoben: ").Var(muellEimerPath).ToString();

        /// <summary>
        /// Gibt die Information über die wiederhergestellten aus dem Papierkorb und verschobenen Dateien wieder.
        /// </summary>
        /// <param name="files">Die komplette Auflistung der Dateien welche wiederhergestellt wurden.</param>
        /// <param name="zielOrdner">Der Ordner auf welchen die Dateien verschoben wurden.</param>
        /// <returns>Die Information über die wiederhergestellten aus dem Papierkorb und verschobenen Dateien wieder.</returns>
        public static string FilesWiederhergestellt(System.Collections.Generic.IEnumerable<string> files, string zielOrdner)
            => DescriptionBuilder.New("Die Files ").Array(files, "Dateien", 10).Text(" wurden vom Papierkorb wiederhergestellt und im Ordner ").Var(zielOrdner).Text(" verschoben.").ToString();

        /// <summary>
        /// Gibt die Information über die verschobenen Dateien wider.
        /// </summary>
        /// <param name="files">Die komplette Auflistung der verschobenen Dateien.</param>
        /// <param name="zielOrdner">Der Ordner auf welchen die Dateien verschoben wurden.</param>
        /// <returns>Die Information über die verschobenen Dateien wider.</returns>
        public static string FilesVerschoben(System.Collections.Generic.IEnumerable<string> files, string zielOrdner)
            => DescriptionBuilder.New("Die Files ").Array(files, "Dateien", 10).Text(" wurden im Ordner ").Var(zielOrdner).Text(" verschoben.").ToString();

        /// <summary>
        /// Gibt die Information über die verschobenen Datei auf dem Serverlaufwerk wider.
        /// </summary>
        /// <param name="fileName">Der Dateiname der verschobenen Datei.</param>
        /// <returns>Die Information über die verschobenen Datei auf dem Serverlaufwerk wider.</returns>
        public static string FileHochgeladen(string fileName) => DescriptionBuilder.New("Die Datei ").Var(fileName).Text(" wurde hochgeladen.").ToString();
        
        /// <summary>
        /// Gibt die Information über die geloggten/heruntergeladenen Dateien wider.
        /// </summary>
        /// <param name="files">Die komplette Auflistungen der heruntergeladenen Dateien.</param>
        /// <param name="zipFileName">Der Name der Zip-Datei seiner gezippten/heruntergeladenen Dateien.</param>
        /// <param name="result">Der Dateiname der runtergeladenen Datei, beinhaltet zudem auch den Pfad.</param>
        /// <returns>Die Information über die herunterladenen Dateien wider.</returns>
        public static string FilesGezippedUndHeruntergeladen(System.Collections.Generic.IEnumerable<FileView> files, string zipFileName, string result)
            => DescriptionBuilder.New("Die Files ").Array(System.Linq.Enumerable.Select(files, file => file.Name), "Dateien", 10).Text(" wurden unter dem Namen ").Var(zipFileName).Text(" gezippt und heruntergeladen: ").Var(result).ToString();

        /// <summary>
        /// Gibt die Information über die heruntergeladene Datei wider.
        /// </summary>
        /// <param name="fullFileName">Der komplette Name der heruntergeladenen Datei.</param>
        /// <returns>Die Information über die heruntergeladene Datei wider.</returns>
        public static string FileHeruntergeladen(string fullFileName) => DescriptionBuilder.New("Das File ").Var(fullFileName).Text(" wurde heruntergeladen").ToString();
    }

    /// <summary>
    /// Modell für das Löschen eines Verzeichnissen.
    /// </summary>
    public sealed class DeleteFolderActionContext
    {
        /// <summary>
        /// Erhält den kompletten Verzeichnispfad der gelöscht werden soll.
        /// </summary>
        public string FolderPath { get; set; }
    }
}
