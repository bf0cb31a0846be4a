/*
 * Extends the library base page with a settable PageAnimation and empty animation-start and
 * animation-finish callbacks that IAnimationPage requires.
 */
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages
{
    using FormsControls.Base;
    using Primer.Xamarin.Pages;

    public class BasePage : Primer.Xamarin.Pages.BasePage, IAnimationPage
    {
        public IPageAnimation PageAnimation { get; set; }

        public void OnAnimationStarted(bool isPopAnimation)
        {
        }

        public void OnAnimationFinished(bool isPopAnimation)
        {
        }
    }
}
