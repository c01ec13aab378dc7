// Stands in for NinjaTrader 8's own ATR indicator, written from its callers: the average true
// range over Period bars, with Wilder's smoothing. The true range is the bar's high-low range
// stretched to the previous close when the bar gapped away from it.
using System;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using NinjaTrader.NinjaScript;

namespace NinjaTrader.NinjaScript.Indicators
{
	public class ATR : Indicator
	{
		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Name		= "ATR";
				IsOverlay	= false;
				Period		= 14;
				AddPlot(Brushes.DarkCyan, "ATR");
			}
		}

		protected override void OnBarUpdate()
		{
			if (CurrentBar == 0)
			{
				Value[0] = High[0] - Low[0];
				return;
			}
			double trueRange = Math.Max(High[0], Close[1]) - Math.Min(Low[0], Close[1]);
			// Until Period bars exist this is the plain average of the bars so far.
			int n = Math.Min(CurrentBar + 1, Period);
			Value[0] = ((n - 1) * Value[1] + trueRange) / n;
		}

		#region Properties
		[Range(1, int.MaxValue), NinjaScriptProperty]
		[Display(Name = "Period", Order = 0, GroupName = "Parameters")]
		public int Period { get; set; }
		#endregion
	}
}
