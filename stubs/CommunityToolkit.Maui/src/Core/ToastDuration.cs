// Stand-in for the package CommunityToolkit.Maui.
namespace CommunityToolkit.Maui.Core;

public enum ToastDuration
{
    Short
}
