using System;

namespace Briraria.Configuration;

/// <summary>
/// Parses Command lines prefixed with "/" versus "-" for SQL Task editors who can't
/// handle "-".
///
/// ie: /configId[x] /executeEnvironment[x] /svn_cleanup[false] /verbose /printArgs
/// </summary>
public sealed class CommandArgumentMapParser : ICommandArgumentMapParser
{
	public void Parse(string[] args, ICommandArgumentMap map)
	{
		if(args is null) { throw new ArgumentNullException(nameof(args)); }
		if(map is null) { throw new ArgumentNullException(nameof(map)); }

		for(var argIndex = 0; argIndex < args.Length; argIndex++)
		{
			var nameArg = args[argIndex];

			// Example: "/configId 7 /verbose" gives configId=7 and a bare verbose entry. An
			// argument without a leading "/" is stored as a bare entry.
			if(nameArg.StartsWith("/", StringComparison.Ordinal))
			{
				argIndex++;

				if(argIndex < args.Length)
				{
					var valueArg = args[argIndex];
					if(valueArg.StartsWith("/", StringComparison.Ordinal))
					{
						// The arg value starts with '/' and so is assumed to b the
						// next param name, not the value
						argIndex--;
					}
					else
					{
						map.SetEntry(nameArg, valueArg);
						continue;
					}
				}
			}

			// Reached for a trailing name, for a name followed by another name, and for any
			// argument not starting with "/".
			map.SetEntry(nameArg);
		}
	}
}
