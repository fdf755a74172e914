/*
 * Response wrapping a configuration; the parameterless constructor leaves it null.
 */
namespace Dralelin.Modules.Vkp.Requests
{
    public sealed class SaveKonfigurationResponse
    {
        public VkpKonfiguration Konfiguration { get; set; }

        public SaveKonfigurationResponse()
        {
        }

        public SaveKonfigurationResponse(VkpKonfiguration konfiguration)
        {
            Konfiguration = konfiguration;
        }
    }
}
