/*
 * Pairs a Kassenkreise value with a description, renders them as text and compares them by value;
 * equality and hash use the same two fields.
 */
using System;
using System.Collections.Generic;

namespace Dralelin.Modules.Berichte.CYRIVO.UmsatzKassenkreise;

public sealed class KassenkreiseDetail : IEquatable<KassenkreiseDetail>
{
  public Kassenkreise Kassenkreise { get; set; }

  public string Description { get; set; }

  public override string ToString()
  {
    // Renders the numeric value first: for example, value 2 with description Nord gives "2 -
    // Nord".
    return $"{(int)Kassenkreise} - {Description}";
  }

  public bool Equals(KassenkreiseDetail other)
  {
    return other != null && Kassenkreise == other.Kassenkreise && string.Equals(Description, other.Description, StringComparison.Ordinal);
  }

  public override bool Equals(object obj) => Equals(obj as KassenkreiseDetail);

  public override int GetHashCode()
  {
    return HashCode.Combine(Kassenkreise, Description);
  }

  public static bool operator ==(KassenkreiseDetail abfahrtsHafen1, KassenkreiseDetail abfahrtsHafen2)
  {
    // The default comparer handles nulls: two nulls are equal, and one null is unequal.
    return EqualityComparer<KassenkreiseDetail>.Default.Equals(abfahrtsHafen1, abfahrtsHafen2);
  }

  public static bool operator !=(KassenkreiseDetail abfahrtsHafen1, KassenkreiseDetail abfahrtsHafen2)
  {
    return !(abfahrtsHafen1 == abfahrtsHafen2);
  }
}
