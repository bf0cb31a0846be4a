namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Droid {
	
	
	/// <summary>
	///  Helper class that wraps R fields as properties.
	/// </summary>
	public partial class Resource {
		public partial class Styleable {
			
			private Styleable() {
			}
		}
		
		public class Xml {
			
			public const int chart_palettes_dark_selected = 2131820544;
			
			public const int chart_palettes_default_dark = 2131820545;
			
			public const int chart_palettes_default_light = 2131820546;
			
			public const int chart_palettes_light_selected = 2131820547;
			
			public const int file_paths = 2131820548;
			
			public const int FrameRenderValue = 2131820549;
			
			public const int image_share_filepaths = 2131820550;
			
			public const int standalone_badge = 2131820551;
			
			public const int standalone_badge_gravity_bottom_end = 2131820552;
			
			public const int standalone_badge_gravity_bottom_start = 2131820553;
			
			public const int standalone_badge_gravity_top_start = 2131820554;
			
			public const int standalone_badge_offset = 2131820555;
			
			public const int xamarin_essentials_fileprovider_file_paths = 2131820556;
			
			static Xml() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Xml() {
			}
		}
	}
}
#pragma warning restore 1591
