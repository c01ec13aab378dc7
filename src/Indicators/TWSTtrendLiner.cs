#region Using declarations
using System.Collections.Generic;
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
	/// Trend lines through the swings of Input. The down line joins the last two swing highs where
	/// the later is lower, the up line the last two swing lows where the later is higher. Each runs
	/// on to the current bar until Input closes through it or a newer line takes its place.
	/// </summary>
	public class TWSTtrendLiner : Indicator
	{
		private class TrendLine
		{
			public int StartBar;
			public double StartY;
			public double Slope;
			public int EndBar;
			public double At(int bar) { return StartY + Slope * (bar - StartBar); }
		}

		/// <summary>The swings, lines and current line of one direction.</summary>
		private class Direction
		{
			public bool IsDown;
			public int PrevSwingBar = -1, LastSwingBar = -1;
			public double PrevSwingY, LastSwingY;
			public readonly List<TrendLine> Lines = new List<TrendLine>();
			public TrendLine Current;
		}

		private Direction down, up;
		private Brush[] fadedBrushes;

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description			= @"Trend lines through the swing highs and lows, with an alert when one is broken.";
				Name				= "TWSTtrendLiner";
				Calculate			= Calculate.OnBarClose;
				IsOverlay			= true;
				Strength			= 5;
				NumberOfTrendLines	= 2;
				OldTrendsOpacity	= 50;
				AlertOnBreak		= true;
				AddPlot(Brushes.Red, "DownTrendLine");
				AddPlot(Brushes.LimeGreen, "UpTrendLine");
			}
			else if (State == State.DataLoaded)
			{
				down = new Direction { IsDown = true };
				up = new Direction();
				fadedBrushes = new[] { PlotBrushWithOpacity(0, OldTrendsOpacity / 100.0), PlotBrushWithOpacity(1, OldTrendsOpacity / 100.0) };
			}
		}

		protected override void OnBarUpdate()
		{
			// A swing is confirmed only once Strength bars have passed on its right.
			if (CurrentBar < 2 * Strength)
				return;
			Update(down, 0);
			Update(up, 1);
		}

		private void Update(Direction d, int plot)
		{
			if (IsSwing(d.IsDown))
			{
				d.PrevSwingBar = d.LastSwingBar;
				d.PrevSwingY = d.LastSwingY;
				d.LastSwingBar = CurrentBar - Strength;
				d.LastSwingY = Input[Strength];
				if (d.PrevSwingBar >= 0 && (d.IsDown ? d.LastSwingY < d.PrevSwingY : d.LastSwingY > d.PrevSwingY))
				{
					// The line it replaces keeps the end it was last drawn to.
					d.Lines.Add(d.Current = new TrendLine { StartBar = d.PrevSwingBar, StartY = d.PrevSwingY, Slope = (d.LastSwingY - d.PrevSwingY) / (d.LastSwingBar - d.PrevSwingBar) });
					int old = d.Lines.Count - 1 - NumberOfTrendLines;
					if (old >= 0)
						DrawTrendLine(d, old, fadedBrushes[plot]);
				}
			}
			// A broken line is no longer current, so the plot has no value until the next line forms.
			if (d.Current == null)
				return;
			double y = d.Current.At(CurrentBar);
			Values[plot][0] = y;
			d.Current.EndBar = CurrentBar;
			DrawTrendLine(d, d.Lines.Count - 1, Plots[plot].Brush);
			if (d.IsDown ? Input[0] > y : Input[0] < y)
			{
				d.Current = null;
				if (AlertOnBreak)
					Alert(d.IsDown ? "TWSTtrendLinerDown" : "TWSTtrendLinerUp", Priority.High, (d.IsDown ? "Down" : "Up") + " trend line broken",
						NinjaTrader.Core.Globals.InstallDir + @"\sounds\Alert2.wav", 10, Plots[plot].Brush, Brushes.White);
			}
		}

		/// <summary>Whether the bar Strength bars ago stands above (or below) the Strength bars on each side.</summary>
		private bool IsSwing(bool high)
		{
			double y = Input[Strength];
			for (int i = 0; i <= 2 * Strength; i++)
				if (i != Strength && (high ? Input[i] >= y : Input[i] <= y))
					return false;
			return true;
		}

		private void DrawTrendLine(Direction d, int index, Brush brush)
		{
			TrendLine line = d.Lines[index];
			Draw.Line(this, (d.IsDown ? "TWSTtrendLinerDown" : "TWSTtrendLinerUp") + index, false, CurrentBar - line.StartBar, line.StartY,
				CurrentBar - line.EndBar, line.At(line.EndBar), brush, DashStyleHelper.Solid, 2);
		}

		#region Properties
		[Range(1, int.MaxValue), NinjaScriptProperty]
		[Display(Name="Strength", Description="Bars on each side of a swing", Order=1, GroupName="Parameters")]
		public int Strength
		{ get; set; }

		[Range(1, int.MaxValue), NinjaScriptProperty]
		[Display(Name="NumberOfTrendLines", Description="Most recent lines of each direction drawn in full", Order=2, GroupName="Parameters")]
		public int NumberOfTrendLines
		{ get; set; }

		[Range(0, 100), NinjaScriptProperty]
		[Display(Name="OldTrendsOpacity", Description="Opacity in percent of the older lines", Order=3, GroupName="Parameters")]
		public int OldTrendsOpacity
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="AlertOnBreak", Description="Alert when Input closes through the current line", Order=4, GroupName="Parameters")]
		public bool AlertOnBreak
		{ get; set; }

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> DownTrendLine
		{
			get { return Values[0]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> UpTrendLine
		{
			get { return Values[1]; }
		}
		#endregion
	}
}
