// Stand-in for the package Plugin.Maui.ScreenSecurity: without a screen to protect it only records whether protection is on.
namespace Plugin.Maui.ScreenSecurity;

public interface IScreenSecurity
{
    bool IsProtectionEnabled { get; }

    void ActivateScreenSecurityProtection();

    void DeactivateScreenSecurityProtection();
}

public static class ScreenSecurity
{
    public static IScreenSecurity Default { get; } = new ScreenSecurityImplementation();

    sealed class ScreenSecurityImplementation : IScreenSecurity
    {
        public bool IsProtectionEnabled { get; private set; }

        public void ActivateScreenSecurityProtection() => IsProtectionEnabled = true;

        public void DeactivateScreenSecurityProtection() => IsProtectionEnabled = false;
    }
}
