// Stands in for NinjaTrader 8's own MAX indicator, written from its callers: the highest value of
// the input over the last Period bars (fewer while the series is shorter).
using System;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using NinjaTrader.NinjaScript;

namespace NinjaTrader.NinjaScript.Indicators
{
	public class MAX : Indicator
	{
		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Name		= "MAX";
				IsOverlay	= true;
				Period		= 14;
				AddPlot(Brushes.DarkCyan, "MAX");
			}
		}

		protected override void OnBarUpdate()
		{
			double highest = Input[0];
			for (int i = 1; i < Math.Min(Period, CurrentBar + 1); i++)
				highest = Math.Max(highest, Input[i]);
			Value[0] = highest;
		}

		#region Properties
		[Range(1, int.MaxValue), NinjaScriptProperty]
		[Display(Name = "Period", Order = 0, GroupName = "Parameters")]
		public int Period { get; set; }
		#endregion
	}
}
