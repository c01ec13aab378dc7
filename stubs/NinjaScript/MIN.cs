// Stands in for NinjaTrader 8's own MIN indicator, written from its callers: the lowest value of
// the input over the last Period bars (fewer while the series is shorter).
using System;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using NinjaTrader.NinjaScript;

namespace NinjaTrader.NinjaScript.Indicators
{
	public class MIN : Indicator
	{
		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Name		= "MIN";
				IsOverlay	= true;
				Period		= 14;
				AddPlot(Brushes.DarkCyan, "MIN");
			}
		}

		protected override void OnBarUpdate()
		{
			double lowest = Input[0];
			for (int i = 1; i < Math.Min(Period, CurrentBar + 1); i++)
				lowest = Math.Min(lowest, Input[i]);
			Value[0] = lowest;
		}

		#region Properties
		[Range(1, int.MaxValue), NinjaScriptProperty]
		[Display(Name = "Period", Order = 0, GroupName = "Parameters")]
		public int Period { get; set; }
		#endregion
	}
}
