// Stands in for NinjaTrader 8's own VWMA indicator, written from its callers: the average of
// Input over the last Period bars, each bar weighted by its volume.
using System;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using NinjaTrader.NinjaScript;

namespace NinjaTrader.NinjaScript.Indicators
{
	public class VWMA : Indicator
	{
		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Name		= "VWMA";
				IsOverlay	= true;
				Period		= 14;
				AddPlot(Brushes.Goldenrod, "VWMA");
			}
		}

		protected override void OnBarUpdate()
		{
			int n = Math.Min(Period, CurrentBar + 1);
			double sum = 0, volume = 0;
			for (int i = 0; i < n; i++)
			{
				sum		+= Input[i] * Volume[i];
				volume	+= Volume[i];
			}
			// Bars without volume leave nothing to weight by, so the input passes through.
			Value[0] = volume > 0 ? sum / volume : Input[0];
		}

		#region Properties
		[Range(1, int.MaxValue), NinjaScriptProperty]
		[Display(Name = "Period", Order = 0, GroupName = "Parameters")]
		public int Period { get; set; }
		#endregion
	}
}
