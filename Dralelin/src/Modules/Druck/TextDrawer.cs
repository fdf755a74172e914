/*
 * Holds each TextDrawer's layout mode and Graphics target, plus static raster fonts, a string and
 * image attributes shared by all instances.
 */
using System.Buffers;
using System.Drawing;
using System.Drawing.Text;
using System.Text.Unicode;
using Dralelin.Modules.PrintLayout;

namespace Dralelin.Modules.Druck;

public sealed partial class TextDrawer
{
    private readonly LayoutMode layoutMode;
    private readonly Graphics graphics;
    private static RasterTextFont[] rasterTextFonts;
    private static string chars1252;
    private static System.Drawing.Imaging.ImageAttributes imageAttributesBlackToBlue;
}
