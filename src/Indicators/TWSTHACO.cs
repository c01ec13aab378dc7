#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Gui;
using NinjaTrader.NinjaScript;
#endregion

namespace NinjaTrader.NinjaScript.Indicators
{
	/// <summary>
	/// Heikin-Ashi candle oscillator: +1 while the market is judged up, −1 while down. Each bar
	/// is tested twice: the up test (smoothed over Avg) holds when the Heikin-Ashi candles are
	/// bullish, the zero-lag price line is at or above the zero-lag Heikin-Ashi line, or the bar
	/// itself closes up; the down test (over AvgDn) is its mirror. The state turns up on the bar
	/// where the down test stops holding while the up test holds, and down the other way round.
	/// </summary>
	public class TWSTHACO : Indicator
	{
		// A body under this share of the range counts as indecisive, so it keeps the side it had.
		private const double SmallBody = 0.35;

		private Series<double>	haOpen;
		private Series<double>	haClose;
		private Series<double>	haAverage;
		private Series<bool>	keepUp;
		private Series<bool>	keepDown;
		private Series<bool>	upHolds;
		private Series<bool>	downHolds;
		private TEMA			haUp1, haUp2, priceUp1, priceUp2;
		private TEMA			haDown1, haDown2, priceDown1, priceDown2;
		private Brush			upBrush;
		private Brush			downBrush;

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description			= @"Heikin-Ashi candle oscillator: +1 while up, -1 while down.";
				Name				= "TWSTHACO";
				Calculate			= Calculate.OnBarClose;
				IsOverlay			= false;
				Avg					= 34;
				AvgDn				= 34;
				BackgroundOpacity	= 25;
				AddPlot(new Stroke(Brushes.DodgerBlue, 2), PlotStyle.Line, "Haco");
			}
			else if (State == State.Configure)
			{
				byte alpha	= (byte)(255 * BackgroundOpacity / 100);
				upBrush		= new SolidColorBrush(Color.FromArgb(alpha, 0, 128, 0));
				downBrush	= new SolidColorBrush(Color.FromArgb(alpha, 192, 0, 0));
				// Frozen so that the chart's render thread may use them.
				upBrush.Freeze();
				downBrush.Freeze();
			}
			else if (State == State.DataLoaded)
			{
				haOpen		= new Series<double>(this);
				haClose		= new Series<double>(this);
				haAverage	= new Series<double>(this);
				keepUp		= new Series<bool>(this);
				keepDown	= new Series<bool>(this);
				upHolds		= new Series<bool>(this);
				downHolds	= new Series<bool>(this);
				// With Avg equal to AvgDn the factory hands back the same instances for both sides.
				haUp1		= TEMA(haAverage, Avg);
				haUp2		= TEMA(haUp1, Avg);
				priceUp1	= TEMA(Input, Avg);
				priceUp2	= TEMA(priceUp1, Avg);
				haDown1		= TEMA(haAverage, AvgDn);
				haDown2		= TEMA(haDown1, AvgDn);
				priceDown1	= TEMA(Input, AvgDn);
				priceDown2	= TEMA(priceDown1, AvgDn);
			}
		}

		protected override void OnBarUpdate()
		{
			haClose[0]		= (Open[0] + High[0] + Low[0] + Close[0]) / 4;
			haOpen[0]		= CurrentBar == 0 ? Open[0] : (haOpen[1] + haClose[1]) / 2;
			// The Heikin-Ashi candle's own open, high, low and close averaged.
			haAverage[0]	= (haClose[0] + haOpen[0] + Math.Max(High[0], haOpen[0]) + Math.Min(Low[0], haOpen[0])) / 4;

			if (CurrentBar == 0)
			{
				keepUp[0]		= upHolds[0]	= haAverage[0] >= haOpen[0];
				keepDown[0]		= downHolds[0]	= !upHolds[0];
				Haco[0]			= upHolds[0] ? 1 : -1;
				BackBrush		= upHolds[0] ? upBrush : downBrush;
				return;
			}

			// Each zero-lag line is 2·TEMA − TEMA(TEMA): adding back the gap between the two
			// smoothings removes most of their lag. These are the price line less the HA line.
			double zeroLagGapUp		= 2 * priceUp1[0] - priceUp2[0] - (2 * haUp1[0] - haUp2[0]);
			double zeroLagGapDown	= 2 * priceDown1[0] - priceDown2[0] - (2 * haDown1[0] - haDown2[0]);
			bool haUp	= haAverage[0] >= haOpen[0] && haAverage[1] >= haOpen[1];
			bool haDown	= haAverage[0] < haOpen[0] && haAverage[1] < haOpen[1];
			bool smallBody = Math.Abs(Close[0] - Open[0]) < (High[0] - Low[0]) * SmallBody;

			keepUp[0]		= haUp || zeroLagGapUp >= 0 || Close[0] >= Open[0] || Close[0] >= Close[1];
			keepDown[0]		= haDown || zeroLagGapDown < 0 || Close[0] < Open[0] || Close[0] < Close[1];
			// A small body that doesn't gap against the side keeps the previous bar's test.
			upHolds[0]		= keepUp[0] || (keepUp[1] && smallBody && High[0] >= Low[1]);
			downHolds[0]	= keepDown[0] || (keepDown[1] && smallBody && Low[0] <= High[1]);

			if (upHolds[0] && !downHolds[0] && downHolds[1])
				Haco[0] = 1;
			else if (downHolds[0] && !upHolds[0] && upHolds[1])
				Haco[0] = -1;
			else
				Haco[0] = Haco[1];
			BackBrush = Haco[0] > 0 ? upBrush : downBrush;
		}

		#region Properties
		[Range(1, int.MaxValue), NinjaScriptProperty]
		[Display(Name="Avg", Description="Smoothing of the up-side test", Order=1, GroupName="Parameters")]
		public int Avg
		{ get; set; }

		[Range(1, int.MaxValue), NinjaScriptProperty]
		[Display(Name="AvgDn", Description="Smoothing of the down-side test", Order=2, GroupName="Parameters")]
		public int AvgDn
		{ get; set; }

		[Range(0, 100), NinjaScriptProperty]
		[Display(Name="BackgroundOpacity", Description="Opacity of the background tint, in percent", Order=3, GroupName="Parameters")]
		public int BackgroundOpacity
		{ get; set; }

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> Haco
		{
			get { return Values[0]; }
		}
		#endregion
	}
}
