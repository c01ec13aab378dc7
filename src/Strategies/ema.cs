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
	/// Trades when the close moves more than a threshold beyond EMASlopeColor inside the TimeOpen
	/// to Timeclose window. It exits when the bar is fully on the other side of an EMA of the same
	/// period.
	/// </summary>
	public class ema : Strategy
	{
		#region Variables
		#endregion
		
		private EMASlopeColor EMASlopeColor1;
		private EMA EMA1;

		//  Some Variables
		//----------------
		bool DaysOk; 
		/// <summary>
		/// 0 means no direction yet, 1 means the last entry was short, and 2 means it was long.
		/// Entries alternate by this value, and it goes back to 0 once the position is flat.
		/// </summary>
		int Trend; 
		
		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description									= @"Enter the description for your new custom Strategy here.";
				Name										= "ema";
				Calculate									= Calculate.OnBarClose;
				EntriesPerDirection							= 1;
				EntryHandling								= EntryHandling.AllEntries;
				IsExitOnSessionCloseStrategy				= true;
				ExitOnSessionCloseSeconds					= 30;
				IsFillLimitOnTouch							= false;
				MaximumBarsLookBack							= MaximumBarsLookBack.Infinite;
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
				IsInstantiatedOnEachOptimizationIteration = true;
				
					
				Profit=.02;
				Loss=.01;
				QuantityStocks=100;
				// Only TimeOfDay is compared, so the date part of these values is ignored.
				TimeOpen=DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture);
				Timeclose=DateTime.Parse("17:00", System.Globalization.CultureInfo.InvariantCulture);
				Ema20=20;
				Umbralup=2;
				UmbralDown=2;
				
				
				// Using some Variables
				//----------------
				DaysOk=true;
				Trend=0;
				
				//----------------
			}
			else if (State == State.Configure)
			{
			}
			else if (State == State.DataLoaded)
			{
				EMASlopeColor1 = EMASlopeColor(Close, Ema20, Brushes.LimeGreen, Brushes.Red, true);
				// Exits use this EMA, which is not added to the chart. Entries use EMASlopeColor1.
				EMA1 = EMA(Close, Ema20);
				EMASlopeColor1.Plots[0].Brush = Brushes.Orange;
				
				AddChartIndicator(EMASlopeColor1);
			}
		}

		protected override void OnBarUpdate()
		{
			if (BarsInProgress != 0)
				return;
			
			// Times[0][1] below needs a previous bar.
			if (CurrentBars[0] < 1)
				return;
			
			
			//---------------
			// This Indicator include EMA, but i Use it instead, Another External EMA for Loses ************
			//---------------
			
			
			//---------------
			// Sometimes Close is Greater that EMA, but Higher close than EMA need also ÑSlop" up in EMA 
			//---------------

			
			// Enter Condition one if Close is Greater that EMA and EMA Slop is up ***********
			if (Times[0][0].TimeOfDay >= TimeOpen.TimeOfDay && Times[0][0].TimeOfDay <= Timeclose.TimeOfDay 
				&& DaysOk  && Close[0]>EMASlopeColor1[0]+Umbralup && Trend==1 ) 
				{ 
					 // This long is only allowed after a short (Trend 1) and reverses it. The
					 // window bounds are inclusive.
					 EnterLong(Convert.ToInt32(QuantityStocks), "buy");  
					 // The thresholds are non-negative, so the short test below cannot also pass
					 // on this bar.
					 Trend=2;
				}
				
			// Enter Condition two if Close is lower that EMA and EMA Slop is lower ***********
			if (Times[0][0].TimeOfDay >= TimeOpen.TimeOfDay && Times[0][0].TimeOfDay <= Timeclose.TimeOfDay 
				&& DaysOk  && Close[0]<EMASlopeColor1[0]-UmbralDown && Trend==2 ) 
				{ 
					 EnterShort(Convert.ToInt32(QuantityStocks), "sell"); 
					 Trend=1;
				}
				
			
			
			
			// A time of day earlier than the previous bar's marks the first bar of a new day.
			if (Times[0][0].TimeOfDay < Times[0][1].TimeOfDay){DaysOk = true;}
			
			//---------------
			// This Exit Conditions wait until the Candle close and if the candles are green or red do another order
			//---------------
				
			// Exit Condition1 one if position is long and candle is below ema20
			if (Position.MarketPosition==MarketPosition.Long && High[0]<EMA1[0]) { ExitLong(Convert.ToInt32(QuantityStocks), "", ""); }
			// Exit Condition2 one if position is short and candle is bove ema20
			if (Position.MarketPosition==MarketPosition.Short && Low[0]>EMA1[0]) { ExitShort(Convert.ToInt32(QuantityStocks), "", ""); } 
				
				
				
			// ********************
			// And for loses the same condition to negative detail is that, i dont have diferent ways to Umbralup or Umbraldown
			// ********************
			
			
			if (Times[0][0].TimeOfDay >= TimeOpen.TimeOfDay && Times[0][0].TimeOfDay <= Timeclose.TimeOfDay 
				&& DaysOk  && Close[0]>EMASlopeColor1[0]+Umbralup && Trend==0 ) 
				{ 
					 // These entries run after the exit checks and cover the no-direction state,
					 // Trend 0.
					 EnterLong(Convert.ToInt32(QuantityStocks), "buy");  
					 Trend=2;
				}
				
			if (Times[0][0].TimeOfDay >= TimeOpen.TimeOfDay && Times[0][0].TimeOfDay <= Timeclose.TimeOfDay 
				&& DaysOk  && Close[0]<EMASlopeColor1[0]-UmbralDown && Trend==0 ) 
				{ 
					 EnterShort(Convert.ToInt32(QuantityStocks), "sell"); 
					 Trend=1;
				}
			
			
			// Position reflects fills, not orders submitted earlier in this call.
			if (Position.MarketPosition==MarketPosition.Flat)
			{
				Trend=0;
			}
			
			
				
			
		}

		
		#region Properties
		[NinjaScriptProperty]
		[Range(0.001, double.MaxValue)]
		[Display(Name="Profit", Order=1, GroupName="Parameters")]
		public double Profit
		{ get; set; }

		[NinjaScriptProperty]
		[Range(0.001, double.MaxValue)]
		[Display(Name="Loss", Order=2, GroupName="Parameters")]
		public double Loss
		{ get; set; }

		/// <summary>
		/// This value is rounded by Convert.ToInt32 at each order, to the nearest even integer on a
		/// tie, so 100.5 becomes 100.
		/// </summary>
		[NinjaScriptProperty]
		[Range(1, double.MaxValue)]
		[Display(Name="QuantityStocks", Order=3, GroupName="Parameters")]
		public double QuantityStocks
		{ get; set; }

		[NinjaScriptProperty]
		[PropertyEditor("NinjaTrader.Gui.Tools.TimeEditorKey")]
		[Display(Name="TimeOpen", Order=4, GroupName="Parameters")]
		public DateTime TimeOpen
		{ get; set; }

		[NinjaScriptProperty]
		[PropertyEditor("NinjaTrader.Gui.Tools.TimeEditorKey")]
		[Display(Name="Timeclose", Order=5, GroupName="Parameters")]
		public DateTime Timeclose
		{ get; set; }

		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(Name="Ema20", Order=6, GroupName="Parameters")]
		public int Ema20
		{ get; set; }

		[NinjaScriptProperty]
		[Range(0, double.MaxValue)]
		[Display(Name="Umbralup", Order=7, GroupName="Parameters")]
		public double Umbralup
		{ get; set; }

		[NinjaScriptProperty]
		[Range(0, double.MaxValue)]
		[Display(Name="UmbralDown", Order=8, GroupName="Parameters")]
		public double UmbralDown
		{ get; set; }
		#endregion
	}
}
