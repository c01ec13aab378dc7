/*
 * Tracks the running session of the chart's intraday bars and plots the prior session's last
 * close, the session's open, its high and low so far, and seven retracement levels of that
 * high-low range. The fields sessionStartBar, priorClose, currentOpen, currentHigh and currentLow
 * carry the session across calls to OnBarUpdate: the first bar of each session resets them, and
 * each later bar widens the high and low before the plots are rewritten. OnStateChange adds the
 * plots in a fixed order, and the SetPlot loops, the Values writes and the property getters all
 * rely on that order: 0 prior close, 1 open, 2 high, 3 low, 4 to 10 retracements.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Tools;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;
#endregion

/// <summary>
/// The enum has one member, so CalcMode can only take Intraday_Data.
/// </summary>
public enum QUARANOCalcModeFCD { Intraday_Data }

namespace NinjaTrader.NinjaScript.Indicators
{
	/// <summary>
	/// The prior day's close and the current day's open, high and low, with seven Fibonacci
	/// retracements of the current day's range, all from the chart's own intraday bars. The high,
	/// low and retracements move as the session makes new extremes.
	/// </summary>
	[TypeConverter("NinjaTrader.NinjaScript.Indicators.mamaFibsFromCurrentDayTypeConverter")]
	public class QUARANOFibsFromCurrentDay : Indicator
	{
		/// <summary>
		/// -1 until the first session start is seen; afterwards the bar index of the current
		/// session's first bar, which also names that session's gap region.
		/// </summary>
		private int		sessionStartBar = -1;
		/// <summary>
		/// Close of the bar just before the current session's first bar; it stays 0 when the
		/// chart's first bar opens the session.
		/// </summary>
		private double	priorClose;
		private double	currentOpen;
		/// <summary>
		/// Running extremes of the session so far, seeded from its first bar.
		/// </summary>
		private double	currentHigh;
		private double	currentLow;

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description				= @"Prior close, current day's open, high and low and Fibonacci retracements of the current day's range.";
				Name					= "QUARANOFibsFromCurrentDay";
				Calculate				= Calculate.OnBarClose;
				IsOverlay				= true;
				CalcMode				= QUARANOCalcModeFCD.Intraday_Data;
				// Ratios are percents of the day's range, so 11.4 places a level 0.114 of the
				// range above the low.
				FibRetracementRatio1	= 11.4;
				FibRetracementRatio2	= 23.6;
				FibRetracementRatio3	= 38.2;
				FibRetracementRatio4	= 50;
				FibRetracementRatio5	= 61.8;
				FibRetracementRatio6	= 76.4;
				FibRetracementRatio7	= 88.8;
				ShowPriorClose			= true;
				ShowCurrentOpen			= true;
				ShowCurrentHighLow		= true;
				ShowFibRetracements		= true;
				ShowGap					= true;
				ShowLabels				= true;
				PriorCloseBrush			= Brushes.Yellow;
				CurrentOpenBrush		= Brushes.Yellow;
				CurrentHighBrush		= Brushes.Lime;
				CurrentLowBrush			= Brushes.Red;
				RetracementBrush		= Brushes.DodgerBlue;
				// Dash0 and Plot0 style the prior close, Dash1 and Plot1 the open, high and low
				// together, Dash2 and Plot2 all seven retracements.
				Dash0Style				= DashStyleHelper.Dot;
				Plot0Width				= 2;
				Dash1Style				= DashStyleHelper.Solid;
				Plot1Width				= 2;
				Dash2Style				= DashStyleHelper.Dash;
				Plot2Width				= 1;
				GapBrushS				= Brushes.Gray;
				GapOpacity				= 30;
				LabelFontSize			= 10;
				ShiftLabelOffset		= 5;

				// The order of these AddPlot calls fixes the plot indices that Configure,
				// OnBarUpdate and the series properties use.
				AddPlot(Brushes.Yellow, "PriorClose");
				AddPlot(Brushes.Yellow, "CurrentOpen");
				AddPlot(Brushes.Lime, "CurrentHigh");
				AddPlot(Brushes.Red, "CurrentLow");
				// Seven retracement plots take indices 4 to 10, one per FibRetracementRatio in
				// order.
				for (int i = 1; i <= 7; i++)
					AddPlot(Brushes.DodgerBlue, "Retracement" + i);
			}
			else if (State == State.Configure)
			{
				// A switched-off level keeps its values but draws in Transparent.
				SetPlot(0, ShowPriorClose, PriorCloseBrush, Dash0Style, Plot0Width);
				SetPlot(1, ShowCurrentOpen, CurrentOpenBrush, Dash1Style, Plot1Width);
				// High and low share one switch and one dash style and width; only their brushes
				// differ.
				SetPlot(2, ShowCurrentHighLow, CurrentHighBrush, Dash1Style, Plot1Width);
				SetPlot(3, ShowCurrentHighLow, CurrentLowBrush, Dash1Style, Plot1Width);
				for (int i = 4; i <= 10; i++)
					SetPlot(i, ShowFibRetracements, RetracementBrush, Dash2Style, Plot2Width);
			}
		}

		/// <summary>
		/// Each bar first restarts the session if needed, then extends the extremes, writes the
		/// levels, draws the gap fill and, near the last bar, places the labels.
		/// </summary>
		protected override void OnBarUpdate()
		{
			// The check on the bar number keeps a tick-by-tick first bar from starting the day again.
			if (Bars.IsFirstBarOfSession && CurrentBar != sessionStartBar)
			{
				// On bar 0 there is no Close[1] to read, so priorClose keeps its current value and
				// hasPriorClose below stays false.
				if (CurrentBar > 0)
					priorClose = Close[1];
				sessionStartBar	= CurrentBar;
				// The open is fixed at the session's first bar, while high and low keep moving.
				currentOpen		= Open[0];
				currentHigh		= High[0];
				currentLow		= Low[0];
			}
			// Bars before the first full session have no day open to measure from.
			if (sessionStartBar < 0)
				return;
			// On the session's first bar these repeat the seeded values; later bars only widen the
			// range.
			currentHigh	= Math.Max(currentHigh, High[0]);
			currentLow	= Math.Min(currentLow, Low[0]);

			// A session that began on bar 0 has no earlier close, so the PriorClose plot, its
			// label and the gap fill are skipped for it.
			bool hasPriorClose = sessionStartBar > 0;
			if (hasPriorClose)
				PriorClose[0] = priorClose;
			CurrentOpen[0]	= currentOpen;
			CurrentHigh[0]	= currentHigh;
			CurrentLow[0]	= currentLow;
			// Position i in this array maps to plot 4 + i.
			double[] ratios = { FibRetracementRatio1, FibRetracementRatio2, FibRetracementRatio3, FibRetracementRatio4, FibRetracementRatio5, FibRetracementRatio6, FibRetracementRatio7 };
			for (int i = 0; i < ratios.Length; i++)
				Values[4 + i][0] = currentLow + ratios[i] / 100 * (currentHigh - currentLow);

			// The tag is fixed per session, so each bar redraws the same region, now starting
			// CurrentBar - sessionStartBar bars back, and the fill between PriorClose and
			// CurrentOpen grows with the session.
			if (ShowGap && hasPriorClose)
				Draw.Region(this, "Gap" + sessionStartBar, CurrentBar - sessionStartBar, 0, PriorClose, CurrentOpen, null, GapBrushS, GapOpacity);

			// Labels follow the last bar only, so the history draws none.
			if (!ShowLabels || CurrentBar < Bars.Count - 2)
				return;
			// The prior close label also needs a prior close to exist.
			if (ShowPriorClose && hasPriorClose)
				Label(0, "Prior Close");
			if (ShowCurrentOpen)
				Label(1, "Open");
			if (ShowCurrentHighLow)
			{
				Label(2, "High");
				Label(3, "Low");
			}
			if (ShowFibRetracements)
				for (int i = 0; i < ratios.Length; i++)
					Label(4 + i, ratios[i] + "%");
		}

		/// <summary>
		/// Builds a tag from the plot index, so each plot has one tag that later calls reuse, and
		/// passes the offset and an Arial font of LabelFontSize.
		/// </summary>
		private void Label(int plot, string text)
		{
			LabelPlot("Label" + plot, text, plot, ShiftLabelOffset, new SimpleFont("Arial", LabelFontSize));
		}

		#region Properties
		[NinjaScriptProperty]
		[Display(Name="CalcMode", Description="Source of the current day's prices", Order=1, GroupName="Parameters")]
		public QUARANOCalcModeFCD CalcMode
		{ get; set; }

		/// <summary>
		/// The lower bound 0 lets that level sit on the day's low.
		/// </summary>
		[Range(0, double.MaxValue), NinjaScriptProperty]
		[Display(Name="FibRetracementRatio1", Description="Retracement in percent of the day's range", Order=2, GroupName="Parameters")]
		public double FibRetracementRatio1
		{ get; set; }

		[Range(0, double.MaxValue), NinjaScriptProperty]
		[Display(Name="FibRetracementRatio2", Description="Retracement in percent of the day's range", Order=3, GroupName="Parameters")]
		public double FibRetracementRatio2
		{ get; set; }

		[Range(0, double.MaxValue), NinjaScriptProperty]
		[Display(Name="FibRetracementRatio3", Description="Retracement in percent of the day's range", Order=4, GroupName="Parameters")]
		public double FibRetracementRatio3
		{ get; set; }

		[Range(0, double.MaxValue), NinjaScriptProperty]
		[Display(Name="FibRetracementRatio4", Description="Retracement in percent of the day's range", Order=5, GroupName="Parameters")]
		public double FibRetracementRatio4
		{ get; set; }

		[Range(0, double.MaxValue), NinjaScriptProperty]
		[Display(Name="FibRetracementRatio5", Description="Retracement in percent of the day's range", Order=6, GroupName="Parameters")]
		public double FibRetracementRatio5
		{ get; set; }

		[Range(0, double.MaxValue), NinjaScriptProperty]
		[Display(Name="FibRetracementRatio6", Description="Retracement in percent of the day's range", Order=7, GroupName="Parameters")]
		public double FibRetracementRatio6
		{ get; set; }

		[Range(0, double.MaxValue), NinjaScriptProperty]
		[Display(Name="FibRetracementRatio7", Description="Retracement in percent of the day's range", Order=8, GroupName="Parameters")]
		public double FibRetracementRatio7
		{ get; set; }

		/// <summary>
		/// RefreshProperties.All makes the property grid reload all properties when this value
		/// changes.
		/// </summary>
		[RefreshProperties(RefreshProperties.All)]
		[Display(Name="ShowPriorClose", Order=1, GroupName="Display")]
		public bool ShowPriorClose
		{ get; set; }

		[RefreshProperties(RefreshProperties.All)]
		[Display(Name="ShowCurrentOpen", Order=2, GroupName="Display")]
		public bool ShowCurrentOpen
		{ get; set; }

		[RefreshProperties(RefreshProperties.All)]
		[Display(Name="ShowCurrentHighLow", Order=3, GroupName="Display")]
		public bool ShowCurrentHighLow
		{ get; set; }

		[RefreshProperties(RefreshProperties.All)]
		[Display(Name="ShowFibRetracements", Order=4, GroupName="Display")]
		public bool ShowFibRetracements
		{ get; set; }

		[RefreshProperties(RefreshProperties.All)]
		[Display(Name="ShowGap", Description="Fill between the prior close and the current open", Order=5, GroupName="Display")]
		public bool ShowGap
		{ get; set; }

		[RefreshProperties(RefreshProperties.All)]
		[Display(Name="ShowLabels", Order=6, GroupName="Display")]
		public bool ShowLabels
		{ get; set; }

		[XmlIgnore]
		[Display(Name="PriorCloseBrush", Order=1, GroupName="Lines")]
		public Brush PriorCloseBrush
		{ get; set; }

		/// <summary>
		/// Carries PriorCloseBrush through XML saving as a string, since the Brush property is
		/// marked XmlIgnore; the other Serializable properties below do the same for their brushes.
		/// </summary>
		[Browsable(false)]
		public string PriorCloseBrushSerializable
		{
			get { return Serialize.BrushToString(PriorCloseBrush); }
			set { PriorCloseBrush = Serialize.StringToBrush(value); }
		}

		[Display(Name="Dash0Style", Description="Dash style of the prior close", Order=2, GroupName="Lines")]
		public DashStyleHelper Dash0Style
		{ get; set; }

		[Range(1, int.MaxValue)]
		[Display(Name="Plot0Width", Description="Width of the prior close", Order=3, GroupName="Lines")]
		public int Plot0Width
		{ get; set; }

		[XmlIgnore]
		[Display(Name="CurrentOpenBrush", Order=4, GroupName="Lines")]
		public Brush CurrentOpenBrush
		{ get; set; }

		[Browsable(false)]
		public string CurrentOpenBrushSerializable
		{
			get { return Serialize.BrushToString(CurrentOpenBrush); }
			set { CurrentOpenBrush = Serialize.StringToBrush(value); }
		}

		[XmlIgnore]
		[Display(Name="CurrentHighBrush", Order=5, GroupName="Lines")]
		public Brush CurrentHighBrush
		{ get; set; }

		[Browsable(false)]
		public string CurrentHighBrushSerializable
		{
			get { return Serialize.BrushToString(CurrentHighBrush); }
			set { CurrentHighBrush = Serialize.StringToBrush(value); }
		}

		[XmlIgnore]
		[Display(Name="CurrentLowBrush", Order=6, GroupName="Lines")]
		public Brush CurrentLowBrush
		{ get; set; }

		[Browsable(false)]
		public string CurrentLowBrushSerializable
		{
			get { return Serialize.BrushToString(CurrentLowBrush); }
			set { CurrentLowBrush = Serialize.StringToBrush(value); }
		}

		[Display(Name="Dash1Style", Description="Dash style of the current open, high and low", Order=7, GroupName="Lines")]
		public DashStyleHelper Dash1Style
		{ get; set; }

		[Range(1, int.MaxValue)]
		[Display(Name="Plot1Width", Description="Width of the current open, high and low", Order=8, GroupName="Lines")]
		public int Plot1Width
		{ get; set; }

		[XmlIgnore]
		[Display(Name="RetracementBrush", Order=9, GroupName="Lines")]
		public Brush RetracementBrush
		{ get; set; }

		[Browsable(false)]
		public string RetracementBrushSerializable
		{
			get { return Serialize.BrushToString(RetracementBrush); }
			set { RetracementBrush = Serialize.StringToBrush(value); }
		}

		[Display(Name="Dash2Style", Description="Dash style of the retracements", Order=10, GroupName="Lines")]
		public DashStyleHelper Dash2Style
		{ get; set; }

		[Range(1, int.MaxValue)]
		[Display(Name="Plot2Width", Description="Width of the retracements", Order=11, GroupName="Lines")]
		public int Plot2Width
		{ get; set; }

		[XmlIgnore]
		[Display(Name="GapBrushS", Description="Fill between the prior close and the current open", Order=12, GroupName="Lines")]
		public Brush GapBrushS
		{ get; set; }

		[Browsable(false)]
		public string GapBrushSSerializable
		{
			get { return Serialize.BrushToString(GapBrushS); }
			set { GapBrushS = Serialize.StringToBrush(value); }
		}

		/// <summary>
		/// Passed to Draw.Region as the opacity of the gap fill.
		/// </summary>
		[Range(0, 100)]
		[Display(Name="GapOpacity", Description="Opacity of the gap fill in percent", Order=13, GroupName="Lines")]
		public int GapOpacity
		{ get; set; }

		[Range(1, int.MaxValue)]
		[Display(Name="LabelFontSize", Order=1, GroupName="Labels")]
		public int LabelFontSize
		{ get; set; }

		/// <summary>
		/// Passed as the offset of every LabelPlot call.
		/// </summary>
		[Range(0, int.MaxValue)]
		[Display(Name="ShiftLabelOffset", Description="Bars the labels sit right of the last bar", Order=2, GroupName="Labels")]
		public int ShiftLabelOffset
		{ get; set; }

		/// <summary>
		/// Reads plot 0; each getter's index must follow the AddPlot order.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public Series<double> PriorClose
		{
			get { return Values[0]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> CurrentOpen
		{
			get { return Values[1]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> CurrentHigh
		{
			get { return Values[2]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> CurrentLow
		{
			get { return Values[3]; }
		}
		#endregion
	}
}
