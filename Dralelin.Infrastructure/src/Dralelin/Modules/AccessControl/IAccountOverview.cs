/*
 * Read-only account summary with id, account name, first name, surname and display name.
 */
namespace Dralelin.Modules.AccessControl
{
    public interface IAccountOverview
    {
        int Id { get; }
        string AccountName { get; }
        string Vorname { get; }
        string Nachname { get; }
        string DisplayName { get; }
    }
}
