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
	/// A Gaussian low-pass filter of Input: Poles one-pole EMA stages in a row, each with the
	/// same factor, chosen so that the whole filter halves the power of a cycle of Period bars.
	/// More poles cut the noise more sharply at the cost of more lag. The line is drawn blue
	/// where it rises and red where it falls.
	/// </summary>
	public class TWSTfilterLine : Indicator
	{
		private Series<double>	filter;
		private Series<bool>	isRising;
		private double			alpha;
		// coefficients[k] weighs filter[k] bars ago; coefficients[0] weighs the input.
		private double[]		coefficients;

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description	= @"Gaussian filter line, blue where it rises and red where it falls.";
				Name		= "TWSTfilterLine";
				Calculate	= Calculate.OnBarClose;
				IsOverlay	= true;
				Poles		= 2;
				Period		= 22;
				AddPlot(new Stroke(Brushes.Blue, 2), PlotStyle.Line, "Rising");
				AddPlot(new Stroke(Brushes.Red, 2), PlotStyle.Line, "Falling");
			}
			else if (State == State.Configure)
			{
				// Each stage has the factor alpha; this beta makes the Poles stages together pass
				// half the power of a cycle of Period bars.
				double beta	= (1 - Math.Cos(2 * Math.PI / Period)) / (Math.Pow(2, 1.0 / Poles) - 1);
				alpha		= -beta + Math.Sqrt(beta * beta + 2 * beta);
				// Multiplying out Poles stages of f = a·x + (1−a)·f[1] gives the binomial
				// recursion f = a^N·x + Σ (−1)^(k+1)·C(N,k)·(1−a)^k·f[k].
				coefficients	= new double[Poles + 1];
				coefficients[0]	= Math.Pow(alpha, Poles);
				double binomial = 1;
				for (int k = 1; k <= Poles; k++)
				{
					binomial		= binomial * (Poles - k + 1) / k;
					coefficients[k]	= (k % 2 == 1 ? 1 : -1) * binomial * Math.Pow(1 - alpha, k);
				}
			}
			else if (State == State.DataLoaded)
			{
				filter		= new Series<double>(this);
				isRising	= new Series<bool>(this);
			}
		}

		protected override void OnBarUpdate()
		{
			// The recursion needs Poles earlier values; until then the input seeds them.
			if (CurrentBar < Poles)
				filter[0] = Input[0];
			else
			{
				double value = coefficients[0] * Input[0];
				for (int k = 1; k <= Poles; k++)
					value += coefficients[k] * filter[k];
				filter[0] = value;
			}

			// A flat bar keeps the direction of the bar before it.
			isRising[0] = CurrentBar == 0 || (filter[0] == filter[1] ? isRising[1] : filter[0] > filter[1]);
			if (isRising[0])
			{
				Rising[0] = filter[0];
				Falling.Reset();
			}
			else
			{
				Falling[0] = filter[0];
				Rising.Reset();
			}
		}

		#region Properties
		[Range(1, 4), NinjaScriptProperty]
		[Display(Name="Poles", Description="Number of filter stages", Order=1, GroupName="Parameters")]
		public int Poles
		{ get; set; }

		[Range(2, int.MaxValue), NinjaScriptProperty]
		[Display(Name="Period", Description="Cut-off period in bars", Order=2, GroupName="Parameters")]
		public int Period
		{ get; set; }

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> Rising
		{
			get { return Values[0]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> Falling
		{
			get { return Values[1]; }
		}
		#endregion
	}
}
