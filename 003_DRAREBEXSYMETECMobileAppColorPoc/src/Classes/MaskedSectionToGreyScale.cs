/*
 * Turns the masked part of a photo into greyscale and tints it on demand with any RGB colour. A
 * constructor walks every pixel in parallel: it greys pixels inside the mask, keeps the original
 * colour with alpha 0 outside it, copies the source into a second buffer, and builds a histogram
 * of grey levels under fully opaque mask pixels. The most frequent level becomes `ProminentGrey`.
 * `RecoloredAs` then turns that level and the target colour into per-channel lookup tables through
 * `PixelReplace` and runs the chosen mask buffer through them. The four-mask constructor also
 * fills separate buffers for the 60, 30 and 10 sub-masks so each can be tinted on its own.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using DRAREBEX.SYMETEC.ColorIT.ColorSpaces;
using DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Helpers;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes
{
    public class MaskedSectionToGreyScale : RawData
    {
        /// <summary>
        /// Byte offsets within one pixel. Every buffer this class writes assumes RGBA order with
        /// four bytes per pixel, because `SetPixel` always writes the alpha byte.
        /// </summary>
        private const int RED = 0;
        private const int GREEN = 1;
        private const int BLUE = 2;
        private const int ALPHA = 3;
        /// <summary>
        /// The most frequent non-zero grey level among fully masked pixels. It is passed to
        /// `PixelReplace` as the reference level for every channel.
        /// </summary>
        public byte ProminentGrey;
        /// <summary>
        /// A copy of the source's RGB values plus its alpha (or 255 for three-channel sources),
        /// laid out with this object's stride.
        /// </summary>
        private RawData OrginalImageData;
        /// <summary>
        /// Single-byte placeholders stay unless the four-mask constructor replaces them, so
        /// recolouring by a sub-mask on a single-mask image uses the full mask instead.
        /// </summary>
        private byte[] ImageBufferMask60 = new byte[1];
        private byte[] ImageBufferMask30 = new byte[1];
        private byte[] ImageBufferMask10 = new byte[1];
        /// <summary>
        /// `All` uses the full mask. `Sixty`, `Thirty` and `Ten` pick the buffers built from the
        /// second, third and fourth masks of the four-mask constructor.
        /// </summary>
        public enum MaskType
        {
            All = 0,
            Sixty = 1,
            Thirty = 2,
            Ten = 3
        };

        /// <summary>
        /// The mask sets the output size. `imageData` is indexed with its own stride and channel
        /// count at every mask coordinate, so it must be at least as large as the mask.
        /// </summary>
        public MaskedSectionToGreyScale(RawData imageData, RawData maskImageData)
        {
            // A count of pixels per grey level 0–255. `Interlocked` keeps the increments correct
            // while parallel iterations share the array.
            int[] greyPixelCounter = new int[256];
            LoadImageData(maskImageData.Stride, maskImageData.Height,maskImageData.Width);
            this.OrginalImageData = new RawData(maskImageData.Stride, maskImageData.Height, maskImageData.Width);
            Parallel.For(0, maskImageData.Height, y =>
            {
                Parallel.For(0, maskImageData.Width, x =>
                {
                    long pixelIndex = (y) * imageData.Stride + x * imageData.ChannelCount;
                    long imagePixelIndex = (y) * this.Stride + x * this.ChannelCount;
                    byte alpha = GetAlpha(maskImageData, x, y);
                    byte greyRGB = (byte)ColorMathHelpers.RGBToGrayScale(imageData.ImageBuffer[pixelIndex], imageData.ImageBuffer[pixelIndex + GREEN], imageData.ImageBuffer[pixelIndex + BLUE]);
                    SetPixel(imageData, pixelIndex, imagePixelIndex, greyRGB, this.ImageBuffer, alpha);
                    // Only fully opaque mask pixels are counted, so soft or partly masked edges
                    // don't sway `ProminentGrey`.
                    if (alpha == 255)
                    {
                        Interlocked.Increment(ref greyPixelCounter[(int)greyRGB]);
                    }
                    OrginalImageData.ImageBuffer[imagePixelIndex] = imageData.ImageBuffer[pixelIndex];
                    OrginalImageData.ImageBuffer[imagePixelIndex + GREEN] = imageData.ImageBuffer[pixelIndex + GREEN];
                    OrginalImageData.ImageBuffer[imagePixelIndex + BLUE] = imageData.ImageBuffer[pixelIndex + BLUE];
                    // `alpha` is reused here for the source's own alpha. The mask value has
                    // already been used above, so this reassignment must stay after the histogram
                    // step.
                    if (imageData.ChannelCount == 4)
                    {
                        alpha = imageData.ImageBuffer[pixelIndex + ALPHA];
                    }
                    else
                    {
                        alpha = 255;
                    }
                    OrginalImageData.ImageBuffer[imagePixelIndex + ALPHA] = alpha;
                });
            });
            // Level 0 is skipped. Level 1 seeds the maximum, and each later level takes over when
            // its count is greater or equal, so ties go to the brighter level. For example, 500
            // pixels at 80 and 500 at 200 give 200. With no opaque pixels every count is 0, and
            // the result is 255.
            int maxCount = Int32.MinValue;
            for (int i = 0; i < greyPixelCounter.Length; i++)
            {
                int count = greyPixelCounter[i];
                if (i > 0)
                {
                    if (maxCount == Int32.MinValue || (count >= maxCount && i > ProminentGrey))
                    {
                        maxCount = count;
                        ProminentGrey = (byte)i;
                    }
                }
            }
        }

        public MaskedSectionToGreyScale(RawData imageData, RawData maskImageDataAll, RawData maskImageData60, RawData maskImageData30, RawData maskImageData10)
        {
            int[] greyPixelCounter = new int[256];
            LoadImageData(maskImageDataAll.Stride, maskImageDataAll.Height, maskImageDataAll.Width);
            // Sized to the full mask's height times stride, so these buffers pass the length check
            // in `RecoloredAs`. The sub-masks must match the full mask's dimensions.
            this.ImageBufferMask60 = new byte[maskImageDataAll.Height * maskImageDataAll.Stride];
            this.ImageBufferMask30 = new byte[maskImageDataAll.Height * maskImageDataAll.Stride];
            this.ImageBufferMask10 = new byte[maskImageDataAll.Height * maskImageDataAll.Stride];
            this.OrginalImageData = new RawData(maskImageDataAll.Stride, maskImageDataAll.Height, maskImageDataAll.Width);
            Parallel.For(0, maskImageDataAll.Height, y =>
            {
                Parallel.For(0, maskImageDataAll.Width, x =>
                {
                    long pixelIndex = (y) * imageData.Stride + x * imageData.ChannelCount;
                    long imagePixelIndex = (y) * this.Stride + x * this.ChannelCount;
                    byte alpha = GetAlpha(maskImageDataAll, x, y);
                    // Each sub-mask gets its own `SetPixel` pass. A pixel inside the full mask but
                    // outside a sub-mask is grey in the main buffer but keeps its original colour
                    // at alpha 0 in that sub-mask's buffer.
                    byte alpha60 = GetAlpha(maskImageData60, x, y);
                    byte alpha30 = GetAlpha(maskImageData30, x, y);
                    byte alpha10 = GetAlpha(maskImageData10, x, y);
                    byte greyRGB = (byte)ColorMathHelpers.RGBToGrayScale(imageData.ImageBuffer[pixelIndex], imageData.ImageBuffer[pixelIndex + GREEN], imageData.ImageBuffer[pixelIndex + BLUE]);
                    SetPixel(imageData, pixelIndex, imagePixelIndex, greyRGB, this.ImageBuffer, alpha);
                    SetPixel(imageData, pixelIndex, imagePixelIndex, greyRGB, this.ImageBufferMask60, alpha60);
                    SetPixel(imageData, pixelIndex, imagePixelIndex, greyRGB, this.ImageBufferMask30, alpha30);
                    SetPixel(imageData, pixelIndex, imagePixelIndex, greyRGB, this.ImageBufferMask10, alpha10);
                    if (alpha == 255)
                    {
                        Interlocked.Increment(ref greyPixelCounter[(int)greyRGB]);
                    }
                    OrginalImageData.ImageBuffer[imagePixelIndex] = imageData.ImageBuffer[pixelIndex];
                    OrginalImageData.ImageBuffer[imagePixelIndex + GREEN] = imageData.ImageBuffer[pixelIndex + GREEN];
                    OrginalImageData.ImageBuffer[imagePixelIndex + BLUE] = imageData.ImageBuffer[pixelIndex + BLUE];
                    if (imageData.ChannelCount == 4)
                    {
                        alpha = imageData.ImageBuffer[pixelIndex + ALPHA];
                    }
                    else
                    {
                        alpha = 255;
                    }
                    OrginalImageData.ImageBuffer[imagePixelIndex + ALPHA] = alpha;
                });
            });
            int maxCount = Int32.MinValue;
            for (int i = 0; i < greyPixelCounter.Length; i++)
            {
                int count = greyPixelCounter[i];
                if (i > 0)
                {
                    if (maxCount == Int32.MinValue || (count >= maxCount && i > ProminentGrey))
                    {
                        maxCount = count;
                        ProminentGrey = (byte)i;
                    }
                }
            }
        }

        /// <summary>
        /// A mask without an alpha channel counts every pixel as fully masked (255), so it would
        /// grey and tint the whole image.
        /// </summary>
        private byte GetAlpha(RawData rawData, int x, int y)
        {
            if (rawData.ChannelCount == 4)
            {
                long pixelIndex = (y) * rawData.Stride + x * rawData.ChannelCount;
                return rawData.ImageBuffer[pixelIndex + ALPHA];
            }
            else
            {
                return 255;
            }
        }

        /// <summary>
        /// Masked pixels (alpha &gt; 0) become the grey value with the mask's alpha. Unmasked
        /// pixels keep the source colour with alpha 0, so they come out transparent.
        /// </summary>
        private void SetPixel(RawData imageData, long imagePixelIndex, long newImagePixelIndex, byte greyRGB, byte[] imageDataArray, byte alpha)
        {
            if (alpha > 0)
            {
                imageDataArray[newImagePixelIndex + RED] = greyRGB;
                imageDataArray[newImagePixelIndex + GREEN] = greyRGB;
                imageDataArray[newImagePixelIndex + BLUE] = greyRGB;
                imageDataArray[newImagePixelIndex + ALPHA] = alpha;
            }
            else
            {
                imageDataArray[newImagePixelIndex + RED] = imageData.ImageBuffer[imagePixelIndex + RED];
                imageDataArray[newImagePixelIndex + GREEN] = imageData.ImageBuffer[imagePixelIndex + GREEN];
                imageDataArray[newImagePixelIndex + BLUE] = imageData.ImageBuffer[imagePixelIndex + BLUE];
                imageDataArray[newImagePixelIndex + ALPHA] = alpha;
            }
        }

        /// <summary>
        /// Builds a fresh buffer each call, leaving the greyscale buffers unchanged so the same
        /// object can be recoloured repeatedly.
        /// </summary>
        public RawData RecoloredAs(byte r,byte g,byte b, MaskType maskType = MaskType.All)
        {
            byte[] maskImageBuffer=null;
            switch (maskType)
            {
                case MaskType.Sixty:
                    maskImageBuffer = this.ImageBufferMask60;
                    break;
                case MaskType.Thirty:
                    maskImageBuffer = this.ImageBufferMask30;
                    break;
                case MaskType.Ten:
                    maskImageBuffer = this.ImageBufferMask10;
                    break;
                case MaskType.All:
                default:
                    maskImageBuffer = this.ImageBuffer;
                    break;
            }
            // A missing or placeholder sub-mask buffer falls back to the full mask.
            if(maskImageBuffer == null || maskImageBuffer.Length < this.ImageBuffer.Length)
            {
                maskImageBuffer = this.ImageBuffer;
            }
            RawData newImageData = new RawData(this.Stride, this.Height, this.Width);
            byte[] newRs = new byte[256];
            byte[] newGs = new byte[256];
            byte[] newBs = new byte[256];
            // All 256 possible input levels are mapped once per channel, so the per-pixel work is
            // three array lookups rather than three `PixelReplace` calls.
            for (int i = 0; i <= 255; i++)
            {
                newRs[i] = ColorMathHelpers.PixelReplace(ProminentGrey, r, (byte)i);
                newGs[i] = ColorMathHelpers.PixelReplace(ProminentGrey, g, (byte)i);
                newBs[i] = ColorMathHelpers.PixelReplace(ProminentGrey, b, (byte)i);
            }
            Parallel.For(0, Height, y =>
            {
                Parallel.For(0, Width, x =>
                {
                    long pixelIndex = (y) * Stride + x * ChannelCount;
                    byte alpha = 0;
                    if (this.ChannelCount == 4)
                    {
                        // The output alpha comes from the selected mask buffer, so pixels outside
                        // that mask keep alpha 0 after tinting.
                        alpha = maskImageBuffer[pixelIndex + ALPHA];
                    }
                    else
                    {
                        alpha = 255;
                    }
                    // Masked pixels have equal R, G and B, so each channel looks up the same grey
                    // level in its own table. Unmasked pixels pass their original colours through
                    // the tables but stay transparent.
                    newImageData.ImageBuffer[pixelIndex + RED] = newRs[maskImageBuffer[pixelIndex + RED]];
                    newImageData.ImageBuffer[pixelIndex + GREEN] = newGs[maskImageBuffer[pixelIndex + GREEN]];
                    newImageData.ImageBuffer[pixelIndex + BLUE] = newBs[maskImageBuffer[pixelIndex + BLUE]];
                    newImageData.ImageBuffer[pixelIndex + ALPHA] = alpha;
                });
            });
            return newImageData;
        }
    }
}
