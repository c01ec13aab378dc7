#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.AddOns;
using NinjaTrader.NinjaScript.DrawingTools;
using NinjaTrader.NinjaScript.Indicators;

#endregion

//This namespace holds Strategies in this folder and is required. Do not change it. 
namespace NinjaTrader.NinjaScript.Strategies
{
	/// <summary>
	/// Goes long when the fast QuaranoEMA crosses above the slow one and short when it crosses below.
	/// It marks each cross with an arrow and shades the background by which average is on top.
	/// </summary>
	public class quaranoEMA : Strategy
	{
		#region Variables
		#endregion
		
		private QuaranoEMA QuaranoEMA1;
		private QuaranoEMA QuaranoEMA2;

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description									= @"Enter the description for your new custom Strategy here.";
				Name										= "quaranoEMA";
				Calculate									= Calculate.OnBarClose;
				EntriesPerDirection							= 1;
				EntryHandling								= EntryHandling.AllEntries;
				IsExitOnSessionCloseStrategy				= true;
				ExitOnSessionCloseSeconds					= 30;
				IsFillLimitOnTouch							= false;
				MaximumBarsLookBack							= MaximumBarsLookBack.TwoHundredFiftySix;
				OrderFillResolution							= OrderFillResolution.Standard;
				Slippage									= 0;
				StartBehavior								= StartBehavior.WaitUntilFlat;
				TimeInForce									= TimeInForce.Gtc;
				TraceOrders									= false;
				RealtimeErrorHandling						= RealtimeErrorHandling.StopCancelClose;
				StopTargetHandling							= StopTargetHandling.PerEntryExecution;
				BarsRequiredToTrade							= 20;
				// Disable this property for performance gains in Strategy Analyzer optimizations
				// See the Help Guide for additional information
				IsInstantiatedOnEachOptimizationIteration	= true;
				Fast=3;
				Slow=14;
				}
			else if (State == State.Configure)
			{
			}
			else if (State == State.DataLoaded)
			{
				QuaranoEMA1 = QuaranoEMA(Close, Fast);
				QuaranoEMA2 = QuaranoEMA(Close, Slow);
				QuaranoEMA1.Plots[0].Brush = Brushes.Blue;
				QuaranoEMA2.Plots[0].Brush = Brushes.Red;
				AddChartIndicator(QuaranoEMA1);
				AddChartIndicator(QuaranoEMA2);
			}
		}

		protected override void OnBarUpdate()
		{
			if (BarsInProgress != 0)
				return;
			
			// The cross checks with lookback 1 compare this bar with the previous one, so at least
			// one earlier bar must exist.
			if (CurrentBars[0] < 1)
				return;
		
			
			if(CrossAbove(QuaranoEMA1, QuaranoEMA2, 1)){
				// The tag includes CurrentBar so each bar keeps its own arrow. Only one cross can
				// happen per bar, so the down arrow reusing "Up" does not overwrite an up arrow on
				// the same bar.
				Draw.ArrowUp(this, CurrentBar+"Up", false,0, Low[0], Brushes.Blue);
			}
			
			if (CrossAbove(QuaranoEMA1, QuaranoEMA2, 1)){
				// With EntriesPerDirection 1 a second long is ignored while already long, and
				// entering long while short reverses the position.
				EnterLong(DefaultQuantity, "");
			}
			
			
			if(CrossBelow(QuaranoEMA1, QuaranoEMA2, 1)){
				Draw.ArrowDown(this, CurrentBar+"Up", false,0, High[0], Brushes.Red);
			}
			
			if (CrossBelow(QuaranoEMA1, QuaranoEMA2, 1)){
				EnterShort(DefaultQuantity, "");
			}
			
			
			//---------------Otra forma de implementar esta Estrategia Colocando fondos de colores
			
			BackBrushAll = Brushes.PaleGreen;
			BackBrushAll = null;
			// Ties count as fast on top, so equal averages shade green.
			BackBrushAll = QuaranoEMA(Fast)[0] >= QuaranoEMA(Slow)[0] ? Brushes.PaleGreen : Brushes.Pink;
		}

		#region Properties
		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(Name="Fast", Description="Fast", Order=1, GroupName="Parameters")]
		public int Fast
		{ get; set; }

		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(Name="Slow", Description="Slow", Order=2, GroupName="Parameters")]
		public int Slow
		{ get; set; }
		#endregion
	}
}
