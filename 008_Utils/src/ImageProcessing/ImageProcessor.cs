using System;
using System.Drawing;
using System.Drawing.Imaging;
using Utils.ImageProcessing;
using Utils.ImageProcessing.Exceptions;

namespace ImageProcessing
{
	/// <summary>
	/// Fournit un ensemble de méthodes pour une image/Bitmap
	/// => GrayScale
	/// => MedianFilter
	/// => Comparaison/Différence
	/// => Convolution
	/// </summary>
	/// <remarks>*** Certaines méthodes obsolètes ***</remarks>
	public class ImageProcessor
	{
		#region Variables internes
		private Bitmap vBitmap;
		private BitmapData vBitmapData;
		private PixelFormat vPixelFormat;
		private bool vProcessable = true;
		#endregion

		#region Constructeurs
		public ImageProcessor(){}
		public ImageProcessor(Bitmap _Bitmap)
		{
			// The clone keeps Start/End locking and the in-place filters off the caller's bitmap.
			vBitmap = (Bitmap)_Bitmap.Clone();
			vPixelFormat = _Bitmap.PixelFormat;
		}
		#endregion

		#region Lock Methods
		/// <summary>
		/// Bloque le bitmap et l'empeche d'être traité
		/// </summary>
		public void Start()
		{
			this.Start(vPixelFormat);
		}
		/// <summary>
		/// Bloque le bitmap et l'empeche d'être traité
		/// </summary>
		/// <param name="_PixelFormat">Format du bitmap bloqué</param>
		public void Start(PixelFormat _PixelFormat)
		{		
			// A second Start without End throws, because a bitmap can only hold one LockBits at a
			// time.
			if (!vProcessable)
			{
				throw new LockedBitmapException();
			}
			vProcessable = false;
			vBitmapData = vBitmap.LockBits(new Rectangle(0, 0,
				vBitmap.Width, vBitmap.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite,
				_PixelFormat);
		}
		/// <summary>
		/// Debloque le bitmap
		/// </summary>
		public void End()
		{
			// Start must have run first, since the format is read from the current lock data.
			this.End(vBitmapData.PixelFormat);
		}
		/// <summary>
		///  Debloque le bitmap
		/// </summary>
		/// <param name="_PixelFormat">Format du bitmap débloqué</param>
		public void End(PixelFormat _PixelFormat)
		{
			// End is a no-op when nothing is locked, so calling it twice is harmless.
			if (!vProcessable)
			{
				vBitmapData.PixelFormat = _PixelFormat;
				vBitmap.UnlockBits(vBitmapData);
				vProcessable = true;
			}
		}
		#endregion
		#region Methods

		/// <summary>
		/// Convertit l'image en niveaux de gris
		/// /!\ Uniquement pour image 24 bits /!\
		/// </summary>
		public unsafe void GrayScale()
		{		
			// GET THE ADRESS OF THE FIRST PIXEL
			IntPtr Scan0 = vBitmapData.Scan0;

			// ACCESS PIXEL-TO-PIXEL
			byte* ptr = (byte*)(void*)Scan0;
			// Bytes of row padding, since Stride is rounded up to a multiple of 4. Example: width
			// 5 gives 15 bytes per row, Stride 16, so nOffset is 1. This assumes 3 bytes per
			// pixel, so the lock must be 24bpp.
			int nOffset = vBitmapData.Stride - vBitmapData.Width*3;
			byte nR, nG, nB;

			for(int y=0;y<vBitmapData.Height;y++)
			{
				for(int x=0; x<vBitmapData.Width; x++)
				{
					// READ RGB VALUES
					nB= *ptr;
					nG= *(ptr+1);
					// Format24bppRgb stores each pixel as B, G, R in memory.
					nR= *(ptr+2);
					// REPLACE THEM BY THEIR LUMINANCE
					*(ptr)=*(ptr+1)=*(ptr+2)=(byte)(0.299*nR+0.587*nG+0.114*nB);
					ptr+=3; // MOVE ON THE NEXT PIXEL
				}
				ptr+=nOffset; // MOVE ON THE NEXT LINE
			}
		}

		/// <summary>
		/// Applique un filtre médian
		/// </summary>
		[Obsolete("Does not process the 24bits images correctly", false)]
		public unsafe void MedianFilter()
		{		
			// GET THE ADRESS OF THE FIRST PIXEL
			System.IntPtr Scan0 = vBitmapData.Scan0;

			// ACCESS PIXEL-TO-PIXEL
			byte* ptr = (byte*)(void*)Scan0;
			int nOffset = vBitmapData.Stride - vBitmapData.Width*3;
			int nStride = vBitmapData.Stride;
			// Sorting makes the order of the nine neighbours irrelevant.
			int[] vTmp = new int[9];

			// SET THE PIXELS' INFLUENCE TAKEN INTO ACCOUNT TO 3X3 SQUARE (FROM THE SECOND PIXEL OF THE SECOND LINE)
			ptr += nStride+3;

			// The one-pixel border is skipped so the 3x3 window never reads outside the buffer.
			for(int y=0; y<vBitmapData.Height-2; y++)
			{
				for(int x=0; x<vBitmapData.Width-2; x++)
				{
					vTmp[0]= *(ptr-(nStride-3));
					vTmp[1]= *(ptr-nStride);
					vTmp[2]= *(ptr-(nStride+3));
					vTmp[3]= *(ptr-3);
					// The filter runs in place, so the left and upper neighbours already hold
					// filtered values. Only the byte at ptr, one channel, is rewritten.
					vTmp[4]= *ptr;
					vTmp[5]= *(ptr+3);
					vTmp[6]= *(ptr+nStride-3);
					vTmp[7]= *(ptr+nStride);
					vTmp[8]= *(ptr+nStride+3);

					// SORT OF THE "TMP" TABLE TO FIND THE MIDDLE VALUE (MEDIAN)
					int tmp;
					// Bubble sort of 9 values, so vTmp[4] ends up as the median.
					for (int i=8; i>=0; --i)
					{
						for (int j=0; j<i; ++j) 
						{
							if (vTmp[j]>vTmp[j+1]) 
							{
								tmp = vTmp[j];
								vTmp[j] = vTmp[j+1];
								vTmp[j+1] = tmp;
							}
						}
					}

					// NOW HAVING A NEW "TMP" TABLE SORTED FROM THE SMALLEST TO THE
					//BIGGEST, WE TAKE MIDDLE VALUE OF THIS TABLE 
					*ptr =(byte)vTmp[4];

					ptr+=3; // MOVE ON THE NEXT PIXEL
				}
				// Skips the last border pixel of this row and the first of the next (2 x 3 bytes).
				ptr+=nOffset+6; // MOVE ON THE NEXT LINE (PAST THE LAST PIXEL AND THE FIRST ONE OF THE NEXT LINE)
			}
		}
		/// <summary>
		/// Applique un filtre SobelFilter
		/// /!\ Uniquement pour image 24 bits /!\
		/// </summary>
		public void SobelFilter()
		{
			ConvMatrix cnvMatrix = new ConvMatrix();
			cnvMatrix.SetAll(0);
			// Horizontal gradient kernel (1,2,1 on the left, -1,-2,-1 on the right). Negative sums
			// are clamped to 0 in Convolution, so only one edge direction survives.
			cnvMatrix.TopLeft = cnvMatrix.BottomLeft = 1;
			cnvMatrix.TopRight = cnvMatrix.BottomRight = -1;
			cnvMatrix.MidLeft = 2;
			cnvMatrix.MidRight = -2;
			cnvMatrix.Offset=0;
			Convolution(cnvMatrix);
		}
		/// <summary>
		/// Prewitt kernel: -1 in the left column, +1 in the right, 0 elsewhere.
		/// </summary>
		public void PrewittFilter()
		{
			ConvMatrix cnvMatrix = new ConvMatrix();
			cnvMatrix.SetAll(0);
			cnvMatrix.TopLeft =-1;
			cnvMatrix.MidLeft = -1;
			cnvMatrix.BottomLeft = -1;
			cnvMatrix.TopRight = 1;
			cnvMatrix.MidRight = 1;
			cnvMatrix.BottomRight = 1;
			cnvMatrix.Offset=0;
			Convolution(cnvMatrix);
		}
		/// <summary>
		/// Permet la différence entre 2 bitmaps
		/// </summary>
		/// <param name="_ToCompare">Bitmap comparé</param>
		/// <returns>Différence en nombre de différence de pixels</returns>
		public int Difference(Bitmap _ToCompare)
		{
			return this.Difference(_ToCompare, vPixelFormat);
		}

		/// <summary>
		/// Permet la différence entre 2 bitmaps
		/// </summary>
		/// <param name="_ToCompare">Bitmap comparé</param>
		/// <param name="_PixelFormat">Format du bitmap comparé</param>
		/// <returns>Différence en nombre de différence de pixels</returns>
		public int Difference(Bitmap _ToCompare, PixelFormat _PixelFormat)
		{
			// Default sensitivity: a byte within ±40 of the other image counts as unchanged.
			return this.Difference(_ToCompare, _PixelFormat, 40);
		}
		
		/// <summary>
		/// Permet la différence entre 2 bitmaps
		/// </summary>
		/// <param name="_ToCompare">Bitmap comparé</param>
		/// <param name="_PixelFormat">Format du bitmap comparé</param>
		/// <param name="_Sensibility">Niveau de 0 à 255 de sensibilité au changement de pixel</param>
		/// <returns>Différence en nombre de différence de pixels</returns>
		public unsafe int Difference(Bitmap _ToCompare, PixelFormat _PixelFormat, int _Sensibility)
		{
			int nPixelsDifferent = 0;
			// _ToCompare must not already be locked. This image must be locked by Start.
			BitmapData oBitmapData = _ToCompare.LockBits(new Rectangle(0, 0,
				_ToCompare.Width, _ToCompare.Height), ImageLockMode.ReadWrite,
				_PixelFormat);		

			// GET THE ADRESS OF THE FIRST PIXEL
			IntPtr Scan02 = oBitmapData.Scan0;
			IntPtr Scan01 = vBitmapData.Scan0;

			// ACCESS PIXEL-TO-PIXEL
			byte* compare = (byte*)(void*)Scan02;
			byte* ptr = (byte*)(void*)Scan01;
			int nOffset = vBitmapData.Stride - vBitmapData.Width*3;


			// SEE IF THE TWO MATRIXS ARE OF THE SAME SIZE
			if (oBitmapData.Width != vBitmapData.Width || oBitmapData.Height != vBitmapData.Height || vBitmapData.PixelFormat != _PixelFormat)
			{
				// The other bitmap is unlocked before throwing so it is not left locked.
				_ToCompare.UnlockBits(oBitmapData);
				throw new FormatBitmapException("The two images to compare are different");
			}

			for(int y=0; y<vBitmapData.Height; y++)
			{
				for(int x=0; x<vBitmapData.Width; x++)
				{
					// Only the first byte of each pixel is compared, promoted to int, so
					// compare-40 may go negative without wrapping. This image is overwritten:
					// differing pixels become red (B=0, G=0, R=255), the others black.
					if (*ptr < *compare-_Sensibility || *ptr > *compare+_Sensibility )
					{
						nPixelsDifferent++;
						*ptr=0;
						*(ptr+1)=0;
						*(ptr+2)=255;
					}
					else
					{
						*ptr=0;
						*(ptr+1)=0;
						*(ptr+2)=0;
					}

					ptr+=3; // MOVE ON THE NEXT PIXEL
					compare+=3;
				}
				ptr+=nOffset; // MOVE ON THE NEXT LINE
				// Reusing nOffset is valid only because width and format were checked equal,
				// giving the same stride.
				compare+=nOffset;
			}
			_ToCompare.UnlockBits(oBitmapData);
			return nPixelsDifferent;
		}
		/// <summary>
		/// Permet d'appliquer un filtre de convolution à l'objet courant de la classe
		/// </summary>
		/// <param name="_Matrix">Matrice de convolution</param>
		private unsafe void Convolution(ConvMatrix _Matrix)
		{		
			// Reads come from an unmodified copy, so each output uses original neighbours and not
			// values already written.
			Bitmap oBitmap = (Bitmap)vBitmap.Clone();
			BitmapData oBitmapData = oBitmap.LockBits(new Rectangle(0, 0,
				oBitmap.Width, oBitmap.Height), ImageLockMode.ReadWrite,
				PixelFormat.Format24bppRgb);		

			// GET THE ADRESS OF THE FIRST PIXEL
			IntPtr Scan01 = this.vBitmapData.Scan0;
			IntPtr Scan02 = oBitmapData.Scan0;

			// ACCESS PIXEL-TO-PIXEL
			int stride = oBitmapData.Stride;
			// The stride of the 24bpp copy is also used for ptr, so this image must be locked as
			// 24bpp too.
			int stride2 = stride * 2;
			byte* ptr = (byte*)(void*)Scan01;
			byte* scan = (byte*)(void*)Scan02;
			int nOffset = stride - vBitmap.Width*3;
			int nWidth = vBitmap.Width - 2;
			int nHeight = vBitmap.Height - 2;
			int nPixel;
			int i, j;

			for(i=0; i<nHeight; i++)
			{
				for(j=0; j < nWidth; j++)
				{
					// ACCESS PIXEL-TO-PIXEL USING THE CONVOLUTION MATRIX
					nPixel = ((((scan[2] * _Matrix.TopLeft) +
						(scan[5] * _Matrix.TopMid) +
						(scan[8] * _Matrix.TopRight) +
						(scan[2+stride] * _Matrix.MidLeft) +
						(scan[5+stride] * _Matrix.Pixel) +
						(scan[8+stride] * _Matrix.MidRight) +
						(scan[2+stride2] * _Matrix.BottomLeft) +
						(scan[5+stride2] * _Matrix.BottomMid) +
						(scan[8+stride2] * _Matrix.BottomRight))/
						_Matrix.Factor) + _Matrix.Offset);

					if (nPixel < 0) nPixel = 0;
					if (nPixel > 255) nPixel = 255;
					
					// 5+stride is the R byte of the window's centre pixel (one row down, one pixel
					// right). 4 and 3 below are G and B.
					ptr[5+stride]=(byte)nPixel; // MOVE THE VALUE AT THE CURRENT PIXEL'S POSITION

					nPixel = ((((scan[1] * _Matrix.TopLeft) +
						(scan[4] * _Matrix.TopMid) +
						(scan[7] * _Matrix.TopRight) +
						(scan[1+stride] * _Matrix.MidLeft) +
						(scan[4+stride] * _Matrix.Pixel) +
						(scan[7+stride] * _Matrix.MidRight) +
						(scan[1+stride2] * _Matrix.BottomLeft) +
						(scan[4+stride2] * _Matrix.BottomMid) +
						(scan[7+stride2] * _Matrix.BottomRight))/
						_Matrix.Factor) + _Matrix.Offset);

					if (nPixel < 0) nPixel = 0;
					if (nPixel > 255) nPixel = 255;
					
					ptr[4+stride]=(byte)nPixel; // MOVE THE VALUE AT THE CURRENT PIXEL'S POSITION

					nPixel = ((((scan[0] * _Matrix.TopLeft) +
						(scan[3] * _Matrix.TopMid) +
						(scan[6] * _Matrix.TopRight) +
						(scan[0+stride] * _Matrix.MidLeft) +
						(scan[3+stride] * _Matrix.Pixel) +
						(scan[6+stride] * _Matrix.MidRight) +
						(scan[0+stride2] * _Matrix.BottomLeft) +
						(scan[3+stride2] * _Matrix.BottomMid) +
						(scan[6+stride2] * _Matrix.BottomRight))/
						_Matrix.Factor) + _Matrix.Offset);

					if (nPixel < 0) nPixel = 0;
					if (nPixel > 255) nPixel = 255;
					
					ptr[3+stride]=(byte)nPixel; // MOVE THE VALUE AT THE CURRENT PIXEL'S POSITION

					ptr+=3; // MOVE ON THE NEXT PIXEL
					scan+=3; // MOVE ON THE NEXT PIXEL TO GET THE VALUE TO COMPUTE
				}
				// The outer one-pixel border is never written and keeps its original values.
				ptr+=nOffset+6; // MOVE ON THE NEXT LINE A (PAST THE 2 PIXELS OUT OF THE LOOP)
				scan+=nOffset+6; // MOVE ON THE NEXT LINE WHERE THE PIXELS ARE TAKEN TO BE COMPUTED
			}
			oBitmap.UnlockBits(oBitmapData);
			oBitmap.Dispose();
		}
		/// <summary>
		/// Retourne, pour chaque couleur primaire, le nombre de pixels par valeur
		/// </summary>
		public unsafe double[,] PixelsValue()
		{
			IntPtr Scan0 = this.vBitmapData.Scan0;

			byte* ptr = (byte*)(void*)Scan0;
			int nOffset = this.vBitmapData.Stride - this.vBitmapData.Width*3;
			// [channel, value] counts. In 24bpp, index 0 is blue and 2 is red.
			double[,] nResult = new double[3,256];

			for(int y=0; y<this.vBitmapData.Height; y++)
			{
				for(int x=0; x<this.vBitmapData.Width; x++)
				{
					nResult[0,*ptr]++;
					nResult[1,*(ptr+1)]++;
					nResult[2,*(ptr+2)]++;
					ptr+=3; // MOVE ON THE NEXT PIXEL
				}
				ptr+=nOffset; // MOVE ON THE NEXT LINE
			}
			return nResult;
		}
		#endregion
		#region Attributes
		public Bitmap Bitmap
		{
			get{return this.vBitmap;}
			set
			{
				// The new clone is not locked, so Start is needed again before processing.
				this.vPixelFormat = value.PixelFormat;
				this.vBitmap = (Bitmap)value.Clone();
			}
		}
		public PixelFormat PixelFormat
		{
			get{return this.vPixelFormat;}
			// Changes the format used by Start() and Difference(Bitmap).
			set{vPixelFormat = value;}
		}
		#endregion
	}
}
