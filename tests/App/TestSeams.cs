using System.Reflection;

namespace Tests.App;

/// <summary>
/// MAUI Essentials' platform services for tests that build the app's classes without the phone host, set through
/// Essentials' internal SetCurrent/SetDefault as the phone host does.
/// </summary>
public static class TestSeams
{
    public static void SetSeam(Type type, object implementation) =>
        type.GetMethods(BindingFlags.NonPublic | BindingFlags.Static).Single(m => m.Name is "SetCurrent" or "SetDefault").Invoke(null, [implementation]);

    public static T Seam<T>(params (string Member, object Value)[] values)
    {
        var seam = DispatchProxy.Create<T, Answers>();
        ((Answers)(object)seam!).Values = values.ToDictionary(v => v.Member, v => v.Value);
        return seam;
    }

    /// <summary>A platform seam that answers the members a test names with fixed values.</summary>
    public class Answers : DispatchProxy
    {
        public Dictionary<string, object> Values { get; set; } = [];

        protected override object? Invoke(MethodInfo? targetMethod, object?[]? args) => Values.GetValueOrDefault(targetMethod!.Name);
    }
}
