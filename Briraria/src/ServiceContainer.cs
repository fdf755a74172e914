/*
 * A static service locator that forwards each lookup to delegates supplied through Setup. Until
 * Setup runs, the default delegates throw InvalidOperationException, so Get, GetAll and invoking
 * BuildUp fail. Setup replaces all three delegates and sets IsSetup.
 */
namespace Briraria;

public static class ServiceContainer {
    private static Func<Type, string?, object> getInstance = (service, key) => {
        ThrowNotInitialized();
        // This return is never reached after the throw; it only satisfies the delegate's return
        // type.
        return null!;
    };

    private static Func<Type, IEnumerable<object>> getAllInstances = service => {
        ThrowNotInitialized();
        return [];
    };

    private static Action<object> buildUp = instance => ThrowNotInitialized();

    public static bool IsSetup { get; set; }

    public static void Setup(
        Func<Type, string?, object> getInstance,
        Func<Type, IEnumerable<object>> getAllInstances,
        Action<object> buildUp
    ) {
        ServiceContainer.getInstance = getInstance;
        ServiceContainer.getAllInstances = getAllInstances;
        ServiceContainer.buildUp = buildUp;
        IsSetup = true;
    }

    public static T Get<T>(string? key = null) {
        // The located object is cast to T, so an instance of an incompatible type throws
        // InvalidCastException here.
        return (T)getInstance(typeof(T), key);
    }

    public static IEnumerable<T> GetAll<T>() {
        // Cast<T> runs lazily, so a wrong element type shows up only while the result is being
        // enumerated.
        return getAllInstances(typeof(T)).Cast<T>();
    }

    /// <summary>
    /// The delegate returned is whichever one is current when this property is read. A copy taken
    /// before Setup keeps throwing.
    /// </summary>
    public static Action<object> BuildUp => buildUp;

    private static void ThrowNotInitialized() {
        throw new InvalidOperationException(
            "Briraria.ServiceContainer wurde nicht initialisiert. Bitte rufen Sie die ServiceContainer.Setup-Methode auf."
        );
    }
}
