using System.Diagnostics.CodeAnalysis;

namespace Briraria;

/// <summary>
/// Provides extension methods for the <see cref="IQueryable{T}"/> type.
/// </summary>
[ExcludeFromCodeCoverage]
public static class QueryableExtensions
{
	/// <summary>
	/// This is a optimzed 'Select' followed by 'ToArray' to prevent multiple evaluation of the query.
	/// </summary>
	public static TResult[] SelectArray<TSource, TResult>(this IQueryable<TSource> query, Func<TSource, TResult> selector)
	{
		// ToArray runs the whole query once on the provider; the selector then runs in memory, so
		// it is not translated and may use any .NET code.
		return query.ToArray().Select(selector).ToArray();
	}
}
