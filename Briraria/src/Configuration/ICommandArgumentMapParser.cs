/*
 * Declares a parser that fills a given argument map from an args array.
 */
namespace Briraria.Configuration;

public interface ICommandArgumentMapParser
{
    void Parse(String[] args, ICommandArgumentMap map);
}
