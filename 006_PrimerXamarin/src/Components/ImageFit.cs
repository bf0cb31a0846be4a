using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;

namespace Primer.Xamarin.Components
{
    public class ImageFit : Image
    {
        [SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
        {
            // Measures unconstrained to get the image's natural size, which gives the aspect
            // ratio.
            var imageSizeRequest = base.OnMeasure(double.PositiveInfinity, double.PositiveInfinity);

            double aspectRatio = imageSizeRequest.Request.Width / imageSizeRequest.Request.Height;

            // A NaN ratio comes from 0/0, such as an image with no size yet; its natural request
            // is returned unscaled.
            if (double.IsNaN(aspectRatio))
            {
                return imageSizeRequest;
            }

            if (double.IsInfinity(heightConstraint))
            {
                // Width constraint is set but not height constraint
                if (double.IsInfinity(widthConstraint))
                {
                    // Width and height constraints are infinity, so use actual image dimensions
                    widthConstraint = imageSizeRequest.Request.Width;
                    // With no constraint on either axis the image keeps its natural pixel size.
                    heightConstraint = imageSizeRequest.Request.Height;
                }
                else
                {
                    // Maintain aspect ratio here using what was specified in width constraint
                    heightConstraint = (widthConstraint * imageSizeRequest.Request.Height) / imageSizeRequest.Request.Width;
                }
            }
            else if (double.IsInfinity(widthConstraint))
            {
                // Height constraint is set but width constraint is infinity
                // Maintain aspect ratio here using what was specified in height constraint
                widthConstraint = (heightConstraint * imageSizeRequest.Request.Width) / imageSizeRequest.Request.Height;
            }
            else // Both height and width constraints have been set
            {
                // The image fills the width when it is relatively wider than the space, otherwise
                // the height. For a 200x100 image in 300x300, 2 >= 1 gives scale 1.5 and a 300x150
                // size.
                double constraintRatio = widthConstraint / heightConstraint;
                double scaleFactor = aspectRatio >= constraintRatio ?
                    widthConstraint / imageSizeRequest.Request.Width :
                    heightConstraint / imageSizeRequest.Request.Height;

                widthConstraint = imageSizeRequest.Request.Width * scaleFactor;
                heightConstraint = imageSizeRequest.Request.Height * scaleFactor;
            }

            // The result always holds the image's aspect ratio and may be larger than its natural
            // size.
            imageSizeRequest = new SizeRequest(new Size(widthConstraint, heightConstraint));

            return imageSizeRequest;
        }
    }
}
