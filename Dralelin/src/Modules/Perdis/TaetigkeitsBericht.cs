/*
 * Builds a delimited activity report, separated by semicolons by default, in which each order of
 * each service becomes one line of 25 columns. Services are sorted by employee number and then by
 * their earliest planned order start. Orders within a service are sorted by planned start. For
 * each order, the matching completed order is looked up by order id to fill the actual-time
 * columns. An optional header row with matching column names comes first, and all lines are joined
 * with CRLF.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Briraria;
using Briraria.Collections;
using Briraria.Diagnostics;
using Briraria.Storage;
using MessagePack;

namespace Dralelin.Modules.Perdis;

public sealed class TaetigkeitsBericht
{
    public Dienst[] Dienste { get; set; }

    public DurchgefuehrterAuftrag[] DurchgefuehrteAuftraege { get; set; }

    public bool GenerateHeader { get; set; }

    public char Delimiter { get; set; } = ';';

    public string ToCsvString()
    {
        Assert.NotNull(Dienste, nameof(Dienste));

        List<string> csvLines = [];

        if (GenerateHeader)
        {
            GenerateHeaderRow(csvLines);
        }

        // A service with no employee gets a null first key. A service whose Auftraege is null gets
        // a null second key, and one with an empty list gets the default start time. ToArray
        // materializes the ordered parallel query, so the loop runs over the sorted sequence.
        foreach (Dienst dienst in Dienste
                                  .AsParallel()
                                  .OrderBy(dienst => dienst.Mitarbeiter?.PersonalNummer)
                                  .ThenBy(dienst => dienst.Auftraege?.Select(auftrag => auftrag.GeplanteDauer.StartZeit).DefaultIfEmpty().Min()).ToArray())
        {
            // A null Auftraege list is treated as empty, so that service contributes no line at
            // all.
            Auftrag[] auftraege = (dienst.Auftraege ?? []).AsParallel().OrderBy(auftrag => auftrag.GeplanteDauer.StartZeit).ToArray();

            for (int n = 0; n < auftraege.Length; n++)
            {
                Auftrag auftrag = auftraege[n];
                // A fresh writer is used for each line, and the Append order below must match the
                // header columns in GenerateHeaderRow.
                CsvLineWriter csvLine = new(Delimiter);
                csvLine.Append(dienst.Id);
                csvLine.Append(dienst.Name);
                csvLine.Append(dienst.Mitarbeiter?.PersonalNummer);
                csvLine.Append(dienst.DienstArt.Id);
                csvLine.Append(dienst.DienstStatus.GetCode());
                csvLine.Append(dienst.Kostenstelle);
                csvLine.Append(dienst.Bezugstag);
                csvLine.Append(dienst.TatsaechlicheDauer?.StartZeit);
                csvLine.Append(dienst.TatsaechlicheDauer?.EndeZeit);
                csvLine.Append(auftrag.Auftragspaket);
                csvLine.Append(auftrag.GruppenNummer);
                csvLine.Append(auftrag.Art.Id);
                csvLine.Append(auftrag.Status.GetCode());
                csvLine.Append(auftrag.GeplanteDauer.StartZeit);
                csvLine.Append(auftrag.GeplanteDauer.EndeZeit);
                csvLine.Append(auftrag.GeplanteStrecke.StartOrt);
                csvLine.Append(auftrag.GeplanteStrecke.EndeOrt);
                csvLine.Append(auftrag.Prioritaet);
                csvLine.Append(auftrag.Linie);
                csvLine.Append(auftrag.Kurs);

                DurchgefuehrterAuftrag durchgefuehrterAuftrag =
                    Array.Find(DurchgefuehrteAuftraege, d => d.AuftragId == auftrag.Id);

                // When no completed order matches, all five trailing columns receive null.
                csvLine.Append(durchgefuehrterAuftrag?.TatsaechlicheDauer?.StartZeit);
                csvLine.Append(durchgefuehrterAuftrag?.TatsaechlicheDauer?.EndeZeit);
                csvLine.Append(durchgefuehrterAuftrag?.TatsaechlicheStrecke?.StartOrt);
                csvLine.Append(durchgefuehrterAuftrag?.TatsaechlicheStrecke?.EndeOrt);

                csvLine.Append(durchgefuehrterAuftrag?.UnterbrechungsGrund?.Beschreibung);

                csvLines.Add(csvLine.ToString());
            }
        }

        // Adds no trailing line break, and with no orders and no header the result is an empty
        // string.
        return string.Join("\r\n", csvLines);
    }

    /// <summary>
    /// Appends one line of 25 column names in the same order as the data columns written in
    /// ToCsvString.
    /// </summary>
    private void GenerateHeaderRow(List<string> csvLines)
    {
        CsvLineWriter headerLine = new(Delimiter);
        headerLine.Append("Dienst-Id");
        headerLine.Append("Dienst-Name");
        headerLine.Append("Dienst-PersonalNummer");
        headerLine.Append("Dienst-DienstArt-Id");
        headerLine.Append("Dienst-DienstStatus");
        headerLine.Append("Dienst-Kostenstelle");
        headerLine.Append("Dienst-Bezugstag");
        headerLine.Append("Dienst-StartZeit");
        headerLine.Append("Dienst-EndeZeit");
        headerLine.Append("Auftrag-Auftragspaket");
        headerLine.Append("Auftrag-GruppenNummer");
        headerLine.Append("Auftrag-Art-Id");
        headerLine.Append("Auftrag-Status");
        headerLine.Append("Auftrag-StartZeit");
        headerLine.Append("Auftrag-EndeZeit");
        headerLine.Append("Auftrag-StartOrt");
        headerLine.Append("Auftrag-EndeOrt");
        headerLine.Append("Auftrag-Prioritaet");
        headerLine.Append("Auftrag-Linie");
        headerLine.Append("Auftrag-Kurs");
        headerLine.Append("DurchgefuehrterAuftrag-StartZeit");
        headerLine.Append("DurchgefuehrterAuftrag-EndeZeit");
        headerLine.Append("DurchgefuehrterAuftrag-StartOrt");
        headerLine.Append("DurchgefuehrterAuftrag-EndeOrt");
        headerLine.Append("DurchgefuehrterAuftrag-UnterbrechungsGrund");

        csvLines.Add(headerLine.ToString());
    }
}
