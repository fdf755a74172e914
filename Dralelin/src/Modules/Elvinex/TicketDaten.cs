using System;

namespace Dralelin.Modules.Elvinex
{
	/// <summary>
	/// Repräsentiert Berechtigungsdaten einer Abfrage.
	/// </summary>
	public sealed class TicketDaten
	{
		/// <summary>
		/// Gets or sets BerechtigungKopfId.
		/// </summary>
		public long BerechtigungKopfId { get; set; }

		/// <summary>
		/// Gets or sets hochschule.
		/// </summary>
		public string Hochschule { get; set; }

		/// <summary>
		/// Gets or sets ThoskaUID.
		/// </summary>
		public string ThoskaUID { get; set; }

		/// <summary>
		/// Gets or sets Produktnummer.
		/// </summary>
		public ProduktId ProduktId { get; set; }

		/// <summary>
		/// Gets or sets Semesterbeginn.
		/// </summary>
		public DateTime Semesterbeginn { get; set; }

		/// <summary>
		/// Gets or sets Semesterende.
		/// </summary>
		public DateTime Semesterende { get; set; }

		/// <summary>
		/// Gets or sets BerechtigungId.
		/// </summary>
		public BerechtigungId BerechtigungId { get; set; }

		/// <summary>
		/// Gets or sets Erstellungsdatum.
		/// </summary>
		public DateTime? Erstellungsdatum { get; set; }

		/// <summary>
		/// Gets or sets Ausgabestatus.
		/// </summary>
		public ETicketStatus Ausgabestatus { get; set; }

		/// <summary>
		/// Gets or sets Berechtigungsdaten.
		/// </summary>
		public StatischeBerechtigung BerechtigungsDaten { get; set; }
	}
}
