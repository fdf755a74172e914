namespace Prinevik.Mobile.Hardware.Services.Shared;

/// <summary>
/// Represents the configuration settings for NFC interactions, including 
/// messages used in various scenarios and the default language code.
/// </summary>
public class NfcConfiguration
{
    /// <summary>
    /// Gets or sets the set of predefined messages used in various NFC interaction scenarios.
    /// </summary>
    public UserDefinedMessages? Messages { get; set; }

    /// <summary>
    /// Gets or sets the default language code for NFC interactions.
    /// This should follow the ISO 639-1 standard for language codes (e.g., "en" for English).
    /// </summary>
    public string? DefaultLanguageCode { get; set; }

    /// <summary>
    /// Returns the default configuration with default messages and the default language code set to "de".
    /// </summary>
    /// <returns>An <see cref="NfcConfiguration"/> instance with default settings.</returns>
    public static NfcConfiguration GetDefaultConfiguration()
    {
        // Each call builds a new instance, so changing one result never affects another.
        return new NfcConfiguration
        {
            Messages = new UserDefinedMessages(),
            DefaultLanguageCode = "de"
        };
    }

    /// <summary>
    /// Updates the current configuration with a new configuration while preserving existing values if not provided.
    /// </summary>
    /// <param name="newCfg">The new configuration to apply.</param>
    public void Update(NfcConfiguration newCfg)
    {
        // All-or-nothing. A null config, or one without messages, leaves this one unchanged.
        // Otherwise both fields are replaced, so a null DefaultLanguageCode in newCfg clears the
        // current one.
        if (newCfg == null || newCfg.Messages == null)
        {
            return;
        }
        this.Messages = newCfg.Messages;
        this.DefaultLanguageCode = newCfg.DefaultLanguageCode;
    }
}
