/*
 * Holds the image, logo and image scale for one welcome carousel card, with the logo and scale
 * chosen by the carousel step. Create uses the dark app logo and Name uses the light one, both at
 * scale 1. Own sets no logo and enlarges the image to 1.1. Any other step leaves LogoImage null
 * and ImageScale at 0. Each setter raises a change notice for its property.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.WhiteLabelingConfig;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Controls
{
    public class WelcomeScreenCardViewModel : ViewModelBase
    {
        private string _Image;
        private string _LogoImage;
        private double _ImageScale;

        public WelcomeScreenCardViewModel(string image, LoadingViewModel.CarouselStep carouselStep)
        {
            Image = image;

            // Has no default branch, so a step not listed here leaves both values unset.
            switch (carouselStep)
            {
                case LoadingViewModel.CarouselStep.Create:
                    LogoImage = WhiteLabelingConfig.WhiteLabelingConfig.Instance.AppLogoDark;
                    ImageScale = 1;
                    break;
                case LoadingViewModel.CarouselStep.Name:
                    LogoImage = WhiteLabelingConfig.WhiteLabelingConfig.Instance.AppLogoLight;
                    ImageScale = 1;
                    break;
                case LoadingViewModel.CarouselStep.Own:
                    ImageScale = 1.1;
                    break;
            }
        }
        public string Image
        {
            get
            {
                return _Image;
            }
            set
            {
                _Image = value;
                OnPropertyChanged(nameof(Image));
            }
        }

        public string LogoImage
        {
            get
            {
                return _LogoImage;
            }
            set
            {
                _LogoImage = value;
                OnPropertyChanged(nameof(LogoImage));
            }
        }

        public double ImageScale
        {
            get
            {
                return _ImageScale;
            }
            set
            {
                _ImageScale = value;
                OnPropertyChanged(nameof(ImageScale));
            }
        }
    }
}
