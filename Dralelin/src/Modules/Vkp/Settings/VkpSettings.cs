/*
 * Describes the Vkp settings XML for XmlSerializer: a root in the Vkp namespace with a
 * recalculation switch and three nested blocks for a WCF endpoint, a TCP connection and an
 * AutomationX base URL. Each property is a plain wrapper over its backing field. The field
 * initializers are therefore the defaults that remain when the XML omits an element. A missing
 * nested block stays null, so code reading TcpSettings, WcfSettings or AutomationXSettings must
 * check for null.
 */
#pragma warning disable CA1050

using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Dralelin.Modules.Vkp.Settings
{
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these accessors. The anonymous XmlType
    /// gives the class no separate schema type name.
    /// </summary>
    [Serializable()]
    [DebuggerStepThrough()]
    [XmlType(AnonymousType=true)]
    public class SettingsWcfSettings {
        
        private string endpointField;
        
        public string Endpoint {
            get {
                return this.endpointField;
            }
            set {
                this.endpointField = value;
            }
        }
    }
    
    /// <summary>
    /// TCP connection block. When the XML omits Server, Port or Identifier, they stay null, 0 and
    /// null.
    /// </summary>
    [Serializable()]
    [DebuggerStepThrough()]
    [XmlType(AnonymousType=true)]
    public class SettingsTcpSettings {
        
        private string serverField;
        
        private int portField;
        
        private string identifierField;
        
        /// <summary>
        /// Defaults to 30000 ms, that is 30 seconds, when the XML gives no value.
        /// </summary>
        private int watchdogTimerPeriodMilliSecondsField = 30000;
        
        /// <summary>
        /// Debug logging is on unless the XML sets it to false.
        /// </summary>
        private bool debugLogEnabledField = true;
        
        /// <summary>
        /// Also defaults to 30000 ms, the same as the watchdog period.
        /// </summary>
        private int wasLastHeartbeatSentInMilliSecondsField = 30000;

        public string Server {
            get {
                return this.serverField;
            }
            set {
                this.serverField = value;
            }
        }
        
        public int Port {
            get {
                return this.portField;
            }
            set {
                this.portField = value;
            }
        }
        
        public string Identifier {
            get {
                return this.identifierField;
            }
            set {
                this.identifierField = value;
            }
        }
        
        public int WatchdogTimerPeriodMilliSeconds {
            get {
                return this.watchdogTimerPeriodMilliSecondsField;
            }
            set {
                this.watchdogTimerPeriodMilliSecondsField = value;
            }
        }
        
        public bool DebugLogEnabled {
            get {
                return this.debugLogEnabledField;
            }
            set {
                this.debugLogEnabledField = value;
            }
        }
        
        public int WasLastHeartbeatSentInMilliSeconds {
            get {
                return this.wasLastHeartbeatSentInMilliSecondsField;
            }
            set {
                this.wasLastHeartbeatSentInMilliSecondsField = value;
            }
        }
    }
    
    /// <summary>
    /// Holds only the AutomationX base URL, which stays null when absent.
    /// </summary>
    [Serializable()]
    [DebuggerStepThrough()]
    [XmlType(AnonymousType=true)]
    public class SettingsAutomationXSettings {
        
        private string baseUrlField;
        
        public string BaseUrl {
            get {
                return this.baseUrlField;
            }
            set {
                this.baseUrlField = value;
            }
        }
    }
    
    /// <summary>
    /// With no ElementName, XmlRoot takes the class name, so the root element must be VkpSettings
    /// in the Vkp namespace.
    /// </summary>
    [Serializable()]
    [XmlType(AnonymousType=true)]
    [XmlRoot(Namespace="Vkp", IsNullable=false)]
    public class VkpSettings {
        
        /// <summary>
        /// False when the XML omits it, so recalculation stays off by default.
        /// </summary>
        private bool neuberechnungAktiviertField;
        
        /// <summary>
        /// Null when the TcpSettings element is absent; the same holds for the two blocks below.
        /// </summary>
        private SettingsTcpSettings tcpSettingsField;
        
        private SettingsWcfSettings wcfSettingsField;
        
        private SettingsAutomationXSettings automationXSettingsField;
        
        public bool NeuberechnungAktiviert {
            get {
                return this.neuberechnungAktiviertField;
            }
            set {
                this.neuberechnungAktiviertField = value;
            }
        }
        
        public SettingsTcpSettings TcpSettings {
            get {
                return this.tcpSettingsField;
            }
            set {
                this.tcpSettingsField = value;
            }
        }
        
        public SettingsWcfSettings WcfSettings {
            get {
                return this.wcfSettingsField;
            }
            set {
                this.wcfSettingsField = value;
            }
        }
        
        public SettingsAutomationXSettings AutomationXSettings {
            get {
                return this.automationXSettingsField;
            }
            set {
                this.automationXSettingsField = value;
            }
        }
    }
   
}
