using System;
using System.Collections.Generic;
using Prinevik.Mobile.Module.Models;

namespace Prinevik.Mobile.Module.Services
{
	/// <summary>
	/// The option types each module registers at start-up, per category, in registration order.
	/// The options view models create an instance of each type when they load.
	/// </summary>
	public static class SettingsOptionRegistry
	{
		private static readonly Dictionary<OptionCategory, List<Type>> options = new();

		/// <summary>
		/// A type registered twice for the same category is listed once.
		/// </summary>
		public static void RegisterOption<T>(OptionCategory category) where T : ISettingOption, new()
		{
			lock (options)
			{
				if (!options.TryGetValue(category, out var types))
				{
					options[category] = types = new List<Type>();
				}

				if (!types.Contains(typeof(T)))
				{
					types.Add(typeof(T));
				}
			}
		}

		public static IEnumerable<Type> GetOptionsFor(OptionCategory category)
		{
			lock (options)
			{
				return options.TryGetValue(category, out var types) ? types.ToArray() : Array.Empty<Type>();
			}
		}
	}
}
