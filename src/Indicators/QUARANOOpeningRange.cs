/*
 * Plots each day's opening range and pre-session levels on the price panel, working from the bars'
 * time stamps in the chart's time. OnStateChange sets defaults and adds the plots, applies
 * visibility in Configure, and parses the time strings into TimeSpans at DataLoaded. OnBarUpdate
 * then passes every bar to two DailyRange trackers, one per window, and IsIn decides whether the
 * bar and the bar before it fall inside each window. Once a tracker reports its window complete,
 * each later bar copies its open, high, low and midpoint into the plots and redraws that day's
 * fill and labels. This goes on until the next day's window starts forming.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Tools;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;
#endregion

// Chart_Time reads the time strings in the chart's own time, the time its bars are stamped in.
public enum QUARANOTimeZonesOR { Chart_Time }
// Full_Period takes every bar from S_PreSessionStart to S_PreSessionEnd; None leaves the pre-session out.
public enum QUARANOPreSessionTypeOR { None, Full_Period }

namespace NinjaTrader.NinjaScript.Indicators
{
	/// <summary>
	/// Each day's opening range (high, low, midline and the open of its first bar, the regular
	/// session's open) and, with PreSessionType Full_Period, the pre-session's high, low and
	/// midline. Each set of levels is plotted from the end of its window until the next day's
	/// window begins.
	/// </summary>
	[TypeConverter("NinjaTrader.NinjaScript.Indicators.QUARANOOpeningRangeTypeConverter")]
	public class QUARANOOpeningRange : Indicator
	{
		/// <summary>The open, high and low of the bars in one day's time window.</summary>
		private class DailyRange
		{
			/// <summary>
			/// Open is the open of the window's first bar, and High and Low widen with each bar
			/// inside the window. StartBar is the index of that first bar and CompleteBar the index
			/// of the bar that completed the window; the caller builds drawing tags from the first
			/// and starts the fill at the second.
			/// </summary>
			public double Open, High, Low;
			public int StartBar, CompleteBar;
			/// <summary>
			/// IsForming holds from the first bar in until completion. IsComplete then holds until
			/// the next window's first bar resets the set, so the levels stay readable on every bar
			/// in between.
			/// </summary>
			public bool IsForming, IsComplete;

			// A bar's later ticks repeat its steps; the bar that completed the window keeps widening it.
			public void Update(bool isIn, bool wasIn, bool isAtEnd, int bar, double open, double high, double low)
			{
				// A window begins only where the previous bar was outside and this one is inside,
				// and a fresh start overwrites the last day's values. Example with 5-minute bars
				// and 08:30 to 09:00: the bar stamped 08:35 starts it, because 08:30 itself is
				// outside.
				if (isIn && !wasIn)
				{
					Open = open; High = high; Low = low; StartBar = bar;
					IsForming = true; IsComplete = false;
				}
				else if (isIn && (IsForming || IsComplete && CompleteBar == bar))
				{
					// In the example, the bars stamped 08:40 through 09:00 widen High and Low
					// here.
					High = Math.Max(High, high);
					Low = Math.Min(Low, low);
				}
				// The bar closing at the end completes the window; after a gap in the data, the first bar past it does.
				if (IsForming && (!isIn || isAtEnd))
				{
					// In the example the 09:00 bar equals the end and completes the window, and
					// its index becomes the bar where the fill begins.
					IsForming = false; IsComplete = true; CompleteBar = bar;
				}
			}
		}

		/// <summary>
		/// One tracker per window, kept for the indicator's whole run, so each day's levels carry
		/// over the bars until the next day replaces them.
		/// </summary>
		private readonly DailyRange openingRange = new DailyRange();
		private readonly DailyRange preSession = new DailyRange();
		/// <summary>
		/// Set at DataLoaded. Under None the pre-session pair stays zero, and OnBarUpdate returns
		/// before reading it.
		/// </summary>
		private TimeSpan openingRangeStart, openingRangeEnd, preSessionStart, preSessionEnd;
		/// <summary>
		/// Built once at DataLoaded from TextFontSize and passed to every label.
		/// </summary>
		private SimpleFont labelFont;

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description					= @"The day's opening range with its midline and the regular session's open, and the pre-session's high, low and midline.";
				Name						= "QUARANOOpeningRange";
				// Each bar is processed once, after it closes; under other Calculate modes a bar's
				// ticks repeat, and DailyRange.Update allows for that.
				Calculate					= Calculate.OnBarClose;
				IsOverlay					= true;
				DisplayInDataBox			= true;
				DrawOnPricePanel			= true;
				PaintPriceMarkers			= true;
				IsSuspendedWhileInactive	= true;
				OpeningRangeTZSelector		= QUARANOTimeZonesOR.Chart_Time;
				S_OpeningRangeStart			= "08:30";
				S_OpeningRangeEnd			= "09:00";
				PreSessionType				= QUARANOPreSessionTypeOR.Full_Period;
				PreSessionTZSelector		= QUARANOTimeZonesOR.Chart_Time;
				S_PreSessionStart			= "17:00";
				S_PreSessionEnd				= "08:30";
				ShowRegOpen					= true;
				ShowOpeningRange			= true;
				ShowOpeningRangeMidline		= true;
				ShowPreSession				= true;
				ShowPreSessionMidline		= true;
				ShowLabels					= true;
				RegOpenBrush				= Brushes.Goldenrod;
				OpeningRangeHighBrush		= Brushes.DodgerBlue;
				OpeningRangeLowBrush		= Brushes.Crimson;
				OpeningRangeMidBrush		= Brushes.Gray;
				PreSessionHighBrush			= Brushes.MediumSeaGreen;
				PreSessionLowBrush			= Brushes.DarkOrange;
				PreSessionMidBrush			= Brushes.DarkGray;
				Plot0Style = Plot1Style = Plot3Style = Plot4Style = Plot6Style = PlotStyle.Line;
				Dash0Style = Dash1Style = Dash4Style = DashStyleHelper.Solid;
				Dash3Style = Dash6Style		= DashStyleHelper.Dash;
				Plot0Width = Plot1Width = Plot4Width = 2;
				Plot3Width = Plot6Width		= 1;
				OpeningRangeBrushS			= Brushes.DodgerBlue;
				OpeningRangeOpacity			= 10;
				PreSessionBrushS			= Brushes.MediumSeaGreen;
				PreSessionOpacity			= 5;
				TextFontSize				= 12;
				ShiftLabelOffset			= 2;
				// The order of these calls fixes the Values indices used throughout: 0 is the
				// regular open, 1 and 2 are the opening range's high and low (both sharing
				// Plot1Style, Dash1Style and Plot1Width), 3 is its midline, and 4 to 6 are the
				// pre-session's high, low and midline.
				AddPlot(new Stroke(RegOpenBrush, Dash0Style, Plot0Width), Plot0Style, "RegOpen");
				AddPlot(new Stroke(OpeningRangeHighBrush, Dash1Style, Plot1Width), Plot1Style, "OpeningRangeHigh");
				AddPlot(new Stroke(OpeningRangeLowBrush, Dash1Style, Plot1Width), Plot1Style, "OpeningRangeLow");
				AddPlot(new Stroke(OpeningRangeMidBrush, Dash3Style, Plot3Width), Plot3Style, "OpeningRangeMid");
				AddPlot(new Stroke(PreSessionHighBrush, Dash4Style, Plot4Width), Plot4Style, "PreSessionHigh");
				AddPlot(new Stroke(PreSessionLowBrush, Dash4Style, Plot4Width), Plot4Style, "PreSessionLow");
				AddPlot(new Stroke(PreSessionMidBrush, Dash6Style, Plot6Width), Plot6Style, "PreSessionMid");
			}
			else if (State == State.Configure)
			{
				// A line switched off turns transparent rather than unset, so callers still read its values.
				SetPlot(0, ShowRegOpen, RegOpenBrush, Plot0Style, Dash0Style, Plot0Width);
				SetPlot(1, ShowOpeningRange, OpeningRangeHighBrush, Plot1Style, Dash1Style, Plot1Width);
				SetPlot(2, ShowOpeningRange, OpeningRangeLowBrush, Plot1Style, Dash1Style, Plot1Width);
				// A midline shows only when its range does, so switching off the range also hides
				// the midline.
				SetPlot(3, ShowOpeningRange && ShowOpeningRangeMidline, OpeningRangeMidBrush, Plot3Style, Dash3Style, Plot3Width);
				SetPlot(4, ShowPreSession, PreSessionHighBrush, Plot4Style, Dash4Style, Plot4Width);
				SetPlot(5, ShowPreSession, PreSessionLowBrush, Plot4Style, Dash4Style, Plot4Width);
				SetPlot(6, ShowPreSession && ShowPreSessionMidline, PreSessionMidBrush, Plot6Style, Dash6Style, Plot6Width);
			}
			else if (State == State.DataLoaded)
			{
				// Strings such as 08:30 parse with the invariant culture to 8 hours 30 minutes. A
				// string TimeSpan cannot parse throws here, before any bar is processed.
				openingRangeStart	= TimeSpan.Parse(S_OpeningRangeStart, CultureInfo.InvariantCulture);
				openingRangeEnd		= TimeSpan.Parse(S_OpeningRangeEnd, CultureInfo.InvariantCulture);
				if (PreSessionType == QUARANOPreSessionTypeOR.Full_Period)
				{
					preSessionStart	= TimeSpan.Parse(S_PreSessionStart, CultureInfo.InvariantCulture);
					preSessionEnd	= TimeSpan.Parse(S_PreSessionEnd, CultureInfo.InvariantCulture);
				}
				labelFont = new SimpleFont("Arial", TextFontSize);
			}
		}

		/// <summary>
		/// Both windows use the same two times, the bar's and the previous bar's, so a window's
		/// start is found by comparing them. The pre-session runs only under Full_Period.
		/// </summary>
		protected override void OnBarUpdate()
		{
			// Bars are stamped with their closing time in the chart's time, the only zone Chart_Time offers.
			TimeSpan now = Time[0].TimeOfDay;
			// On the first bar a window already under way counts as begun earlier and is skipped: its first bars are missing.
			TimeSpan before = CurrentBar > 0 ? Time[1].TimeOfDay : now;

			// isAtEnd needs the bar's time to match the end exactly. Bars that never close exactly
			// on the end complete the window on the first bar outside it instead.
			openingRange.Update(IsIn(now, openingRangeStart, openingRangeEnd), IsIn(before, openingRangeStart, openingRangeEnd), now == openingRangeEnd, CurrentBar, Open[0], High[0], Low[0]);
			// This is true from the completing bar until the next day's first bar in the window,
			// so bars that fall while a window is forming get no values written.
			if (openingRange.IsComplete)
			{
				Values[0][0] = openingRange.Open;
				OpeningRangeHigh[0] = openingRange.High;
				OpeningRangeLow[0] = openingRange.Low;
				// Midline example: a high of 4510.25 and a low of 4498.75 give 4504.5.
				Values[3][0] = (openingRange.High + openingRange.Low) / 2;
				// The tags carry the window's first bar, so every day keeps its own fill and labels.
				string day = openingRange.StartBar.ToString(CultureInfo.InvariantCulture);
				if (ShowRegOpen)
					Label("RegOpenLabel" + day, "Open", 0);
				if (ShowOpeningRange)
				{
					// The fill runs from the completing bar, CurrentBar - CompleteBar bars ago, to
					// the current bar, between the high and low series, with a transparent
					// outline. Redrawing it under the same tag on every bar stretches it forward.
					Draw.Region(this, "OpeningRangeArea" + day, CurrentBar - openingRange.CompleteBar, 0, OpeningRangeHigh, OpeningRangeLow, Brushes.Transparent, OpeningRangeBrushS, OpeningRangeOpacity);
					Label("OpeningRangeHighLabel" + day, "OR High", 1);
					Label("OpeningRangeLowLabel" + day, "OR Low", 2);
					if (ShowOpeningRangeMidline)
						Label("OpeningRangeMidLabel" + day, "OR Mid", 3);
				}
			}

			// Under None the pre-session times are never parsed, so the method has to stop before
			// they are read.
			if (PreSessionType != QUARANOPreSessionTypeOR.Full_Period)
				return;
			// With the defaults 17:00 to 08:30 the window crosses midnight: 5-minute bars from
			// 17:05 through 08:30 are inside. The 08:30 bar completes the pre-session and, since
			// it equals the opening range's start, falls outside that range.
			preSession.Update(IsIn(now, preSessionStart, preSessionEnd), IsIn(before, preSessionStart, preSessionEnd), now == preSessionEnd, CurrentBar, Open[0], High[0], Low[0]);
			if (preSession.IsComplete)
			{
				Values[4][0] = preSession.High;
				Values[5][0] = preSession.Low;
				Values[6][0] = (preSession.High + preSession.Low) / 2;
				string day = preSession.StartBar.ToString(CultureInfo.InvariantCulture);
				if (ShowPreSession)
				{
					// Same construction as the opening range fill, between the pre-session high
					// and low series, beginning at the bar that completed the pre-session.
					Draw.Region(this, "PreSessionArea" + day, CurrentBar - preSession.CompleteBar, 0, Values[4], Values[5], Brushes.Transparent, PreSessionBrushS, PreSessionOpacity);
					Label("PreSessionHighLabel" + day, "Pre High", 4);
					Label("PreSessionLowLabel" + day, "Pre Low", 5);
					if (ShowPreSessionMidline)
						Label("PreSessionMidLabel" + day, "Pre Mid", 6);
				}
			}
		}

		// Bars are stamped with their close, so a window takes the bars after its start up to its
		// end; an end before the start runs across midnight.
		private static bool IsIn(TimeSpan time, TimeSpan start, TimeSpan end)
		{
			// Example for 17:00 to 08:30: 23:00 and 08:30 are inside, 17:00 and 12:00 are outside.
			// Equal start and end fail the first test, so then every time of day counts as inside.
			return start < end ? time > start && time <= end : time > start || time <= end;
		}

		/// <summary>
		/// Calls the five-argument overload, then sets the plot style, which that overload does not
		/// take.
		/// </summary>
		private void SetPlot(int plot, bool show, Brush brush, PlotStyle plotStyle, DashStyleHelper dashStyle, int width)
		{
			SetPlot(plot, show, brush, dashStyle, width);
			Plots[plot].PlotStyle = plotStyle;
		}

		/// <summary>
		/// Every label passes through here, so ShowLabels switches all of them on or off. Each
		/// label gets ShiftLabelOffset and the shared labelFont.
		/// </summary>
		private void Label(string tag, string text, int plot)
		{
			if (ShowLabels)
				LabelPlot(tag, text, plot, ShiftLabelOffset, labelFont);
		}

		#region Properties
		[NinjaScriptProperty]
		[Display(Name="Opening range time zone", Description="Time zone the opening range times are read in", Order=1, GroupName="Parameters")]
		public QUARANOTimeZonesOR OpeningRangeTZSelector
		{ get; set; }

		/// <summary>
		/// Read as TimeSpan text at DataLoaded. A bar stamped exactly at this time falls outside
		/// the window.
		/// </summary>
		[NinjaScriptProperty]
		[Display(Name="Opening range start", Description="Time of day the opening range starts, e.g. 08:30", Order=2, GroupName="Parameters")]
		public string S_OpeningRangeStart
		{ get; set; }

		/// <summary>
		/// A bar stamped exactly at this time is inside and completes the window. An end earlier
		/// than the start makes the range run across midnight.
		/// </summary>
		[NinjaScriptProperty]
		[Display(Name="Opening range end", Description="Time of day the opening range ends, e.g. 09:00", Order=3, GroupName="Parameters")]
		public string S_OpeningRangeEnd
		{ get; set; }

		// The converter hides the pre-session settings under None, so the grid must ask it again.
		[NinjaScriptProperty]
		[RefreshProperties(RefreshProperties.All)]
		[Display(Name="Pre-session type", Description="Full_Period takes the whole pre-session; None leaves it out", Order=4, GroupName="Parameters")]
		public QUARANOPreSessionTypeOR PreSessionType
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="Pre-session time zone", Description="Time zone the pre-session times are read in", Order=5, GroupName="Parameters")]
		public QUARANOTimeZonesOR PreSessionTZSelector
		{ get; set; }

		/// <summary>
		/// An evening start works because IsIn treats a start later than the end as a window
		/// crossing midnight.
		/// </summary>
		[NinjaScriptProperty]
		[Display(Name="Pre-session start", Description="Time of day the pre-session starts, the evening before, e.g. 17:00", Order=6, GroupName="Parameters")]
		public string S_PreSessionStart
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="Pre-session end", Description="Time of day the pre-session ends, e.g. 08:30", Order=7, GroupName="Parameters")]
		public string S_PreSessionEnd
		{ get; set; }

		/// <summary>
		/// RefreshProperties.All makes the property grid re-read every property when this value
		/// changes.
		/// </summary>
		[RefreshProperties(RefreshProperties.All)]
		[Display(Name="Show regular open", Order=1, GroupName="Regular open")]
		public bool ShowRegOpen
		{ get; set; }

		/// <summary>
		/// The brush is kept out of XML serialization, and the hidden string property after it
		/// carries the brush through Serialize instead. Every brush below uses the same pair.
		/// </summary>
		[XmlIgnore]
		[Display(Name="Regular open", Order=2, GroupName="Regular open")]
		public Brush RegOpenBrush
		{ get; set; }

		[Browsable(false)]
		public string RegOpenBrushSerializable
		{
			get { return Serialize.BrushToString(RegOpenBrush); }
			set { RegOpenBrush = Serialize.StringToBrush(value); }
		}

		[Display(Name="Plot style", Order=3, GroupName="Regular open")]
		public PlotStyle Plot0Style
		{ get; set; }

		[Display(Name="Dash style", Order=4, GroupName="Regular open")]
		public DashStyleHelper Dash0Style
		{ get; set; }

		[Range(1, int.MaxValue)]
		[Display(Name="Width", Order=5, GroupName="Regular open")]
		public int Plot0Width
		{ get; set; }

		[RefreshProperties(RefreshProperties.All)]
		[Display(Name="Show opening range", Order=1, GroupName="Opening range")]
		public bool ShowOpeningRange
		{ get; set; }

		[XmlIgnore]
		[Display(Name="High", Order=2, GroupName="Opening range")]
		public Brush OpeningRangeHighBrush
		{ get; set; }

		[Browsable(false)]
		public string OpeningRangeHighBrushSerializable
		{
			get { return Serialize.BrushToString(OpeningRangeHighBrush); }
			set { OpeningRangeHighBrush = Serialize.StringToBrush(value); }
		}

		[XmlIgnore]
		[Display(Name="Low", Order=3, GroupName="Opening range")]
		public Brush OpeningRangeLowBrush
		{ get; set; }

		[Browsable(false)]
		public string OpeningRangeLowBrushSerializable
		{
			get { return Serialize.BrushToString(OpeningRangeLowBrush); }
			set { OpeningRangeLowBrush = Serialize.StringToBrush(value); }
		}

		[Display(Name="Plot style", Order=4, GroupName="Opening range")]
		public PlotStyle Plot1Style
		{ get; set; }

		[Display(Name="Dash style", Order=5, GroupName="Opening range")]
		public DashStyleHelper Dash1Style
		{ get; set; }

		[Range(1, int.MaxValue)]
		[Display(Name="Width", Order=6, GroupName="Opening range")]
		public int Plot1Width
		{ get; set; }

		[XmlIgnore]
		[Display(Name="Fill", Order=7, GroupName="Opening range")]
		public Brush OpeningRangeBrushS
		{ get; set; }

		[Browsable(false)]
		public string OpeningRangeBrushSSerializable
		{
			get { return Serialize.BrushToString(OpeningRangeBrushS); }
			set { OpeningRangeBrushS = Serialize.StringToBrush(value); }
		}

		/// <summary>
		/// Passed to Draw.Region as the fill's opacity on a 0 to 100 scale.
		/// </summary>
		[Range(0, 100)]
		[Display(Name="Fill opacity", Order=8, GroupName="Opening range")]
		public int OpeningRangeOpacity
		{ get; set; }

		[RefreshProperties(RefreshProperties.All)]
		[Display(Name="Show midline", Order=9, GroupName="Opening range")]
		public bool ShowOpeningRangeMidline
		{ get; set; }

		[XmlIgnore]
		[Display(Name="Midline", Order=10, GroupName="Opening range")]
		public Brush OpeningRangeMidBrush
		{ get; set; }

		[Browsable(false)]
		public string OpeningRangeMidBrushSerializable
		{
			get { return Serialize.BrushToString(OpeningRangeMidBrush); }
			set { OpeningRangeMidBrush = Serialize.StringToBrush(value); }
		}

		[Display(Name="Midline plot style", Order=11, GroupName="Opening range")]
		public PlotStyle Plot3Style
		{ get; set; }

		[Display(Name="Midline dash style", Order=12, GroupName="Opening range")]
		public DashStyleHelper Dash3Style
		{ get; set; }

		[Range(1, int.MaxValue)]
		[Display(Name="Midline width", Order=13, GroupName="Opening range")]
		public int Plot3Width
		{ get; set; }

		[RefreshProperties(RefreshProperties.All)]
		[Display(Name="Show pre-session", Order=1, GroupName="Pre-session")]
		public bool ShowPreSession
		{ get; set; }

		[XmlIgnore]
		[Display(Name="High", Order=2, GroupName="Pre-session")]
		public Brush PreSessionHighBrush
		{ get; set; }

		[Browsable(false)]
		public string PreSessionHighBrushSerializable
		{
			get { return Serialize.BrushToString(PreSessionHighBrush); }
			set { PreSessionHighBrush = Serialize.StringToBrush(value); }
		}

		[XmlIgnore]
		[Display(Name="Low", Order=3, GroupName="Pre-session")]
		public Brush PreSessionLowBrush
		{ get; set; }

		[Browsable(false)]
		public string PreSessionLowBrushSerializable
		{
			get { return Serialize.BrushToString(PreSessionLowBrush); }
			set { PreSessionLowBrush = Serialize.StringToBrush(value); }
		}

		[Display(Name="Plot style", Order=4, GroupName="Pre-session")]
		public PlotStyle Plot4Style
		{ get; set; }

		[Display(Name="Dash style", Order=5, GroupName="Pre-session")]
		public DashStyleHelper Dash4Style
		{ get; set; }

		[Range(1, int.MaxValue)]
		[Display(Name="Width", Order=6, GroupName="Pre-session")]
		public int Plot4Width
		{ get; set; }

		[XmlIgnore]
		[Display(Name="Fill", Order=7, GroupName="Pre-session")]
		public Brush PreSessionBrushS
		{ get; set; }

		[Browsable(false)]
		public string PreSessionBrushSSerializable
		{
			get { return Serialize.BrushToString(PreSessionBrushS); }
			set { PreSessionBrushS = Serialize.StringToBrush(value); }
		}

		[Range(0, 100)]
		[Display(Name="Fill opacity", Order=8, GroupName="Pre-session")]
		public int PreSessionOpacity
		{ get; set; }

		[RefreshProperties(RefreshProperties.All)]
		[Display(Name="Show midline", Order=9, GroupName="Pre-session")]
		public bool ShowPreSessionMidline
		{ get; set; }

		[XmlIgnore]
		[Display(Name="Midline", Order=10, GroupName="Pre-session")]
		public Brush PreSessionMidBrush
		{ get; set; }

		[Browsable(false)]
		public string PreSessionMidBrushSerializable
		{
			get { return Serialize.BrushToString(PreSessionMidBrush); }
			set { PreSessionMidBrush = Serialize.StringToBrush(value); }
		}

		[Display(Name="Midline plot style", Order=11, GroupName="Pre-session")]
		public PlotStyle Plot6Style
		{ get; set; }

		[Display(Name="Midline dash style", Order=12, GroupName="Pre-session")]
		public DashStyleHelper Dash6Style
		{ get; set; }

		[Range(1, int.MaxValue)]
		[Display(Name="Midline width", Order=13, GroupName="Pre-session")]
		public int Plot6Width
		{ get; set; }

		[RefreshProperties(RefreshProperties.All)]
		[Display(Name="Show labels", Order=1, GroupName="Labels")]
		public bool ShowLabels
		{ get; set; }

		[Range(1, int.MaxValue)]
		[Display(Name="Font size", Order=2, GroupName="Labels")]
		public int TextFontSize
		{ get; set; }

		[Range(0, int.MaxValue)]
		[Display(Name="Shift right (bars)", Description="Bars between a line's last bar and its label", Order=3, GroupName="Labels")]
		public int ShiftLabelOffset
		{ get; set; }

		/// <summary>
		/// Hidden from the grid and from serialization so other scripts can read the opening
		/// range's high. The fill is drawn between this series and OpeningRangeLow.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public Series<double> OpeningRangeHigh
		{
			// Values indices follow the AddPlot order: 1 is the opening range's high and 2 its low.
			get { return Values[1]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> OpeningRangeLow
		{
			get { return Values[2]; }
		}
		#endregion
	}
}
