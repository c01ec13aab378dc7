// Stands in for NinjaTrader 8's own HMA indicator, written from its callers: the Hull average,
// a WMA over √Period bars of 2·WMA(Period/2) − WMA(Period); the difference leads price by
// about the lag of the full WMA, which the short final WMA then smooths.
using System;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using NinjaTrader.NinjaScript;

namespace NinjaTrader.NinjaScript.Indicators
{
	public class HMA : Indicator
	{
		private Series<double> difference;
		private WMA half;
		private WMA full;
		private WMA smoothed;

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Name		= "HMA";
				IsOverlay	= true;
				Period		= 21;
				AddPlot(Brushes.Goldenrod, "HMA");
			}
			else if (State == State.DataLoaded)
			{
				difference	= new Series<double>(this);
				half		= WMA(Input, Math.Max(1, Period / 2));
				full		= WMA(Input, Period);
				smoothed	= WMA(difference, Math.Max(1, (int)Math.Sqrt(Period)));
			}
		}

		protected override void OnBarUpdate()
		{
			difference[0]	= 2 * half[0] - full[0];
			Value[0]		= smoothed[0];
		}

		#region Properties
		[Range(1, int.MaxValue), NinjaScriptProperty]
		[Display(Name = "Period", Order = 0, GroupName = "Parameters")]
		public int Period { get; set; }
		#endregion
	}
}
