// Stand-in for the phone: starts the Android head as Android does (the [Application] class, then the MainLauncher
// activity, whose StartActivity starts MainActivity), stands in for the screen (each time the shown page changes it
// prints the page's type and title and the texts of its visible labels, buttons and entries) and for the touch
// (tap, type, back), and lets the main loop, timers and worker threads run (wait).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using Android.App;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Application = Xamarin.Forms.Application;

namespace Device
{
	public class Phone
	{
		readonly TextWriter _output;
		readonly StringBuilder _printed = new StringBuilder();
		readonly ConditionalWeakTable<Element, ItemViews> _itemViews = new ConditionalWeakTable<Element, ItemViews>();
		/// <summary>Swipe views swiped open, with the items they reveal.</summary>
		readonly ConditionalWeakTable<SwipeView, SwipeItems> _revealed = new ConditionalWeakTable<SwipeView, SwipeItems>();
		Page _printedPage;
		bool _everShown;

		public Phone(TextWriter output)
		{
			_output = output ?? TextWriter.Null;
		}

		/// <summary>How long the main loop must stay idle (and the screen unchanged) for "wait" to end.</summary>
		public TimeSpan Quiet { get; set; } = TimeSpan.FromSeconds(2);

		/// <summary>The longest a "wait" lasts.</summary>
		public TimeSpan MaxWait { get; set; } = TimeSpan.FromSeconds(120);

		/// <summary>Exceptions that came out of main-thread work (on a phone they would end the app).</summary>
		public List<Exception> Errors { get; } = new List<Exception>();

		/// <summary>The page on screen: the top popup, else the top modal, else the current page of the main page.</summary>
		public Page CurrentPage => Platform.Current?.ShownPage;

		/// <summary>The current page as printed.</summary>
		public string Screen => CurrentPage == null ? "" : string.Join(Environment.NewLine, ScreenLines(CurrentPage));

		/// <summary>Starts the app: the [Application] class of the app (OnCreate), then its MainLauncher activity;
		/// then runs the main loop until the screen is quiet. Returns what it printed.</summary>
		public string Start()
		{
			_printed.Clear();
			Reset();
			// a new launch of the app, which Xamarin.Essentials' version tracking records
			Xamarin.Essentials.VersionTracking.Track();
			// a phone has its documents folder (Environment.SpecialFolder.MyDocuments is "" without it)
			Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Documents"));
			var app = typeof(DRAREBEX.SYMETEC.MobileApp.ColorPoc.Droid.MainApplication).Assembly;
			Firebase.Analytics.FirebaseAnalytics.Output = new PrintWriter(this);
			ActivityThread.IntentSent += OnIntentSent;
			ActivityThread.BindApplication(app);
			ActivityThread.LaunchMainActivity(app);
			Pump(Quiet, MaxWait);
			return Flush();
		}

		/// <summary>Runs one input line: tap TEXT, type PLACEHOLDER TEXT, touch X Y, swipe left|right, back, wait. Returns what it printed.</summary>
		public string Do(string line)
		{
			_printed.Clear();
			line = (line ?? "").Trim();
			var space = line.IndexOf(' ');
			var command = (space < 0 ? line : line.Substring(0, space)).ToLowerInvariant();
			var argument = space < 0 ? "" : line.Substring(space + 1).Trim();
			var shownPage = _printedPage;
			var shownLines = shownPage == null ? null : Screen;
			try
			{
				switch (command)
				{
					case "":
						break;
					case "tap":
						Tap(argument);
						Pump(TimeSpan.FromMilliseconds(300), TimeSpan.FromSeconds(10));
						break;
					case "type":
						Type(argument);
						Pump(TimeSpan.FromMilliseconds(300), TimeSpan.FromSeconds(10));
						break;
					case "touch":
						Touch(argument);
						Pump(TimeSpan.FromMilliseconds(300), TimeSpan.FromSeconds(10));
						break;
					case "swipe":
						Swipe(argument);
						// a finger needs about a second to swipe and come back for the next card
						Pump(TimeSpan.FromSeconds(1), TimeSpan.FromSeconds(10));
						break;
					case "back":
						Back();
						Pump(TimeSpan.FromMilliseconds(300), TimeSpan.FromSeconds(10));
						break;
					case "wait":
						Pump(Quiet, MaxWait);
						break;
					default:
						Print("!! unknown command: " + line + " (tap TEXT, type PLACEHOLDER TEXT, touch X Y, swipe left|right [TEXT], back, wait)");
						break;
				}
			}
			catch (Exception e)
			{
				Crash(e);
				Pump(TimeSpan.FromMilliseconds(300), TimeSpan.FromSeconds(10));
			}
			// the same page with other contents (a list filled, a message shown) is printed again
			if (shownPage != null && CurrentPage == shownPage && Screen != shownLines)
				foreach (var shownLine in ScreenLines(shownPage, "--"))
					Print(shownLine);
			return Flush();
		}

		#region Start and reset

		void Reset()
		{
			ActivityThread.IntentSent -= OnIntentSent;
			if (ActivityThread.Application != null)
				ActivityThread.Reset();
			while (PopupNavigation.Instance.PopupStack.Count > 0)
				PopupNavigation.Instance.RemovePageAsync(PopupNavigation.Instance.PopupStack[PopupNavigation.Instance.PopupStack.Count - 1]);
			MainLoop.Clear();
			lock (Firebase.Analytics.FirebaseAnalytics.Events)
				Firebase.Analytics.FirebaseAnalytics.Events.Clear();
			_printedPage = null;
			_everShown = false;
		}

		void OnIntentSent(object sender, Android.Content.Intent intent) => Print("intent: " + intent);

		#endregion

		#region Main loop

		/// <summary>Runs main-thread work until nothing ran and the shown page stayed for <paramref name="quiet"/>, or until <paramref name="max"/>.</summary>
		void Pump(TimeSpan quiet, TimeSpan max)
		{
			var total = Stopwatch.StartNew();
			var idle = Stopwatch.StartNew();
			var shown = Screen;
			while (true)
			{
				int ran;
				try
				{
					ran = MainLoop.RunPending();
				}
				catch (Exception e)
				{
					Crash(e);
					ran = 1;
				}
				Platform.Current?.Refresh();
				if (ShowScreen())
					ran++;
				// work that leaves the screen as it was (an app polling from a timer or thread) is no sign of life
				if (ran > 0)
				{
					var now = Screen;
					if (now == shown)
						ran = 0;
					shown = now;
				}
				if (ran > 0)
					idle.Restart();
				if (idle.Elapsed >= quiet || total.Elapsed >= max)
					return;
				System.Threading.Thread.Sleep(10);
			}
		}

		void Crash(Exception e)
		{
			if (e is TargetInvocationException && e.InnerException != null)
				e = e.InnerException;
			Errors.Add(e);
			Print("!! " + e.GetType().Name + ": " + e.Message);
			var frame = e.StackTrace?.Split('\n').FirstOrDefault()?.Trim();
			if (frame != null)
				Print("!!   " + frame);
		}

		#endregion

		#region Screen

		/// <summary>Prints the shown page when it is another one than last printed; returns whether it printed.</summary>
		bool ShowScreen()
		{
			var page = CurrentPage;
			if (page == _printedPage)
				return false;
			_printedPage = page;
			if (page == null)
			{
				if (_everShown)
					Print("== (closed)");
				return true;
			}
			_everShown = true;
			foreach (var line in ScreenLines(page))
				Print(line);
			return true;
		}

		/// <summary>A page's lines on screen, under a head line marked == (a page shown) or -- (the same page again).</summary>
		IEnumerable<string> ScreenLines(Page page, string mark = "==")
		{
			yield return (mark + " " + page.GetType().Name + " " + page.Title).TrimEnd();
			// the bar of the tabbed page the page is shown in (tap one by its text)
			var chain = PageChain;
			if (chain.Contains(page))
				foreach (var tabbed in chain.OfType<TabbedPage>())
					yield return "tabs: " + string.Join(" ", tabbed.Children.Select(c => "(" + TabText(c) + ")"));
			foreach (var element in Visible(page))
			{
				var text = ShownText(element);
				if (!string.IsNullOrWhiteSpace(text))
					yield return text;
			}
		}

		/// <summary>The pages from the top modal (or the main page) down to the innermost current page.</summary>
		static IReadOnlyList<Page> PageChain => Platform.Current?.PageChain() ?? new List<Page>();

		static string OneLine(string text) => text?.Replace("\r", "").Replace('\n', ' ').Trim();

		static string LabelText(Label label)
		{
			if (!string.IsNullOrEmpty(label.Text))
				return label.Text;
			return label.FormattedText == null ? null : string.Concat(label.FormattedText.Spans.Select(s => s.Text));
		}

		/// <summary>An element's line on screen: a label's text, a button as [text], an input as &lt;placeholder&gt; text.</summary>
		static string ShownText(Element element)
		{
			switch (element)
			{
				case Label label:
					return OneLine(LabelText(label));
				case Button button:
					return string.IsNullOrWhiteSpace(button.Text) ? null : "[" + OneLine(button.Text) + "]";
				case Entry entry:
					return InputLine(entry.Placeholder, entry.IsPassword && !string.IsNullOrEmpty(entry.Text) ? new string('*', entry.Text.Length) : entry.Text);
				case Editor editor:
					return InputLine(editor.Placeholder, editor.Text);
				case SearchBar searchBar:
					return InputLine(searchBar.Placeholder, searchBar.Text);
				case Picker picker:
					return InputLine(picker.Title, picker.SelectedIndex >= 0 && picker.SelectedIndex < picker.Items.Count ? picker.Items[picker.SelectedIndex] : null);
				case View target when TargetName(target) is string name:
					return "(" + name + ")";
				default:
					return null;
			}
		}

		/// <summary>A picture or a patch of colour that is itself the thing to tap (a tap-gesture view around it shows no
		/// text): the picture's file name, the patch's colour as #RRGGBB.</summary>
		static string TargetName(View view)
		{
			string name;
			if (view is Image image && image.Source is FileImageSource file && !string.IsNullOrEmpty(file.File))
				name = Path.GetFileNameWithoutExtension(file.File);
			else if (view.BackgroundColor != Color.Default && view.BackgroundColor.A != 0 && ((IElementController)view).LogicalChildren.Count == 0)
				name = "#" + ((int)Math.Round(view.BackgroundColor.R * 255)).ToString("X2")
					+ ((int)Math.Round(view.BackgroundColor.G * 255)).ToString("X2") + ((int)Math.Round(view.BackgroundColor.B * 255)).ToString("X2");
			else
				return null;
			for (Element target = view; target != null && !(target is Page); target = target.Parent)
				if (target is View tappable && tappable.GestureRecognizers.OfType<TapGestureRecognizer>().Any())
					return HasShownText(tappable) ? null : name;
			return null;
		}

		static bool HasShownText(Element element) => !(element is VisualElement visual && !visual.IsVisible)
			&& (((element is Label || element is Button ? TouchText(element) : null) ?? "").Any(char.IsLetterOrDigit) || ((IElementController)element).LogicalChildren.Any(HasShownText));

		static string InputLine(string placeholder, string text)
		{
			var line = "<" + OneLine(placeholder) + ">";
			if (!string.IsNullOrEmpty(text))
				line += " " + OneLine(text);
			return line;
		}

		/// <summary>The visible elements of a page in tree order (visible = IsVisible along the path), with the
		/// item views of collection views made from their templates.</summary>
		IEnumerable<Element> Visible(Element root)
		{
			if (root is VisualElement visual && !visual.IsVisible)
				yield break;
			yield return root;
			foreach (var child in Children(root))
				foreach (var element in Visible(child))
					yield return element;
		}

		IEnumerable<Element> Children(Element element)
		{
			if (IsItemsHost(element))
				return ItemsOf(element);
			if (element is Page page && !(page is ContentPage))
				return Enumerable.Empty<Element>();
			if (element is SwipeView swipeView && _revealed.TryGetValue(swipeView, out var revealed))
				return revealed.OfType<Element>().Concat(((IElementController)element).LogicalChildren).ToList();
			return ((IElementController)element).LogicalChildren.ToList();
		}

		#endregion

		#region Item views

		/// <summary>A header, footer or empty view of a collection view (a text as a label), parented to it as a renderer
		/// does (so it binds to its context).</summary>
		static IEnumerable<Element> HeaderFooterOrEmpty(ItemsView host, object view)
		{
			if (view is string text)
				return new[] { new Label { Text = text } };
			if (!(view is View shown))
				return Enumerable.Empty<Element>();
			if (shown.Parent != host)
				host.AddLogicalChild(shown);
			return new[] { shown };
		}

		class ItemViews
		{
			public List<object> Items = new List<object>();
			public List<(object Item, View View)> Views = new List<(object, View)>();
		}

		/// <summary>A view that shows items through a template and has no renderer here to make them.</summary>
		static bool IsItemsHost(Element element)
		{
			if (element is ItemsView || element is ListView)
				return true;
			if (element is Layout || element is ContentView || element is Page)
				return false;
			var type = element.GetType();
			return typeof(IEnumerable).IsAssignableFrom(type.GetProperty("ItemsSource")?.PropertyType ?? typeof(object))
				&& typeof(DataTemplate).IsAssignableFrom(type.GetProperty("ItemTemplate")?.PropertyType ?? typeof(object));
		}

		/// <summary>The views an items host shows: its header, one item view per item (only the current one of a carousel),
		/// kept while the items stay, or without items its empty view, then its footer.</summary>
		IEnumerable<Element> ItemsOf(Element host)
		{
			var type = host.GetType();
			var source = type.GetProperty("ItemsSource")?.GetValue(host) as IEnumerable;
			var items = source?.Cast<object>().ToList() ?? new List<object>();
			if (host is Xamarin.Forms.CarouselView carousel)
				items = carousel.Position >= 0 && carousel.Position < items.Count ? new List<object> { items[carousel.Position] } : new List<object>();
			var cache = _itemViews.GetValue(host, h => new ItemViews());
			if (!cache.Items.SequenceEqual(items))
			{
				var old = cache.Views;
				cache.Items = items;
				cache.Views = items.Select(item => old.FirstOrDefault(o => ReferenceEquals(o.Item, item)) is var kept && kept.View != null ? kept : (item, MakeItemView(host, item))).Where(v => v.Item2 != null).ToList();
			}
			if (!(host is ItemsView itemsView))
				return cache.Views.Select(v => (Element)v.View);
			var structured = host as StructuredItemsView;
			var views = items.Count == 0 ? HeaderFooterOrEmpty(itemsView, itemsView.EmptyView) : cache.Views.Select(v => (Element)v.View);
			return HeaderFooterOrEmpty(itemsView, structured?.Header).Concat(views).Concat(HeaderFooterOrEmpty(itemsView, structured?.Footer));
		}

		static View MakeItemView(Element host, object item)
		{
			var template = host.GetType().GetProperty("ItemTemplate")?.GetValue(host) as DataTemplate;
			if (template is DataTemplateSelector selector)
				template = selector.SelectTemplate(item, host);
			object content;
			if (template == null)
				content = new Label { Text = item?.ToString() };
			else
				content = template.CreateContent();
			View view;
			switch (content)
			{
				case View v:
					view = v;
					break;
				case ViewCell viewCell:
					view = viewCell.View;
					viewCell.BindingContext = item;
					viewCell.Parent = host;
					break;
				case TextCell textCell:
					textCell.BindingContext = item;
					textCell.Parent = host;
					view = new StackLayout { Children = { new Label { Text = textCell.Text }, new Label { Text = textCell.Detail } } };
					break;
				default:
					return null;
			}
			if (view == null)
				return null;
			view.BindingContext = item;
			if (view.Parent == null)
				view.Parent = host;
			return view;
		}

		/// <summary>The items host an element's item view belongs to, and the item.</summary>
		(Element Host, object Item) ItemOf(Element element)
		{
			for (var child = element; child?.Parent != null; child = child.Parent)
				if (_itemViews.TryGetValue(child.Parent, out var cache))
				{
					var found = cache.Views.FirstOrDefault(v => v.View == child);
					if (found.View != null)
						return (child.Parent, found.Item);
				}
			return (null, null);
		}

		#endregion

		#region Touch

		void Tap(string text)
		{
			var page = CurrentPage;
			if (page == null || text.Length == 0)
			{
				Print("!! nothing to tap: " + text);
				return;
			}
			var shown = Visible(page).ToList();
			var matches = shown.Where(e => Contains(TouchText(e), text)).ToList();
			// an exact match wins over a longer text that contains it
			var ordered = matches.Where(e => string.Equals(TouchText(e)?.Trim(), text, StringComparison.OrdinalIgnoreCase)).Concat(matches).Distinct();
			foreach (var element in ordered)
			{
				if (element is Button button)
				{
					if (!button.IsEnabled)
						continue;
					button.SendClicked();
					return;
				}
				if (element is Label label && label.FormattedText != null)
				{
					var span = label.FormattedText.Spans.FirstOrDefault(s => Contains(s.Text, text) && s.GestureRecognizers.OfType<TapGestureRecognizer>().Any());
					if (span != null)
					{
						foreach (var gesture in span.GestureRecognizers.OfType<TapGestureRecognizer>().ToList())
							SendTapped(gesture, label);
						return;
					}
				}
				for (var target = element; target != null && target != page.Parent; target = target.Parent)
				{
					if (target is View view && view.GestureRecognizers.OfType<TapGestureRecognizer>().Any())
					{
						if (!view.IsEnabled)
							break;
						foreach (var gesture in view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList())
							SendTapped(gesture, view);
						return;
					}
					if (target is Button targetButton && targetButton != element && targetButton.IsEnabled)
					{
						targetButton.SendClicked();
						return;
					}
					if (target is SwipeItemView swipeItem)
					{
						swipeItem.OnInvoked();
						return;
					}
				}
				var (host, item) = ItemOf(element);
				if (host != null && Select(host, item))
					return;
			}
			if (TapTab(text))
				return;
			Print("!! nothing to tap: " + text);
		}

		/// <summary>Selects the tab of a tabbed page on screen whose tab text contains TEXT.</summary>
		static bool TapTab(string text)
		{
			foreach (var tabbed in PageChain.OfType<TabbedPage>().Reverse())
			{
				var tab = tabbed.Children.FirstOrDefault(c => Contains(TabText(c), text));
				if (tab != null)
				{
					tabbed.CurrentPage = tab;
					return true;
				}
			}
			return false;
		}

		/// <summary>A tab's text on the bar: its title, or on an unlabeled bar its icon's file name.</summary>
		static string TabText(Page tab) => !string.IsNullOrEmpty(tab.Title) ? tab.Title : Path.GetFileNameWithoutExtension((tab.IconImageSource as FileImageSource)?.File);

		static string TouchText(Element element)
		{
			switch (element)
			{
				case Label label:
					return LabelText(label);
				case Button button:
					return button.Text;
				case View target:
					return TargetName(target);
				default:
					return null;
			}
		}

		static bool Contains(string text, string part) => text != null && text.IndexOf(part, StringComparison.OrdinalIgnoreCase) >= 0;

		static readonly MethodInfo s_sendTapped = typeof(TapGestureRecognizer).GetMethod("SendTapped", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);

		static void SendTapped(TapGestureRecognizer gesture, View sender)
		{
			if (s_sendTapped != null)
			{
				s_sendTapped.Invoke(gesture, new object[] { sender });
				return;
			}
			var parameter = gesture.CommandParameter;
			if (gesture.Command != null && gesture.Command.CanExecute(parameter))
				gesture.Command.Execute(parameter);
		}

		/// <summary>Selects a tapped item of a list or collection that has selection.</summary>
		static bool Select(Element host, object item)
		{
			switch (host)
			{
				case SelectableItemsView selectable when selectable.SelectionMode == SelectionMode.Single:
					selectable.SelectedItem = item;
					return true;
				case SelectableItemsView multi when multi.SelectionMode == SelectionMode.Multiple:
					if (multi.SelectedItems.Contains(item))
						multi.SelectedItems.Remove(item);
					else
						multi.SelectedItems.Add(item);
					return true;
				case ListView listView:
					var items = listView.ItemsSource?.Cast<object>().ToList() ?? new List<object>();
					var index = items.IndexOf(item);
					listView.NotifyRowTapped(index, null);
					return true;
				default:
					return false;
			}
		}

		void Type(string argument)
		{
			var page = CurrentPage;
			// an input without a placeholder goes by the label shown last before it (a form field's label)
			var inputs = new List<Element>();
			var names = new Dictionary<Element, string>();
			string shownLabel = null;
			foreach (var element in page == null ? Enumerable.Empty<Element>() : Visible(page))
			{
				if (element is Label label && (LabelText(label) ?? "").Any(char.IsLetterOrDigit))
					shownLabel = LabelText(label);
				else if (element is Entry || element is Editor || element is SearchBar || element is Picker)
				{
					inputs.Add(element);
					names[element] = string.IsNullOrEmpty(Placeholder(element)) ? shownLabel : Placeholder(element);
				}
			}
			Element target = null;
			string text = null;
			if (argument.StartsWith("\"", StringComparison.Ordinal) && argument.IndexOf('"', 1) > 0)
			{
				var end = argument.IndexOf('"', 1);
				var placeholder = argument.Substring(1, end - 1);
				target = inputs.FirstOrDefault(i => Contains(names[i], placeholder));
				text = argument.Substring(end + 1).Trim();
			}
			else
			{
				var words = argument.Split(' ');
				for (int n = words.Length - 1; n >= 1 && target == null; n--)
				{
					var placeholder = string.Join(" ", words.Take(n));
					target = inputs.FirstOrDefault(i => string.Equals(names[i], placeholder, StringComparison.OrdinalIgnoreCase))
						?? inputs.FirstOrDefault(i => Contains(names[i], placeholder));
					text = string.Join(" ", words.Skip(n));
				}
			}
			if (target == null)
			{
				Print("!! no input with placeholder: " + argument);
				return;
			}
			switch (target)
			{
				case Entry entry:
					entry.Text = text;
					if (entry.ReturnCommand != null || HasHandlers(entry, nameof(Entry.Completed)))
						entry.SendCompleted();
					break;
				case Editor editor:
					editor.Text = text;
					if (HasHandlers(editor, nameof(Editor.Completed)))
						editor.SendCompleted();
					break;
				case SearchBar searchBar:
					searchBar.Text = text;
					if (searchBar.SearchCommand != null || HasHandlers(searchBar, nameof(SearchBar.SearchButtonPressed)))
						searchBar.OnSearchButtonPressed();
					break;
				case Picker picker:
					// a list to choose from: the item shown as TEXT (or containing it) is chosen
					var item = picker.Items.FirstOrDefault(i => string.Equals(i, text, StringComparison.OrdinalIgnoreCase)) ?? picker.Items.FirstOrDefault(i => Contains(i, text));
					if (item == null)
						Print("!! no item in the list: " + text);
					else
						picker.SelectedIndex = picker.Items.IndexOf(item);
					break;
			}
		}

		static string Placeholder(Element input)
		{
			switch (input)
			{
				case Entry entry:
					return entry.Placeholder;
				case Editor editor:
					return editor.Placeholder;
				case SearchBar searchBar:
					return searchBar.Placeholder;
				case Picker picker:
					return picker.Title;
				default:
					return null;
			}
		}

		static bool HasHandlers(object target, string eventName)
		{
			for (var type = target.GetType(); type != null; type = type.BaseType)
			{
				var field = type.GetField(eventName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
				if (field != null)
					return field.GetValue(target) != null;
			}
			return false;
		}

		/// <summary>A finger put down and lifted at X Y (its pixels) on the shown page's drawing view; a view not laid
		/// out yet (no renderers lay pages out here) first gets 360x480, the screen's width under a page's header.</summary>
		void Touch(string argument)
		{
			var page = CurrentPage;
			var canvas = page == null ? null : Visible(page).OfType<SKCanvasView>().FirstOrDefault();
			var xy = argument.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (canvas == null || xy.Length != 2 || !float.TryParse(xy[0], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var x)
				|| !float.TryParse(xy[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var y))
			{
				Print("!! nothing to touch: " + argument);
				return;
			}
			if (canvas.Width <= 0 || canvas.Height <= 0)
				canvas.Layout(new Rectangle(0, 0, 360, 480));
			canvas.SendTouch(new SKTouchEventArgs(1, SKTouchAction.Pressed, new SKPoint(x, y), true));
			canvas.SendTouch(new SKTouchEventArgs(1, SKTouchAction.Released, new SKPoint(x, y), false));
		}

		/// <summary>Swipes the top card of the shown swipe-card deck to the left or right, far past its threshold;
		/// with a TEXT after the direction, swipes open the swipe view showing TEXT (right reveals its left items).</summary>
		void Swipe(string argument)
		{
			var space = argument.IndexOf(' ');
			if (space > 0)
			{
				var text = argument.Substring(space + 1).Trim();
				var right = argument.Substring(0, space).Equals("right", StringComparison.OrdinalIgnoreCase);
				var swipeView = CurrentPage == null ? null : Visible(CurrentPage).OfType<SwipeView>().FirstOrDefault(v => Visible(v.Content).Any(e => Contains(TouchText(e), text)));
				if (swipeView == null)
				{
					Print("!! nothing to swipe: " + text);
					return;
				}
				_revealed.Remove(swipeView);
				_revealed.Add(swipeView, right ? swipeView.LeftItems : swipeView.RightItems);
				return;
			}
			if (!Enum.TryParse<MLToolkit.Forms.SwipeCardView.Core.SwipeCardDirection>(argument, true, out var direction)
				|| (direction != MLToolkit.Forms.SwipeCardView.Core.SwipeCardDirection.Left && direction != MLToolkit.Forms.SwipeCardView.Core.SwipeCardDirection.Right))
			{
				Print("!! swipe left or swipe right: " + argument);
				return;
			}
			var page = CurrentPage;
			var deck = page == null ? null : Visible(page).OfType<MLToolkit.Forms.SwipeCardView.SwipeCardView>().FirstOrDefault(d => d.IsEnabled && d.Content != null);
			if (deck == null)
			{
				Print("!! nothing to swipe");
				return;
			}
			_ = deck.InvokeSwipe(direction, 10, (int)deck.Threshold / 5 + 1, TimeSpan.FromMilliseconds(1), TimeSpan.FromMilliseconds(50));
		}

		void Back()
		{
			var popup = PopupNavigation.Instance.PopupStack.LastOrDefault();
			if (popup != null)
			{
				if (!popup.SendBackButtonPressed())
					PopupNavigation.Instance.PopAsync();
				return;
			}
			var activity = ActivityThread.ResumedActivity;
			if (activity == null)
			{
				Print("!! the app is not running");
				return;
			}
			activity.OnBackPressed();
		}

		#endregion

		#region Output

		void Print(string line)
		{
			lock (_printed)
			{
				_printed.AppendLine(line);
				_output.WriteLine(line);
				_output.Flush();
			}
		}

		string Flush()
		{
			lock (_printed)
			{
				var text = _printed.ToString();
				_printed.Clear();
				return text;
			}
		}

		/// <summary>Lines written by the app's stand-ins (analytics) go to the same output.</summary>
		class PrintWriter : TextWriter
		{
			readonly Phone _phone;

			public PrintWriter(Phone phone)
			{
				_phone = phone;
			}

			public override Encoding Encoding => Encoding.UTF8;

			public override void WriteLine(string value) => _phone.Print(value);
		}

		#endregion
	}
}
