namespace Prinevik.Mobile.Module.Models
{
	/// <summary>
	/// The tokens of a single sign-on login; ExpiresIn is in seconds.
	/// </summary>
	public sealed class Token
	{
		public string AccessToken { get; set; } = string.Empty;

		public string Scope { get; set; } = string.Empty;

		public string TokenType { get; set; } = string.Empty;

		public string IdToken { get; set; } = string.Empty;

		public int ExpiresIn { get; set; }
	}
}
