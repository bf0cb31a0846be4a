// Stand-in for Telerik.XamarinForms.DataVisualization gauges: the horizontal gauge, its linear
// axis and bar indicators as plain views and objects holding their values (bindings work, nothing
// is drawn).
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Telerik.XamarinForms.Common;
using Xamarin.Forms;

namespace Telerik.XamarinForms.DataVisualization.Gauges
{
	public enum GaugeElementPosition
	{
		/// <summary>
		/// Only End exists in this stub; the library's enum also has Start and Center.
		/// </summary>
		End
	}

	public enum GaugeBarIndicatorCap
	{
		Oval
	}

	[ContentProperty(nameof(Indicators))]
	public class RadHorizontalGauge : View
	{
		public RadHorizontalGauge()
		{
			Indicators.CollectionChanged += OnIndicatorsChanged;
		}

		public GaugeLinearAxis Axis { get; set; }

		public ObservableCollection<GaugeIndicator> Indicators { get; } = new ObservableCollection<GaugeIndicator>();

		/// <summary>
		/// The indicators take the gauge's binding context, as its children.
		/// </summary>
		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();
			foreach (var indicator in Indicators)
			{
				SetInheritedBindingContext(indicator, BindingContext);
			}
		}

		void OnIndicatorsChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (e.NewItems != null)
			{
				foreach (GaugeIndicator indicator in e.NewItems)
				{
					SetInheritedBindingContext(indicator, BindingContext);
				}
			}
		}
	}

	/// <summary>
	/// Empty in this stub, with no axis or indicators, unlike the library's radial gauge.
	/// </summary>
	public class RadRadialGauge : View
	{
	}

	public class GaugeLinearAxis
	{
		public double Minimum { get; set; }

		public double Maximum { get; set; }

		public double StrokeThickness { get; set; }

		public bool ShowLabels { get; set; }

		public double TickThickness { get; set; }

		public double TickLength { get; set; }

		public Color TextColor { get; set; }
	}

	public abstract class GaugeIndicator : BindableObject
	{
		public static readonly BindableProperty ValueProperty =
			BindableProperty.Create(nameof(Value), typeof(double), typeof(GaugeIndicator), 0.0);

		public double Value
		{
			get => (double)GetValue(ValueProperty);
			set => SetValue(ValueProperty, value);
		}
	}

	public class GaugeBarIndicator : GaugeIndicator
	{
		public Color Fill { get; set; }

		public GaugeBarIndicatorCap StartCap { get; set; }

		public GaugeBarIndicatorCap EndCap { get; set; }

		public double StartThickness { get; set; }

		public double EndThickness { get; set; }

		public GaugeElementPosition Position { get; set; }

		public bool IsOffsetRelative { get; set; }

		public AnimationSettings AnimationSettings { get; set; }

		public ObservableCollection<RadGradientStop> GradientStops { get; } = new ObservableCollection<RadGradientStop>();
	}
}
