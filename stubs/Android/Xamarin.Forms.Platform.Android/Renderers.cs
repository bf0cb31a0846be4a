// Stand-in for Xamarin.Forms.Platform.Android's renderer and effect base classes: VisualElementRenderer<T>,
// PageRenderer, AppCompat.FrameRenderer, AppCompat.TabbedPageRenderer, FastRenderers.LabelRenderer,
// ElementChangedEventArgs<T> and PlatformEffect, with the callbacks the app's renderers override; the phone
// stand-in shows pages as text, so no renderer is created for an element.
using System;
using System.ComponentModel;
using Android.Content;
using Android.Graphics.Drawables;
using AView = Android.Views.View;
using AViewGroup = Android.Views.ViewGroup;

namespace Xamarin.Forms.Platform.Android
{
	public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
	{
		public ElementChangedEventArgs(TElement oldElement, TElement newElement)
		{
			OldElement = oldElement;
			NewElement = newElement;
		}

		public TElement OldElement { get; }

		public TElement NewElement { get; }
	}

	public abstract class PlatformEffect : PlatformEffect<AViewGroup, AView>
	{
	}

	public abstract class VisualElementRenderer<TElement> : AViewGroup where TElement : VisualElement
	{
		protected VisualElementRenderer(Context context) : base(context)
		{
		}

		/// <summary>
		/// Nothing sets Element in this stub, so it stays null and OnElementChanged and
		/// OnElementPropertyChanged are never called; the real renderer sets it when an element is
		/// attached and then calls both.
		/// </summary>
		public TElement Element { get; }

		public AViewGroup ViewGroup => this;

		protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e)
		{
		}

		protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
		}
	}

	public class PageRenderer : VisualElementRenderer<Page>
	{
		public PageRenderer(Context context) : base(context)
		{
		}
	}
}

namespace Xamarin.Forms.Platform.Android.AppCompat
{
	public class FrameRenderer : VisualElementRenderer<Frame>
	{
		public FrameRenderer(Context context) : base(context)
		{
			Background = new GradientDrawable();
		}

		protected AViewGroup Control => this;
	}

	public class TabbedPageRenderer : VisualElementRenderer<TabbedPage>
	{
		public TabbedPageRenderer(Context context) : base(context)
		{
		}
	}
}

namespace Xamarin.Forms.Platform.Android.FastRenderers
{
	public class LabelRenderer : global::Android.Widget.TextView
	{
		public LabelRenderer(Context context) : base(context)
		{
		}

		[Obsolete("This constructor is obsolete as of version 2.5. Please use LabelRenderer(Context) instead.")]
		public LabelRenderer() : base(Forms.Context)
		{
		}
	}
}
