using System;

namespace Dralelin.Infrastructure.Configuration
{
	/// <summary>
	/// Helps to identify services that the API key has to be extracted for.
	/// 
	/// Example: <c>Dralelin.Infrastructure.Configuration.DralelinServiceName.DralelinSso</c>
	/// </summary>
	[AttributeUsage(AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
	public sealed class DralelinServiceNameAttribute : Attribute
	{
		/// <summary>
		/// Without an argument the attribute means the service needs an API key; pass false to mark
		/// one that does not.
		/// </summary>
		public DralelinServiceNameAttribute(bool usesApiKey = true)
		{
			RequiresApiKey = usesApiKey;
		}



		public bool RequiresApiKey { get; }
	}
}
