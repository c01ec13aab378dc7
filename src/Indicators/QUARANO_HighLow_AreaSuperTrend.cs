/*
 * Computes Ichimoku lines on the Input series and fills the cloud between its two spans.
 * OnBarUpdate writes the Tenkan and Kijun as midpoints of the highest and lowest input over their
 * periods, and places the current input ChikouShift bars back as the Chikou. Once SenkouShift bars
 * exist, it builds both spans from values SenkouShift bars earlier. The cloud is drawn as one
 * region per run of a single colour, tracked by kumoStart and kumoUp. DataLoaded resets kumoStart,
 * so a reload starts a fresh run.
 */
#region Using declarations
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Gui;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;
#endregion

namespace NinjaTrader.NinjaScript.Indicators
{
	/// <summary>
	/// The Ichimoku construction on Input. The cloud (Kumo) between the two Senkou spans is the
	/// high/low area: with a Tenkan and Kijun of 1 bar, Senkou A follows the input and Senkou B is
	/// the middle of the last SenkouBPeriod bars.
	/// </summary>
	[TypeConverter("NinjaTrader.NinjaScript.Indicators.mamaIchimokuKinkoHyoTypeConverter")]
	public class QUARANO_HighLow_AreaSuperTrend : Indicator
	{
		// First bar of the cloud segment being drawn, and whether that segment is the up colour.
		private int		kumoStart;
		/// <summary>
		/// A kumoStart below zero means no run has begun yet.
		/// </summary>
		private bool	kumoUp;

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description					= @"Ichimoku Kinko Hyo on the input; its cloud marks the high/low area.";
				Name						= "QUARANO_HighLow_AreaSuperTrend";
				// Each bar is processed once, after it closes.
				Calculate					= Calculate.OnBarClose;
				IsOverlay					= true;
				DisplayInDataBox			= true;
				DrawOnPricePanel			= true;
				PaintPriceMarkers			= true;
				ScaleJustification			= NinjaTrader.Gui.Chart.ScaleJustification.Right;
				IsSuspendedWhileInactive	= true;
				TenkanPeriod				= 9;
				KijunPeriod					= 26;
				SenkouBPeriod				= 52;
				// Both shifts default to the Kijun's 26 bars.
				SenkouShift					= 26;
				ChikouShift					= 26;
				ShowTenkan					= true;
				ShowKijun					= true;
				ShowSenkouSpans				= true;
				ShowKumoMid					= true;
				ShowChikou					= true;
				ShowKumo					= true;
				SelectRightSideMargin		= false;
				RightSideMargin				= 50;
				TenkanBrush					= Brushes.Red;
				KijunBrush					= Brushes.Blue;
				SenkouABrush				= Brushes.LimeGreen;
				SenkouBBrush				= Brushes.Firebrick;
				KumoMidBrush				= Brushes.Gray;
				ChikouBrush					= Brushes.DarkViolet;
				KumoBrushUpS				= Brushes.LimeGreen;
				KumoBrushDownS				= Brushes.Red;
				KumoOpacity					= 30;
				Dash0Style = Dash1Style = Dash2Style = Dash3Style = Dash5Style = DashStyleHelper.Solid;
				Dash4Style					= DashStyleHelper.Dash;
				Plot0Width = Plot1Width = Plot2Width = Plot3Width = Plot4Width = Plot5Width = 1;
				// The order of these calls fixes the Values indices: 0 is the Tenkan, 1 the Kijun,
				// 2 and 3 the spans, 4 the cloud midline and 5 the Chikou. Configure later
				// replaces these brushes with the chosen ones.
				AddPlot(Brushes.Red, "Tenkan");
				AddPlot(Brushes.Blue, "Kijun");
				AddPlot(Brushes.LimeGreen, "SenkouA");
				AddPlot(Brushes.Firebrick, "SenkouB");
				AddPlot(Brushes.Gray, "KumoMid");
				AddPlot(Brushes.DarkViolet, "Chikou");
			}
			else if (State == State.Configure)
			{
				// A part that is switched off is still calculated, since callers read the spans;
				// it is only drawn transparent.
				SetPlot(0, ShowTenkan, TenkanBrush, Dash0Style, Plot0Width);
				SetPlot(1, ShowKijun, KijunBrush, Dash1Style, Plot1Width);
				// One switch covers both span lines. The fill between them has its own switch,
				// ShowKumo.
				SetPlot(2, ShowSenkouSpans, SenkouABrush, Dash2Style, Plot2Width);
				SetPlot(3, ShowSenkouSpans, SenkouBBrush, Dash3Style, Plot3Width);
				SetPlot(4, ShowKumoMid, KumoMidBrush, Dash4Style, Plot4Width);
				SetPlot(5, ShowChikou, ChikouBrush, Dash5Style, Plot5Width);
			}
			else if (State == State.DataLoaded)
				kumoStart = -1;
			else if (State == State.Historical)
			{
				// There is a chart only when the indicator is shown on one.
				if (SelectRightSideMargin && ChartControl != null)
					ChartControl.Properties.BarMarginRight = RightSideMargin;
			}
		}

		protected override void OnBarUpdate()
		{
			// Midpoint of the highest and lowest input over TenkanPeriod bars. If the last 9
			// inputs range from 95 to 105, it is 100; a period of 1 makes it the input itself.
			Values[0][0] = (MAX(Input, TenkanPeriod)[0] + MIN(Input, TenkanPeriod)[0]) / 2;
			// Same construction over KijunPeriod bars.
			Values[1][0] = (MAX(Input, KijunPeriod)[0] + MIN(Input, KijunPeriod)[0]) / 2;

			// Chikou is the current input drawn ChikouShift bars back.
			if (CurrentBar >= ChikouShift)
				Values[5][ChikouShift] = Input[0];

			// Both spans read values SenkouShift bars back, and those exist only from bar
			// SenkouShift on. Earlier bars get no span, midline or cloud.
			if (CurrentBar < SenkouShift)
				return;
			// Span A averages the Tenkan and Kijun from SenkouShift bars ago, so it trails the
			// current bar by that many bars.
			SenkouSpanA[0]	= (Values[0][SenkouShift] + Values[1][SenkouShift]) / 2;
			// MAX and MIN over SenkouBPeriod are read at the shifted bar. With the defaults, this
			// is the middle of the 52 inputs ending 26 bars ago.
			SenkouSpanB[0]	= (MAX(Input, SenkouBPeriod)[SenkouShift] + MIN(Input, SenkouBPeriod)[SenkouShift]) / 2;
			// Example: spans of 102 and 98 give a midline of 100.
			Values[4][0]	= (SenkouSpanA[0] + SenkouSpanB[0]) / 2;

			// With the fill off, kumoStart and kumoUp keep their last values.
			if (!ShowKumo)
				return;
			// Each stretch of one colour is its own region, redrawn under its tag as it grows. A
			// new stretch starts on the bar before the flip so that it joins the previous one.
			bool up = SenkouSpanA[0] >= SenkouSpanB[0];
			// Equal spans count as up. Example: the cloud is up through bar 100 and turns down at
			// bar 101. kumoStart becomes 100, and region Kumo100 is drawn in the down colour from
			// 1 bar ago to now, sharing bar 100 with the up run.
			if (kumoStart < 0 || up != kumoUp)
			{
				// The very first run starts on the current bar, since there is no earlier run for
				// it to join.
				kumoStart	= kumoStart < 0 ? CurrentBar : CurrentBar - 1;
				kumoUp		= up;
			}
			// No outline brush is given. The tag keeps each run apart from earlier runs, while a
			// growing run's region is replaced on every bar.
			Draw.Region(this, "Kumo" + kumoStart, CurrentBar - kumoStart, 0, SenkouSpanA, SenkouSpanB, null, up ? KumoBrushUpS : KumoBrushDownS, KumoOpacity);
		}

		#region Properties
		/// <summary>
		/// Periods start at 1, so MAX and MIN always cover at least the current bar.
		/// </summary>
		[Range(1, int.MaxValue), NinjaScriptProperty]
		[Display(Name="TenkanPeriod", Description="Bars of the Tenkan (conversion line)", Order=1, GroupName="Parameters")]
		public int TenkanPeriod
		{ get; set; }

		[Range(1, int.MaxValue), NinjaScriptProperty]
		[Display(Name="KijunPeriod", Description="Bars of the Kijun (base line)", Order=2, GroupName="Parameters")]
		public int KijunPeriod
		{ get; set; }

		[Range(1, int.MaxValue), NinjaScriptProperty]
		[Display(Name="SenkouBPeriod", Description="Bars of Senkou span B, the slow edge of the cloud", Order=3, GroupName="Parameters")]
		public int SenkouBPeriod
		{ get; set; }

		/// <summary>
		/// A shift of zero is allowed: the spans then use the current Tenkan and Kijun, and the
		/// Chikou lands on the current bar.
		/// </summary>
		[Range(0, int.MaxValue), NinjaScriptProperty]
		[Display(Name="SenkouShift", Description="Bars the Senkou spans lag", Order=4, GroupName="Parameters")]
		public int SenkouShift
		{ get; set; }

		[Range(0, int.MaxValue), NinjaScriptProperty]
		[Display(Name="ChikouShift", Description="Bars back the Chikou (lagging line) is drawn", Order=5, GroupName="Parameters")]
		public int ChikouShift
		{ get; set; }

		[RefreshProperties(RefreshProperties.All)]
		[Display(Name="ShowTenkan", Order=1, GroupName="Tenkan")]
		public bool ShowTenkan
		{ get; set; }

		/// <summary>
		/// The brush is kept out of XML serialization, and the hidden string property after it
		/// carries the brush through Serialize instead. Every brush below uses the same pair.
		/// </summary>
		[XmlIgnore]
		[Display(Name="TenkanBrush", Order=2, GroupName="Tenkan")]
		public Brush TenkanBrush
		{ get; set; }

		[Browsable(false)]
		public string TenkanBrushSerializable
		{
			get { return Serialize.BrushToString(TenkanBrush); }
			set { TenkanBrush = Serialize.StringToBrush(value); }
		}

		[Display(Name="Dash0Style", Order=3, GroupName="Tenkan")]
		public DashStyleHelper Dash0Style
		{ get; set; }

		[Range(1, int.MaxValue)]
		[Display(Name="Plot0Width", Order=4, GroupName="Tenkan")]
		public int Plot0Width
		{ get; set; }

		[RefreshProperties(RefreshProperties.All)]
		[Display(Name="ShowKijun", Order=1, GroupName="Kijun")]
		public bool ShowKijun
		{ get; set; }

		[XmlIgnore]
		[Display(Name="KijunBrush", Order=2, GroupName="Kijun")]
		public Brush KijunBrush
		{ get; set; }

		[Browsable(false)]
		public string KijunBrushSerializable
		{
			get { return Serialize.BrushToString(KijunBrush); }
			set { KijunBrush = Serialize.StringToBrush(value); }
		}

		[Display(Name="Dash1Style", Order=3, GroupName="Kijun")]
		public DashStyleHelper Dash1Style
		{ get; set; }

		[Range(1, int.MaxValue)]
		[Display(Name="Plot1Width", Order=4, GroupName="Kijun")]
		public int Plot1Width
		{ get; set; }

		[RefreshProperties(RefreshProperties.All)]
		[Display(Name="ShowSenkouSpans", Order=1, GroupName="Senkou spans")]
		public bool ShowSenkouSpans
		{ get; set; }

		[XmlIgnore]
		[Display(Name="SenkouABrush", Order=2, GroupName="Senkou spans")]
		public Brush SenkouABrush
		{ get; set; }

		[Browsable(false)]
		public string SenkouABrushSerializable
		{
			get { return Serialize.BrushToString(SenkouABrush); }
			set { SenkouABrush = Serialize.StringToBrush(value); }
		}

		[Display(Name="Dash2Style", Order=3, GroupName="Senkou spans")]
		public DashStyleHelper Dash2Style
		{ get; set; }

		[Range(1, int.MaxValue)]
		[Display(Name="Plot2Width", Order=4, GroupName="Senkou spans")]
		public int Plot2Width
		{ get; set; }

		[XmlIgnore]
		[Display(Name="SenkouBBrush", Order=5, GroupName="Senkou spans")]
		public Brush SenkouBBrush
		{ get; set; }

		[Browsable(false)]
		public string SenkouBBrushSerializable
		{
			get { return Serialize.BrushToString(SenkouBBrush); }
			set { SenkouBBrush = Serialize.StringToBrush(value); }
		}

		[Display(Name="Dash3Style", Order=6, GroupName="Senkou spans")]
		public DashStyleHelper Dash3Style
		{ get; set; }

		[Range(1, int.MaxValue)]
		[Display(Name="Plot3Width", Order=7, GroupName="Senkou spans")]
		public int Plot3Width
		{ get; set; }

		[RefreshProperties(RefreshProperties.All)]
		[Display(Name="ShowKumoMid", Order=1, GroupName="Kumo midline")]
		public bool ShowKumoMid
		{ get; set; }

		[XmlIgnore]
		[Display(Name="KumoMidBrush", Order=2, GroupName="Kumo midline")]
		public Brush KumoMidBrush
		{ get; set; }

		[Browsable(false)]
		public string KumoMidBrushSerializable
		{
			get { return Serialize.BrushToString(KumoMidBrush); }
			set { KumoMidBrush = Serialize.StringToBrush(value); }
		}

		[Display(Name="Dash4Style", Order=3, GroupName="Kumo midline")]
		public DashStyleHelper Dash4Style
		{ get; set; }

		[Range(1, int.MaxValue)]
		[Display(Name="Plot4Width", Order=4, GroupName="Kumo midline")]
		public int Plot4Width
		{ get; set; }

		[RefreshProperties(RefreshProperties.All)]
		[Display(Name="ShowChikou", Order=1, GroupName="Chikou")]
		public bool ShowChikou
		{ get; set; }

		[XmlIgnore]
		[Display(Name="ChikouBrush", Order=2, GroupName="Chikou")]
		public Brush ChikouBrush
		{ get; set; }

		[Browsable(false)]
		public string ChikouBrushSerializable
		{
			get { return Serialize.BrushToString(ChikouBrush); }
			set { ChikouBrush = Serialize.StringToBrush(value); }
		}

		[Display(Name="Dash5Style", Order=3, GroupName="Chikou")]
		public DashStyleHelper Dash5Style
		{ get; set; }

		[Range(1, int.MaxValue)]
		[Display(Name="Plot5Width", Order=4, GroupName="Chikou")]
		public int Plot5Width
		{ get; set; }

		/// <summary>
		/// Only this switch controls the fill. ShowSenkouSpans hides the span lines but leaves the
		/// cloud.
		/// </summary>
		[RefreshProperties(RefreshProperties.All)]
		[Display(Name="ShowKumo", Description="Fill the cloud between the Senkou spans", Order=1, GroupName="Kumo")]
		public bool ShowKumo
		{ get; set; }

		/// <summary>
		/// Chosen per run by the span comparison in OnBarUpdate.
		/// </summary>
		[XmlIgnore]
		[Display(Name="KumoBrushUpS", Description="Cloud where Senkou A is at or above Senkou B", Order=2, GroupName="Kumo")]
		public Brush KumoBrushUpS
		{ get; set; }

		[Browsable(false)]
		public string KumoBrushUpSSerializable
		{
			get { return Serialize.BrushToString(KumoBrushUpS); }
			set { KumoBrushUpS = Serialize.StringToBrush(value); }
		}

		[XmlIgnore]
		[Display(Name="KumoBrushDownS", Description="Cloud where Senkou A is below Senkou B", Order=3, GroupName="Kumo")]
		public Brush KumoBrushDownS
		{ get; set; }

		[Browsable(false)]
		public string KumoBrushDownSSerializable
		{
			get { return Serialize.BrushToString(KumoBrushDownS); }
			set { KumoBrushDownS = Serialize.StringToBrush(value); }
		}

		[Range(0, 100)]
		[Display(Name="KumoOpacity", Order=4, GroupName="Kumo")]
		public int KumoOpacity
		{ get; set; }

		/// <summary>
		/// Applied once, at State.Historical, to the chart's BarMarginRight, and only when a chart
		/// is present.
		/// </summary>
		[RefreshProperties(RefreshProperties.All)]
		[Display(Name="SelectRightSideMargin", Description="Set the chart's right margin", Order=1, GroupName="Chart")]
		public bool SelectRightSideMargin
		{ get; set; }

		[Range(0, int.MaxValue)]
		[Display(Name="RightSideMargin", Description="Right margin of the chart in pixels", Order=2, GroupName="Chart")]
		public int RightSideMargin
		{ get; set; }

		/// <summary>
		/// Exposed for other scripts and hidden from the grid and from serialization. The cloud is
		/// filled between this series and SenkouSpanB.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public Series<double> SenkouSpanA
		{
			get { return Values[2]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> SenkouSpanB
		{
			get { return Values[3]; }
		}
		#endregion
	}
}
