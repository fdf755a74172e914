using Briraria;
using System.Xml.Serialization;

namespace Dralelin.Modules.Scheduler
{
	/// <summary>
	/// Enumeration für den Intervall-Typen
	/// </summary>
	public enum SchedulerIntervallType
	{
		/// <summary>
		/// Zyklische Ausführung
		/// </summary>
		[XmlEnum("Cyclic")]
		[EnumCodeLongText("C", "Zyklisch")]
		Cyclic,

		/// <summary>
		/// Ausführung an einem bestimmten Tag im Monat.
		/// </summary>
		[XmlEnum("DayOfMonth")]
		[EnumCodeLongText("M", "Monatstag")]
		DayOfMonth
	}
}
