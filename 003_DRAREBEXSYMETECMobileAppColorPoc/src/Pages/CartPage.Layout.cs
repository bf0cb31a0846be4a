/*
 * Builds the cart page's visual tree in code as a three-row grid: a header with the bound item
 * count, a colors list whose empty view offers explore and where-to-buy actions, and an order
 * footer shown only while CanOrder is true. String bindings resolve against the page's binding
 * context, and the helpers translate text keys and look up resources.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels;
using Plugin.Badge.Abstractions;
using Primer.Xamarin.Components;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.PancakeView;
using Xamarin.Forms.Xaml;
using PrimerButton = Primer.Xamarin.Components.Button;
using ButtonEnums = Primer.Xamarin.Components.ButtonEnums;
using HeadingEnums = Primer.Xamarin.Components.HeadingEnums;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CartPage : BasePage
    {
        /// <summary>
        /// The single inverse converter is kept in Resources and reused by both footer buttons, so
        /// they stay disabled while ShowActivityIndicator is true.
        /// </summary>
        private void InitializeComponent()
        {
            var nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);
            nameScope.RegisterName("CartColorsView", this);
            if (StyleId == null)
            {
                StyleId = "CartColorsView";
            }
            CartColorsView = this;

            SetValue(TabBadge.BadgeColorProperty, Primer.Xamarin.Helpers.StyleHelper.TryGetColor("app-badge-background-color"));
            SetValue(Primer.Xamarin.Pages.BasePage.ShowLeftButtonProperty, false);

            var inverseConverter = new InverseBooleanConverter();
            Resources.Add("Inverse", inverseConverter);
            Resources.Add("FeatureToValueConverter", new FeatureToValueConverter<bool>());

            var rootGrid = new Grid
            {
                RowSpacing = 0,
                RowDefinitions =
                {
                    new RowDefinition { Height = 50 },
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = 110 }
                }
            };

            // Page header with the item count
            var headerLabel = new Label { Margin = new Thickness(0) };
            Grid.SetRow(headerLabel, 0);
            headerLabel.SetDynamicResource(VisualElement.StyleProperty, "PageHeader");
            var itemsCountSpan = new Span();
            itemsCountSpan.SetBinding(Span.TextProperty, "ItemsText");
            headerLabel.FormattedText = new FormattedString
            {
                Spans =
                {
                    new Span { Text = Translate("Cart_Title") },
                    new Span { Text = " " },
                    itemsCountSpan
                }
            };
            rootGrid.Children.Add(headerLabel);

            // Colors list with the empty cart view
            var colorsView = new CollectionView
            {
                Margin = new Thickness(-1, -1, 0, 0),
                SelectionMode = SelectionMode.None,
                ItemTemplate = new DataTemplate(LoadColorItemTemplate)
            };
            Grid.SetRow(colorsView, 1);
            colorsView.SetBinding(ItemsView.ItemsSourceProperty, "Colors");

            var emptyGrid = new Grid
            {
                Margin = new Thickness(20),
                RowSpacing = 20,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto }
                }
            };

            var emptyHeading = new Heading();
            Grid.SetRow(emptyHeading, 0);
            emptyHeading.SetValue(Label.HorizontalTextAlignmentProperty, TextAlignment.Center);
            emptyHeading.SetValue(Heading.SizeProperty, HeadingEnums.Size.Medium);
            emptyHeading.Text = Translate("Cart_Empty_Heading");
            emptyGrid.Children.Add(emptyHeading);

            var emptyTextLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                LineBreakMode = LineBreakMode.WordWrap
            };
            Grid.SetRow(emptyTextLabel, 1);
            emptyTextLabel.SetDynamicResource(VisualElement.StyleProperty, "core-text");
            emptyTextLabel.Text = Translate("Cart_Empty_Text");
            emptyTextLabel.SetDynamicResource(Label.TextColorProperty, "pmr-color-core-text");
            emptyTextLabel.WidthRequest = 242;
            emptyGrid.Children.Add(emptyTextLabel);

            var hintLayout = new StackLayout
            {
                Margin = new Thickness(0, 10, 0, 10),
                HorizontalOptions = LayoutOptions.Center,
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetRow(hintLayout, 2);

            var tapLabel = CreateStyledLabel("core-text", "Cart_EmptyTap_Text", "pmr-color-deemphasized-text");
            tapLabel.VerticalOptions = LayoutOptions.Center;
            hintLayout.Children.Add(tapLabel);

            var addIconLabel = new Label
            {
                Style = (Style)FindStaticResource("ExtraSmallFlatIcon"),
                Text = "\uE010"
            };
            addIconLabel.SetDynamicResource(Label.TextColorProperty, "pmr-color-deemphasized-text");
            addIconLabel.VerticalOptions = LayoutOptions.Center;

            var addIconFrame = new PancakeView
            {
                Padding = new Thickness(7),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Sides = 25,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Border = new Border
                {
                    Thickness = 1,
                    Color = (Color)FindStaticResource("pmr-color-deemphasized-text")
                },
                Content = addIconLabel
            };
            hintLayout.Children.Add(addIconFrame);

            var toAddLabel = CreateStyledLabel("core-text", "Cart_EmptyToAdd_Text", "pmr-color-deemphasized-text");
            toAddLabel.VerticalOptions = LayoutOptions.Center;
            hintLayout.Children.Add(toAddLabel);
            emptyGrid.Children.Add(hintLayout);

            var exploreButton = new PrimerButton
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Text = Translate("Cart_Empty_Button")
            };
            Grid.SetRow(exploreButton, 3);
            exploreButton.SetBinding(PrimerButton.CommandProperty, "ExploreColorCommand");
            exploreButton.SetValue(PrimerButton.VariantProperty, ButtonEnums.Variant.Secondary);
            exploreButton.WidthRequest = 200;
            emptyGrid.Children.Add(exploreButton);

            var emptyWhereToBuyButton = new PrimerButton
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Text = Translate("Cart_WhereToBuy_CTA")
            };
            Grid.SetRow(emptyWhereToBuyButton, 4);
            emptyWhereToBuyButton.SetBinding(PrimerButton.CommandProperty, "WhereToBuyCommand");
            emptyWhereToBuyButton.WidthRequest = 200;
            emptyGrid.Children.Add(emptyWhereToBuyButton);

            colorsView.EmptyView = new ContentView { Content = emptyGrid };
            rootGrid.Children.Add(colorsView);

            // Order summary footer
            var footerLayout = new StackLayout { Spacing = 0 };
            Grid.SetRow(footerLayout, 2);
            footerLayout.SetBinding(VisualElement.IsVisibleProperty, "CanOrder");

            var separator = new BoxView { HeightRequest = 1 };
            separator.SetDynamicResource(BoxView.ColorProperty, "pmr-color-neutral-10");
            footerLayout.Children.Add(separator);

            var summaryGrid = new Grid
            {
                Margin = new Thickness(15, 8, 15, 8),
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star }
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto }
                },
                RowSpacing = 4,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };

            var shippingTitleLabel = CreateStyledLabel("table-header-cell", "Cart_Shipping_Title", "pmr-color-deemphasized-text");
            Grid.SetRow(shippingTitleLabel, 0);
            Grid.SetColumn(shippingTitleLabel, 0);
            shippingTitleLabel.VerticalOptions = LayoutOptions.Center;
            summaryGrid.Children.Add(shippingTitleLabel);

            var shippingValueLabel = CreateStyledLabel("heading-4", "Cart_ShippingFree_Title", "pmr-color-prominent-text");
            Grid.SetRow(shippingValueLabel, 0);
            Grid.SetColumn(shippingValueLabel, 1);
            shippingValueLabel.HorizontalTextAlignment = TextAlignment.End;
            shippingValueLabel.VerticalOptions = LayoutOptions.Center;
            summaryGrid.Children.Add(shippingValueLabel);

            var totalTitleLabel = CreateStyledLabel("table-header-cell", "Cart_Total_Title", "pmr-color-deemphasized-text");
            Grid.SetRow(totalTitleLabel, 1);
            Grid.SetColumn(totalTitleLabel, 0);
            totalTitleLabel.SetBinding(VisualElement.IsVisibleProperty, "ShowTotal");
            totalTitleLabel.VerticalOptions = LayoutOptions.Center;
            summaryGrid.Children.Add(totalTitleLabel);

            var totalValueLabel = new Label { HorizontalTextAlignment = TextAlignment.End };
            Grid.SetRow(totalValueLabel, 1);
            Grid.SetColumn(totalValueLabel, 1);
            totalValueLabel.SetBinding(VisualElement.IsVisibleProperty, "ShowTotal");
            totalValueLabel.SetDynamicResource(VisualElement.StyleProperty, "heading-4");
            totalValueLabel.SetDynamicResource(Label.TextColorProperty, "pmr-color-prominent-text");
            totalValueLabel.VerticalOptions = LayoutOptions.Center;
            var totalSpan = new Span();
            totalSpan.SetBinding(Span.TextProperty, "Total", stringFormat: "{0:0.00}");
            totalValueLabel.FormattedText = new FormattedString
            {
                Spans =
                {
                    new Span { Text = Translate("Cart_MoneySymbol") },
                    totalSpan
                }
            };
            summaryGrid.Children.Add(totalValueLabel);

            var whereToBuyButton = new PrimerButton
            {
                Margin = new Thickness(0),
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRow(whereToBuyButton, 2);
            Grid.SetColumn(whereToBuyButton, 0);
            whereToBuyButton.SetBinding(PrimerButton.CommandProperty, "WhereToBuyCommand");
            whereToBuyButton.SetBinding(PrimerButton.IsEnabledProperty, new Binding("ShowActivityIndicator", converter: inverseConverter));
            whereToBuyButton.Text = Translate("Cart_WhereToBuy_CTA");
            summaryGrid.Children.Add(whereToBuyButton);

            var orderButton = new PrimerButton
            {
                Margin = new Thickness(0),
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRow(orderButton, 2);
            Grid.SetColumn(orderButton, 1);
            orderButton.SetBinding(PrimerButton.CommandProperty, "OrderCommand");
            orderButton.SetBinding(PrimerButton.IsEnabledProperty, new Binding("ShowActivityIndicator", converter: inverseConverter));
            orderButton.Text = Translate("FavoritesPage_Button");
            orderButton.SetValue(PrimerButton.VariantProperty, ButtonEnums.Variant.Secondary);
            summaryGrid.Children.Add(orderButton);

            footerLayout.Children.Add(summaryGrid);
            rootGrid.Children.Add(footerLayout);

            Content = rootGrid;
        }

        /// <summary>
        /// Item template of the colours list: the cart card and its divider.
        /// </summary>
        private object LoadColorItemTemplate() => new ColorItemTemplate { root = this }.LoadDataTemplate();

        /// <summary>
        /// Style and color are dynamic resources, so the label follows later changes to those keys.
        /// </summary>
        private static Label CreateStyledLabel(string styleKey, string textKey, string textColorKey)
        {
            var label = new Label();
            label.SetDynamicResource(VisualElement.StyleProperty, styleKey);
            label.Text = Translate(textKey);
            label.SetDynamicResource(Label.TextColorProperty, textColorKey);
            return label;
        }

        private static string Translate(string key)
        {
            // Each call builds a new TranslateExtension, asks it for a value with no service
            // provider and casts the result to string.
            return (string)((IMarkupExtension)new TranslateExtension { Text = key }).ProvideValue(null);
        }

        /// <summary>
        /// Looks in the page's own resources first, then in the application dictionary and the
        /// dictionaries merged into it; the indexer throws if neither holds the key.
        /// </summary>
        private object FindStaticResource(string key)
        {
            if (Resources.TryGetValue(key, out var value) || Application.Current.Resources.TryGetValue(key, out value))
            {
                return value;
            }
            return Application.Current.Resources[key];
        }
    }
}
