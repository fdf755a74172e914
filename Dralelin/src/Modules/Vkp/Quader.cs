namespace Dralelin.Modules.Vkp
{
    /// <summary>
    /// Quader.
    /// </summary>
    public sealed class Quader
    {
        /// <summary>
        /// Gets or sets den Minimumpunkt.
        /// </summary>
        public Punkt3 Minimum { get; set; }

        /// <summary>
        /// Gets or sets den Maximumpunkt.
        /// </summary>
        public Punkt3 Maximum { get; set; }

        /// <summary>
        /// Gets Mittelpunkt.
        /// </summary>
        public Punkt3 Center
        {
            // Minimum plus half the size. For example, Min (0, 0, 0) and Max (4, 2, 6) give (2, 1,
            // 3). This assumes Minimum ≤ Maximum on every axis.
            get { return Minimum + (Size / 2.0); }
        }

        /// <summary>
        /// Gets Größe.
        /// </summary>
        public Punkt3 Size
        {
            // Axes where Maximum is less than Minimum produce negative sizes, and nothing
            // normalises them.
            get { return Maximum - Minimum; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Quader"/> class.
        /// </summary>
        public Quader()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Quader"/> class.
        /// </summary>
        /// <param name="minimum">Ecke mit minimalsten Koordinaten.</param>
        /// <param name="maximum">Ecke mit maximalsten Koordinaten.</param>
        public Quader(Punkt3 minimum, Punkt3 maximum)
        {
            // The corners are stored as given, without sorting them.
            Minimum = minimum;
            Maximum = maximum;
        }

        /// <summary>
        /// Prüft ob ein Punkt in dem Quader liegt (ohne Z zu berücksichtigen).
        /// </summary>
        /// <param name="punkt">Der Punkt.</param>
        /// <returns>True, wenn der Punkt im Quader liegt.</returns>
        public bool CointainsXY(Punkt3 punkt)
        {
            // The bounds are inclusive, so points on the edge count as inside. The check is false
            // on every axis where Minimum is greater than Maximum.
            if (Minimum.X <= punkt.X && punkt.X <= Maximum.X && Minimum.Y <= punkt.Y && punkt.Y <= Maximum.Y)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Prüft ob axisZ im Quader liegt.
        /// </summary>
        /// <param name="axisZ">Der Punkt.</param>
        /// <returns>True, wenn der axisZ im Quader liegt.</returns>
        public bool ContainsZ(double axisZ)
        {
            // Unlike the XY check, these bounds are exclusive. A value equal to Minimum.Z or
            // Maximum.Z counts as outside.
            return Minimum.Z < axisZ && axisZ < Maximum.Z;
        }

        /// <summary>
        /// Gets den Mittelwert der Z-Koordinaten.
        /// </summary>
        public double MittelwertZ => (Minimum.Z + Maximum.Z) / 2.0;

        /// <inheritdoc />
        public override string ToString()
        {
            return $"Quader [{Minimum} - {Maximum}]";
        }
    }
}
