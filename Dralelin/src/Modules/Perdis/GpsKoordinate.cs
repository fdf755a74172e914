namespace Dralelin.Modules.Perdis;

using System;

/// <summary>
/// Beinhaltet einen Ausschnitt aus der gps_log-Tabelle.
/// </summary>
public struct GpsKoordinate : IEquatable<GpsKoordinate>
{
    /// <summary>
    /// Initializes a new instance of the <see cref="GpsKoordinate"/> struct.
    /// </summary>
    /// <param name="longitude">GPS Longitude.</param>
    /// <param name="latitude">GPS Latitude.</param>
    public GpsKoordinate(double longitude, double latitude)
    {
        // The constructor takes longitude first, then latitude; swapping the arguments moves the
        // point without any error.
        this.Longitude = longitude;
        this.Latitude = latitude;
    }

    /// <summary>
    /// Gets or sets das Längengrad der GPS-Koordinate.
    /// </summary>
    public double Longitude { get; set; }

    /// <summary>
    /// Gets or sets das Breitengrad der GPS-Koordinate.
    /// </summary>
    public double Latitude { get; set; }

    /// <summary>
    /// Compares Equality of a <see cref="GpsKoordinate"/> object.
    /// </summary>
    /// <param name="obj">Conversion-Source.</param>
    /// <returns>Returns equality.</returns>
    public override bool Equals(object? obj)
    {
        // Only a boxed GpsKoordinate can be equal; any other type and null give false.
        if (obj is GpsKoordinate koordinate)
        {
            return this.Equals(koordinate);
        }

        return false;
    }

    /// <summary>
    /// Compares Equality of a <see cref="GpsKoordinate"/> object.
    /// </summary>
    /// <returns>Returns equality.</returns>
    public readonly bool Equals(GpsKoordinate other)
    {
        // This is exact double comparison with no tolerance, so coordinates that differ only by
        // rounding are unequal. NaN never equals NaN here, so a coordinate holding NaN is not even
        // equal to itself.
        return this.Longitude == other.Longitude && this.Latitude == other.Latitude;
    }

    /// <summary>
    /// Gets the GetHashCode of a <see cref="GpsKoordinate"/> object.
    /// </summary>
    /// <returns>Returns GetHashCode.</returns>
    public override int GetHashCode()
    {
        // The hash mixes both axes in a fixed order, so swapping longitude and latitude gives a
        // different hash. Equal values always give equal hashes, because double.GetHashCode agrees
        // with ==, except for 0.0 and -0.0.
        int hashCode = 1209561475;
        hashCode = (hashCode * -1521134295) + this.Longitude.GetHashCode();
        return (hashCode * -1521134295) + this.Latitude.GetHashCode();
    }

    /// <summary>
    /// Check if Equal or not.
    /// </summary>
    /// <param name="koordinate1">Coordinates 1.</param>
    /// <param name="koordinate2">Coordinates 2.</param>
    /// <returns>Compare Value.</returns>
    public static bool operator ==(GpsKoordinate koordinate1, GpsKoordinate koordinate2)
    {
        return koordinate1.Equals(koordinate2);
    }

    /// <summary>
    /// Check if not Equal.
    /// </summary>
    /// <param name="koordinate1">Coordinates 1.</param>
    /// <param name="koordinate2">Coordinates 2.</param>
    /// <returns>Compare Value.</returns>
    public static bool operator !=(GpsKoordinate koordinate1, GpsKoordinate koordinate2)
    {
        return !(koordinate1 == koordinate2);
    }

    /// <summary>
    /// Gibt eine Zeichenkette zurück, die dieses <see cref="GpsKoordinate"/> darstellt.
    /// </summary>
    /// <returns>Eine Zeichenfolge, die dieses <see cref="GpsKoordinate"/> darstellt.</returns>
    public override string ToString()
    {
        // The numbers are formatted with the current culture, so the decimal separator can be a
        // comma.
        return $"Longitude:{this.Longitude} - Latitude:{this.Latitude}";
    }
}
