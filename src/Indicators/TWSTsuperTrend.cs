#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Gui;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;
#endregion

public enum QUARANOSuperTrendMode { ATR, Adaptive }
public enum QUARANOMovingAverageType { SMA, WMA, VWMA, TEMA, HMA, EMA, VMA, TMA }

namespace NinjaTrader.NinjaScript.Indicators
{
	/// <summary>
	/// A trailing line a multiple of the volatility away from a MaType average of Input. In an
	/// up-trend the line sits below the average and only rises; in a down-trend it sits above
	/// and only falls. The trend turns when the close crosses the active line.
	/// </summary>
	public class TWSTsuperTrend : Indicator
	{
		// Fixed, not parameters: the callers choose only the mode, the average and its length.
		// 2.618 keeps the line far enough out that ordinary bar noise doesn't turn the trend.
		private const int		Period		= 14;
		private const double	Multiple	= 2.618;

		private static readonly Brush upBrush	= Brushes.LimeGreen;
		private static readonly Brush downBrush	= Brushes.Red;

		private ISeries<double>	average;
		private ISeries<double>	volatility;
		private Series<double>	trueRange;
		private Series<double>	line;
		private Series<bool>	isUp;

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description	= @"SuperTrend: a volatility band around a moving average that trails the trend.";
				Name		= "TWSTsuperTrend";
				Calculate	= Calculate.OnBarClose;
				IsOverlay	= true;
				Smode		= QUARANOSuperTrendMode.ATR;
				MaType		= QUARANOMovingAverageType.HMA;
				Smooth		= 14;
				ShowArrows	= false;
				ColorBars	= false;
				PlayAlert	= false;
				AddPlot(new Stroke(upBrush, 2), PlotStyle.Line, "UpTrend");
				AddPlot(new Stroke(downBrush, 2), PlotStyle.Line, "DownTrend");
			}
			else if (State == State.DataLoaded)
			{
				trueRange	= new Series<double>(this);
				line		= new Series<double>(this);
				isUp		= new Series<bool>(this);
				switch (MaType)
				{
					case QUARANOMovingAverageType.SMA:	average = SMA(Input, Smooth); break;
					case QUARANOMovingAverageType.WMA:	average = WMA(Input, Smooth); break;
					case QUARANOMovingAverageType.VWMA:	average = VWMA(Input, Smooth); break;
					case QUARANOMovingAverageType.TEMA:	average = TEMA(Input, Smooth); break;
					case QUARANOMovingAverageType.HMA:	average = HMA(Input, Smooth); break;
					case QUARANOMovingAverageType.VMA:	average = VMA(Input, Smooth, Smooth); break;
					case QUARANOMovingAverageType.TMA:	average = TMA(Input, Smooth); break;
					default:							average = EMA(Input, Smooth); break;
				}
				// Adaptive: the VMA's speed follows volatility, so the band widens quickly when
				// ranges grow and narrows slowly in quiet markets.
				volatility = Smode == QUARANOSuperTrendMode.ATR ? (ISeries<double>)ATR(Input, Period) : VMA(trueRange, Period, Period);
			}
		}

		protected override void OnBarUpdate()
		{
			trueRange[0] = CurrentBar == 0 ? High[0] - Low[0] : Math.Max(High[0], Close[1]) - Math.Min(Low[0], Close[1]);
			double offset	= Multiple * volatility[0];
			double lower	= average[0] - offset;
			double upper	= average[0] + offset;

			if (CurrentBar == 0)
			{
				isUp[0] = Close[0] >= average[0];
				line[0] = isUp[0] ? lower : upper;
			}
			else if (isUp[1])
			{
				double up = Math.Max(lower, line[1]);
				isUp[0] = Close[0] >= up;
				line[0] = isUp[0] ? up : upper;
			}
			else
			{
				double down = Math.Min(upper, line[1]);
				isUp[0] = Close[0] > down;
				line[0] = isUp[0] ? lower : down;
			}

			// On each tick the trend can turn and turn back, so the other line is cleared.
			if (isUp[0])
			{
				UpTrend[0] = line[0];
				DownTrend.Reset();
			}
			else
			{
				DownTrend[0] = line[0];
				UpTrend.Reset();
			}

			if (ColorBars)
				BarBrush = isUp[0] ? upBrush : downBrush;

			bool turned = CurrentBar > 0 && isUp[0] != isUp[1];
			string tag = "SuperTrendArrow" + CurrentBar;
			if (ShowArrows)
			{
				if (!turned)
					RemoveDrawObject(tag);
				else if (isUp[0])
					Draw.ArrowUp(this, tag, false, 0, Low[0] - TickSize, upBrush);
				else
					Draw.ArrowDown(this, tag, false, 0, High[0] + TickSize, downBrush);
			}
			if (PlayAlert && turned)
				Alert("SuperTrend", Priority.Medium, isUp[0] ? "SuperTrend turned up" : "SuperTrend turned down",
					NinjaTrader.Core.Globals.InstallDir + @"\sounds\Alert2.wav", 10, Brushes.Black, isUp[0] ? upBrush : downBrush);
		}

		#region Properties
		[NinjaScriptProperty]
		[Display(Name="Smode", Description="ATR: the band is the ATR; Adaptive: the true range averaged by a VMA", Order=1, GroupName="Parameters")]
		public QUARANOSuperTrendMode Smode
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="MaType", Description="Moving average of the centre line", Order=2, GroupName="Parameters")]
		public QUARANOMovingAverageType MaType
		{ get; set; }

		[Range(1, int.MaxValue), NinjaScriptProperty]
		[Display(Name="Smooth", Description="Length of the centre line's moving average", Order=3, GroupName="Parameters")]
		public int Smooth
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="ShowArrows", Description="Draw an arrow where the trend turns", Order=4, GroupName="Parameters")]
		public bool ShowArrows
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="ColorBars", Description="Paint the bars by the trend", Order=5, GroupName="Parameters")]
		public bool ColorBars
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="PlayAlert", Description="Raise an alert where the trend turns", Order=6, GroupName="Parameters")]
		public bool PlayAlert
		{ get; set; }

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> UpTrend
		{
			get { return Values[0]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> DownTrend
		{
			get { return Values[1]; }
		}
		#endregion
	}
}
