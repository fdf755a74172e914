/*
 * Describes one scheduled report dispatch for a mandant: validity window, interval, last export,
 * email template, recipient groups and extra typed settings. DeepClone gives a copy that has its
 * own Mandant and template copies. Equals, GetHashCode and the operators compare by value, so two
 * separately loaded copies of the same configuration count as equal.
 */
using Dralelin.Modules.Druck;
using Dralelin.Modules.EmailVerteiler.EmailVerteilerGruppen;
using Briraria;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dralelin.Modules.Berichte.BerichtVersand;

[Serializable]
public sealed class BerichtVersandConfig : DbEntity, ICloner<BerichtVersandConfig>, IEquatable<BerichtVersandConfig>
{
  public int Id { get; set; }

  public Mandant Mandant { get; set; }

  public string Bezeichnung { get; set; }

  public DateTime? GueltigAb { get; set; }

  public DateTime? GueltigBis { get; set; }

  public BerichtVersandIntervall Intervall { get; set; }

  public DateTime? LastExport { get; set; }

  public DruckTemplate EmailVorlage { get; set; }

  public List<EmailVerteilerGruppe> EmailVerteilerGruppen { get; set; } = new();

  public List<AdditionalBerichtVersandConfig> AdditionalConfigs { get; set; } = new();

  /// <summary>
  /// The two lists are new instances holding the same element objects, so adding or removing
  /// entries on the clone leaves the original's lists intact, while editing a shared element
  /// affects both.
  /// </summary>
  public BerichtVersandConfig DeepClone()
  {
    return new BerichtVersandConfig()
    {
      Id = Id,
      Mandant = Mandant?.Copy(),
      Bezeichnung = Bezeichnung,
      GueltigAb = GueltigAb,
      GueltigBis = GueltigBis,
      LastExport = LastExport,
      Intervall = Intervall,
      EmailVorlage = EmailVorlage?.DeepClone(),
      EmailVerteilerGruppen = new List<EmailVerteilerGruppe>(EmailVerteilerGruppen),
      AdditionalConfigs = new List<AdditionalBerichtVersandConfig>(AdditionalConfigs),
      DbOperation = DbOperation
    };
  }

  /// <summary>
  /// Indicates whether the current object is equal to another object of the same type.
  /// </summary>
  /// <returns>
  /// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
  /// </returns>
  /// <param name="other">An object to compare with this object.</param>
  public bool Equals(BerichtVersandConfig other)
  {
    if (other == null) return false;
    // Two null lists count as equal and a list null on one side only counts as unequal; otherwise
    // elements are compared pairwise in order, so [A, B] and [B, A] differ.
    bool emailVerteilerGruppenEqual;
    if (EmailVerteilerGruppen != null && other.EmailVerteilerGruppen != null)
      emailVerteilerGruppenEqual = EmailVerteilerGruppen.SequenceEqual(other.EmailVerteilerGruppen);
    else
      emailVerteilerGruppenEqual = EmailVerteilerGruppen == null && other.EmailVerteilerGruppen == null;

    bool additionalConfigsEqual;
    if (AdditionalConfigs != null && other.AdditionalConfigs != null)
      additionalConfigsEqual = AdditionalConfigs.SequenceEqual(other.AdditionalConfigs);
    else
      additionalConfigsEqual = AdditionalConfigs == null && other.AdditionalConfigs == null;

    // Mandant uses its own Equals when both sides are set, with the same null rule as the lists.
    bool mandantEqual;
    if (Mandant != null && other.Mandant != null)
      mandantEqual = Mandant.Equals(other.Mandant);
    else
      mandantEqual = Mandant == null && other.Mandant == null;

    return other != null &&
      Id == other.Id &&
      mandantEqual &&
      string.Equals(Bezeichnung, other.Bezeichnung, StringComparison.Ordinal) &&
      GueltigAb == other.GueltigAb &&
      GueltigBis == other.GueltigBis &&
      LastExport == other.LastExport &&
      Intervall == other.Intervall &&
      EmailVorlage == other.EmailVorlage &&
      emailVerteilerGruppenEqual &&
      additionalConfigsEqual;
  }

  /// <summary>
  /// Anything that is not a BerichtVersandConfig, including null, becomes null through as and so
  /// compares unequal.
  /// </summary>
  public override bool Equals(object obj)
  {
    return Equals(obj as BerichtVersandConfig);
  }

  public override int GetHashCode()
  {
    // Every field that Equals compares is fed into the hash; a null Mandant, template or date
    // still adds a fixed value, so null fields do not throw.
    var hash = new HashCode();
    hash.Add(Id);
    hash.Add(Mandant);
    hash.Add(Bezeichnung);
    hash.Add(Intervall);
    hash.Add(GueltigAb);
    hash.Add(GueltigBis);
    hash.Add(LastExport);
    hash.Add(EmailVorlage);
    // The lists are added element by element in order, so their contents are hashed.
    if (EmailVerteilerGruppen != null)
      foreach (var gruppe in EmailVerteilerGruppen) hash.Add(gruppe);
    if (AdditionalConfigs != null)
      foreach (var config in AdditionalConfigs) hash.Add(config);

    return hash.ToHashCode();
  }

  /// <summary>
  /// Goes through the default EqualityComparer, which treats two nulls as equal and one null as
  /// unequal before calling Equals, so null operands need no special handling.
  /// </summary>
  public static bool operator ==(BerichtVersandConfig berichtVersandConfig1,
    BerichtVersandConfig berichtVersandConfig2) => EqualityComparer<BerichtVersandConfig>.Default.Equals(berichtVersandConfig1, berichtVersandConfig2);

  public static bool operator !=(BerichtVersandConfig berichtVersandConfig1,
     BerichtVersandConfig berichtVersandConfig2) => !(berichtVersandConfig1 == berichtVersandConfig2);
}
