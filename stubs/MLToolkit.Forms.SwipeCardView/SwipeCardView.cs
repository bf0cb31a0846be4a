// Stand-in for MLToolkit.Forms.SwipeCardView SwipeCardView: shows the top card of ItemsSource
// through ItemTemplate; a swipe takes the top card off and runs SwipedCommand with its item.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Threading.Tasks;
using System.Windows.Input;
using MLToolkit.Forms.SwipeCardView.Core;
using Xamarin.Forms;

namespace MLToolkit.Forms.SwipeCardView
{
	public class SwipeCardView : ContentView
	{
		#region Properties

		public static readonly BindableProperty ItemsSourceProperty =
			BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(SwipeCardView), null, propertyChanged: OnItemsSourceChanged);

		public static readonly BindableProperty ItemTemplateProperty =
			BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(SwipeCardView), null, propertyChanged: (b, o, n) => ((SwipeCardView)b).ShowTopCard());

		public static readonly BindableProperty SwipedCommandProperty =
			BindableProperty.Create(nameof(SwipedCommand), typeof(ICommand), typeof(SwipeCardView), null);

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

		public ICommand SwipedCommand
		{
			get => (ICommand)GetValue(SwipedCommandProperty);
			set => SetValue(SwipedCommandProperty, value);
		}

		public SwipeCardDirection SupportedSwipeDirections { get; set; } = SwipeCardDirection.Left | SwipeCardDirection.Right;

		public SwipeCardDirection SupportedDraggingDirections { get; set; } = SwipeCardDirection.Left | SwipeCardDirection.Right;

		public uint Threshold { get; set; } = 100;

		/// <summary>
		/// BackCardScale, CardRotation and AnimationLength are held but never read in this stub, so
		/// they draw no back card, turn no card and time no animation, unlike the library.
		/// </summary>
		public float BackCardScale { get; set; }

		public float CardRotation { get; set; }

		public uint AnimationLength { get; set; }

		#endregion

		/// <summary>
		/// Raised while the top card is dragged; the sender is the card's view.
		/// </summary>
		public event EventHandler<DraggingCardEventArgs> Dragging;

		private int _TopIndex;
		private object _TopItem;

		/// <summary>
		/// Drags the top card in the given direction by numberOfTouches moves of touchDifference
		/// each, touchDelay apart; after endDelay the card is swiped when the drag passed the
		/// Threshold, else it goes back.
		/// </summary>
		public async Task InvokeSwipe(SwipeCardDirection swipeCardDirection, int numberOfTouches, int touchDifference, TimeSpan touchDelay, TimeSpan endDelay)
		{
			var card = Content;
			var item = _TopItem;
			if (card == null)
			{
				return;
			}

			var drags = (SupportedDraggingDirections & swipeCardDirection) != 0;
			if (drags)
			{
				Dragging?.Invoke(card, new DraggingCardEventArgs(item, swipeCardDirection, DraggingCardPosition.Start));
			}
			var distance = 0;
			for (var i = 0; i < numberOfTouches; i++)
			{
				distance += touchDifference;
				if (drags)
				{
					Dragging?.Invoke(card, new DraggingCardEventArgs(item, swipeCardDirection, distance > Threshold ? DraggingCardPosition.OverThreshold : DraggingCardPosition.UnderThreshold));
				}
				// The card view is never moved or animated in this stub; only the Dragging events
				// and the delays stand for the drag the library animates.
				await Task.Delay(touchDelay);
			}
			await Task.Delay(endDelay);

			var swiped = distance > Threshold && (SupportedSwipeDirections & swipeCardDirection) != 0;
			if (drags)
			{
				Dragging?.Invoke(card, new DraggingCardEventArgs(item, swipeCardDirection, swiped ? DraggingCardPosition.FinishedOverThreshold : DraggingCardPosition.FinishedUnderThreshold));
			}
			if (swiped && card == Content)
			{
				_TopIndex++;
				ShowTopCard();
				var args = new SwipedCardEventArgs(item, swipeCardDirection);
				if (SwipedCommand != null && SwipedCommand.CanExecute(args))
				{
					SwipedCommand.Execute(args);
				}
			}
		}

		static void OnItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
		{
			var view = (SwipeCardView)bindable;
			if (oldValue is INotifyCollectionChanged oldCollection)
			{
				oldCollection.CollectionChanged -= view.OnItemsChanged;
			}
			if (newValue is INotifyCollectionChanged newCollection)
			{
				newCollection.CollectionChanged += view.OnItemsChanged;
			}
			view._TopIndex = 0;
			view.ShowTopCard();
		}

		void OnItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (e.Action == NotifyCollectionChangedAction.Reset)
			{
				_TopIndex = 0;
			}
			ShowTopCard();
		}

		/// <summary>
		/// Shows the item at the top of the deck (none when every card is swiped).
		/// </summary>
		void ShowTopCard()
		{
			object item = null;
			var found = false;
			if (ItemsSource != null)
			{
				var index = 0;
				foreach (var candidate in ItemsSource)
				{
					if (index++ == _TopIndex)
					{
						item = candidate;
						found = true;
						break;
					}
				}
			}
			if (found && ReferenceEquals(item, _TopItem) && Content != null)
			{
				return;
			}

			_TopItem = item;
			if (!found || ItemTemplate == null)
			{
				Content = null;
				return;
			}
			var template = ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, this) : ItemTemplate;
			var card = (View)template.CreateContent();
			card.BindingContext = item;
			Content = card;
		}
	}
}
