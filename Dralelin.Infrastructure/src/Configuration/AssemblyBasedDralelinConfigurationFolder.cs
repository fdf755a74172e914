/*
 * Resolves the configuration folder as the "Konfiguration" subfolder of the application's base
 * directory.
 */
using System;
using System.IO;

namespace Dralelin.Infrastructure.Configuration
{
	public sealed class AssemblyBasedDralelinConfigurationFolder : IDralelinConfigurationFolder
	{
		public string ConfigurationFolder { get; }
			= Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Konfiguration");
	}
}
