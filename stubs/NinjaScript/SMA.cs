// Stands in for NinjaTrader 8's own SMA indicator, written from its callers: the plain average
// of Input over the last Period bars (fewer while the chart is shorter than Period).
using System;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using NinjaTrader.NinjaScript;

namespace NinjaTrader.NinjaScript.Indicators
{
	public class SMA : Indicator
	{
		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Name		= "SMA";
				IsOverlay	= true;
				Period		= 14;
				AddPlot(Brushes.Goldenrod, "SMA");
			}
		}

		protected override void OnBarUpdate()
		{
			if (CurrentBar == 0)
			{
				Value[0] = Input[0];
				return;
			}
			// Rebuilt from the previous average rather than a running field, so that a bar
			// calculated again on each tick gives the same result.
			double sum = Value[1] * Math.Min(CurrentBar, Period) + Input[0] - (CurrentBar >= Period ? Input[Period] : 0);
			Value[0] = sum / Math.Min(CurrentBar + 1, Period);
		}

		#region Properties
		[Range(1, int.MaxValue), NinjaScriptProperty]
		[Display(Name = "Period", Order = 0, GroupName = "Parameters")]
		public int Period { get; set; }
		#endregion
	}
}
