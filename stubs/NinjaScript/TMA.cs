// Stands in for NinjaTrader 8's own TMA indicator, written from its callers: the triangular
// average, an SMA of an SMA whose two lengths together span Period bars, so the weights rise
// to the middle of the span and fall off again.
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using NinjaTrader.NinjaScript;

namespace NinjaTrader.NinjaScript.Indicators
{
	public class TMA : Indicator
	{
		private SMA inner;
		private SMA outer;

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Name		= "TMA";
				IsOverlay	= true;
				Period		= 15;
				AddPlot(Brushes.Goldenrod, "TMA");
			}
			else if (State == State.DataLoaded)
			{
				// Period 4 gives 3 and 2, Period 5 gives 3 and 3: n1 + n2 − 1 = Period.
				inner = SMA(Input, Period / 2 + 1);
				outer = SMA(inner, (Period + 1) / 2);
			}
		}

		protected override void OnBarUpdate()
		{
			Value[0] = outer[0];
		}

		#region Properties
		[Range(1, int.MaxValue), NinjaScriptProperty]
		[Display(Name = "Period", Order = 0, GroupName = "Parameters")]
		public int Period { get; set; }
		#endregion
	}
}
