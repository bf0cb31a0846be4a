/*
 * Builds the cart page's visuals at runtime. __InitComponentRuntime loads the page's XAML and then
 * fetches the named CartColorsView element. The nested ColorItemTemplate builds, in code, a
 * two-row grid for one item: a CartColorCard bound to the item, above a thin divider.
 */
#pragma warning disable 1591

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages {
    
    
    [global::Xamarin.Forms.Xaml.XamlFilePathAttribute("Pages\\CartPage.xaml")]
    public partial class CartPage : global::DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.BasePage {

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private global::DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.BasePage CartColorsView;

        private void __InitComponentRuntime() {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(CartPage));
            // This lookup must run after LoadFromXaml, because the named element exists only once
            // the XAML has been loaded.
            CartColorsView = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.BasePage>(this, "CartColorsView");
        }

        sealed class ColorItemTemplate {
            internal object[] parentValues;
            internal global::DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.CartPage root;

            internal object LoadDataTemplate () {
                var __rootTemplate = new global::Xamarin.Forms.Grid {
                    RowDefinitions = new global::Xamarin.Forms.RowDefinitionCollection {
                        // The star row takes all leftover height for the card. The auto row
                        // shrinks to the divider's 1-unit height, and RowSpacing 0 keeps the
                        // divider flush against the card.
                        new global::Xamarin.Forms.RowDefinition { Height = global::Xamarin.Forms.GridLength.Star },
                        new global::Xamarin.Forms.RowDefinition { Height = global::Xamarin.Forms.GridLength.Auto },
                    },
                    RowSpacing = 0
                };
                // Each generated grid gets its own name scope, so names inside one item cannot
                // clash with other items or with the page.
                global::Xamarin.Forms.Internals.NameScope.SetNameScope(__rootTemplate, new global::Xamarin.Forms.Internals.NameScope());
                
                var card = new global::DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.Cards.CartColorCard();
                card.SetValue(global::Xamarin.Forms.Grid.RowProperty, 0);
                // The "." path hands the item's whole binding context to the card.
                card.SetBinding(global::Xamarin.Forms.BindableObject.BindingContextProperty, new global::Xamarin.Forms.Binding("."));
                __rootTemplate.Children.Add(card);

                var divider = new global::Xamarin.Forms.BoxView ();
                divider.SetValue(global::Xamarin.Forms.Grid.RowProperty, 1);
                divider.SetValue(global::Xamarin.Forms.VisualElement.HeightRequestProperty, 1d);
                // The color is looked up by resource key and follows any later change to that
                // resource.
                divider.SetDynamicResource(global::Xamarin.Forms.BoxView.ColorProperty, "pmr-color-neutral-10");
                __rootTemplate.Children.Add(divider);

                return __rootTemplate;
            }
        }
    }
}
