namespace Prinevik.Mobile.Models;

/// <summary>
/// The signed-in user as the app stores it: login, name, customer number, and the tokens of an SSO login.
/// </summary>
public sealed class Account
{
    /// <summary>
    /// The app's own account for requests made on no user's behalf; without credentials until they are set.
    /// </summary>
    public static Account MasterEmailAccount { get; set; } = new Account();

    public int Id { get; set; }

    public string? LoginName { get; set; }

    public string? ClearPassword { get; set; }

    public string? FullName { get; set; }

    public string? DisplayName => FullName ?? LoginName;

    public string? Vorname { get; set; }

    public string? Nachname { get; set; }

    public DateTime? Geburtsdatum { get; set; }

    public int? MandantId { get; set; }

    public int? AbteilungId { get; set; }

    public string[]? Berechtigungen { get; set; }

    public DateTime LastOnline { get; set; }

    public bool ChangePasswordAtNextLogin { get; set; }

    public string? Kundennummer { get; set; }

    public bool HasActiveTickets { get; set; }

    public bool HasActiveAbos { get; set; }

    public string? AccessToken { get; set; }

    public string? RefreshToken { get; set; }

    public DateTimeOffset AccessTokenExpiration { get; set; }

    public static bool IsMaster(string loginName, string password)
        => loginName == MasterEmailAccount.LoginName && password == MasterEmailAccount.ClearPassword;
}
