namespace Dralelin.Infrastructure.Authorization;

/// <summary>
///     Erlaubnis, etwas zu tun.
/// </summary>
public sealed class Berechtigung : ICloneable
{
    /// <summary>
    ///     ID der Erlaubnis
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    ///     Anzeigename der Erlaubnis (Verwendung durch die API).
    /// </summary>
    public string AnzeigeName { get; init; } = null!;

    /// <summary>
    ///     Name der Erlaubnis (eindeutiger Schlüssel).
    /// </summary>
    public string Token { get; set; } = string.Empty;

    /// <summary>
    ///     Beschreibung der Erlaubnis.
    /// </summary>
    public string Beschreibung { get; init; } = null!;

    /// <summary>
    ///     ID der übergeordneten Ressource.
    /// </summary>
    public int? ParentId { get; init; }

    /// <summary>
    ///     Token der übergeordneten Erlaubnis.
    ///     Kann in der Datenbank den Wert NULL haben.
    /// </summary>
    public string? ParentToken { get; set; }

    /// <summary>
    ///     Flag, ob die Erlaubnis aktiviert ist.
    /// </summary>
    public bool Aktiv { get; init; }

    /// <summary>
    ///     Hier wird der Token der Gruppe gespeichert, die für die UI-Verwaltung verwendet wird.
    /// </summary>
    public string? UIGroup { get; set; }

    /// <summary>
    ///     Hier wird ein Flag gesetzt der ausschlaggebend ist, ob eine Berechtigung
    ///     beim Login eines mobilen Terminals verwendet werden darf
    /// </summary>
    public bool MobilesTerminalLogin { get; set; }

    /// <summary>
    ///     Konstruktur
    /// </summary>
    public Berechtigung()
    {
    }

    /// <param name="anzeigeName">
    ///     Must not be <see langword="null" /> or empty.
    /// </param>
    public Berechtigung(string anzeigeName, string beschreibung, string parentToken = "is_Dralelin")
    {
        // Starts active and not allowed for mobile terminal login; Token stays empty and Id zero
        // until they are set.
        AnzeigeName = anzeigeName;
        Beschreibung = beschreibung;
        ParentToken = parentToken;
        Aktiv = true;
        MobilesTerminalLogin = false;
    }

    /// <summary>
    /// Unlike the public constructor, this leaves ParentToken null instead of defaulting it to
    /// "is_Dralelin".
    /// </summary>
    private Berechtigung(string anzeigeName, string beschreibung)
    {
        AnzeigeName = anzeigeName;
        Beschreibung = beschreibung;
        Aktiv = true;
        MobilesTerminalLogin = false;
    }


    /// <summary>
    /// Builds a permission with no parent token (ParentToken null) that starts active.
    /// </summary>
    public static Berechtigung CreateBasisBerechtigung(string anzeigeName, string beschreibung)
    {
        return new Berechtigung(anzeigeName, beschreibung);
    }

    /// <summary>
    ///     Tests if <paramref name="other" /> is equal to this instance, comparing all
    ///     relevant fields but ignoring the properties <see cref="Id" /> and <see cref="ParentId" />.
    /// </summary>
    public bool EqualsIgnoreIdAndParentId(Berechtigung other)
    {
        // A null other gives false. Ordinal comparison is case-sensitive, and a null string never
        // equals an empty one, so null versus "" ParentToken or UIGroup counts as different.
        return other != null &&
            string.Equals(other.Token, Token, StringComparison.Ordinal) &&
            string.Equals(other.AnzeigeName, AnzeigeName, StringComparison.Ordinal) &&
            string.Equals(other.Beschreibung, Beschreibung, StringComparison.Ordinal) &&
            string.Equals(other.ParentToken, ParentToken, StringComparison.Ordinal) &&
            other.Aktiv == Aktiv &&
            string.Equals(other.UIGroup, UIGroup, StringComparison.Ordinal) &&
            other.MobilesTerminalLogin == MobilesTerminalLogin;
    }

    /// <inheritdoc />
    public object Clone()
    {
        // Boxes a member-wise copy; Id and ParentId are copied too, unlike the equality check
        // above.
        return Copy();
    }

    /// <summary>
    /// An object initializer is needed because several properties are init-only. Strings are
    /// immutable, so the copy shares no mutable state.
    /// </summary>
    private Berechtigung Copy()
        => new Berechtigung()
        {
            Id = Id,
            Token = Token,
            AnzeigeName = AnzeigeName,
            Beschreibung = Beschreibung,
            ParentId = ParentId,
            ParentToken = ParentToken,
            Aktiv = Aktiv,
            UIGroup = UIGroup,
            MobilesTerminalLogin = MobilesTerminalLogin,
        };
}
