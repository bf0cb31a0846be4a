// Stand-in for Android.Views (View, ViewGroup, ViewOutlineProvider) and Android.Widget (TextView, Button,
// LinearLayout, FrameLayout): the native view objects renderers and effects work on, holding what is set on them.
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;

namespace Android.Views
{
	public class View : Java.Lang.Object
	{
		public View(Context context)
		{
			Context = context;
		}

		public Context Context { get; }

		public int Width { get; set; }

		public int Height { get; set; }

		public float Elevation { get; set; }

		/// <summary>
		/// Android derives Z from Elevation plus TranslationZ, while here it is kept apart from
		/// Elevation.
		/// </summary>
		public float Z { get; private set; }

		public ViewOutlineProvider OutlineProvider { get; set; } = ViewOutlineProvider.Background;

		/// <summary>
		/// Android leaves this null until params are set or the view is added to a parent.
		/// </summary>
		public ViewGroup.LayoutParams LayoutParameters { get; set; } = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);

		public ColorStateList BackgroundTintList { get; set; }

		public Drawable Background { get; set; }

		public Color OutlineAmbientShadowColor { get; private set; }

		public Color OutlineSpotShadowColor { get; private set; }

		public void SetZ(float z) => Z = z;

		public void SetOutlineAmbientShadowColor(int color) => OutlineAmbientShadowColor = new Color(color);

		public void SetOutlineSpotShadowColor(int color) => OutlineSpotShadowColor = new Color(color);

		/// <summary>Inflates a drawable resource of the app (an XML &lt;shape&gt; gives a GradientDrawable).</summary>
		public void SetBackgroundResource(int resid)
		{
			var manifest = AndroidManifest.Load();
			var name = manifest.ResourceName(resid, out var type);
			var document = name == null ? null : manifest.OpenResource(type, name);
			if (document == null)
				throw new Resources.NotFoundException("Resource ID #0x" + resid.ToString("x"));
			// No attribute of the shape reaches the drawable, unlike Android's inflation.
			Background = document.Root.Name.LocalName == "shape" ? new GradientDrawable() : new Drawable();
		}
	}

	/// <summary>No renderer builds a native view tree here, so a group has no children.</summary>
	public class ViewGroup : View
	{
		public ViewGroup(Context context) : base(context)
		{
		}

		public int ChildCount => 0;

		public View GetChildAt(int index) => null;

		protected virtual void DispatchDraw(Canvas canvas)
		{
		}

		public class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1;
			public const int WrapContent = -2;

			public LayoutParams(int width, int height)
			{
				Width = width;
				Height = height;
			}

			public int Width { get; set; }

			public int Height { get; set; }
		}
	}

	public abstract class ViewOutlineProvider : Java.Lang.Object
	{
		/// <summary>The outline of the view's background (its bounds).</summary>
		public static ViewOutlineProvider Background { get; } = new BoundsOutlineProvider();

		public abstract void GetOutline(View view, Outline outline);

		class BoundsOutlineProvider : ViewOutlineProvider
		{
			/// <summary>
			/// Android uses the background drawable's outline when there is one, while this always
			/// uses the bounds.
			/// </summary>
			public override void GetOutline(View view, Outline outline) => outline.SetRoundRect(0, 0, view.Width, view.Height, 0);
		}
	}
}

namespace Android.Widget
{
	public class TextView : Views.View
	{
		public TextView(Context context) : base(context)
		{
		}
	}

	public class Button : TextView
	{
		public Button(Context context) : base(context)
		{
		}
	}

	public class LinearLayout : Views.ViewGroup
	{
		public LinearLayout(Context context) : base(context)
		{
		}
	}

	public class FrameLayout : Views.ViewGroup
	{
		public FrameLayout(Context context) : base(context)
		{
		}
	}
}
