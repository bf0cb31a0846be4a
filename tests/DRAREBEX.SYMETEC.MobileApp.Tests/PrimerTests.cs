/*
 * Drives the Primer.Xamarin styles, alert, toast and review prompt through Xamarin.Forms. StartApp
 * resets the shared Application.Current and the popup stack, then merges the brand dictionaries.
 * Descendants walks the logical tree, and Tap uses it to find an element by its visible text and
 * activate it. Asynchronous work moves forward only while MainLoop.RunUntil pumps with the shared
 * Timeout. Each test therefore calls StartApp first and then waits for every state it checks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Primer.Xamarin.Components;
using Primer.Xamarin.Helpers;
using Primer.Xamarin.Recipes.ReviewPrompt;
using Primer.Xamarin.References;
using Primer.Xamarin.Styles;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace DRAREBEX.SYMETEC.MobileApp.Tests
{
    /// <summary>
    /// The Primer.Xamarin components on the Xamarin.Forms platform of the Android stand-in: the
    /// test thread is the main thread, and each test pumps its loop.
    /// </summary>
    public class PrimerTests
    {
        /// <summary>
        /// Upper bound passed to every MainLoop.RunUntil wait below, and each of those waits has
        /// its bool result asserted true.
        /// </summary>
        static readonly TimeSpan Timeout = TimeSpan.FromSeconds(10);

        /// <summary>
        /// Read afresh from PopupNavigation on each access, so counts and indexes reflect the
        /// pushes and pops made since the last read.
        /// </summary>
        static IReadOnlyList<Rg.Plugins.Popup.Pages.PopupPage> Popups => PopupNavigation.Instance.PopupStack;

        /// <summary>A started app with the named brands' style dictionaries merged in order, as the app merges them.</summary>
        static Application StartApp(params string[] brands)
        {
            Forms.Init(null, null);
            // Pops whatever popups an earlier test left open, so the popup counts asserted in each
            // test start from an empty stack.
            while (Popups.Count > 0)
                PopupNavigation.Instance.PopAsync();
            MainLoop.Clear();
            var app = new Application();
            Application.Current = app;
            foreach (var brand in brands)
                app.Resources.MergedDictionaries.Add((ResourceDictionary)Activator.CreateInstance(typeof(BaseStyle).Assembly.GetType($"Primer.Xamarin.Styles.{brand}Style")));
            app.MainPage = new ContentPage();
            return app;
        }

        /// <summary>
        /// Depth-first, pre-order walk: each child is yielded before its own subtree. The root
        /// itself is never yielded, so a search cannot match the element it starts from.
        /// </summary>
        internal static IEnumerable<Element> Descendants(Element root)
        {
            foreach (Element child in ((IElementController)root).LogicalChildren)
            {
                yield return child;
                foreach (var grandChild in Descendants(child))
                    yield return grandChild;
            }
        }

        /// <summary>Taps the button, or the nearest element with a tap gesture, showing this text.</summary>
        static void Tap(Element root, string text)
        {
            // Picks the first Label or Button, in walk order, whose text equals the given text
            // exactly. First throws if none does, so a wrong text fails the test at once.
            var view = Descendants(root).OfType<View>().First(v => (v as Label)?.Text == text || (v as Xamarin.Forms.Button)?.Text == text);
            // Buttons are clicked through IButtonController and return early, without the enabled
            // check that tapped views get below.
            if (view is Xamarin.Forms.Button button)
            {
                ((IButtonController)button).SendClicked();
                return;
            }
            // A matched label may sit inside the view that owns the tap gesture, so the walk
            // climbs parents until one has a TapGestureRecognizer. With no such view up the chain,
            // the cast or the null parent throws.
            while (!view.GestureRecognizers.OfType<TapGestureRecognizer>().Any())
                view = (View)view.Parent;
            Assert.True(view.IsEnabled, $"'{text}' is disabled");
            // ToList copies the recognizers, so a tap handler that changes the view's gestures
            // does not break the loop; each tap recognizer on the view fires once.
            foreach (var gesture in view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList())
                gesture.SendTapped(view);
        }

        [Theory]
        [InlineData("Base")]
        [InlineData("Brimeria")]
        [InlineData("DRAREBEX")]
        [InlineData("Norbenex")]
        [InlineData("Quavetia")]
        [InlineData("Torbetor")]
        public void BrandStyle_LoadsWithEveryKeyItsDictionariesReference(string brand)
        {
            // Base is merged alone for itself and first for every other brand, so a brand's files
            // can refer to keys that only Base defines.
            var app = brand == "Base" ? StartApp("Base") : StartApp("Base", brand);
            // compiled XAML leaves no XAML text in the assembly, so the keys are read from the sources
            var styles = new DirectoryInfo(AppContext.BaseDirectory);
            // Climbs from the test output folder to the folder holding the solution file, where
            // the style sources live. If no folder up the chain holds it, the parent becomes null
            // and the loop throws.
            while (!File.Exists(Path.Combine(styles.FullName, "DRAREBEX.SYMETEC.MobileApp.sln")))
                styles = styles.Parent;
            string folder = Path.Combine(styles.FullName, "006_PrimerXamarin", "src", "Styles");
            var files = Directory.GetFiles(Path.Combine(folder, brand), "*.xaml").Append(Path.Combine(folder, $"{brand}Style.xaml")).ToList();
            // Guards against a wrong folder: without ColorTokens.xaml among the files, the loop
            // below could pass with nothing checked.
            Assert.Contains(files, f => f.EndsWith("ColorTokens.xaml"));
            foreach (var file in files)
            {
                string xaml = File.ReadAllText(file);
                // Captures the key of each StaticResource or DynamicResource markup extension,
                // e.g. "{StaticResource pmr-color-x}" gives "pmr-color-x".
                foreach (Match reference in Regex.Matches(xaml, @"\{(?:Static|Dynamic)Resource\s+([^}\s]+)\s*\}"))
                {
                    string key = reference.Groups[1].Value;
                    // A key defined in the same file resolves there, so it is skipped.
                    if (xaml.Contains($"x:Key=\"{key}\""))
                        continue;
                    // Every other referenced key must resolve to a non-null value through the
                    // app's merged dictionaries. The failure message names the file and the key.
                    Assert.True(app.Resources.TryGetValue(key, out var value) && value != null, $"{Path.GetFileName(file)}: {key}");
                }
            }
        }

        [Theory]
        [InlineData("Keep", true)]
        [InlineData("Discard", false)]
        public void DisplayAlert_PutsAnAlertOnThePopupStack_AndAnswersTheButtonChosen(string chosen, bool expected)
        {
            StartApp("Base");

            // Discard and Keep go in as the third and fourth arguments, and the data rows expect
            // Keep to answer true and Discard false.
            var answer = ModalHelper.DisplayAlert("Unsaved palette", "Keep your changes?", "Discard", "Keep");
            // The alert reaches the popup stack only while the main loop is pumped, so the test
            // waits until exactly one popup is there.
            Assert.True(MainLoop.RunUntil(() => Popups.Count == 1, Timeout));
            var alert = Assert.IsType<Alert>(Popups[0]);
            Assert.Contains(Descendants(alert).OfType<Label>(), l => l.Text == "Keep your changes?");
            // The answer stays pending while the alert is open; only a button tap completes it.
            Assert.False(answer.IsCompleted);

            Tap(alert, chosen);
            Assert.True(MainLoop.RunUntil(() => answer.IsCompleted, Timeout));
            Assert.Equal(expected, answer.Result);
            // Answering also takes the alert off the popup stack.
            Assert.Empty(Popups);
        }

        [Fact]
        public void Toast_ShowsInTheBrandsStateColours_ThenGoes()
        {
            var app = StartApp("Base", "Norbenex");
            var layout = new AbsoluteLayout();
            app.MainPage = new ContentPage { Content = layout };
            var toast = new Toast { Text = "Added to cart", State = Primer.Xamarin.Components.ToastEnums.State.Success };

            // Adds the toast to the layout and animates it in from the top; the wait below treats
            // TranslationY 0 as the end of that slide.
            ToastHelper.ShowToastOnLayout(toast, layout, Direction.FromTop, true, 300);
            Assert.True(MainLoop.RunUntil(() => toast.IsVisible && toast.TranslationY == 0, Timeout));
            Assert.Contains(toast, layout.Children);
            // The expected icon colour comes from the merged dictionaries, where Norbenex follows
            // Base. It is unwrapped from its ColorReference to compare with the Messaging view's
            // IconColor.
            app.Resources.TryGetValue("pmr-color-text-icon-toast-success", out var iconColor);
            Assert.Equal(((ColorReference)iconColor).Color, Descendants(toast).OfType<Messaging>().Single().IconColor);

            // No tap is made: the toast leaves the layout on its own within the timeout.
            Assert.True(MainLoop.RunUntil(() => !layout.Children.Contains(toast), Timeout));
        }

        /// <summary>Records which of its members the review prompt called.</summary>
        class ReviewModel : IReviewPromptViewModel
        {
            /// <summary>
            /// Member calls in the order they happened, compared as a whole at the end of the
            /// review test.
            /// </summary>
            public List<string> Calls = new List<string>();
            public string ReviewPromptTitle => "How do you like the app?";
            public string BadRatingTooltip => "Not much";
            public string GoodRatingTooltip => "A lot";
            public string ReviewPromptSubmit => "Submit";
            public string ReviewPromptDismiss => "Not now";
            public string FeedbackConfirmationTitle => "Tell us more?";
            public string FeedbackConfirmationYes => "Send feedback";
            public string FeedbackConfirmationNo => "No feedback";
            public string StoreReviewConfirmationTitle => "Review us in the store?";
            public string StoreReviewConfirmationYes => "Write a review";
            public string StoreReviewConfirmationNo => "No review";
            /// <summary>
            /// Becomes the id in the Play Store URL that the store-review path opens.
            /// </summary>
            public string BundleOrAppId => "com.example.colors";
            public void OnSubmitReview(int rating) => Calls.Add($"OnSubmitReview {rating}");
            public void OnSubmitPositiveReview() => Calls.Add(nameof(OnSubmitPositiveReview));
            public void OnSubmitNegativeReview() => Calls.Add(nameof(OnSubmitNegativeReview));
            public void OnDismissReview() => Calls.Add(nameof(OnDismissReview));
            public void GiveFeedback() => Calls.Add(nameof(GiveFeedback));
            public void OnFeedbackGiven() => Calls.Add(nameof(OnFeedbackGiven));
            public void OnFeedbackCanceled() => Calls.Add(nameof(OnFeedbackCanceled));
            public void OnStoreReviewLeft() => Calls.Add(nameof(OnStoreReviewLeft));
            public void OnStoreReviewCanceled() => Calls.Add(nameof(OnStoreReviewCanceled));
        }

        /// <summary>
        /// Rating 3 takes the feedback path and rating 4 the store-review path. Each row gives the
        /// confirmation popup, the path callback, the yes button's text and the callback that
        /// answer triggers.
        /// </summary>
        [Theory]
        [InlineData(3, typeof(FeedbackConfirmationModal), "OnSubmitNegativeReview", "Send feedback", "GiveFeedback")]
        [InlineData(4, typeof(StoreReviewConfirmationModal), "OnSubmitPositiveReview", "Write a review", "OnStoreReviewLeft")]
        public void ReviewPrompt_SendsGoodRatingsToTheStoreReview_AndTheRestToFeedback(int rating, Type confirmation, string path, string yes, string answered)
        {
            StartApp("Base");
            var model = new ReviewModel();
            PopupNavigation.Instance.PushAsync(new ReviewPromptModal(model));
            var prompt = Popups.Single();

            // Rating choices show emoji, so the tapped text is the rating converted by
            // RatingHelper.
            Tap(prompt, RatingHelper.ConvertRatingToEmoji(rating));
            Tap(prompt, "Submit");
            // Submitting replaces the prompt with one other popup; requiring a popup other than
            // the prompt keeps the wait from passing on the old one.
            Assert.True(MainLoop.RunUntil(() => Popups.Count == 1 && Popups[0] != prompt, Timeout));
            Assert.IsType(confirmation, Popups[0]);
            Assert.Contains(Descendants(Popups[0]).OfType<Label>(), l => l.Text == RatingHelper.ConvertRatingToEmoji(rating));

            // Browser requests counted before the answer, so the feedback row can show that no
            // page was opened.
            int opened = Xamarin.Essentials.Browser.Requests.Count;
            Tap(Popups[0], yes);
            Assert.True(MainLoop.RunUntil(() => Popups.Count == 0, Timeout));
            // Exactly three calls in this order: the rating, then the negative or positive path,
            // then the callback for the yes answer.
            Assert.Equal(new[] { $"OnSubmitReview {rating}", path, answered }, model.Calls);
            if (confirmation == typeof(StoreReviewConfirmationModal))
                Assert.Equal("https://play.google.com/store/apps/details?id=com.example.colors", Xamarin.Essentials.Browser.Requests.Last());
            else
                Assert.Equal(opened, Xamarin.Essentials.Browser.Requests.Count);
        }
    }
}
