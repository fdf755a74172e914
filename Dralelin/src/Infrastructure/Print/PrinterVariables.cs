/*
 * Serves as the base for print layout variables, where each public property that carries a
 * DescriptionAttribute becomes a variable named by that description. Both methods reflect over the
 * runtime type, so subclass properties are included. They yield their results lazily, in the order
 * GetProperties returns them.
 */
using Briraria;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Dralelin.Infrastructure.Print
{
	public abstract class PrinterVariables : IPrinterVariables
	{
		public abstract string LayoutName { get; }
		public abstract int Version { get; }

		public IEnumerable<string> GetLayoutVariables()
		{
			foreach (var property in GetType().GetProperties())
			{
				if (Attribute.IsDefined(property, typeof(DescriptionAttribute)))
				{
					yield return property.GetAttribute<DescriptionAttribute>(true).Description;
				}
			}
		}

		public IEnumerable<Tuple<string, string>> GetLayoutVariableWithValues()
		{
			foreach (var property in GetType().GetProperties())
			{
				if (Attribute.IsDefined(property, typeof(DescriptionAttribute)))
				{
					var description = property.GetAttribute<DescriptionAttribute>(true).Description;
					// A null property value yields a pair with a null value instead of being
					// skipped.
					var value = property.GetValue(this)?.ToString();
					yield return new Tuple<string, string>(description, value);
				}
			}
		}
	}
}
