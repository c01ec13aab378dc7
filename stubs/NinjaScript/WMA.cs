// Stands in for NinjaTrader 8's own WMA indicator, written from its callers: the average of
// Input over the last Period bars, weighted Period for the newest bar down to 1 for the oldest.
using System;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using NinjaTrader.NinjaScript;

namespace NinjaTrader.NinjaScript.Indicators
{
	public class WMA : Indicator
	{
		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Name		= "WMA";
				IsOverlay	= true;
				Period		= 14;
				AddPlot(Brushes.Goldenrod, "WMA");
			}
		}

		protected override void OnBarUpdate()
		{
			int n = Math.Min(Period, CurrentBar + 1);
			double sum = 0;
			for (int i = 0; i < n; i++)
				sum += (n - i) * Input[i];
			Value[0] = sum / (n * (n + 1) / 2.0);
		}

		#region Properties
		[Range(1, int.MaxValue), NinjaScriptProperty]
		[Display(Name = "Period", Order = 0, GroupName = "Parameters")]
		public int Period { get; set; }
		#endregion
	}
}
