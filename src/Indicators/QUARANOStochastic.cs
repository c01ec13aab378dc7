/*
 * Computes a bounded oscillator from the stochastic %K on each closed bar. %K is first centred on
 * zero and scaled into a helper series, then smoothed by an EMA of an EMA. The smoothed value is
 * squashed into the open range -1 to 1. The result is drawn as a dotted line and as bars split
 * into a positive and a non-positive plot, against fixed levels at ±0.5, ±1 and 0.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.NinjaScript;
using System.Windows.Media;
#endregion


//This namespace holds Indicators in this folder and is required. Do not change it. 
namespace NinjaTrader.NinjaScript.Indicators
{
	public class QUARANOStochastic : Indicator
	{
		/// <summary>
		/// Smoothing length, recomputed from Period on every bar rather than set by the user.
		/// </summary>
		private int					length;
		private Series<double>		NormStoch;
		/// <summary>
		/// Holds only the current bar's smoothed value; the history stays inside the EMA chain that
		/// reads NormStoch.
		/// </summary>
		private double				SmoothStoch;
		public QUARANOStochastic()
		{
			VendorLicense("QUARANO", "QUARANOLorraVel", "https://www.vendor.example/", "support@vendor.example");
		}
		
		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description									= @"Premier Stochastic Oscillator as outlined in the August 2008 S&C article";
				Name										= "QUARANOStochastic";
				Calculate									= Calculate.OnBarClose;
				IsOverlay									= false;
				DisplayInDataBox							= true;
				DrawOnPricePanel							= true;
				DrawHorizontalGridLines						= true;
				DrawVerticalGridLines						= true;
				PaintPriceMarkers							= true;
				ScaleJustification							= NinjaTrader.Gui.Chart.ScaleJustification.Right;
				//Disable this property if your indicator requires custom values that cumulate with each new market data event. 
				//See Help Guide for additional information.
				IsSuspendedWhileInactive					= true;
				Period										= 25;
				StochLength									= 8;
				AddLine(new Stroke(Brushes.Red, 3), 1, "NinetyPlus");
				AddLine(new Stroke(Brushes.Red, 3), .5, "Twentplus");
				AddLine(new Stroke(Brushes.Blue, 3), -.5, "Twentyminus");
				AddLine(new Stroke(Brushes.Blue, 3), -1, "NinetyMinus");
				AddLine(new Stroke(Brushes.Yellow, 4), 0, "ZeroLine");
				AddPlot(new Stroke(Brushes.Blue, 4), PlotStyle.Bar, "PremierPlus");
				AddPlot(new Stroke(Brushes.Red, 4), PlotStyle.Bar, "PremierNeg");
				AddPlot(new Stroke(Brushes.Cyan, 3), PlotStyle.Dot, "PremierLine");
			}
			else if (State == State.Configure)
			{
			}
			else if (State == State.DataLoaded)
			{				
				// Created here, before any OnBarUpdate call, so the EMA calls can read its past
				// values bar by bar.
				NormStoch								= new Series<double>(this);
			}
		}
		
		protected override void OnBarUpdate()
		{
			// Square root truncated to an int: 25 gives 5, 10 gives 3, and 1, 2 and 3 all give 1.
			length = Period < 0 ? 1 : (int) System.Math.Sqrt(Period);
			// %K in 0..100 maps to -5..5, so 50 becomes 0 and 80 becomes 3.
			NormStoch[0] = 0.1 * ((Stochastics(3,1,StochLength).K[0]) - 50);
			SmoothStoch = EMA(EMA(NormStoch, length), length)[0];
			// Equals tanh(SmoothStoch / 2), so the output stays strictly between -1 and 1; for
			// SmoothStoch 2 it is (7.389 - 1) / (7.389 + 1) ≈ 0.76.
			PremierLine[0] = ((System.Math.Exp((1 * SmoothStoch)) - 1) / (System.Math.Exp((1 * SmoothStoch)) + 1));
			
			// Each bar writes only one of the two bar plots, and a value of exactly 0 goes to
			// PremierNeg.
			if (PremierLine[0] > 0)
				PremierPlus[0] = PremierLine[0];
			else
				PremierNeg[0] = PremierLine[0];
		}
		
		#region Properties
		[Range(1, int.MaxValue), NinjaScriptProperty]
		[Display(Name="Period", Description="Numbers of bars used for calculations", Order=1, GroupName="Parameters")]
		public int Period
		{ get; set; }
		[NinjaScriptProperty]
		[Display(Name="StochLength", Description="Numbers of bars used for calculations", Order=2, GroupName="Parameters")]
		[Range(1, int.MaxValue)]
		public int StochLength
		{ get; set; }
		[Browsable(false)]
		[XmlIgnore]
		public Series<double> PremierPlus
		{
			get { return Values[0]; }
		}
		[Browsable(false)]
		[XmlIgnore]
		public Series<double> PremierNeg
		{
			get { return Values[1]; }
		}
		[Browsable(false)]
		[XmlIgnore]
		public Series<double> PremierLine
		{
			get { return Values[2]; }
		}
		#endregion
	}
}
