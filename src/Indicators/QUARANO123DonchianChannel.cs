#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.NinjaScript;
#endregion

public enum mamaDonchianInput { Close, Open, Median, Typical, Weighted, High_Low }
public enum mamaDonchianTrendMode { Default, Fast, Slow, Composite }

namespace NinjaTrader.NinjaScript.Indicators
{
	/// <summary>
	/// Three Donchian channels of the price that SelectedInput names: over Period, and over Period
	/// times MultiplierFast and MultiplierSlow. Trend is +1 when the price closes above a channel's previous
	/// upper edge and -1 when it closes below its previous lower edge; TrendMode picks the channel.
	/// </summary>
	public class QUARANO123DonchianChannel : Indicator
	{
		private int				fastPeriod;
		private int				slowPeriod;
		// The price tested against the channels, and the series the upper and lower edges are
		// taken from: the same price, or High and Low for High_Low.
		private ISeries<double>	price;
		private ISeries<double>	upperSource;
		private ISeries<double>	lowerSource;
		private Series<double>	channelTrend;
		private Series<double>	fastTrend;
		private Series<double>	slowTrend;
		private Series<double>	trend;

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description					= @"Donchian channels over three periods and the trend of their breakouts.";
				Name						= "QUARANO123DonchianChannel";
				Calculate					= Calculate.OnBarClose;
				IsOverlay					= true;
				DisplayInDataBox			= true;
				DrawOnPricePanel			= true;
				PaintPriceMarkers			= true;
				ScaleJustification			= NinjaTrader.Gui.Chart.ScaleJustification.Right;
				IsSuspendedWhileInactive	= true;
				SelectedInput				= mamaDonchianInput.High_Low;
				Period						= 20;
				TrendMode					= mamaDonchianTrendMode.Default;
				MultiplierFast				= 0.5;
				MultiplierSlow				= 2;
				AddPlot(Brushes.DodgerBlue, "Upper");
				AddPlot(Brushes.Gray, "Mid");
				AddPlot(Brushes.DodgerBlue, "Lower");
				AddPlot(Brushes.LimeGreen, "FastUpper");
				AddPlot(Brushes.LimeGreen, "FastLower");
				AddPlot(Brushes.Orange, "SlowUpper");
				AddPlot(Brushes.Orange, "SlowLower");
			}
			else if (State == State.DataLoaded)
			{
				fastPeriod	= Math.Max(1, (int)Math.Round(Period * MultiplierFast));
				slowPeriod	= Math.Max(1, (int)Math.Round(Period * MultiplierSlow));
				switch (SelectedInput)
				{
					case mamaDonchianInput.Open:		price = Open;		break;
					case mamaDonchianInput.Median:		price = Median;		break;
					case mamaDonchianInput.Typical:		price = Typical;	break;
					case mamaDonchianInput.Weighted:	price = Weighted;	break;
					// Close stands for the series handed in; High_Low judges its breakouts on it too.
					default:							price = Input;		break;
				}
				upperSource		= SelectedInput == mamaDonchianInput.High_Low ? High : price;
				lowerSource		= SelectedInput == mamaDonchianInput.High_Low ? Low : price;
				channelTrend	= new Series<double>(this);
				fastTrend		= new Series<double>(this);
				slowTrend		= new Series<double>(this);
				trend			= new Series<double>(this);
			}
		}

		protected override void OnBarUpdate()
		{
			Values[0][0] = MAX(upperSource, Period)[0];
			Values[2][0] = MIN(lowerSource, Period)[0];
			Values[1][0] = (Values[0][0] + Values[2][0]) / 2;
			Values[3][0] = MAX(upperSource, fastPeriod)[0];
			Values[4][0] = MIN(lowerSource, fastPeriod)[0];
			Values[5][0] = MAX(upperSource, slowPeriod)[0];
			Values[6][0] = MIN(lowerSource, slowPeriod)[0];

			channelTrend[0]	= Turn(channelTrend, Values[0], Values[2]);
			fastTrend[0]	= Turn(fastTrend, Values[3], Values[4]);
			slowTrend[0]	= Turn(slowTrend, Values[5], Values[6]);
			switch (TrendMode)
			{
				case mamaDonchianTrendMode.Fast:	trend[0] = fastTrend[0];	break;
				case mamaDonchianTrendMode.Slow:	trend[0] = slowTrend[0];	break;
				// Composite keeps its direction until the fast and slow trends agree.
				case mamaDonchianTrendMode.Composite:
					trend[0] = CurrentBar == 0 || fastTrend[0] == slowTrend[0] ? fastTrend[0] : trend[1];
					break;
				default:							trend[0] = channelTrend[0];	break;
			}
		}

		// A channel's trend turns only on a breakout of its previous edges. The first bar has no
		// previous edges, so it starts on the side of the midline the price is on.
		private double Turn(Series<double> own, Series<double> upper, Series<double> lower)
		{
			if (CurrentBar == 0)
				return price[0] >= (upper[0] + lower[0]) / 2 ? 1 : -1;
			if (price[0] > upper[1])
				return 1;
			if (price[0] < lower[1])
				return -1;
			return own[1];
		}

		#region Properties
		[NinjaScriptProperty]
		[Display(Name="SelectedInput", Description="Price the channels are built from", Order=1, GroupName="Parameters")]
		public mamaDonchianInput SelectedInput
		{ get; set; }

		[Range(1, int.MaxValue), NinjaScriptProperty]
		[Display(Name="Period", Description="Bars of the main channel", Order=2, GroupName="Parameters")]
		public int Period
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="TrendMode", Description="Channel whose breakouts set the trend", Order=3, GroupName="Parameters")]
		public mamaDonchianTrendMode TrendMode
		{ get; set; }

		[Range(0.01, double.MaxValue), NinjaScriptProperty]
		[Display(Name="MultiplierFast", Description="Period of the fast channel as a multiple of Period", Order=4, GroupName="Parameters")]
		public double MultiplierFast
		{ get; set; }

		[Range(0.01, double.MaxValue), NinjaScriptProperty]
		[Display(Name="MultiplierSlow", Description="Period of the slow channel as a multiple of Period", Order=5, GroupName="Parameters")]
		public double MultiplierSlow
		{ get; set; }

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> Trend
		{
			// +1 for up, -1 for down.
			get { return trend; }
		}
		#endregion
	}
}
