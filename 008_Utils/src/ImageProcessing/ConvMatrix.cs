/*
 * Holds a 3x3 convolution kernel with a divisor and an offset; the defaults (centre 1, others 0,
 * Factor 1, Offset 0) leave each pixel unchanged.
 */
using System.Drawing.Imaging;

namespace ImageProcessing
{	
	// Convolution filter matrix
	internal class ConvMatrix
	{
		public int TopLeft = 0, TopMid = 0, TopRight = 0;
		public int MidLeft = 0, Pixel = 1, MidRight = 0;
		public int BottomLeft = 0, BottomMid = 0, BottomRight = 0;
		public int Factor = 1;
		public int Offset = 0;
		public void SetAll(int nVal)
		{
			TopLeft = TopMid = TopRight = MidLeft = Pixel = MidRight = BottomLeft = BottomMid = BottomRight = nVal;
		}
	}
}
