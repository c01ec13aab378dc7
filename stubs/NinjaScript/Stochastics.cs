// Stands in for NinjaTrader 8's own Stochastics indicator, written from its callers:
// %K is the close's place in the high-low range of the last PeriodK bars, smoothed over Smooth
// bars; %D is %K averaged over PeriodD bars.
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.NinjaScript;

namespace NinjaTrader.NinjaScript.Indicators
{
	public class Stochastics : Indicator
	{
		private Series<double> fastK;

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Name	= "Stochastics";
				PeriodD	= 7;
				PeriodK	= 14;
				Smooth	= 3;
				AddPlot(Brushes.DodgerBlue, "D");
				AddPlot(Brushes.Goldenrod, "K");
			}
			else if (State == State.DataLoaded)
				fastK = new Series<double>(this);
		}

		protected override void OnBarUpdate()
		{
			double lowest	= MIN(Low, PeriodK)[0];
			double range	= MAX(High, PeriodK)[0] - lowest;
			fastK[0] = range == 0 ? (CurrentBar == 0 ? 50 : fastK[1]) : Math.Min(100, Math.Max(0, 100 * (Close[0] - lowest) / range));
			K[0] = SMA(fastK, Smooth)[0];
			D[0] = SMA(K, PeriodD)[0];
		}

		#region Properties
		[Browsable(false), XmlIgnore]
		public Series<double> D { get { return Values[0]; } }

		[Browsable(false), XmlIgnore]
		public Series<double> K { get { return Values[1]; } }

		[Range(1, int.MaxValue), NinjaScriptProperty]
		[Display(Name = "PeriodD", Order = 0, GroupName = "Parameters")]
		public int PeriodD { get; set; }

		[Range(1, int.MaxValue), NinjaScriptProperty]
		[Display(Name = "PeriodK", Order = 1, GroupName = "Parameters")]
		public int PeriodK { get; set; }

		[Range(1, int.MaxValue), NinjaScriptProperty]
		[Display(Name = "Smooth", Order = 2, GroupName = "Parameters")]
		public int Smooth { get; set; }
		#endregion
	}
}
