/*
 * Declares a settable integer transaction number.
 */
namespace Briraria.Transactions;

public interface INumberedTransaction
{
    int TransNum { get; set; }
}
