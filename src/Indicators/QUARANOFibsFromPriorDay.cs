/*
 * Plots the prior day's open, high, low and close, five retracements inside its range and five
 * expansions each way, measured up from the low and down from the high. For Trading_Hours,
 * OnBarUpdate follows each session of the chart's bars in the session fields and, when the next
 * session starts, copies them into the prior fields, but only for a session watched from its first
 * bar. For Daily_Bars, Configure adds a one-day series and each chart bar reads the prior levels
 * from it instead, while the session fields still mark where each session starts. The plot indices
 * run 0 to 3 for the four prices, 4 to 8 for retracements, 9 to 13 for upward and 14 to 18 for
 * downward expansions, and the SetPlot loops, Values writes and getters all depend on that order.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Tools;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;
#endregion

/// <summary>
/// Read in Configure, where Daily_Bars adds the one-day series; Trading_Hours adds nothing.
/// </summary>
public enum QUARANOSessionTypeFPD { Trading_Hours, Daily_Bars }
/// <summary>
/// Has one member, so CalcMode can only take Intraday_Data.
/// </summary>
public enum QUARANOCalcModeFPD { Intraday_Data }

namespace NinjaTrader.NinjaScript.Indicators
{
	/// <summary>
	/// The prior day's open, high, low and close with five Fibonacci retracements of its range and
	/// five expansions each way beyond it. Trading_Hours takes the prior day from the chart's own
	/// session bars; Daily_Bars from a daily bar series the indicator adds.
	/// </summary>
	[TypeConverter("NinjaTrader.NinjaScript.Indicators.mamaFibsFromPriorDayTypeConverter")]
	public class QUARANOFibsFromPriorDay : Indicator
	{
		/// <summary>
		/// -1 until a session start is seen; then the first bar of the session in progress, also
		/// used as the tag suffix and left edge of its range fill.
		/// </summary>
		private int		sessionStartBar = -1;
		/// <summary>
		/// Set at the second session start the code sees, so the copied values cover one session
		/// from its first bar to its last.
		/// </summary>
		private bool	hasPrior;
		/// <summary>
		/// Levels of the last finished day; in Daily_Bars they are overwritten from the day series
		/// on every chart bar.
		/// </summary>
		private double	priorOpen, priorHigh, priorLow, priorClose;
		/// <summary>
		/// Running open, extremes and last close of the session in progress.
		/// </summary>
		private double	sessionOpen, sessionHigh, sessionLow, sessionClose;

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description				= @"Prior day's open, high, low and close with Fibonacci retracements and expansions of its range.";
				Name					= "QUARANOFibsFromPriorDay";
				Calculate				= Calculate.OnBarClose;
				IsOverlay				= true;
				SessionType				= QUARANOSessionTypeFPD.Trading_Hours;
				CalcMode				= QUARANOCalcModeFPD.Intraday_Data;
				// All ratios are percents of the prior day's range; retracements measure up from
				// its low.
				FibRetracementRatio1	= 23.6;
				FibRetracementRatio2	= 38.2;
				FibRetracementRatio3	= 50;
				FibRetracementRatio4	= 61.8;
				FibRetracementRatio5	= 78.6;
				// Expansions measure up from the low and down from the high, so 138.2 sits 38.2%
				// of the range beyond each edge.
				FibExpansionRatio1		= 138.2;
				FibExpansionRatio2		= 161.8;
				FibExpansionRatio3		= 200;
				FibExpansionRatio4		= 261.8;
				FibExpansionRatio5		= 300;
				ShowPriorOpen			= true;
				ShowPriorHighLow		= true;
				ShowPriorClose			= true;
				ShowFibRetracements		= true;
				ShowFibExpansions		= true;
				ShowPriorDayRange		= true;
				ShowLabels				= true;
				PriorOpenBrush			= Brushes.LightGreen;
				PriorHighBrush			= Brushes.Green;
				PriorLowBrush			= Brushes.Brown;
				PriorCloseBrush			= Brushes.Yellow;
				// Dash0 and Plot0 style all four prior prices, Dash4 and Plot4 the retracements at
				// plots 4 to 8, Dash9 and Plot9 the expansions at plots 9 to 18.
				Dash0Style				= DashStyleHelper.Dot;
				Plot0Width				= 2;
				RetracementBrush		= Brushes.DodgerBlue;
				Dash4Style				= DashStyleHelper.Dash;
				Plot4Width				= 1;
				ExpansionBrush			= Brushes.Orange;
				Dash9Style				= DashStyleHelper.Dash;
				Plot9Width				= 1;
				PriorDayRangeBrushS		= Brushes.Gray;
				PriorDayRangeOpacity	= 10;
				TextFontSize			= 10;
				ShiftLabelOffset		= 5;

				// This AddPlot order fixes the plot indices: 0 open, 1 high, 2 low, 3 close, then
				// five retracements, five upward and five downward expansions.
				AddPlot(Brushes.LightGreen, "PriorOpen");
				AddPlot(Brushes.Green, "PriorHigh");
				AddPlot(Brushes.Brown, "PriorLow");
				AddPlot(Brushes.Yellow, "PriorClose");
				for (int i = 1; i <= 5; i++)
					AddPlot(Brushes.DodgerBlue, "Retracement" + i);
				for (int i = 1; i <= 5; i++)
					AddPlot(Brushes.Orange, "ExpansionUp" + i);
				for (int i = 1; i <= 5; i++)
					AddPlot(Brushes.Orange, "ExpansionDown" + i);
			}
			else if (State == State.Configure)
			{
				// The added series is BarsInProgress 1, read as CurrentBars[1], Opens[1],
				// Highs[1], Lows[1] and Closes[1] in OnBarUpdate.
				if (SessionType == QUARANOSessionTypeFPD.Daily_Bars)
					AddDataSeries(BarsPeriodType.Day, 1);
				// A switched-off level keeps its values but draws in Transparent.
				SetPlot(0, ShowPriorOpen, PriorOpenBrush, Dash0Style, Plot0Width);
				SetPlot(1, ShowPriorHighLow, PriorHighBrush, Dash0Style, Plot0Width);
				SetPlot(2, ShowPriorHighLow, PriorLowBrush, Dash0Style, Plot0Width);
				SetPlot(3, ShowPriorClose, PriorCloseBrush, Dash0Style, Plot0Width);
				// Plots 4 to 8 are the retracements.
				for (int i = 4; i <= 8; i++)
					SetPlot(i, ShowFibRetracements, RetracementBrush, Dash4Style, Plot4Width);
				// Plots 9 to 18 cover both expansion directions under one switch.
				for (int i = 9; i <= 18; i++)
					SetPlot(i, ShowFibExpansions, ExpansionBrush, Dash9Style, Plot9Width);
			}
		}

		/// <summary>
		/// Runs for bar updates of each series; only chart bars go past the first check.
		/// </summary>
		protected override void OnBarUpdate()
		{
			// The daily series only feeds the levels; they are plotted on the chart's bars.
			if (BarsInProgress != 0)
				return;

			// The check on the bar number keeps a tick-by-tick first bar from starting the day again.
			if (Bars.IsFirstBarOfSession && CurrentBar != sessionStartBar)
			{
				// The chart may start mid-session, so only a session seen from its first bar becomes the prior day.
				if (sessionStartBar >= 0)
				{
					// The session that just ended becomes the prior day; sessionClose holds its
					// last bar's close.
					priorOpen	= sessionOpen;
					priorHigh	= sessionHigh;
					priorLow	= sessionLow;
					priorClose	= sessionClose;
					hasPrior	= true;
				}
				// The new session is seeded from its own first bar.
				sessionStartBar	= CurrentBar;
				sessionOpen		= Open[0];
				sessionHigh		= High[0];
				sessionLow		= Low[0];
			}
			// Every chart bar widens the running range and moves the session close, so on the next
			// session start these hold the whole finished session.
			sessionHigh		= Math.Max(sessionHigh, High[0]);
			sessionLow		= Math.Min(sessionLow, Low[0]);
			sessionClose	= Close[0];

			if (SessionType == QUARANOSessionTypeFPD.Daily_Bars)
			{
				// Daily bar 0 is the last finished day on closed bars; live ticks build today's bar there.
				int ago = Calculate == Calculate.OnBarClose || State == State.Historical ? 0 : 1;
				// Waits until the daily series has a bar at that offset: none yet when ago is 0,
				// fewer than two when ago is 1.
				if (CurrentBars[1] < ago)
					return;
				priorOpen	= Opens[1][ago];
				priorHigh	= Highs[1][ago];
				priorLow	= Lows[1][ago];
				priorClose	= Closes[1][ago];
			}
			else if (!hasPrior)
				return;

			// A zero range collapses every retracement and upward expansion onto the prior low and
			// every downward expansion onto the prior high.
			double range = priorHigh - priorLow;
			PriorOpen[0]	= priorOpen;
			PriorHigh[0]	= priorHigh;
			PriorLow[0]		= priorLow;
			PriorClose[0]	= priorClose;
			// The arrays are rebuilt each bar, and position i feeds plots 4 + i, 9 + i and 14 + i.
			double[] retracements	= { FibRetracementRatio1, FibRetracementRatio2, FibRetracementRatio3, FibRetracementRatio4, FibRetracementRatio5 };
			double[] expansions		= { FibExpansionRatio1, FibExpansionRatio2, FibExpansionRatio3, FibExpansionRatio4, FibExpansionRatio5 };
			for (int i = 0; i < 5; i++)
			{
				// Example with low 100, high 110, range 10: retracement 61.8 gives 106.18,
				// expansion 161.8 gives 116.18 upward and 110 - 16.18 = 93.82 downward.
				Values[4 + i][0]	= priorLow + retracements[i] / 100 * range;
				Values[9 + i][0]	= priorLow + expansions[i] / 100 * range;
				Values[14 + i][0]	= priorHigh - expansions[i] / 100 * range;
			}

			// The region tag is fixed per session, so on each bar the fill between PriorHigh and
			// PriorLow is redrawn from the session's first bar to the current one; the guard
			// covers Daily_Bars bars before any session start.
			if (ShowPriorDayRange && sessionStartBar >= 0)
				Draw.Region(this, "PriorDayRange" + sessionStartBar, CurrentBar - sessionStartBar, 0, PriorHigh, PriorLow, null, PriorDayRangeBrushS, PriorDayRangeOpacity);

			// Labels follow the last bar only, so the history draws none.
			if (!ShowLabels || CurrentBar < Bars.Count - 2)
				return;
			// Each label is drawn only when its level is switched on.
			if (ShowPriorOpen)
				Label(0, "Prior Open");
			if (ShowPriorHighLow)
			{
				Label(1, "Prior High");
				Label(2, "Prior Low");
			}
			if (ShowPriorClose)
				Label(3, "Prior Close");
			for (int i = 0; i < 5; i++)
			{
				if (ShowFibRetracements)
					Label(4 + i, retracements[i] + "%");
				if (ShowFibExpansions)
				{
					Label(9 + i, expansions[i] + "%");
					// The downward expansions carry a minus sign before the same ratio text.
					Label(14 + i, "-" + expansions[i] + "%");
				}
			}
		}

		/// <summary>
		/// Builds a tag from the plot index and passes the offset and an Arial font of TextFontSize
		/// to LabelPlot.
		/// </summary>
		private void Label(int plot, string text)
		{
			LabelPlot("Label" + plot, text, plot, ShiftLabelOffset, new SimpleFont("Arial", TextFontSize));
		}

		#region Properties
		/// <summary>
		/// Read in Configure to decide whether the one-day series is added; RefreshProperties.All
		/// reloads the property grid on change.
		/// </summary>
		[NinjaScriptProperty]
		[RefreshProperties(RefreshProperties.All)]
		[Display(Name="SessionType", Description="Prior day from the chart's session bars or from daily bars", Order=1, GroupName="Parameters")]
		public QUARANOSessionTypeFPD SessionType
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="CalcMode", Description="Source of the session prices", Order=2, GroupName="Parameters")]
		public QUARANOCalcModeFPD CalcMode
		{ get; set; }

		/// <summary>
		/// A ratio of 0 puts that level on the prior low.
		/// </summary>
		[Range(0, double.MaxValue), NinjaScriptProperty]
		[Display(Name="FibRetracementRatio1", Description="Retracement in percent of the prior day's range", Order=3, GroupName="Parameters")]
		public double FibRetracementRatio1
		{ get; set; }

		[Range(0, double.MaxValue), NinjaScriptProperty]
		[Display(Name="FibRetracementRatio2", Description="Retracement in percent of the prior day's range", Order=4, GroupName="Parameters")]
		public double FibRetracementRatio2
		{ get; set; }

		[Range(0, double.MaxValue), NinjaScriptProperty]
		[Display(Name="FibRetracementRatio3", Description="Retracement in percent of the prior day's range", Order=5, GroupName="Parameters")]
		public double FibRetracementRatio3
		{ get; set; }

		[Range(0, double.MaxValue), NinjaScriptProperty]
		[Display(Name="FibRetracementRatio4", Description="Retracement in percent of the prior day's range", Order=6, GroupName="Parameters")]
		public double FibRetracementRatio4
		{ get; set; }

		[Range(0, double.MaxValue), NinjaScriptProperty]
		[Display(Name="FibRetracementRatio5", Description="Retracement in percent of the prior day's range", Order=7, GroupName="Parameters")]
		public double FibRetracementRatio5
		{ get; set; }

		/// <summary>
		/// A ratio of 100 puts the upward expansion on the prior high and the downward one on the
		/// prior low.
		/// </summary>
		[Range(0, double.MaxValue), NinjaScriptProperty]
		[Display(Name="FibExpansionRatio1", Description="Expansion in percent of the prior day's range", Order=8, GroupName="Parameters")]
		public double FibExpansionRatio1
		{ get; set; }

		[Range(0, double.MaxValue), NinjaScriptProperty]
		[Display(Name="FibExpansionRatio2", Description="Expansion in percent of the prior day's range", Order=9, GroupName="Parameters")]
		public double FibExpansionRatio2
		{ get; set; }

		[Range(0, double.MaxValue), NinjaScriptProperty]
		[Display(Name="FibExpansionRatio3", Description="Expansion in percent of the prior day's range", Order=10, GroupName="Parameters")]
		public double FibExpansionRatio3
		{ get; set; }

		[Range(0, double.MaxValue), NinjaScriptProperty]
		[Display(Name="FibExpansionRatio4", Description="Expansion in percent of the prior day's range", Order=11, GroupName="Parameters")]
		public double FibExpansionRatio4
		{ get; set; }

		[Range(0, double.MaxValue), NinjaScriptProperty]
		[Display(Name="FibExpansionRatio5", Description="Expansion in percent of the prior day's range", Order=12, GroupName="Parameters")]
		public double FibExpansionRatio5
		{ get; set; }

		[RefreshProperties(RefreshProperties.All)]
		[Display(Name="ShowPriorOpen", Order=1, GroupName="Display")]
		public bool ShowPriorOpen
		{ get; set; }

		[RefreshProperties(RefreshProperties.All)]
		[Display(Name="ShowPriorHighLow", Order=2, GroupName="Display")]
		public bool ShowPriorHighLow
		{ get; set; }

		[RefreshProperties(RefreshProperties.All)]
		[Display(Name="ShowPriorClose", Order=3, GroupName="Display")]
		public bool ShowPriorClose
		{ get; set; }

		[RefreshProperties(RefreshProperties.All)]
		[Display(Name="ShowFibRetracements", Order=4, GroupName="Display")]
		public bool ShowFibRetracements
		{ get; set; }

		[RefreshProperties(RefreshProperties.All)]
		[Display(Name="ShowFibExpansions", Order=5, GroupName="Display")]
		public bool ShowFibExpansions
		{ get; set; }

		[RefreshProperties(RefreshProperties.All)]
		[Display(Name="ShowPriorDayRange", Description="Fill between the prior high and low", Order=6, GroupName="Display")]
		public bool ShowPriorDayRange
		{ get; set; }

		[RefreshProperties(RefreshProperties.All)]
		[Display(Name="ShowLabels", Order=7, GroupName="Display")]
		public bool ShowLabels
		{ get; set; }

		[XmlIgnore]
		[Display(Name="PriorOpenBrush", Order=1, GroupName="Lines")]
		public Brush PriorOpenBrush
		{ get; set; }

		/// <summary>
		/// Carries PriorOpenBrush through XML saving as a string, since the Brush property is
		/// XmlIgnore; each Serializable property below does the same for its brush.
		/// </summary>
		[Browsable(false)]
		public string PriorOpenBrushSerializable
		{
			get { return Serialize.BrushToString(PriorOpenBrush); }
			set { PriorOpenBrush = Serialize.StringToBrush(value); }
		}

		[XmlIgnore]
		[Display(Name="PriorHighBrush", Order=2, GroupName="Lines")]
		public Brush PriorHighBrush
		{ get; set; }

		[Browsable(false)]
		public string PriorHighBrushSerializable
		{
			get { return Serialize.BrushToString(PriorHighBrush); }
			set { PriorHighBrush = Serialize.StringToBrush(value); }
		}

		[XmlIgnore]
		[Display(Name="PriorLowBrush", Order=3, GroupName="Lines")]
		public Brush PriorLowBrush
		{ get; set; }

		[Browsable(false)]
		public string PriorLowBrushSerializable
		{
			get { return Serialize.BrushToString(PriorLowBrush); }
			set { PriorLowBrush = Serialize.StringToBrush(value); }
		}

		[XmlIgnore]
		[Display(Name="PriorCloseBrush", Order=4, GroupName="Lines")]
		public Brush PriorCloseBrush
		{ get; set; }

		[Browsable(false)]
		public string PriorCloseBrushSerializable
		{
			get { return Serialize.BrushToString(PriorCloseBrush); }
			set { PriorCloseBrush = Serialize.StringToBrush(value); }
		}

		[Display(Name="Dash0Style", Description="Dash style of the prior open, high, low and close", Order=5, GroupName="Lines")]
		public DashStyleHelper Dash0Style
		{ get; set; }

		[Range(1, int.MaxValue)]
		[Display(Name="Plot0Width", Description="Width of the prior open, high, low and close", Order=6, GroupName="Lines")]
		public int Plot0Width
		{ get; set; }

		[XmlIgnore]
		[Display(Name="RetracementBrush", Order=7, GroupName="Lines")]
		public Brush RetracementBrush
		{ get; set; }

		[Browsable(false)]
		public string RetracementBrushSerializable
		{
			get { return Serialize.BrushToString(RetracementBrush); }
			set { RetracementBrush = Serialize.StringToBrush(value); }
		}

		[Display(Name="Dash4Style", Description="Dash style of the retracements", Order=8, GroupName="Lines")]
		public DashStyleHelper Dash4Style
		{ get; set; }

		[Range(1, int.MaxValue)]
		[Display(Name="Plot4Width", Description="Width of the retracements", Order=9, GroupName="Lines")]
		public int Plot4Width
		{ get; set; }

		[XmlIgnore]
		[Display(Name="ExpansionBrush", Order=10, GroupName="Lines")]
		public Brush ExpansionBrush
		{ get; set; }

		[Browsable(false)]
		public string ExpansionBrushSerializable
		{
			get { return Serialize.BrushToString(ExpansionBrush); }
			set { ExpansionBrush = Serialize.StringToBrush(value); }
		}

		[Display(Name="Dash9Style", Description="Dash style of the expansions", Order=11, GroupName="Lines")]
		public DashStyleHelper Dash9Style
		{ get; set; }

		[Range(1, int.MaxValue)]
		[Display(Name="Plot9Width", Description="Width of the expansions", Order=12, GroupName="Lines")]
		public int Plot9Width
		{ get; set; }

		[XmlIgnore]
		[Display(Name="PriorDayRangeBrushS", Description="Fill between the prior high and low", Order=13, GroupName="Lines")]
		public Brush PriorDayRangeBrushS
		{ get; set; }

		[Browsable(false)]
		public string PriorDayRangeBrushSSerializable
		{
			get { return Serialize.BrushToString(PriorDayRangeBrushS); }
			set { PriorDayRangeBrushS = Serialize.StringToBrush(value); }
		}

		/// <summary>
		/// Passed to Draw.Region as the opacity of the prior day range fill.
		/// </summary>
		[Range(0, 100)]
		[Display(Name="PriorDayRangeOpacity", Description="Opacity of the range fill in percent", Order=14, GroupName="Lines")]
		public int PriorDayRangeOpacity
		{ get; set; }

		[Range(1, int.MaxValue)]
		[Display(Name="TextFontSize", Order=1, GroupName="Labels")]
		public int TextFontSize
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
		public Series<double> PriorOpen
		{
			get { return Values[0]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> PriorHigh
		{
			get { return Values[1]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> PriorLow
		{
			get { return Values[2]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> PriorClose
		{
			get { return Values[3]; }
		}
		#endregion
	}
}
