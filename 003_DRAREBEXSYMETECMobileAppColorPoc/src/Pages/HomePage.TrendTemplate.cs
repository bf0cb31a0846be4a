/*
 * Builds the home page's trend item template, where each bound item becomes a medium, fixed
 * 200×160 content card wired to the item's TappedCommand, DisplayTitle and ImageFileName, inside a
 * left-padded wrapper. The card color comes from the page's resources when they hold the key.
 */
using DRAREBEX.Mobile.FeatureToggling;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels;
using Primer.Xamarin.Components;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages
{
    public partial class HomePage : BasePage
    {
        private const string CardBackgroundKey = "app-homepage-style-card-background";

        private DataTemplate CreateTrendTemplate()
        {
            // The factory runs once per realized item, so every card is a new instance and reads
            // the background color at that moment.
            return new DataTemplate(() =>
            {
                var card = new ContentCard();
                card.BackgroundColor = GetCardBackground();
                card.SetBinding(ContentCard.CommandProperty, "TappedCommand");
                card.SetBinding(ContentCard.HeadingTextProperty, "DisplayTitle");
                card.HeightRequest = 160d;
                card.SetBinding(ContentCard.ImageSourceProperty, "ImageFileName");
                card.SetValue(ContentCard.ShowImageProperty, true);
                card.SetValue(ContentCard.SizeProperty, Primer.Xamarin.Components.ContentCardEnums.Size.Medium);
                card.WidthRequest = 200d;

                // Padding is left-only, putting 16 units before each card and none after.
                return new ContentView
                {
                    Padding = new Thickness(16d, 0d, 0d, 0d),
                    Content = card
                };
            });
        }

        private Color GetCardBackground()
        {
            if (Resources != null && Resources.TryGetValue(CardBackgroundKey, out var value))
            {
                // Throws if the page's entry under this key is not a Color.
                return (Color)value;
            }

            // Falls back to the application-wide dictionary (a Color or a ColorReference) when the
            // page has no entry for the key.
            return Primer.Xamarin.Helpers.StyleHelper.TryGetColor(CardBackgroundKey);
        }
    }
}
