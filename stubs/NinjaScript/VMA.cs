// Stands in for NinjaTrader 8's own VMA indicator, written from its callers: a variable-period
// average. It smooths Input like an EMA of Period, but scales the smoothing factor by a
// volatility index: the standard deviation of Input over VolatilityPeriod bars divided by that
// deviation's own average over Period. Above-normal volatility speeds the average up; quiet
// markets slow it down.
using System;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using NinjaTrader.NinjaScript;

namespace NinjaTrader.NinjaScript.Indicators
{
	public class VMA : Indicator
	{
		private Series<double> deviation;
		private SMA averageDeviation;

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Name				= "VMA";
				IsOverlay			= true;
				Period				= 9;
				VolatilityPeriod	= 9;
				AddPlot(Brushes.Goldenrod, "VMA");
			}
			else if (State == State.DataLoaded)
			{
				deviation			= new Series<double>(this);
				averageDeviation	= SMA(deviation, Period);
			}
		}

		protected override void OnBarUpdate()
		{
			int n = Math.Min(VolatilityPeriod, CurrentBar + 1);
			double mean = 0, variance = 0;
			for (int i = 0; i < n; i++)
				mean += Input[i];
			mean /= n;
			for (int i = 0; i < n; i++)
				variance += (Input[i] - mean) * (Input[i] - mean);
			deviation[0] = Math.Sqrt(variance / n);

			if (CurrentBar == 0)
			{
				Value[0] = Input[0];
				return;
			}
			// A series that never moved has no volatility to compare with, so it runs as the EMA.
			double index	= averageDeviation[0] > 0 ? deviation[0] / averageDeviation[0] : 1;
			// Capped at 1: past that the average would overshoot the input.
			double factor	= Math.Min(1, 2.0 / (Period + 1) * index);
			Value[0]		= factor * Input[0] + (1 - factor) * Value[1];
		}

		#region Properties
		[Range(1, int.MaxValue), NinjaScriptProperty]
		[Display(Name = "Period", Order = 0, GroupName = "Parameters")]
		public int Period { get; set; }

		[Range(1, int.MaxValue), NinjaScriptProperty]
		[Display(Name = "VolatilityPeriod", Order = 1, GroupName = "Parameters")]
		public int VolatilityPeriod { get; set; }
		#endregion
	}
}
