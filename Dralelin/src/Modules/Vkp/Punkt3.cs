namespace Dralelin.Modules.Vkp
{
    /// <summary>
    /// 3d-Punkt.
    /// </summary>
    public struct Punkt3
    {
        /// <summary>
        /// Gets or sets die X-Koordinate.
        /// </summary>
        public double X { get; set; }

        /// <summary>
        /// Gets or sets die Y-Koordinate.
        /// </summary>
        public double Y { get; set; }

        /// <summary>
        /// Gets or sets die Z-Koordinate.
        /// </summary>
        public double Z { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="Punkt3"/> struct.
        /// </summary>
        /// <param name="x">X-Koordinate.</param>
        /// <param name="y">Y-Koordinate.</param>
        /// <param name="z">Z-Koordinate.</param>
        public Punkt3(double x, double y, double z)
        {
            // A value type: copies are independent, and default is (0, 0, 0).
            X = x;
            Y = y;
            Z = z;
        }

        /// <summary>
        /// Liefert die quadrierte Distanz zweier Punkte.
        /// </summary>
        /// <param name="otherPoint">Anderer Punkt.</param>
        /// <returns>Distanz in M².</returns>
        public double GetDistanceSquaredTo(Punkt3 otherPoint)
            => (X - otherPoint.X) * (X - otherPoint.X)
            + (Y - otherPoint.Y) * (Y - otherPoint.Y)
            + (Z - otherPoint.Z) * (Z - otherPoint.Z);

        /// <summary>
        /// Liefert die quadrierte Distanz zweier Punkte ohne die Z-Koordinate zu berücksichtigen.
        /// </summary>
        /// <param name="otherPoint">Anderer Punkt.</param>
        /// <returns>Distanz in M².</returns>
        public double GetDistanceSquaredToNoZ(ref Punkt3 otherPoint) => (X - otherPoint.X) * (X - otherPoint.X) + (Y - otherPoint.Y) * (Y - otherPoint.Y);

        /// <summary>
        /// Addiert zwei Punkte.
        /// </summary>
        /// <param name="left">Punkt 1.</param>
        /// <param name="right">Punkt 2.</param>
        /// <returns>Das Ergebnis.</returns>
        public static Punkt3 operator +(Punkt3 left, Punkt3 right)
        {
            // Adds component-wise, so the sum is a vector. This is used by Quader for Center.
            return new Punkt3(left.X + right.X, left.Y + right.Y, left.Z + right.Z);
        }

        /// <summary>
        /// Subtrahiert zwei Punkte.
        /// </summary>
        /// <param name="left">Punkt 1.</param>
        /// <param name="right">Punkt 2.</param>
        /// <returns>Das Ergebnis.</returns>
        public static Punkt3 operator -(Punkt3 left, Punkt3 right)
        {
            return new Punkt3(left.X - right.X, left.Y - right.Y, left.Z - right.Z);
        }

        /// <summary>
        /// Addiert eine Zahl zu einem Punkt.
        /// </summary>
        /// <param name="punkt">Punkt.</param>
        /// <param name="value">Zahl.</param>
        /// <returns>Das Ergebnis.</returns>
        public static Punkt3 operator +(Punkt3 punkt, double value)
        {
            // Shifts all three axes by the same amount. For example, (1, 2, 3) + 1 gives (2, 3,
            // 4).
            return new Punkt3(punkt.X + value, punkt.Y + value, punkt.Z + value);
        }

        /// <summary>
        /// Subtrahiert eine Zahl von einem Punkt.
        /// </summary>
        /// <param name="punkt">Punkt.</param>
        /// <param name="value">Zahl.</param>
        /// <returns>Das Ergebnis.</returns>
        public static Punkt3 operator -(Punkt3 punkt, double value)
        {
            return new Punkt3(punkt.X - value, punkt.Y - value, punkt.Z - value);
        }

        /// <summary>
        /// Dividiert eine Punkt durch eine Zahl.
        /// </summary>
        /// <param name="punkt">Punkt.</param>
        /// <param name="value">Zahl.</param>
        /// <returns>Das Ergebnis.</returns>
        public static Punkt3 operator /(Punkt3 punkt, double value)
        {
            // Division by 0 gives Infinity or NaN per axis instead of throwing, since this is
            // double arithmetic.
            return new Punkt3(punkt.X / value, punkt.Y / value, punkt.Z / value);
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            // Uses the current culture. With a comma decimal separator, (1.5, 2, 3) prints as
            // "(1,5, 2, 3)".
            return $"({X}, {Y}, {Z})";
        }
    }
}
