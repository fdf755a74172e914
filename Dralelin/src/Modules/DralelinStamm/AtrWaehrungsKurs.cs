/*
 * One rate as decimal KursEUR, valid from GueltigAb on, linked to a currency by WaehrungId and
 * MandantId.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Briraria.Domain;

namespace Dralelin.Modules.DralelinStamm;

public sealed class AtrWaehrungsKurs : DbEntity
{
   public int WaehrungsKursId { get; set; }

   public int MandantId { get; set; }

   public int WaehrungId { get; set; }

   public DateTime GueltigAb { get; set; }


   public decimal KursEUR { get; set; }
}
