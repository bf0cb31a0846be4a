// Stand-in for CarouselView.FormsPlugin CarouselViewControl: shows the item at Position of
// ItemsSource through ItemTemplate; the other properties hold their values.
using System.Collections;
using System.Collections.Specialized;
using Xamarin.Forms;

namespace CarouselView.FormsPlugin.Abstractions
{
	public enum CarouselViewOrientation
	{
		Horizontal,
		Vertical
	}

	public class CarouselViewControl : ContentView
	{
		public static readonly BindableProperty ItemsSourceProperty =
			BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(CarouselViewControl), null, propertyChanged: OnItemsSourceChanged);

		public static readonly BindableProperty ItemTemplateProperty =
			BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(CarouselViewControl), null, propertyChanged: (b, o, n) => ((CarouselViewControl)b).ShowPosition());

		public static readonly BindableProperty PositionProperty =
			BindableProperty.Create(nameof(Position), typeof(int), typeof(CarouselViewControl), 0, BindingMode.TwoWay, propertyChanged: (b, o, n) => ((CarouselViewControl)b).ShowPosition());

		public static readonly BindableProperty InfiniteScrollingProperty =
			BindableProperty.Create(nameof(InfiniteScrolling), typeof(bool), typeof(CarouselViewControl), false);

		public static readonly BindableProperty InterPageSpacingProperty =
			BindableProperty.Create(nameof(InterPageSpacing), typeof(int), typeof(CarouselViewControl), 0);

		public static readonly BindableProperty OrientationProperty =
			BindableProperty.Create(nameof(Orientation), typeof(CarouselViewOrientation), typeof(CarouselViewControl), CarouselViewOrientation.Horizontal);

		public static readonly BindableProperty ShowArrowsProperty =
			BindableProperty.Create(nameof(ShowArrows), typeof(bool), typeof(CarouselViewControl), false);

		public static readonly BindableProperty ShowIndicatorsProperty =
			BindableProperty.Create(nameof(ShowIndicators), typeof(bool), typeof(CarouselViewControl), false);

		public IEnumerable ItemsSource
		{
			get => (IEnumerable)GetValue(ItemsSourceProperty);
			set => SetValue(ItemsSourceProperty, value);
		}

		public DataTemplate ItemTemplate
		{
			get => (DataTemplate)GetValue(ItemTemplateProperty);
			set => SetValue(ItemTemplateProperty, value);
		}

		public int Position
		{
			get => (int)GetValue(PositionProperty);
			set => SetValue(PositionProperty, value);
		}

		public bool InfiniteScrolling
		{
			get => (bool)GetValue(InfiniteScrollingProperty);
			set => SetValue(InfiniteScrollingProperty, value);
		}

		public int InterPageSpacing
		{
			get => (int)GetValue(InterPageSpacingProperty);
			set => SetValue(InterPageSpacingProperty, value);
		}

		public CarouselViewOrientation Orientation
		{
			get => (CarouselViewOrientation)GetValue(OrientationProperty);
			set => SetValue(OrientationProperty, value);
		}

		public bool ShowArrows
		{
			get => (bool)GetValue(ShowArrowsProperty);
			set => SetValue(ShowArrowsProperty, value);
		}

		public bool ShowIndicators
		{
			get => (bool)GetValue(ShowIndicatorsProperty);
			set => SetValue(ShowIndicatorsProperty, value);
		}

		static void OnItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
		{
			var view = (CarouselViewControl)bindable;
			if (oldValue is INotifyCollectionChanged oldCollection)
			{
				oldCollection.CollectionChanged -= view.OnItemsChanged;
			}
			if (newValue is INotifyCollectionChanged newCollection)
			{
				newCollection.CollectionChanged += view.OnItemsChanged;
			}
			view.ShowPosition();
		}

		void OnItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			ShowPosition();
		}

		/// <summary>
		/// Shows the page at Position (nothing when there is no such item).
		/// </summary>
		void ShowPosition()
		{
			if (ItemsSource == null || ItemTemplate == null)
			{
				Content = null;
				return;
			}
			var index = 0;
			foreach (var item in ItemsSource)
			{
				if (index++ == Position)
				{
					var template = ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, this) : ItemTemplate;
					var page = (View)template.CreateContent();
					page.BindingContext = item;
					Content = page;
					return;
				}
			}
			Content = null;
		}
	}
}
