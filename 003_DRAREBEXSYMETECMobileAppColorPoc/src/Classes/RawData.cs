/*
 * Holds an image as a flat byte buffer with a row stride, width, height and a channel count
 * derived from them, and builds new images from it. Constructors either wrap a given buffer or
 * allocate a zeroed one, and both go through LoadImageData. ToGreyScale and RecolorAllPixels each
 * allocate a RawData of the same shape and fill it in nested Parallel.For loops over rows and
 * columns. Each iteration writes only its own pixel's bytes. The first three channels are treated
 * as color and a fourth, when present, as alpha.
 */
using DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Helpers;
using System.Threading.Tasks;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes
{
    public class RawData
    {
        public byte[] ImageBuffer { get { return _ImageBuffer; } }
        public int Stride { get { return _ImageStride; } }
        public int ChannelCount { get { return _ChannelCount; } }
        public int Width { get { return _Width; } }
        public int Height { get { return _Height; } }

        /// <summary>
        /// A one-byte buffer and dimensions of -1 remain only when the protected parameterless
        /// constructor is used without a later LoadImageData call.
        /// </summary>
        private byte[] _ImageBuffer = new byte[1];
        private int _ImageStride = -1;
        private int _ChannelCount = -1;
        private int _Width = -1;
        private int _Height = -1;

        protected RawData()
        {
        }

        /// <summary>
        /// The expression reduces to stride / width in integer division: stride 400 and width 100
        /// give 4, while stride 302 and width 100 give 3 because row padding is dropped. A zero
        /// width or height throws DivideByZeroException.
        /// </summary>
        protected static int GetChannelCount(int stride, int height, int width)
        {
            return (height * stride) / (width * height);
        }

        protected void LoadImageData(byte[] buffer, int stride, int height, int width)
        {
            // The caller's array is kept rather than copied, so later writes to it change this
            // image.
            this._ImageBuffer = buffer;
            this._ImageStride = stride;
            this._Width = width;
            this._Height = height;
            this._ChannelCount = GetChannelCount(this.Stride, this.Height, this.Width);

        }
        protected void LoadImageData(int stride, int height, int width)
        {
            this._ImageStride = stride;
            this._Width = width;
            this._Height = height;
            // The new array is zero-filled, so any bytes the loops never write stay 0.
            this._ImageBuffer = new byte[height * this.Stride];
            this._ChannelCount = GetChannelCount(this.Stride, this.Height, this.Width);

        }


        public RawData(int stride, int height, int width)
        {
            LoadImageData(stride, height, width);
        }

        public RawData(byte[] buffer, int stride, int height, int width)
        {
            LoadImageData(buffer, stride, height, width);
        }

        public RawData ToGreyScale()
        {
            // Copying the stride and dimensions gives the output the same channel count as the
            // source.
            var newImageData = new RawData(Stride, Height, Width);
            Parallel.For(0, this.Height, y =>
            {
                Parallel.For(0, this.Width, x =>
                {
                    // With stride 400 and 4 channels, pixel x=2, y=3 starts at 3*400 + 2*4 = 1208.
                    long index = y * this.Stride + x * this.ChannelCount;
                    long indexOut = y * newImageData.Stride + x * newImageData.ChannelCount;
                    byte alpha = 0;
                    // A three-channel source has no alpha and is treated as fully opaque.
                    if (this.ChannelCount == 4)
                    {
                        alpha = this.ImageBuffer[index + 3];
                    }
                    else
                    {
                        alpha = byte.MaxValue;
                    }
                    // The new image copies this image's stride, so alpha is written only when it
                    // has a fourth channel to hold it.
                    if (newImageData.ChannelCount >= 4)
                        newImageData.ImageBuffer[indexOut + 3] = alpha;

                    // The grey value is written to all three color channels so the pixel stays
                    // grey in any RGB order.
                    var value = (byte)ColorMathHelpers.RGBToGrayScale(
                      this.ImageBuffer[index],
                      this.ImageBuffer[index + 1],
                      this.ImageBuffer[index + 2]);
                    newImageData.ImageBuffer[indexOut] = value;
                    newImageData.ImageBuffer[indexOut + 1] = value;
                    newImageData.ImageBuffer[indexOut + 2] = value;
                });
            });
            return newImageData;
        }

        public RawData RecolorAllPixels(byte r, byte g, byte b)
        {
            var newImageData = new RawData(Stride, Height, Width);
            Parallel.For(0, this.Height, y =>
            {
                Parallel.For(0, this.Width, x =>
                {
                    long index = y * this.Stride + x * this.ChannelCount;
                    long indexOut = y * newImageData.Stride + x * newImageData.ChannelCount;
                    byte alpha = 0;
                    if (this.ChannelCount == 4)
                    {
                        alpha = this.ImageBuffer[index + 3];
                    }
                    else
                    {
                        alpha = byte.MaxValue;
                    }
                    if (newImageData.ChannelCount >= 4)
                        newImageData.ImageBuffer[indexOut + 3] = alpha;
                    // Every pixel with nonzero alpha gets the given color while its alpha is kept.
                    // Only fully transparent pixels keep their source color bytes, so alpha 1 is
                    // recolored and alpha 0 is not.
                    if (alpha > 0)
                    {
                        newImageData.ImageBuffer[indexOut] = r;
                        newImageData.ImageBuffer[indexOut + 1] = g;
                        newImageData.ImageBuffer[indexOut + 2] = b;
                    }
                    else
                    {
                        newImageData.ImageBuffer[indexOut] = this.ImageBuffer[index];
                        newImageData.ImageBuffer[indexOut + 1] = this.ImageBuffer[index + 1];
                        newImageData.ImageBuffer[indexOut + 2] = this.ImageBuffer[index + 2];
                    }
                });
            });
            return newImageData;
        }
    }
}
