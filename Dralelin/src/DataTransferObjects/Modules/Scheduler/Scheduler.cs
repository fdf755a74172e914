using System.Xml.Serialization;
using Briraria.Domain.Annotations;
using System;
using System.Collections.Generic;
using Briraria;
using MessagePack;
using Dralelin.Modules.Massenlaeufe;
using Dralelin.Modules.Scheduler;

namespace Dralelin.DataTransferObjects.Modules.Scheduler
{
    /// <summary>
    /// Ereignisdaten für den Aufruf eines Moduls durch den Scheduler.
    /// </summary>
    public sealed class CallModuleEventArgs : EventArgs
    {
        public List<SchedulerParameter> Parameters { get; }

        public string ModuleName { get; }

        /// <summary>
        /// Stores the list reference as given, so changes made to it by a handler are seen by the
        /// module that raised the event.
        /// </summary>
        public CallModuleEventArgs(List<SchedulerParameter> parameters, string moduleName)
        {
            Parameters = parameters;
            ModuleName = moduleName;
        }
    } // end class CallModuleEventArgs

    /// <summary>
    /// Diese Klasse wird von allen Modulen verwendet, um ihre Einträge für die Schnittstelle
    /// "GetSchedulerData" zurückzugeben.
    /// </summary>
    [Serializable()]
    [MessagePackObject]
    public sealed class GetSchedulerData
    {
        [XmlElement]
        [Key(0)]
        public DateTime ReadTime { get; set; }

        [XmlElement]
        [Key(1)]
        public SchedulerModules Modules { get; set; }

        [XmlElement]
        [Key(2)]
        public SchedulerTimes Times { get; set; }
    } // end class GetSchedulerData

    /// <summary>
    /// Diese Klasse enthält die Daten für einen Modulen-Eintrag vom Scheduler
    /// </summary>
    [Serializable()]
    [MessagePackObject]
    public class SchedulerModule
    {
        /// <summary>
        /// Backing field for Name; when it is null or empty the getter falls back to Type.
        /// </summary>
        private string name = default!;

        /// <summary>
        /// Name des Typen (IScheduler.Name)
        /// </summary>
        [XmlAttribute]
        [Key(0)]
        public string Type { get; set; } = default!;

        /// <summary>
        /// Der anzeigende Name wird nur angezeigt, wenn aber immer der Type aufgerufen.
        /// So können mehrere gleiche Module mit unterschiedlichen Anzeigenamen aufgerufen werden.
        /// </summary>
        [XmlAttribute]
        [Key(1)]
        public string Name
        {
            // An empty display name returns Type, so a name set to empty string still serializes
            // as the type name.
            get
            {
                if (string.IsNullOrEmpty(name))
                {
                    return Type;
                }
                return name;
            }
            set
            {
                name = value;
            }
        }

        /// <summary>
        /// Kennzeichnet ob das Module aktiv ist (soll aufgerufen werden)
        /// </summary>
        [XmlAttribute]
        [Key(2)]
        public bool Active { get; set; }

        /// <summary>
        /// Kennzeichnet ob das Module usable ist (die Dll ist vorhanden und hat die Schnittstelle)
        /// </summary>
        [XmlAttribute]
        [Key(3)]
        public bool Usable { get; set; }

        /// <summary>
        /// LastCall enthält den letzten Aufruf vom Scheduler-Service (wenn aufgerufen dann = LastStart)<br/>
        /// </summary>
        [XmlAttribute]
        [Key(4)]
        public DateTime LastCall { get; set; }

        /// <summary>
        /// Letzter Rückgabewert vom Module<br/>
        /// 0=Fehlerfrei<br/>
        /// 1=Laufzeitfehler<br/>
        /// 2=Nicht interpretierbarer Rückgabewert
        /// </summary>
        [XmlElement]
        [Key(5)]
        public List<int> ReturnValues { get; set; }

        /// <summary>
        /// Reset to false by the constructor so XML without this element reads as not called.
        /// </summary>
        [XmlElement]
        [Key(6)]
        public bool Called { get; set; }

        /// <summary>
        /// Dynamically enthält true wenn das Module erst während der Laufzeit erstellt wurde
        /// </summary>
        [XmlIgnore]
        [IgnoreMember]
        public bool Dynamically { get; set; }

        /// <summary>
        /// Der Name des Callback Delegaten.
        /// Dem Call Delegaten werden der Name der Aufgabe sowie die Parameter als 'Dictionary' übergeben.
        /// </summary>
        [XmlElement]
        [Key(7)]
        public string Callback { get; set; }

        /// <summary>
        /// Parameter der Aufgabe.<br/>
        /// Kann vom Module selbst gesetzt werden.
        /// </summary>
        [XmlArray("Parameters")]
        [XmlArrayItem(typeof(SchedulerParameter), ElementName = "Parameter")]
        [Key(8)]
        public List<SchedulerParameter> Parameters { get; set; }

        /// <summary>
        /// Zero is the constructor default and stands for no assigned value being read.
        /// </summary>
        [XmlElement]
        [Key(9)]
        public int MandantId { get; set; }

        [XmlAttribute]
        [Key(10)]
        public SchedulerActionType SchedulerActionType { get; set; }

        /// <summary>
        /// Anstelle des Change Abos kann künftig die Module Id zum identifizieren einer Aktion genutzt werden.
        /// Dadurch wird das Umstellen des Moduls in Eagle unterstützt.
        /// </summary>
        [XmlElement]
        [Key(11)]
        public string ModuleId { get; set; }

        /// <summary>
        /// Limited to 5 characters; the constructor sets it to empty rather than null.
        /// </summary>
        [XmlElement]
        [Key(12)]
        [LocalizedStringLength(5)]
        public string MassenlaufArtId { get; set; }

        /// <summary>
        /// Ist das Flag mit true gesetzt, wird das Modul in die Tabelle GeschaltetAufgabe nicht eingelesen.
        /// Es soll schon einmal vorhanden sein, um keinen Fehler im Scheduler zu erzeugen.
        /// Bspw. wird ein bestimmtes Modul erst sinnvoll beim Einlesen des Massenlaufs, hier über die Parameter, erkannt.
        /// </summary>
        [XmlIgnore]
        [IgnoreMember]
        public bool DeactivateWhenNotFoundInAppSettings { get; set; }

        /// <summary>
        /// Exactly one of a subscriber or an exception results when raised; see
        /// RaiseModuleTriggered.
        /// </summary>
        public event EventHandler<CallModuleEventArgs>? ModuleTriggered;

        /// <summary>
        /// Raises with Name, not Type, so handlers receive the display name; with no subscriber it
        /// throws instead of doing nothing.
        /// </summary>
        public void RaiseModuleTriggered()
        {
            if (ModuleTriggered != null)
            {
                ModuleTriggered(this, new CallModuleEventArgs(Parameters, moduleName: Name));
            }
            else
            {
                throw new InvalidOperationException("Die Aufgabe '" + this.Type + "' kann nicht ausgeführt werden. Es wurde kein Callback registriert.");
            }
        }

        /// <summary>
        /// Copies only the user-editable settings; Type, ModuleId, callbacks and run state of this
        /// instance are kept. Parameters is shared by reference, not copied.
        /// </summary>
        public void ImportModule(SchedulerModule module)
        {
            Active = module.Active;
            Usable = module.Usable;
            Parameters = module.Parameters;
            // Assigning the source's Name getter stores its Type when the source had no own
            // display name.
            Name = module.Name;
        }

        public bool NoCallbacks()
        {
            return ModuleTriggered == null;
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public SchedulerModule()
        {
            // defaults for xmls that don't work together
            Called = false;
            // Collections and strings start non-null so modules deserialized from XML lacking
            // these elements do not hold null.
            ReturnValues = new List<int>();
            Dynamically = false;
            Callback = string.Empty;
            Parameters = new List<SchedulerParameter>();
            MandantId = 0;
            ModuleId = string.Empty;

            MassenlaufArtId = string.Empty;
            // Defaults to true; modules must clear it explicitly to be kept when absent from the
            // app settings.
            DeactivateWhenNotFoundInAppSettings = true;
        }

        public override string ToString()
        {
            return Type;
        }
    } // end class SchedulerModule

    /// <summary>
    /// One selectable bulk-run kind offered for a scheduler time.
    /// </summary>
    [Serializable()]
    [MessagePackObject]
    public class SchedulerModuleMassenlaufArt
    {
        /// <summary>
        /// MassenlaufArtId
        /// </summary>
        [XmlAttribute]
        [Key(0)]
        public string MassenlaufArtId { get; set; } = default!;

        /// <summary>
        /// MassenlaufTyp
        /// </summary>
        [XmlAttribute]
        [Key(1)]
        public MassenlaufTyp MassenlaufTyp { get; set; }

        /// <summary>
        /// Name
        /// </summary>
        [XmlAttribute]
        [Key(2)]
        public string Name { get; set; } = default!;

        /// <summary>
        /// Beschreibung
        /// </summary>
        [XmlAttribute]
        [Key(3)]
        public string Beschreibung { get; set; } = default!;

        /// <summary>
        /// Read-only text for display; MessagePack skips it, and XmlSerializer needs a setter to
        /// read it back.
        /// </summary>
        [XmlAttribute]
        [IgnoreMember]
        public string MassenlaufTypText
        {
            get { return MassenlaufTyp.GetDescription(); }
        }
    }

    /// <summary>
    /// Diese Klasse ist für die Übergabe der Module Liste zuständig
    /// Dies muss extra geschehen, da SchedulerModule in Briraria benutzt wird
    /// </summary>
    [Serializable()]
    [MessagePackObject]
    public sealed class SchedulerModules
    {
        [XmlElement]
        [Key(0)]
        public List<SchedulerModule> Module { get; set; } = default!;
    } // end class SchedulerModules

    /// <summary>
    /// Diese Klasse dient zur Übergabe von Parametern vom Scheduler aufs Module
    /// Die Parameter sind wie folgt im Schedulerservice zusammengesetzt:
    /// SchedulerParameter.ParamName = property name
    /// SchedulerParameter.ParamValue = property value
    /// SchedulerParameter.ParamType = property type
    /// </summary>
    [Serializable()]
    [MessagePackObject]
    public sealed class SchedulerParameter
    {
        [XmlIgnore]
        [Key(0)]
        public string ModuleName { get; set; }

        [XmlAttribute]
        [Key(1)]
        public string ParamName { get; set; }

        [XmlAttribute]
        [Key(2)]
        public string ParamValue { get; set; }

        [XmlAttribute]
        [Key(3)]
        public string ParamType { get; set; }

        /// <summary>
        /// Anstelle des Change Abos kann künftig die Module Id zum identifizieren einer Aktion genutzt werden.
        /// Dadurch wird das Umstellen des Moduls in Eagle unterstützt.
        /// Mit diesem Parameter wird die Zuordnung des Moduls- zur Schedulerzeile ermöglicht, das wird speziell für die Massenläufe genutzt.
        /// </summary>
        [XmlIgnore]
        [IgnoreMember]
        public string ModuleId { get; set; }

        /// <summary>
        /// Kontruktor
        /// </summary>
        public SchedulerParameter()
        {
            ModuleName = string.Empty;
            ParamName = string.Empty;
            ParamValue = string.Empty;
            ParamType = string.Empty;
            // The empty GUID marks a parameter not yet tied to a scheduler row.
            ModuleId = "00000000-0000-0000-0000-000000000000";
        }

        /// <summary>
        /// ParamValue and ParamType are taken from the value's runtime type; a null paramValue
        /// throws here. Example: 5 gives ParamType "System.Int32" and ParamValue "5".
        /// </summary>
        public SchedulerParameter(string paramName, object paramValue)
        {
            ModuleName = string.Empty;
            this.ParamType = paramValue.GetType().ToString();
            this.ParamName = paramName;
            // ToString uses the current culture, so a double like 1.5 may become "1,5".
            ParamValue = paramValue.ToString();
            ModuleId = "00000000-0000-0000-0000-000000000000";
        }
    } // end class SchedulerParameter

    /// <summary>
    /// Diese Klasse ist für die Übergabe der Zeitlisten Liste zuständig
    /// Dies muss extra geschehen, da SchedulerTimes in Briraria benutzt wird
    /// </summary>
    [Serializable()]
    [MessagePackObject]
    public sealed class SchedulerTimes
    {
        [XmlElement]
        [Key(0)]
        public List<SchedulerTime> Time { get; set; } = default!;
    } // end class SchedulerTimes

    /// <summary>
    /// Diese Klasse enthält alle Zeiten an denen die einzelnen Module vom Scheduler aufgerufen werden
    /// </summary>
    [Serializable()]
    [MessagePackObject(keyAsPropertyName: false)]
    public sealed class SchedulerTime : IMessagePackSerializationCallbackReceiver
    {
        /// <summary>
        /// Name der Zeiten (Tagfaehrt, Fruehbustag, ...)
        /// </summary>
        [XmlAttribute]
        [Key(0)]
        public string Name { get; set; } = default!;

        /// <summary>
        /// Name des Moduls für das diese Zeit gehalten wird (IScheduler.Name)
        /// </summary>
        [Key(1)]
        [XmlAttribute]
        public string Module { get; set; } = default!;

        /// <summary>
        /// Kennzeichnet ob die Zeit aufgerufen werden soll
        /// </summary>
        [XmlAttribute]
        [Key(2)]
        public bool Active { get; set; }

        /// <summary>
        /// Kennzeichnet ob es eine interne Zeit ist
        /// </summary>
        [XmlAttribute]
        [Key(3)]
        public bool Internal { get; set; }

        /// <summary>
        /// Kennzeichnet ob eine Änderung durch den Nutzer vorgenommen wurde
        /// </summary>
        [XmlAttribute]
        [Key(4)]
        public bool Changed { get; set; }

        /// <summary>
        /// Kennzeichnet ob die Zeit ausgeblendet werden soll
        /// </summary>
        [XmlAttribute]
        [Key(5)]
        public bool Hidden { get; set; }

        /// <summary>
        /// Kennzeichnet ob die Zeit editiert werden kann
        /// </summary>
        [XmlAttribute]
        [Key(6)]
        public bool CanBeChanged { get; set; }

        /// <summary>
        /// Kennzeichnet ob die Zeit deaktiviert werden kann
        /// </summary>
        [XmlAttribute]
        [Key(7)]
        public bool CanBeDeactivated { get; set; }

        /// <summary>
        /// Startzeitpunkt.<br/>
        /// Bei Cyclic: ist der Zeitpunkt an dem der Scheduler diese Zeit das 1. mal aufruft und
        /// das letzte Mal kurz davor (time - cyclic). Daher nach dem 1. Ablauf nicht mehr löschen.<br/>
        /// Bei Daily: ist der Zeitpunkt an dem der Scheduler diese Zeit das 1. mal aufruft und
        /// das letzte Mal kurz davor (time - 24 Stunden). Daher nach dem 1. Ablauf nicht mehr löschen.
        /// </summary>
        [XmlAttribute(DataType = "time")]
        [Key(8)]
        public DateTime Start { get; set; }

        /// <summary>
        /// Stopzeitpunkt.<br/>
        /// Bei Cyclic: ist der Zeitpunkt um den der Scheduler das letzte Mal aufruft.<br/>
        /// Bei Daily: 00:00 daher 00:00
        /// </summary>
        [XmlAttribute(DataType = "time")]
        [Key(9)]
        public DateTime Stop { get; set; }

        /// <summary>
        /// Kennzeichnet die Art des Intervalls der Zeit.
        /// </summary>
        [XmlAttribute]
        [Key(10)]
        public SchedulerIntervallType IntervallType { get; set; }

        /// <summary>
        /// Same enum as SchedulerModule.SchedulerActionType, letting a time and a module be matched
        /// by action.
        /// </summary>
        [XmlAttribute]
        [Key(11)]
        public SchedulerActionType ActionType { get; set; }

        /// <summary>
        /// Kennzeichnet das Intevall in Minuten benötigt bei<br/>
        /// IntervallType == IntervallType.Cyclic
        /// </summary>
        [XmlAttribute]
        [Key(12)]
        public int Cyclic { get; set; }

        /// <summary>
        /// Kennzeichnet den Tag im Monat, an dem die Aufgabe ausgeführt werden soll.<br/>
        /// benötigt bei IntervallType == IntervallType.DayOfMonth
        /// </summary>
        [XmlAttribute]
        [Key(13)]
        public int DayOfMonth { get; set; }

        /// <summary>
        /// Kennzeichnet die Startzeit, an der die Aufgabe ausgeführt werden soll.<br/>
        /// benötigt bei IntervallType == IntervallType.DayOfMonth
        /// </summary>
        [Key(14)]
        [XmlAttribute]
        public DateTime DayOfMonthStartTime { get; set; }

        /// <summary>
        /// Letzter Startzeitpunkt vom Scheduler des einzelnen Aufrufes.
        /// </summary>
        [IgnoreMember]
        [XmlIgnore]
        public DateTime LastStart { get; set; }

        /// <summary>
        /// The empty GUID from the constructor means no module row is assigned.
        /// </summary>
        [XmlElement]
        [Key(15)]
        public string ModuleId { get; set; }

        [XmlElement]
        [Key(16)]
        [LocalizedStringLength(5)]
        public string MassenlaufArtId { get; set; }

        [XmlElement]
        [Key(17)]
        public SchedulerModuleMassenlaufArt[] SchedulerModuleMassenlaufArten { get; set; } = Array.Empty<SchedulerModuleMassenlaufArt>();

        /// <summary>
        /// Chains to the parameterless constructor so defaults are set before the name.
        /// </summary>
        public SchedulerTime(string timeName)
            : this()
        {
            this.Name = timeName;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public SchedulerTime()
        {
            // New times start as internal and unchanged; XML or MessagePack overwrite these when
            // present.
            Internal = true;
            Changed = false;
            ModuleId = "00000000-0000-0000-0000-000000000000";
            LastStart = DateTime.MinValue;
        }

        /// <summary>
        /// Marks all times as UTC without shifting the clock value, so 04:00 local stays 04:00
        /// after the round trip.
        /// </summary>
        public void OnBeforeSerialize()
        {
            Start = DateTime.SpecifyKind(Start, DateTimeKind.Utc);
            Stop = DateTime.SpecifyKind(Stop, DateTimeKind.Utc);
            DayOfMonthStartTime = DateTime.SpecifyKind(DayOfMonthStartTime, DateTimeKind.Utc);
            LastStart = DateTime.SpecifyKind(LastStart, DateTimeKind.Utc);
        }

        /// <summary>
        /// Nothing to restore; the kinds set before serializing are kept as read.
        /// </summary>
        public void OnAfterDeserialize()
        {
        }

        /// <summary>
        /// Liefert die nächste Aufrufzeit ausgehend von der übergebenen Zeit
        /// </summary>
        public DateTime NextCall(DateTime callTime)
        {
            DateTime nextCall;

            // Only Cyclic and DayOfMonth are handled; every other interval type throws.
            switch (IntervallType)
            {
                case SchedulerIntervallType.Cyclic:
                    nextCall = GetNextCallCyclic(callTime);
                    break;
                case SchedulerIntervallType.DayOfMonth:
                    nextCall = GetNextCallDayOfMonth(callTime);
                    break;
                default:
                    throw new Exception("Fehler Intervalltyp nicht definiert");
            }

            return nextCall;
        }

        private DateTime GetNextCallDayOfMonth(DateTime callTime)
        {
            // Day 0 is rejected because it is the unset default.
            if (DayOfMonth == 0)
            {
                throw new Exception("Fehler Monatstag für Intervall nicht definiert");
            }
            int daysInMonth = DateTime.DaysInMonth(callTime.Year, callTime.Month);
            // The day is clamped to the month length; DayOfMonth 31 in a 30-day month runs on the
            // 30th. Seconds are always 0.
            DateTime nextCallDayOfMonth = new DateTime(callTime.Year, callTime.Month, DayOfMonth > daysInMonth ? daysInMonth : DayOfMonth, DayOfMonthStartTime.Hour, DayOfMonthStartTime.Minute, 0);
            // A call time equal to the planned slot returns that slot, not the following month.
            if (callTime <= nextCallDayOfMonth)
            {
                return nextCallDayOfMonth;
            }
            else
            {
                // Falls through to the same day one month after callTime, again clamped; 31 with
                // callTime on 31 January gives the last day of February.
                var addMonths = callTime.AddMonths(1);
                daysInMonth = DateTime.DaysInMonth(addMonths.Year, addMonths.Month);
                return new DateTime(addMonths.Year, addMonths.Month, DayOfMonth > daysInMonth ? daysInMonth : DayOfMonth, DayOfMonthStartTime.Hour, DayOfMonthStartTime.Minute, 0);
            }
        }

        /// <summary>
        /// Ermittelt die nächste Startzeit für cyclische Aufgaben.<br/>
        /// Wird eine Start- oder Stop-Zeit eingestellt, so liegt der nächste Start am nächsten Tag die
        /// Anzahl Minuten zur Startzeit! Also wenn der Start um 04:00 ist und die Minutenanzahl 30 beträgt,
        /// ist die nächste Startzeit am nächsten Tag 04:30
        /// </summary>
        private DateTime GetNextCallCyclic(DateTime callTime)
        {
            DateTime callNow, startTime, endTime, nextCall;

            // Seconds and smaller are dropped so all comparisons run on whole minutes.
            callNow = callTime.Date.AddHours(callTime.Hour).AddMinutes(callTime.Minute);
            // Start and Stop contribute only hour and minute, placed on the day of callTime.
            startTime = callTime.Date.AddHours(this.Start.Hour).AddMinutes(this.Start.Minute);
            endTime = callTime.Date.AddHours(this.Stop.Hour).AddMinutes(this.Stop.Minute);

            // callnow ist VOR der Startzeit?
            if (callNow <= startTime)
            {
                // Before or exactly at the start the first run of the day is the start time.
                nextCall = startTime;
            }
            // kein Intervall -> daher am nächsten Tag zur Startzeit aufrufen
            else if (Cyclic == 0)
            {
                // Without an interval the task runs once a day, so any time after start goes to
                // tomorrow's start.
                nextCall = startTime.AddDays(1);
            }
            // callnow ist NACH der Endzeit?
            else if (callNow > endTime)
            {
                // Past the stop time the next run is tomorrow's start; a stop earlier than start
                // sends every later call here.
                nextCall = startTime.AddDays(1);
            }
            else
            {
                // ermittel die verbleibenden Minuten:
                // (totalpassedintervalls modulo cyclic) = verbleibendeminuten
                int deltaMinuten = (int)callNow.Subtract(startTime).TotalMinutes % Cyclic;

                // keine restminuten uebrig, daher callnow ist exakt der naechste aufruf
                if (deltaMinuten == 0)
                {
                    // Already on an interval boundary, so this minute itself is returned.
                    nextCall = callNow;
                }
                else
                {
                    // Rounds up to the next boundary; past the stop time it moves to tomorrow's start.
                    nextCall = callNow.AddMinutes(Cyclic - deltaMinuten);
                    if (nextCall > endTime)
                    {
                        nextCall = startTime.AddDays(1);
                    }
                }
            }
            return nextCall;
        }

        public override string ToString()
        {
            return $"{Name} ({Module}): Start={this.Start} Stop={this.Stop} Cyclic={Cyclic}";
        }
    } // end class SchedulerTime

}
