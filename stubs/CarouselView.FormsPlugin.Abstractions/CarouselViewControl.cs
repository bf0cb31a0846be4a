// Stand-in for CarouselView.FormsPlugin CarouselViewControl: shows the item at Position of
// ItemsSource through ItemTemplate; the other properties hold their values.
using System.Collections;
using System.Collections.Specialized;
using Xamarin.Forms;

namespace CarouselView.FormsPlugin.Abstractions
{
	public enum CarouselViewOrientation
	{
		/// <summary>
		/// This stub defines only Horizontal; the plugin's enum also has Vertical.
		/// </summary>
		Horizontal
	}

	public class CarouselViewControl : ContentView
	{
		public static readonly BindableProperty ItemsSourceProperty =
			BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(CarouselViewControl), null, propertyChanged: OnItemsSourceChanged);

		public static readonly BindableProperty ItemTemplateProperty =
			BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(CarouselViewControl), null, propertyChanged: (b, o, n) => ((CarouselViewControl)b).ShowPosition());

		public static readonly BindableProperty PositionProperty =
			BindableProperty.Create(nameof(Position), typeof(int), typeof(CarouselViewControl), 0, BindingMode.TwoWay, propertyChanged: (b, o, n) => ((CarouselViewControl)b).ShowPosition());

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

		/// <summary>
		/// In this stub these only hold their values and change nothing on screen, whereas the
		/// plugin's renderers use them for looping, page spacing, orientation, arrows and
		/// indicators.
		/// </summary>
		public bool InfiniteScrolling { get; set; }

		public int InterPageSpacing { get; set; }

		public CarouselViewOrientation Orientation { get; set; }

		public bool ShowArrows { get; set; }

		public bool ShowIndicators { get; set; }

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
