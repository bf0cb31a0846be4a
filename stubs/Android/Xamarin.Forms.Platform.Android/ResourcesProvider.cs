// Stand-in for Xamarin.Forms.Platform.Android's ResourcesProvider (the ISystemResourcesProvider that Forms.Init
// registers): the system resources behind Device.Styles, Label styles sized as Android's text appearances.
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
	internal class ResourcesProvider : ISystemResourcesProvider
	{
		ResourceDictionary _dictionary;

		public IResourceDictionary GetSystemResources()
		{
			if (_dictionary != null)
				return _dictionary;
			_dictionary = new ResourceDictionary
			{
				[Device.Styles.TitleStyleKey] = LabelStyle(24),
				[Device.Styles.SubtitleStyleKey] = LabelStyle(16),
				[Device.Styles.BodyStyleKey] = LabelStyle(14),
				[Device.Styles.CaptionStyleKey] = LabelStyle(12),
				[Device.Styles.ListItemTextStyleKey] = LabelStyle(16),
				[Device.Styles.ListItemDetailTextStyleKey] = LabelStyle(14),
			};
			return _dictionary;
		}

		static Style LabelStyle(double fontSize)
		{
			var style = new Style(typeof(Label));
			style.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = fontSize });
			return style;
		}
	}

	/// <summary>Stand-in for the phone's screen metrics as Forms.Init reads them (1080 x 2340 px at density 2.75).</summary>
	internal class AndroidDeviceInfo : DeviceInfo
	{
		public const double Density = 2.75;

		public override Size PixelScreenSize => new Size(1080, 2340);

		public override Size ScaledScreenSize => new Size(1080 / Density, 2340 / Density);

		public override double ScalingFactor => Density;
	}
}
