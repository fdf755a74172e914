namespace Prinevik.Mobile.Services.Customer.Domain;

/// <summary>
/// A customer's personal data and address as the customer services read and save it.
/// </summary>
public sealed class CustomerData
{
    public int Kundennummer { get; set; }

    public string? Salutation { get; set; }

    public string? Title { get; set; }

    public string FirstName { get; set; } = string.Empty;

    public string LastName { get; set; } = string.Empty;

    public DateTime BirthDate { get; set; }

    public CustomerGender Gender { get; set; }

    public string? MobileNumber { get; set; }

    public string? Street { get; set; }

    public string? HouseNumber { get; set; }

    public string? HouseNumberAddition { get; set; }

    public string? ZipCode { get; set; }

    public string? City { get; set; }

    public string? Country { get; set; }

    /// <summary>
    /// The address on one line, e.g. "Hauptstraße 1a, 12345 Musterstadt".
    /// </summary>
    public string Address => $"{Street} {HouseNumber}{HouseNumberAddition}, {ZipCode} {City}";
}
