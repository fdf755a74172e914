/*
 * Holds a named font whose image is built from hex-encoded text into a bitmap with white made
 * transparent, alongside the CharWidth, CharHeight and CharsInLOneLine values passed in.
 */
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.JavaScript;
using Briraria;
using static System.Net.Mime.MediaTypeNames;

namespace Dralelin.Modules.Druck
{
	public partial class RasterTextFont
	{
		public RasterTextFont(string name, bool isBold, string rasterTextFontData, int charWidth, int charHeight, int charsInLOneLine)
		{
			Name = name;
			IsBold = isBold;
			// The hex text becomes bytes, which are read as image file data; text that is not
			// valid hex or image data fails here.
			Bitmap = new Bitmap(new MemoryStream(Hex.StringToByteArray(rasterTextFontData)));
			// Turns white pixels transparent, so only non-white pixels show when the bitmap is
			// drawn.
			Bitmap.MakeTransparent(Color.White);
			CharWidth = charWidth;
			CharHeight = charHeight;
			CharsInLOneLine = charsInLOneLine;
		}

		public string Name { get; set; }
		public bool IsBold { get; set; }
		public Bitmap Bitmap { get; set; }
		public int CharWidth { get; }
		public int CharHeight { get; }
		public int CharsInLOneLine { get; }
	}
}
