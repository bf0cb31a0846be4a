using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Effects
{
	/// <summary>
	/// Container Effect that can be attach to any VisualElement to render a shadow.
	/// </summary>
	public class ButtonShadowEffect : RoutingEffect
	{
		/// <summary>
		/// The effect id must match the id the platform effect registers, or no shadow is drawn.
		/// </summary>
		public ButtonShadowEffect() : base("DRAREBEX.ButtonShadowEffect")
		{
		}

		public float Radius
		{
			get;
			set;
		}

		public Color	Color
		{
			get;
			set;
		}

		public float	DistanceX
		{
			get;
			set;
		}

		public float	DistanceY
		{
			get;
			set;
		}
	}
}
