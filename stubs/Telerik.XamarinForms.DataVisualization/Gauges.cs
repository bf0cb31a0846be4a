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
		Start,
		Center,
		End
	}

	public enum GaugeBarIndicatorCap
	{
		Flat,
		Oval,
		ConcaveOval
	}

	[ContentProperty(nameof(Indicators))]
	public class RadHorizontalGauge : View
	{
		public static readonly BindableProperty AxisProperty =
			BindableProperty.Create(nameof(Axis), typeof(GaugeLinearAxis), typeof(RadHorizontalGauge), null,
				propertyChanged: (b, o, n) => { if (n != null) SetInheritedBindingContext((BindableObject)n, b.BindingContext); });

		public RadHorizontalGauge()
		{
			Indicators.CollectionChanged += OnIndicatorsChanged;
		}

		public GaugeLinearAxis Axis
		{
			get => (GaugeLinearAxis)GetValue(AxisProperty);
			set => SetValue(AxisProperty, value);
		}

		public ObservableCollection<GaugeIndicator> Indicators { get; } = new ObservableCollection<GaugeIndicator>();

		/// <summary>
		/// The axis and indicators take the gauge's binding context, as its children.
		/// </summary>
		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();
			if (Axis != null)
			{
				SetInheritedBindingContext(Axis, BindingContext);
			}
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

	public class RadRadialGauge : View
	{
	}

	public class GaugeLinearAxis : BindableObject
	{
		public static readonly BindableProperty MinimumProperty =
			BindableProperty.Create(nameof(Minimum), typeof(double), typeof(GaugeLinearAxis), 0.0);

		public static readonly BindableProperty MaximumProperty =
			BindableProperty.Create(nameof(Maximum), typeof(double), typeof(GaugeLinearAxis), 100.0);

		public static readonly BindableProperty StrokeThicknessProperty =
			BindableProperty.Create(nameof(StrokeThickness), typeof(double), typeof(GaugeLinearAxis), 1.0);

		public static readonly BindableProperty ShowLabelsProperty =
			BindableProperty.Create(nameof(ShowLabels), typeof(bool), typeof(GaugeLinearAxis), true);

		public static readonly BindableProperty TickThicknessProperty =
			BindableProperty.Create(nameof(TickThickness), typeof(double), typeof(GaugeLinearAxis), 1.0);

		public static readonly BindableProperty TickLengthProperty =
			BindableProperty.Create(nameof(TickLength), typeof(double), typeof(GaugeLinearAxis), 5.0);

		public static readonly BindableProperty TextColorProperty =
			BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(GaugeLinearAxis), Color.Default);

		public double Minimum
		{
			get => (double)GetValue(MinimumProperty);
			set => SetValue(MinimumProperty, value);
		}

		public double Maximum
		{
			get => (double)GetValue(MaximumProperty);
			set => SetValue(MaximumProperty, value);
		}

		public double StrokeThickness
		{
			get => (double)GetValue(StrokeThicknessProperty);
			set => SetValue(StrokeThicknessProperty, value);
		}

		public bool ShowLabels
		{
			get => (bool)GetValue(ShowLabelsProperty);
			set => SetValue(ShowLabelsProperty, value);
		}

		public double TickThickness
		{
			get => (double)GetValue(TickThicknessProperty);
			set => SetValue(TickThicknessProperty, value);
		}

		public double TickLength
		{
			get => (double)GetValue(TickLengthProperty);
			set => SetValue(TickLengthProperty, value);
		}

		public Color TextColor
		{
			get => (Color)GetValue(TextColorProperty);
			set => SetValue(TextColorProperty, value);
		}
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
		public static readonly BindableProperty FillProperty =
			BindableProperty.Create(nameof(Fill), typeof(Color), typeof(GaugeBarIndicator), Color.Default);

		public static readonly BindableProperty StartCapProperty =
			BindableProperty.Create(nameof(StartCap), typeof(GaugeBarIndicatorCap), typeof(GaugeBarIndicator), GaugeBarIndicatorCap.Flat);

		public static readonly BindableProperty EndCapProperty =
			BindableProperty.Create(nameof(EndCap), typeof(GaugeBarIndicatorCap), typeof(GaugeBarIndicator), GaugeBarIndicatorCap.Flat);

		public static readonly BindableProperty StartThicknessProperty =
			BindableProperty.Create(nameof(StartThickness), typeof(double), typeof(GaugeBarIndicator), 5.0);

		public static readonly BindableProperty EndThicknessProperty =
			BindableProperty.Create(nameof(EndThickness), typeof(double), typeof(GaugeBarIndicator), 5.0);

		public static readonly BindableProperty PositionProperty =
			BindableProperty.Create(nameof(Position), typeof(GaugeElementPosition), typeof(GaugeBarIndicator), GaugeElementPosition.Center);

		public static readonly BindableProperty IsOffsetRelativeProperty =
			BindableProperty.Create(nameof(IsOffsetRelative), typeof(bool), typeof(GaugeBarIndicator), false);

		public static readonly BindableProperty AnimationSettingsProperty =
			BindableProperty.Create(nameof(AnimationSettings), typeof(AnimationSettings), typeof(GaugeBarIndicator), null);

		public Color Fill
		{
			get => (Color)GetValue(FillProperty);
			set => SetValue(FillProperty, value);
		}

		public GaugeBarIndicatorCap StartCap
		{
			get => (GaugeBarIndicatorCap)GetValue(StartCapProperty);
			set => SetValue(StartCapProperty, value);
		}

		public GaugeBarIndicatorCap EndCap
		{
			get => (GaugeBarIndicatorCap)GetValue(EndCapProperty);
			set => SetValue(EndCapProperty, value);
		}

		public double StartThickness
		{
			get => (double)GetValue(StartThicknessProperty);
			set => SetValue(StartThicknessProperty, value);
		}

		public double EndThickness
		{
			get => (double)GetValue(EndThicknessProperty);
			set => SetValue(EndThicknessProperty, value);
		}

		public GaugeElementPosition Position
		{
			get => (GaugeElementPosition)GetValue(PositionProperty);
			set => SetValue(PositionProperty, value);
		}

		public bool IsOffsetRelative
		{
			get => (bool)GetValue(IsOffsetRelativeProperty);
			set => SetValue(IsOffsetRelativeProperty, value);
		}

		public AnimationSettings AnimationSettings
		{
			get => (AnimationSettings)GetValue(AnimationSettingsProperty);
			set => SetValue(AnimationSettingsProperty, value);
		}

		public ObservableCollection<RadGradientStop> GradientStops { get; } = new ObservableCollection<RadGradientStop>();
	}
}
