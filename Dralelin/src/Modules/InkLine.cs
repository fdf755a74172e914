/*
 * A line segment given by start and end pixel coordinates, each 0 to 65535.
 */
namespace Dralelin.Modules
{
    public struct InkLine
    {
        public ushort StartX { get; set; }
        public ushort StartY { get; set; }
        public ushort EndX { get; set; }
        public ushort EndY { get; set; }
    }
}
