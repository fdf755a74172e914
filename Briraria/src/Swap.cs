/*
 * Exchanges the values of two variables by way of a temporary.
 */
namespace Briraria;

public static class Swap {
    public static void Them<T>(
        ref T first,
        ref T second
    ) {
        var temp = first;
        first = second;
        second = temp;
    }
}
