// Stands in for NinjaTrader 8's own TEMA indicator, written from its callers: the triple
// exponential average 3·EMA1 − 3·EMA2 + EMA3 of Input over Period, where each EMA smooths the
// one before it; it cancels most of the lag of a single EMA.
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using NinjaTrader.NinjaScript;

namespace NinjaTrader.NinjaScript.Indicators
{
	public class TEMA : Indicator
	{
		private EMA ema1;
		private EMA ema2;
		private EMA ema3;

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Name		= "TEMA";
				IsOverlay	= true;
				Period		= 14;
				AddPlot(Brushes.Goldenrod, "TEMA");
			}
			else if (State == State.DataLoaded)
			{
				ema1 = EMA(Input, Period);
				ema2 = EMA(ema1, Period);
				ema3 = EMA(ema2, Period);
			}
		}

		protected override void OnBarUpdate()
		{
			Value[0] = 3 * ema1[0] - 3 * ema2[0] + ema3[0];
		}

		#region Properties
		[Range(1, int.MaxValue), NinjaScriptProperty]
		[Display(Name = "Period", Order = 0, GroupName = "Parameters")]
		public int Period { get; set; }
		#endregion
	}
}
