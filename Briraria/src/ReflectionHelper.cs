using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using Briraria.Diagnostics;

namespace Briraria
{
	/// <summary>
	/// Contains helper method to use with reflection.
	/// </summary>
	public static class ReflectionHelper
	{
		#region Bindings

		/// <summary>
		/// Specifies flags that control binding and the way in which the search for members and types is conducted by reflection.
		/// </summary>
		[Flags]
		public enum BindingFlags
		{
			/// <summary>
			/// Specifies no binding flag.
			/// </summary>
			None = 0,

			/// <summary>
			/// Specifies that instance members are to be included in the search.
			/// </summary>
			Instance = 1,

			/// <summary>
			/// Specifies that public members are to be included in the search.
			/// </summary>
			Public = 2,

			/// <summary>
			/// Specifies that static members are to be included in the search.
			/// </summary>
			Static = 4,

			/// <summary>
			/// Retrieves all static fields up the hierarchy when seeking static members. 
			/// Static members in a child class hide static members in a parent class. 
			/// In other words, if a child class contains a static member named CompanyName, 
			/// it hides the static member CompanyName that was declared in the parent class.
			/// </summary>
			FlattenHierarchy = 8,

			/// <summary>
			/// Specifies that the value of the specified property is to be set.
			/// </summary>
			SetProperty = 8192
		}

		#endregion

		/// <summary>
		/// Sets all non static and not public fields in the private hierarchy of the objects type to null.
		/// </summary>
		/// <param name="obj">The object.</param>
		public static void SetFieldsToNull(object obj)
		{
			// Private fields declared on the runtime type only; fields inherited from base classes
			// are not in DeclaredFields and keep their values.
			Assert.NotNull(obj, nameof(obj));

			// Public and static fields are filtered out, so only per-instance non-public state is
			// cleared.
			IEnumerable<FieldInfo> fieldInfos = obj.GetType().GetTypeInfo().DeclaredFields.Where(info => !info.IsPublic && !info.IsStatic);

			foreach (FieldInfo fieldInfo in fieldInfos)
			{
				// Readonly fields are skipped, so the object keeps whatever its constructor
				// assigned to them.
				if (!fieldInfo.IsInitOnly)
				{
					// On a value-type field SetValue with null stores that type's default value
					// rather than throwing.
					fieldInfo.SetValue(obj, null);
				}
			}
		}

		/// <summary>
		/// Gets a custom attribute of a specified enum value at runtime.
		/// </summary>
		/// <typeparam name="TAttribute">The type of the attribute to get at runtime.</typeparam>
		/// <typeparam name="TEnum">The type of the enum to get the attribute for.</typeparam>
		/// <param name="enumValue">the enum value to get the attribute for.</param>
		/// <returns>Returns the attribute or the default value of the attribute type if not attribute was found.</returns>
		/// <example>
		/// <code>
		/// public enum MyEnum
		/// {
		///		[My(20)]
		///		FortyFive = 45		
		/// }
		/// 
		/// public class MyAttribute : System.Attribute
		/// {		
		///		public MyAttribute(int value)
		///		{
		///			Value = value;
		///		} 
		///		
		///		public int Value { get; }				
		/// }
		/// 
		/// class Program
		/// {
		///		static void Main()
		///		{
		///			int myValue = ReflectionHelper.GetAttributeOnEnum{MyAttribute, MyEnum}(MyEnum.FortyFive).Value;
		///			Console.writeline(myValue);
		///		}
		/// } 
		/// </code>
		/// </example>
		public static TAttribute GetAttributeOnEnum<TAttribute, TEnum>(TEnum enumValue)
																								where TAttribute : Attribute
																								where TEnum : Enum
		{
			// An enum value with no named member, such as a combined flag value or an undefined
			// number, yields a name that matches no field, so the lookup returns null.
			FieldInfo fieldInfo = typeof(TEnum).GetRuntimeField(enumValue.ToString());
			if (fieldInfo == null)
			{
				return default(TAttribute);
			}

			// Only the first matching attribute is returned and inherited attributes are not
			// searched.
			return fieldInfo.GetCustomAttributes(typeof(TAttribute), false).Cast<TAttribute>().FirstOrDefault();
		}

		/// <summary>
		/// Gets a custom attribute of a specified enum value at runtime.
		/// </summary>
		/// <typeparam name="TAttribute">The type of the attribute to get at runtime.</typeparam>
		/// <param name="enumValue">the enum value to get the attribute for.</param>
		/// <returns>Returns the attribute or the default value of the attribute type if not attribute was found.</returns>
		/// <example>
		/// <code>
		/// public enum MyEnum
		/// {
		///		[My(20)]
		///		FortyFive = 45		
		/// }
		/// 
		/// public class MyAttribute : System.Attribute
		/// {		
		///		public MyAttribute(int value)
		///		{
		///			Value = value;
		///		} 
		///		
		///		public int Value { get; }				
		/// }
		/// 
		/// class Program
		/// {
		///		static void Main()
		///		{
		///			int myValue = ReflectionHelper.GetAttributeOnEnum{MyAttribute}(MyEnum.FortyFive).Value;
		///			Console.writeline(myValue);
		///		}
		/// } 
		/// </code>
		/// </example>
		public static TAttribute GetAttributeOnEnum<TAttribute>(object enumValue)
			where TAttribute : Attribute
		{
			// The object overload resolves the enum type at runtime, so a boxed value of any enum
			// type can be passed.
			Assert.NotNull(enumValue, nameof(enumValue));

			Type enumType = enumValue.GetType();
			string enumValueText = enumValue.ToString();

			Assert.NotNull(enumValueText, nameof(enumValueText));

			// Any non-enum object whose ToString names a public field of its type would also be
			// looked up here.
			FieldInfo fieldInfo = enumType.GetRuntimeField(enumValueText);
			if (fieldInfo == null)
			{
				return default(TAttribute);
			}

			return fieldInfo.GetCustomAttributes(typeof(TAttribute), false).Cast<TAttribute>().FirstOrDefault();
		}

		/// <summary>
		/// Creates an instance of a type using a constructor that has one argument of the specified type.
		/// </summary>
		/// <typeparam name="T">The type of the object to create. The type must have a public constructor with only one argument.</typeparam>
		/// <typeparam name="TArg">The type of the argument for the constructor of T.</typeparam>
		/// <param name="argument">The argument to pass to the constructor.</param>
		/// <returns>The instance of <typeparamref name="T"/>.</returns>
		public static T CreateInstance<T, TArg>(TArg argument) where T : class
		{
			// The cast fails only if the found constructor belongs to another type, which the
			// lookup rules out.
			return (T)CreateInstance<TArg>(typeof(T), argument);
		}

		/// <summary>
		/// Creates an instance of a type using a constructor that has one argument of the specified type.
		/// </summary>
		/// <typeparam name="TArg">The type of the argument for the constructor.</typeparam>
		/// <param name="type">The type of the object to create. The type must have a public constructor with only one argument.</param>
		/// <param name="argument">The argument to pass to the constructor.</param>
		public static object CreateInstance<TArg>(Type type, TArg argument)
		{
			Assert.NotNull(type, nameof(type));

			Type argumentType = typeof(TArg);

			// Only constructors with exactly one parameter of the argument type match.
			ConstructorInfo ctorInfo =
							(from ci in type.GetTypeInfo().DeclaredConstructors
							 where ci.GetParameters().Length == 1 && ci.GetParameters()[0].ParameterType == argumentType
							 select ci).FirstOrDefault();

			if (ctorInfo == null)
			{
				throw new InvalidOperationException($"Public constructor for type {type} with 1 argument of type {argumentType} not found");
			}

			return ctorInfo.Invoke(new object[] { argument });
		}

		/// <summary>
		/// Creates an instance of a type using the specified arguments.
		/// The type and arguments are used to find the correct constructor.
		/// </summary>
		/// <param name="type">The type of the object to create.</param>
		/// <param name="pars">The parameters for the constructor. The parameters are used to find the correct constructor.</param>
		public static object CreateInstance(Type type, params object[] pars)
		{
			// Parameter types are matched against each argument's runtime type exactly, so derived
			// types do not match a base-typed parameter; a null argument matches any parameter that
			// accepts null.
			ConstructorInfo ctorInfo =
					(from ci in type.GetTypeInfo().DeclaredConstructors
					 where ci.GetParameters().Length == pars.Length
						 && ci.GetParameters().Zip(pars, (p, arg) => arg is null ? !p.ParameterType.IsValueType || p.ParameterType.IsNullableType() : p.ParameterType == arg.GetType()).All(match => match)
					 select ci).FirstOrDefault();

			if (ctorInfo == null)
			{
				throw new InvalidOperationException($"Public constructor for type {type} with pars arguments not found");
			}

			return ctorInfo.Invoke(pars);
		}

		/// <summary>
		/// Creates an instance of a type within an assembly that has a ctor(TArg argument).
		/// </summary>
		/// <typeparam name="TArg">The type of the ctor argument.</typeparam>
		/// <param name="assemblyName">The name of the assembly.</param>
		/// <param name="typeName">The name of the type.</param>
		/// <param name="argument">The ctor argument.</param>
		/// <returns></returns>
		public static object CreateInstanceFromAssembly<TArg>(string assemblyName, string typeName, TArg argument)
		{
			// Loads the assembly by name; a missing assembly throws from Assembly.Load before the
			// type check.
			Assembly assembly = Assembly.Load(new AssemblyName(assemblyName));
			Type type = assembly.GetType(typeName);
			if (type == null)
			{
				throw new InvalidOperationException($"Type {typeName} nicht in Assembly {assemblyName} gefunden");
			}
			return CreateInstance<TArg>(type, argument);
		}

		/// <summary>
		/// Gets the methods defined on the specified type.
		/// </summary>
		/// <param name="type">The type to retrieve the methods for.</param>
		/// <param name="bindingFlags">Specifies the esrch flags.</param>
		/// <returns></returns>
		public static IEnumerable<MethodInfo> GetMethods(this Type type, ReflectionHelper.BindingFlags bindingFlags)
		{
			IEnumerable<MethodInfo> methodInfos = type.GetTypeInfo().DeclaredMethods;
			// FlattenHierarchy switches to GetRuntimeMethods, which includes inherited methods;
			// without it only methods declared on this type are returned.
			if (bindingFlags.HasFlag(ReflectionHelper.BindingFlags.FlattenHierarchy))
			{
				methodInfos = type.GetRuntimeMethods();
			}

			// Each flag narrows the set; an unset flag applies no filter, so None returns every
			// method regardless of visibility or static-ness.
			methodInfos = methodInfos.Where(m => !bindingFlags.HasFlag(ReflectionHelper.BindingFlags.Public) || m.IsPublic);
			methodInfos = methodInfos.Where(m => !bindingFlags.HasFlag(ReflectionHelper.BindingFlags.Instance) || !m.IsStatic);
			// Setting both Instance and Static filters out every method, since no method is both.
			methodInfos = methodInfos.Where(m => !bindingFlags.HasFlag(ReflectionHelper.BindingFlags.Static) || m.IsStatic);

			return methodInfos;
		}

		/// <summary>
		/// Gets the method defined on the specified type that matches the specified name with the serach flags.
		/// </summary>
		/// <param name="type">The type to retrieve the methods for.</param>
		/// <param name="name">The name of the method to retrieve.</param>
		/// <param name="bindingFlags">Specifies the esrch flags.</param>
		/// <returns>The method or null if not found.</returns>
		public static MethodInfo GetMethod(this Type type, string name, ReflectionHelper.BindingFlags bindingFlags)
		{
			IEnumerable<MethodInfo> methodInfos = type.GetMethods(bindingFlags);
			// If several overloads share the name, the first one found is returned, in no order
			// this code defines.
			return methodInfos.FirstOrDefault(m => string.Equals(m.Name, name, StringComparison.Ordinal));
		}

		/// <summary>
		/// Gets the display name of the specified public property on a Type, as specified by the <see cref="DisplayAttribute"/>.
		/// </summary>
		/// <param name="propertyName">The name of the property.</param>
		/// <param name="type">The Type containing the property specified by <paramref name="propertyName"/>.</param>
		/// <param name="inherit">true to search this member's inheritance chain to find the attributes; otherwise, false. 
		/// This parameter is ignored for properties and events; see Remarks.</param>
		/// <returns>The resource string to display if available; otherwise, the unprocessed value of the Name property.</returns>
		public static string GetDisplayName(string propertyName, Type type, bool inherit = false)
		{
			if (type == null)
			{
				throw new ArgumentNullException(nameof(type));
			}

			// An unknown property name yields null here, and the method falls back to returning
			// the name itself.
			var attributes = type.GetRuntimeProperty(propertyName)?.GetCustomAttributes(typeof(DisplayAttribute), inherit).Cast<DisplayAttribute>();
			var attribute = attributes?.FirstOrDefault();
			// A DisplayAttribute without a Name also falls back to the property name; the raw Name
			// is returned, not a resource lookup.
			if (attribute?.Name != null)
			{
				return attribute.Name;
			}

			return propertyName;
		}
	}
}
