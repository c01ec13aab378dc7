/*
 * Builds a volume profile for each session and draws it with its point of control (POC) and
 * value-area lines. OnBarUpdate decides which session a bar belongs to, either from the bars' own
 * sessions or from the OpenTime and SessionLengthHours window. On a new session it calls
 * StartSession, which resets the shared slot and bar state and removes drawings older than
 * PreviousSessions. AddBar then fills the slots, ValueArea reads them into levels and pocSlot, and
 * DrawProfile draws from both. Drawing tags carry the session number, so each session's drawings
 * stay until StartSession removes them by the same names.
 */
#region Using declarations
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Gui;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;
#endregion

// Callers name it _TWSTdValueEnums.TWSTmarketProfile without a using, so it sits in a top-level
// namespace of its own.
namespace _TWSTdValueEnums
{
	/// <summary>How a bar adds to the profile. VWTPO: its volume spread evenly over the slots its range covers.</summary>
	public enum TWSTmarketProfile { VWTPO }
}

namespace NinjaTrader.NinjaScript.Indicators
{
	/// <summary>
	/// A volume profile per session: the session's range is split into TotalSlots slots, each bar's
	/// volume is spread over the slots it covers, and the fullest slot is the point of control
	/// (POC). The value area grows from the POC, the fuller neighbour first, until it holds
	/// PctOfVolumeInVA percent of the volume.
	/// </summary>
	public class TWSTmarketProfile : Indicator
	{
		/// <summary>
		/// The order matches the levels array and the plots, and the names form the line tags that
		/// RemoveSessionDrawings rebuilds.
		/// </summary>
		private static readonly string[] levelNames = { "POC", "VAH", "VAL" };

		/// <summary>
		/// The session's bars are kept so that every bar can be spread again over new slot bounds
		/// when the range widens.
		/// </summary>
		private readonly List<double> barHighs = new List<double>();
		private readonly List<double> barLows = new List<double>();
		private readonly List<double> barVolumes = new List<double>();
		/// <summary>
		/// Volume per slot, index 0 being the lowest; sized to TotalSlots once data is loaded.
		/// </summary>
		private double[] slots;
		private double sessionHigh, sessionLow;
		/// <summary>
		/// Part of every drawing tag; it starts at -1, so the first session is numbered 0.
		/// </summary>
		private int sessionNumber;
		/// <summary>
		/// DrawProfile measures the profile's left edge from this bar.
		/// </summary>
		private int sessionFirstBar;
		private DateTime sessionStart;
		// POC, value-area high and low, in plot order, of this session and of the one before.
		private double[] levels;
		private double[] previousLevels;
		/// <summary>
		/// Set by ValueArea and read by DrawProfile to scale the rectangles, so ValueArea must run
		/// first on each bar.
		/// </summary>
		private int pocSlot;
		private Brush slotBrush;
		private Brush[] lineBrushes;

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description			= @"Volume profile per session with its point of control and value area.";
				Name				= "TWSTmarketProfile";
				Calculate			= Calculate.OnBarClose;
				IsOverlay			= true;
				ELineTransparency	= 60;
				ETextDecimals		= 2;
				ETextPosition		= 0;
				ELineHeight			= 30;
				InclWeekendVol		= false;
				OpenTime			= new TimeSpan(9, 30, 0);
				PctOfVolumeInVA		= 70;
				PresentMethod		= 2;
				PreviousSessions	= 2;
				ProfileType			= _TWSTdValueEnums.TWSTmarketProfile.VWTPO;
				ScreenMapType		= 0;
				ScreenPercent		= 40;
				ScreenPosition		= 2;
				SessionLengthHours	= 8;
				ShowDailyPlots		= true;
				ShowEvolvingPOCs	= 2;
				ShowRtPOC			= true;
				SlotMinHeight		= 2;
				SlotTransparency	= 30;
				TotalSlots			= 300;
				UseSessTemplate		= false;
				VACalcType			= 2;
				ZOrderPutBehind		= false;
				AddPlot(Brushes.Goldenrod, "POC");
				AddPlot(Brushes.DodgerBlue, "VAHigh");
				AddPlot(Brushes.DodgerBlue, "VALow");
			}
			else if (State == State.DataLoaded)
			{
				slots = new double[TotalSlots];
				// -1 makes the first bar a new session in both session modes.
				sessionNumber = -1;
				slotBrush = Brushes.SlateGray;
				lineBrushes = new Brush[3];
				for (int i = 0; i < 3; i++)
					lineBrushes[i] = PlotBrushWithOpacity(i, (100 - ELineTransparency) / 100.0);
			}
		}

		protected override void OnBarUpdate()
		{
			bool newSession;
			if (UseSessTemplate)
				newSession = sessionNumber < 0 || Bars.IsFirstBarOfSession;
			else
			{
				// Bar times are close times, so a bar closing right at OpenTime belongs to the day before.
				DateTime start = Time[0].Date + OpenTime;
				// With OpenTime 9:30, a bar closing at 9:00 gets yesterday's 9:30 as its start,
				// 23.5 hours back.
				if (Time[0] <= start)
					start = start.AddDays(-1);
				// Bars more than SessionLengthHours after the start are skipped entirely, with no
				// volume, plot or drawing; with 8 hours, a 17:35 close is dropped, while a close
				// exactly 8 hours in is kept.
				if ((Time[0] - start).TotalHours > SessionLengthHours)
					return;
				newSession = sessionNumber < 0 || start != sessionStart;
				sessionStart = start;
			}
			if (newSession)
				StartSession();

			// Weekend bars still start sessions, plot and draw; they only add no volume and so
			// cannot widen the range.
			DayOfWeek day = Time[0].DayOfWeek;
			if (InclWeekendVol || (day != DayOfWeek.Saturday && day != DayOfWeek.Sunday))
				AddBar(High[0], Low[0], Volume[0]);
			// This is recomputed on every bar, even one that added nothing, and stays null until
			// the session has volume.
			levels = ValueArea();

			// With ShowEvolvingPOCs at 0 or below, the last finished session's final levels are
			// plotted; these are null until such a session exists, and then nothing is plotted.
			double[] shown = ShowEvolvingPOCs > 0 ? levels : previousLevels;
			if (ShowDailyPlots && shown != null)
				for (int i = 0; i < 3; i++)
					Values[i][0] = shown[i];
			if (levels != null)
				DrawProfile();
		}

		private void StartSession()
		{
			// Only a session that had volume replaces previousLevels, so an empty session leaves
			// the earlier levels in place.
			if (levels != null)
				previousLevels = levels;
			levels = null;
			sessionNumber++;
			sessionFirstBar = CurrentBar;
			barHighs.Clear();
			barLows.Clear();
			barVolumes.Clear();
			Array.Clear(slots, 0, slots.Length);
			// With PreviousSessions 2, starting session 5 removes session 2's drawings and keeps
			// those of sessions 3, 4 and 5.
			RemoveSessionDrawings(sessionNumber - PreviousSessions - 1);
		}

		private void AddBar(double high, double low, double volume)
		{
			barHighs.Add(high);
			barLows.Add(low);
			barVolumes.Add(volume);
			// The first bar sets the range; a bar inside the range only adds its own share.
			if (barHighs.Count == 1 || high > sessionHigh || low < sessionLow)
			{
				// A wider range moves every slot's bounds, so the whole session is spread again.
				sessionHigh = barHighs.Count == 1 ? high : Math.Max(sessionHigh, high);
				sessionLow = barHighs.Count == 1 ? low : Math.Min(sessionLow, low);
				Array.Clear(slots, 0, slots.Length);
				for (int i = 0; i < barHighs.Count; i++)
					Spread(barHighs[i], barLows[i], barVolumes[i]);
			}
			else
				Spread(high, low, volume);
		}

		private void Spread(double high, double low, double volume)
		{
			// Volume is split evenly over the slots from the low's to the high's, both included:
			// 900 over slots 10 to 12 gives 300 each.
			int from = SlotOf(low), to = SlotOf(high);
			double share = volume / (to - from + 1);
			for (int i = from; i <= to; i++)
				slots[i] += share;
		}

		/// <summary>
		/// This is zero while the session's range is flat; for example, 100 to 110 over 300 slots
		/// gives about 0.0333.
		/// </summary>
		private double SlotHeight { get { return (sessionHigh - sessionLow) / TotalSlots; } }

		private int SlotOf(double price)
		{
			// The session high is the top slot's upper edge, so it is kept in the top slot.
			return SlotHeight > 0 ? Math.Min(TotalSlots - 1, (int)((price - sessionLow) / SlotHeight)) : 0;
		}

		/// <summary>The POC (its slot's middle) and the value area's upper and lower edges; null while the session has no volume.</summary>
		private double[] ValueArea()
		{
			double total = 0;
			pocSlot = 0;
			for (int i = 0; i < TotalSlots; i++)
			{
				total += slots[i];
				// Only a strictly fuller slot replaces the POC, so a tie keeps the lowest slot.
				if (slots[i] > slots[pocSlot])
					pocSlot = i;
			}
			if (total <= 0)
				return null;
			int low = pocSlot, high = pocSlot;
			double inArea = slots[pocSlot];
			// A percentage of 100 or more takes in every slot.
			while (inArea < total * PctOfVolumeInVA / 100 && (low > 0 || high < TotalSlots - 1))
			{
				// -1 marks a side that has reached the edge, so the other side is taken; when both
				// sides are equal, the upper slot is taken.
				double below = low > 0 ? slots[low - 1] : -1;
				double above = high < TotalSlots - 1 ? slots[high + 1] : -1;
				inArea += above >= below ? slots[++high] : slots[--low];
			}
			// The POC is its slot's middle, VAH the top edge of the highest slot and VAL the
			// bottom edge of the lowest. With a low of 100, a slot height of 0.1, the POC in slot
			// 50 and the area spanning slots 45 to 55, the result is 105.05, 105.6 and 104.5.
			return new[] { sessionLow + (pocSlot + 0.5) * SlotHeight, sessionLow + (high + 1) * SlotHeight, sessionLow + low * SlotHeight };
		}

		private void DrawProfile()
		{
			// On the session's first bar this is 0, so every rectangle has zero length.
			int startBarsAgo = CurrentBar - sessionFirstBar;
			for (int i = 0; i < TotalSlots; i++)
			{
				string tag = SlotTag(sessionNumber, i);
				// A slot drawn earlier can be empty after a re-spread over a wider range, so its
				// old rectangle is removed.
				if (slots[i] <= 0)
				{
					RemoveDrawObject(tag);
					continue;
				}
				// The fullest slot spans the session's bars so far, the others in proportion.
				int length = (int)Math.Round(startBarsAgo * slots[i] / slots[pocSlot]);
				// Ten bars in, a slot holding half the POC's volume runs 5 bars right of the
				// session's first bar, between its own lower and upper price edges.
				Draw.Rectangle(this, tag, false, startBarsAgo, sessionLow + i * SlotHeight, startBarsAgo - length, sessionLow + (i + 1) * SlotHeight,
					Brushes.Transparent, slotBrush, 100 - SlotTransparency);
			}
			for (int i = 0; i < 3; i++)
			{
				string tag = "TWSTmp" + levelNames[i] + sessionNumber;
				// Each level runs from the session's first bar to the current bar, ELineHeight
				// wide.
				Draw.Line(this, tag, false, startBarsAgo, levels[i], 0, levels[i], lineBrushes[i], DashStyleHelper.Solid, ELineHeight);
				// ETextPosition 0 puts the price at the line's right end, any other value at its start.
				Draw.Text(this, tag + "Text", levels[i].ToString("F" + ETextDecimals), ETextPosition == 0 ? 0 : startBarsAgo, levels[i], Plots[i].Brush);
			}
		}

		private static string SlotTag(int session, int slot)
		{
			// DrawProfile and RemoveSessionDrawings both build tags through this, so they always
			// agree.
			return "TWSTmpSlot" + session + "_" + slot;
		}

		private void RemoveSessionDrawings(int session)
		{
			// Negative until more than PreviousSessions sessions have begun.
			if (session < 0)
				return;
			for (int i = 0; i < TotalSlots; i++)
				RemoveDrawObject(SlotTag(session, i));
			foreach (string name in levelNames)
			{
				RemoveDrawObject("TWSTmp" + name + session);
				RemoveDrawObject("TWSTmp" + name + session + "Text");
			}
		}

		#region Properties
		[Range(0, 100), NinjaScriptProperty]
		[Display(Name="ELineTransparency", Description="Transparency in percent of the POC and value-area lines", Order=1, GroupName="Parameters")]
		public int ELineTransparency
		{ get; set; }

		[Range(0, int.MaxValue), NinjaScriptProperty]
		[Display(Name="ETextDecimals", Description="Decimals of the prices written at the lines", Order=2, GroupName="Parameters")]
		public int ETextDecimals
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="ETextPosition", Description="0: prices at the lines' right end, else at their start", Order=3, GroupName="Parameters")]
		public int ETextPosition
		{ get; set; }

		[Range(1, int.MaxValue), NinjaScriptProperty]
		[Display(Name="ELineHeight", Description="Width of the POC and value-area lines", Order=4, GroupName="Parameters")]
		public int ELineHeight
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="InclWeekendVol", Description="Count the volume of Saturday and Sunday bars", Order=5, GroupName="Parameters")]
		public bool InclWeekendVol
		{ get; set; }

		[NinjaScriptProperty]
		[XmlIgnore]
		[Display(Name="OpenTime", Description="Start of the session when UseSessTemplate is off", Order=6, GroupName="Parameters")]
		public TimeSpan OpenTime
		{ get; set; }

		// XmlSerializer can't write a TimeSpan, so it is saved as text.
		[Browsable(false)]
		public string OpenTimeSerializable
		{
			get { return OpenTime.ToString(); }
			// TimeSpan.Parse throws a FormatException on text it cannot read, such as a
			// hand-edited value.
			set { OpenTime = TimeSpan.Parse(value); }
		}

		/// <summary>
		/// A value of 0 or below leaves the value area as the POC slot alone.
		/// </summary>
		[NinjaScriptProperty]
		[Display(Name="PctOfVolumeInVA", Description="Percent of the session's volume in the value area", Order=7, GroupName="Parameters")]
		public double PctOfVolumeInVA
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="PresentMethod", Order=8, GroupName="Parameters")]
		public int PresentMethod
		{ get; set; }

		/// <summary>
		/// 0 keeps only the current session's drawings.
		/// </summary>
		[Range(0, int.MaxValue), NinjaScriptProperty]
		[Display(Name="PreviousSessions", Description="Sessions drawn before the current one", Order=9, GroupName="Parameters")]
		public int PreviousSessions
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="ProfileType", Order=10, GroupName="Parameters")]
		public _TWSTdValueEnums.TWSTmarketProfile ProfileType
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="ScreenMapType", Order=11, GroupName="Parameters")]
		public int ScreenMapType
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="ScreenPercent", Order=12, GroupName="Parameters")]
		public int ScreenPercent
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="ScreenPosition", Order=13, GroupName="Parameters")]
		public int ScreenPosition
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="SessionLengthHours", Description="Length of the session when UseSessTemplate is off", Order=14, GroupName="Parameters")]
		public double SessionLengthHours
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="ShowDailyPlots", Description="Plot the POC and value-area high and low", Order=15, GroupName="Parameters")]
		public bool ShowDailyPlots
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="ShowEvolvingPOCs", Description="Above 0: plot the session's evolving values, else the previous session's", Order=16, GroupName="Parameters")]
		public int ShowEvolvingPOCs
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="ShowRtPOC", Order=17, GroupName="Parameters")]
		public bool ShowRtPOC
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="SlotMinHeight", Order=18, GroupName="Parameters")]
		public int SlotMinHeight
		{ get; set; }

		[Range(0, 100), NinjaScriptProperty]
		[Display(Name="SlotTransparency", Description="Transparency in percent of the profile's bars", Order=19, GroupName="Parameters")]
		public int SlotTransparency
		{ get; set; }

		[Range(1, int.MaxValue), NinjaScriptProperty]
		[Display(Name="TotalSlots", Description="Slots the session's range is split into", Order=20, GroupName="Parameters")]
		public int TotalSlots
		{ get; set; }

		/// <summary>
		/// When on, no bar is skipped for time, but weekend volume is still filtered by
		/// InclWeekendVol.
		/// </summary>
		[NinjaScriptProperty]
		[Display(Name="UseSessTemplate", Description="Follow the bars' own sessions instead of OpenTime and SessionLengthHours", Order=21, GroupName="Parameters")]
		public bool UseSessTemplate
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="VACalcType", Order=22, GroupName="Parameters")]
		public int VACalcType
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="ZOrderPutBehind", Order=23, GroupName="Parameters")]
		public bool ZOrderPutBehind
		{ get; set; }
		#endregion
	}
}
