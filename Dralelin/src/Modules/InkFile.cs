using System.Collections.Generic;

namespace Dralelin.Modules
{
    /// <summary>
    /// A drawing of straight line segments on a canvas of Width by Height pixels. Lines may be
    /// null.
    /// </summary>
    public sealed class InkFile
    {
        /// <summary>
        /// Breite in px
        /// </summary>
        public ushort Width { get; set; }

        /// <summary>
        /// Hoehe in px
        /// </summary>
        public ushort Height { get; set; }

        public ICollection<InkLine> Lines { get; set; }
    }
}
