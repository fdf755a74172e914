using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using Briraria.Diagnostics;

namespace Briraria;

/// <summary>
/// Provides extension methods for <see cref="Type"/> instances.
/// </summary>
[ExcludeFromCodeCoverage]
public static class TypeExtensions
{
	/// <summary>
	/// Checks whether the type implements (or is) another type.
	/// </summary>
	/// <typeparam name="T">The other type.</typeparam>
	/// <param name="type">The type to test.</param>
	/// <returns>True, if the checked type implements the type <typeparamref name="T"/>, otherwise false.</returns>
	/// <exception cref="ArgumentNullException"><paramref name="type"/> is null.</exception>
	public static bool Implements<T>(this Type type)
	{
		if (type is null)
		{
			throw new ArgumentNullException(nameof(type));
		}

		// IsAssignableFrom returns true for the same type, base classes and implemented interfaces
		// alike.
		return typeof(T).IsAssignableFrom(type);
	}

	/// <summary>
	/// Checks whether the type implements (or is) another type.
	/// </summary>
	/// <param name="type">The type to test.</param>
	/// <param name="otherType">The other type.</param>
	/// <returns>True, if the checked type implements the type <paramref name="otherType"/>, otherwise false.</returns>
	/// <exception cref="ArgumentNullException"><paramref name="type"/> is null.</exception>
	/// <exception cref="ArgumentNullException"><paramref name="otherType"/> is null.</exception>
	public static bool Implements(this Type type, Type otherType)
	{
		if (type is null)
		{
			throw new ArgumentNullException(nameof(type));
		}

		if (otherType is null)
		{
			throw new ArgumentNullException(nameof(otherType));
		}

		return otherType.IsAssignableFrom(type);
	}

	/// <summary>
	/// Checks whether the <paramref name="type"/> implements the generic interface <paramref name="interfaceDefinition"/>.
	/// </summary>
	/// <param name="type">The type to check.</param>
	/// <param name="interfaceDefinition">The generic interface type, that is not specified.</param>
	/// <returns>Returns true if <paramref name="type"/> implements <paramref name="interfaceDefinition"/>, otherwise false.</returns>
	/// <exception cref="ArgumentNullException"><paramref name="type"/> is null.</exception>
	/// <exception cref="ArgumentNullException"><paramref name="interfaceDefinition"/> is null.</exception>
	/// <exception cref="ArgumentException"><paramref name="interfaceDefinition"/> is not a generic interface type.</exception>
	public static bool ImplementsGenericInterface([AllowNull] this Type type, Type interfaceDefinition)
	{
		Assert.NotNull(type);
		Assert.NotNull(interfaceDefinition);

		// Only an open generic interface definition such as IEnumerable<> is accepted; a closed
		// type such as IEnumerable<int> throws.
		if (!interfaceDefinition.IsInterface || !interfaceDefinition.IsGenericTypeDefinition)
		{
			throw new ArgumentException("interfaceDefinition must be a generic interface Typedefinition", nameof(interfaceDefinition));
		}

		// GetInterfaces also returns interfaces inherited through base types, so they are found as
		// well.
		foreach (var itype in type.GetInterfaces())
		{
			if (!itype.IsGenericType)
			{
				continue;
			}

			var itypeDef = itype.GetGenericTypeDefinition();
			if (itypeDef == interfaceDefinition)
			{
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// Creates a instance of a generic type and invokes the specified parameters on the constructor.
	/// </summary>
	/// <param name="type">The generic type to create an instance of.</param>
	/// <param name="typeArguments">An array of types to be substituted for the type parameters of the current generic type definition.</param>
	/// <param name="parameters">The parameters that should be used to invoke the constructor method.</param>
	/// <returns>Returns a reference to the newly created generic type.</returns>
	/// <exception cref="ArgumentNullException"><paramref name="type"/> is null.</exception>
	public static object? CreateGenericObject(this Type type, Type[] typeArguments, params object[] parameters)
	{
		Assert.NotNull(type);

		// MakeGenericType throws unless type is an open generic definition with exactly as many
		// parameters as typeArguments has entries.
		return Activator.CreateInstance(type.MakeGenericType(typeArguments), parameters);
	}

	/// <summary>
	/// Executes a staic or instance method of a type.
	/// </summary>
	/// <typeparam name="TResult">The return type of the method.</typeparam>
	/// <param name="type">The type containing the static method to execute.</param>
	/// <param name="instance">An Instance of the instance method to call or null, when the method is static. Use <paramref name="type"/> returns type.GetType() to call static methods.</param>
	/// <param name="methodName">The name of the method to execute.</param>
	/// <param name="parameters">An array with the parameters for the method.</param>
	/// <returns>Returns the result returned by the executed method.</returns>
	/// <exception cref="NotFoundException">Method was not found.</exception>
	public static TResult ExecuteMethod<TResult>(this Type type, object? instance, string methodName, params object[] parameters)
	{
		// The unboxing cast throws NullReferenceException when the method returns null for a value
		// type TResult, and InvalidCastException when the type does not match.
		return (TResult)ExecuteMethod(type, instance, methodName, parameters);
	}

	/// <summary>
	/// Executes a staic or instance method of a type.
	/// </summary>
	/// <param name="type">The type containing the static method to execute.</param>
	/// <param name="instance">An Instance of the instance method to call or null, when the method is static. Use <paramref name="type"/> returns type.GetType() to call static methods.</param>
	/// <param name="methodName">The name of the method to execute.</param>
	/// <param name="parameters">An array with the parameters for the method.</param>
	/// <returns>Returns the result returned by the executed method.</returns>
	/// <exception cref="NotFoundException">Method was not found.</exception>
	/// <exception cref="ArgumentException">instance can only be null, when the type or the selected Method is static.</exception>
	public static object? ExecuteMethod(this Type type, object? instance, string methodName, params object[] parameters)
	{
		var method = type.FindMethod(methodName, parameters);
		if (method is not null)
		{
			// A null instance is accepted for a static method, and on a static class every method
			// is static anyway.
			if ((instance is null)
				&& (type.IsStatic() == false)
				&& (method.IsStatic == false))
			{
				throw new ArgumentException("instance can only be null, when the type or the selected Method is static.");
			}

			return method.Invoke(instance, parameters);
		}

		throw new NotFoundException($"Method {methodName} not found on type {type}.");
	}

	/// <summary>
	/// Finds a method of a type based on the specified parameters. This method doesn't support overload resolution, when multiple methods are found, the first matching one is returned.
	/// </summary>
	/// <param name="type">The type containing the method to find.</param>
	/// <param name="methodName">The name of the method to find.</param>
	/// <param name="parameters">The parameters used to select the correct method.</param>
	/// <returns>Returns the selected MethodInfo instance or null, when the method is not found.</returns>
	public static MethodInfo? FindMethod(this Type type, string methodName, params object[] parameters)
	{
		Assert.NotNull(type);
		Assert.NotNull(parameters);

		// Methods are filtered by name and parameter count; the types are matched afterwards.
		return GetMethodByParameters(type.GetMethods(BindingFlags.Static
			| BindingFlags.Public
			| BindingFlags.Instance)
			.Where(method => (method.Name == methodName)
				&& (method.GetParameters()
					.Length
					== parameters.Length))
			.ToArray(), parameters);
	}

	private static MethodInfo? GetMethodByParameters(MethodInfo[] methods, params object[] parameters)
	{
		Assert.NotNull(methods);
		Assert.NotNull(parameters);

		foreach (var method in methods)
		{
			var i = 0;
			foreach (var parameter in method.GetParameters())
			{
				// Types must match exactly, so a derived type or a boxed int for a long parameter
				// never matches; a null argument matches any parameter that accepts null.
				if (parameters[i] is null
					? (parameter.ParameterType.IsValueType && !parameter.ParameterType.IsNullableType())
					: (parameter.ParameterType != parameters[i].GetType()))
				{
					break;
				}

				++i;
			}

			// Reaching the parameter count means every parameter matched; the first such method in
			// reflection order is returned.
			if (i == parameters.Length)
			{
				return method;
			}
		}

		return null;
	}

	/// <summary>
	/// Determines whether the type is static.
	/// </summary>
	/// <param name="type">The type to check.</param>
	/// <returns>Returns true, if <paramref name="type"/> is static, otherwise false.</returns>
	/// <exception cref="ArgumentNullException"><paramref name="type"/> is null.</exception>
	public static bool IsStatic(this Type type)
	{
		Assert.NotNull(type);

		// C# compiles a static class as abstract and sealed, so this is how one is found through
		// reflection.
		return type.IsAbstract && type.IsSealed;
	}

	/// <summary>
	/// Determines whether the type is nullable.
	/// </summary>
	/// <param name="type">The type to check.</param>
	/// <returns>Returns true, if <paramref name="type"/> is nullable, otherwise false.</returns>
	/// <exception cref="ArgumentNullException"><paramref name="type"/> is null.</exception>
	public static bool IsNullableType(this Type type)
	{
		Assert.NotNull(type);

		if (!type.IsGenericType)
		{
			return false;
		}

		// Only Nullable<T> counts; reference types and nullable annotations do not.
		return type.GetGenericTypeDefinition() == typeof(Nullable<>);
	}
}
