/*
 * Runs on every market data event as one long method of the partial strategy class, reading and
 * writing profit, limit and tape fields that the rest of the class also uses. When Historicla is
 * false, it recomputes unrealized profit and session-realized profit, sets EquityOkayToTrade to
 * false once a daily gain or loss limit is crossed, closes the position, and draws a halt banner.
 * On every event it then draws stop-time messages and a bottom-left profit panel, and re-applies
 * stop-loss and profit-target orders for four entry groups. Last-trade events finally feed two
 * queues that are drawn as a times and sales tape in a top corner.
 */
#region Using declarations
using System;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using System.Linq;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.Tools;
using NinjaTrader.NinjaScript.DrawingTools;


using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;

using System.Windows.Media.Animation;
using NinjaTrader.Core;
#endregion
using Draw = NinjaTrader.NinjaScript.DrawingTools.Draw;

//This namespace holds Strategies in this folder and is required. Do not change it. 
namespace NinjaTrader.NinjaScript.Strategies
{
    public partial class QUARANOLorraVel : Strategy
    {
		
		/// <summary>
		/// Executes top to bottom on each update of any market data type, including bid and ask
		/// changes. The only early return is the Last-type filter near the end, so the limit
		/// checks, panel drawing and order updates all run before any type filtering happens. Only
		/// the tape section is limited to trades.
		/// </summary>
		protected override void OnMarketData(MarketDataEventArgs marketDataUpdate)
		
        {
					
			// The daily limit checks and halt banners run only when Historicla is false. The later
			// sections run regardless of this flag.
			if (Historicla == false)
			{
			if  (Position.MarketPosition == MarketPosition.Flat)				
				UnrealizedPnL = 0;			
		  		// The indentation suggests otherwise, but only the zeroing line sits under the
		  		// flat test. This read from the position runs on every pass through this block,
		  		// whatever the position.
		  		UnrealizedPnL = Position.GetUnrealizedProfitLoss(PerformanceUnit.Currency);
				// Realized profit counts only the closed trades since the baseline stored in
				// priorTradesCumProfit. Example: with a cumulative profit of 1,250 and a baseline
				// of 1,000, RealizedPnL is 250.
				RealizedPnL = SystemPerformance.AllTrades.TradesPerformance.Currency.CumProfit - priorTradesCumProfit; 
			
			        // This is the combined-limit path, taken when extra_PnL is false. It adds open
			        // profit to realized profit. Example: with a 500 limit, 300 realized plus 210
			        // unrealized gives 510. That is at least 500, so the branch fires. Equality
			        // also triggers it, and a limit of 0 or less disables the check.
			        if (pDailyMaxGain_On 
							&& extra_PnL == false
					        && Daily_PLPT == true
					        && pDailyMaxGain_Amt > 0 
					        && (this.RealizedPnL + UnrealizedPnL >= pDailyMaxGain_Amt) 
							&& extra_PnL == false
					        && Daily_PLPT == true)
			        {
			           // Clearing EquityOkayToTrade is the shared halt signal. The banner code
			           // further down keys on this flag.
			           EquityOkayToTrade = false;
			
			           // ExitLong and ExitShort are given an empty from-entry name, so they target
			           // the whole position rather than one entry signal. Each check only matches
			           // its own side, so a flat position gets no exit order.
			           if (Position.MarketPosition == MarketPosition.Long) 
			               ExitLong("LX_Daily_Profit_Hit", "");
			            
			           if (Position.MarketPosition == MarketPosition.Short) 
			               ExitShort("SX_Daily_Profit_Hit", "");
			        }
		 
					// This recomputes the same two profit figures again before the loss test. Both
					// figures therefore reflect the position as it stands after any exit order was
					// placed above.
					if (Position.MarketPosition == MarketPosition.Flat)				
						UnrealizedPnL = 0;			
		  				UnrealizedPnL = Position.GetUnrealizedProfitLoss(PerformanceUnit.Currency);
						RealizedPnL = SystemPerformance.AllTrades.TradesPerformance.Currency.CumProfit - priorTradesCumProfit;  
					
			        // The loss test is strict. Example: with a 400 limit, −250 realized and −160
			        // unrealized sum to −410. That is below −400, so the branch fires. A total of
			        // exactly −400 does not fire. The loss check has no extra_PnL condition, so it
			        // runs in both modes.
			        if (pDailyMaxLoss_On 
			                && Daily_LOSST == true
			                && pDailyMaxLoss_Amt > 0 
					        && (this.RealizedPnL + UnrealizedPnL < -pDailyMaxLoss_Amt) 
			                && Daily_LOSST == true)
			        {
			           // This sets the same halt flag as the gain limit and closes whichever side
			           // is open, using its own exit signal names.
			           EquityOkayToTrade = false;
					
			           if (Position.MarketPosition == MarketPosition.Long) 
			               ExitLong("LX_Daily_Loss_Hit", "");
			            
			           if (Position.MarketPosition == MarketPosition.Short) 
			               ExitShort("SX_Daily_Loss_Hit", "");
			        }
			}
			
			
			// This is the realized-only mode, used when extra_PnL is true. Open profit is ignored
			// here, and no exit orders are sent.
			if (Historicla == false)
			{
			
			if (Position.MarketPosition == MarketPosition.Flat)				
			UnrealizedPnL = 0;
			
			UnrealizedPnL = Position.GetUnrealizedProfitLoss(PerformanceUnit.Currency);
					
			RealizedPnL = SystemPerformance.AllTrades.TradesPerformance.Currency.CumProfit - priorTradesCumProfit;  
			
			        // The test compares RealizedPnL alone to the limit. Example: with a 500 limit,
			        // 520 realized and −80 open still trip it. In contrast, 450 realized with 90
			        // open does not trip it.
			        if (pDailyMaxGain_On 
							&& extra_PnL == true
					        && Daily_PLPT == true
					        && pDailyMaxGain_Amt > 0 
					        && (this.RealizedPnL >= pDailyMaxGain_Amt) 
							&& extra_PnL == true
					        && Daily_PLPT == true)
			        {
					
					// The test accepts long, flat and short alike, so the flag is cleared whatever
					// the position is.
					if (Position.MarketPosition == MarketPosition.Long || Position.MarketPosition == MarketPosition.Flat || Position.MarketPosition == MarketPosition.Short) 
			               EquityOkayToTrade = false;
			        }
			}
			 
			 
					// This block repeats the realized-only gain test from the block above and adds
					// the halt banner. The banner draws whenever the flag is false, including when
					// the combined or loss limit cleared it earlier in this call.
					if (Historicla == false)
			{
			    
			
			if (Position.MarketPosition == MarketPosition.Flat)				
			UnrealizedPnL = 0;
			
			UnrealizedPnL = Position.GetUnrealizedProfitLoss(PerformanceUnit.Currency);
					
			RealizedPnL = SystemPerformance.AllTrades.TradesPerformance.Currency.CumProfit - priorTradesCumProfit;  
			
			        // The conditions are the same as in the previous block, so on a live update
			        // both blocks agree on EquityOkayToTrade.
			        if (pDailyMaxGain_On 
							&& extra_PnL == true
					        && Daily_PLPT == true
					        && pDailyMaxGain_Amt > 0 
					        && (this.RealizedPnL >= pDailyMaxGain_Amt) 
							&& extra_PnL == true
					        && Daily_PLPT == true)
			        {
			           EquityOkayToTrade = false;
			        }
			
					// Both banners use the tag DlyMaxlHalt, so the profit and loss versions
					// replace each other. Example: −45.678 rounds to −45.68 and is shown in the
					// current culture's currency format. A realized value of exactly zero draws
					// neither banner.
					if (RealizedPnL > 0 && !EquityOkayToTrade)
					{
					Draw.TextFixed(this, "DlyMaxlHalt", " Daily Profit Hit + " + (Math.Round(this.RealizedPnL, 2)).ToString("C"), TextPosition.Center,
							Brushes.Green, new SimpleFont("Arial", POP_UP_BOX),
								Brushes.Green, Brushes.White , 100);
					}
 
			// This is the red loss version of the halt banner. It shows whenever realized profit
			// is negative and trading is halted. That includes a halt caused by the profit limit
			// after open gains turned into realized losses.
			if (RealizedPnL < 0 && !EquityOkayToTrade)
					{
					Draw.TextFixed(this,"DlyMaxlHalt", " Daily Loss Hit - " + (Math.Round(this.RealizedPnL, 2)).ToString("C"), TextPosition.Center,
							Brushes.Red, new SimpleFont("Arial", POP_UP_BOX),
								Brushes.Red, Brushes.White , 100);
					}
		}
			
			#region Trading Times White Record
			
	    		// This is the first trading window. It applies only when TIME and TIME_ON_OFFT are
	    		// set and TIME_2 is off. ToTime turns a time into an HHMMSS integer, so 15:30:00
	    		// becomes 153000, and the message appears from that time onward on the bar's time.
	    		if (TIME == true && TIME_2 == false && TIME_ON_OFFT == true)
	    			{
	    			// The message appears only while EquityOkayToTrade is still true. Once a daily
	    			// limit has halted trading, the halt banner takes over. A realized value of
	    			// zero shows neither variant.
	    			if (RealizedPnL > 0  && EquityOkayToTrade == true && ToTime(Time[0]) >= ToTime(STOPTIME))
	        			{
						Draw.TextFixed(this, "StopTime1", " #1_StopTradeTime + " + (Math.Round(this.RealizedPnL, 2)).ToString("C"), TextPosition.Center,
							Brushes.Lime, new SimpleFont("Arial", POP_UP_BOX),
								Brushes.Lime, Brushes.Black , 100);
	        			}
						
					
					// This is the negative variant. It reuses the tag StopTime1, so only one
					// stop-time message exists on the chart at once.
					if (RealizedPnL < 0  && EquityOkayToTrade == true && ToTime(Time[0]) >= ToTime(STOPTIME))
	        			{
						Draw.TextFixed(this, "StopTime1", " #1_StopTradeTime - " + (Math.Round(this.RealizedPnL, 2)).ToString("C"), TextPosition.Center,
							Brushes.Pink, new SimpleFont("Arial", POP_UP_BOX),
								Brushes.Pink, Brushes.Black , 100);
	        			}
					
					}
				
				
	    		// When TIME_2 is set, the second window's stop time STOPTIME_2 is used instead,
	    		// still under the tag StopTime1. The #2 label distinguishes it from the first
	    		// window's message.
	    		if (TIME == true && TIME_2 == true && TIME_ON_OFFT == true)
	    			{
	    			if (RealizedPnL > 0  && EquityOkayToTrade == true && ToTime(Time[0]) >= ToTime(STOPTIME_2))
	        			{
						Draw.TextFixed(this, "StopTime1", " #2_StopTradeTime + " + (Math.Round(this.RealizedPnL, 2)).ToString("C"), TextPosition.Center,
							Brushes.Lime, new SimpleFont("Arial", POP_UP_BOX),
								Brushes.Lime, Brushes.Black , 100);
	        			}
						
					
					if (RealizedPnL < 0  && EquityOkayToTrade == true && ToTime(Time[0]) >= ToTime(STOPTIME_2))
	        			{
						Draw.TextFixed(this, "StopTime1", " #2_StopTradeTime - " + (Math.Round(this.RealizedPnL, 2)).ToString("C"), TextPosition.Center,
							Brushes.Pink, new SimpleFont("Arial", POP_UP_BOX),
								Brushes.Pink, Brushes.Black , 100);
	        			}
					
					}
					
					// Turning TIME_ON_OFFT off removes the stop-time message and the object tagged
					// StopTimeVertLine on each event, whichever window drew them.
					if (TIME_ON_OFFT == false)
					{
					RemoveDrawObject("StopTime1");
					RemoveDrawObject("StopTimeVertLine");
					}
			
			#endregion
			
			
			
			
			// The Black and White styles draw the same tags with different colours. Switching
			// PL_BOX replaces the existing panel objects instead of adding a second panel.
			if (PL_BOX == vQUARANOLorraVel_PL_BOX_SIZE.Black)		
			{
			// All panel texts are anchored BottomLeft, so the number of trailing newlines sets
			// each row's height. This box has a dash rule plus nine newlines, which makes it tall
			// enough to sit behind the Time row, the highest row at nine.
			Draw.TextFixed(this, "BackgroundBox", "-----------------------------------------__------\n\n\n\n\n\n\n\n\n",
				TextPosition.BottomLeft, Brushes.Transparent, gPnLFont,
					Brushes.Cyan, Brushes.Black , 100);
			
			// The two-line label is left at the bottom. The value texts that follow use leading
			// spaces to line up to the right of these captions.
			Draw.TextFixed(this, "PnL", "      Unrealized PnL:\t\t\nToday realized PnL:",
				TextPosition.BottomLeft, Brushes.Yellow, gPnLFont,
					Brushes.Transparent , Brushes.Transparent , 100);
			
			// Only one of the three sign cases matches, so PnLNumber1 is drawn once per call in
			// lime, red or white. Its single trailing newline lifts it onto the Unrealized row. C2
			// formats with the culture's currency symbol and two decimals.
			if (UnrealizedPnL > 0) Draw.TextFixed(this, "PnLNumber1", "                                  " + (Math.Round(this.UnrealizedPnL, 2)).ToString("C2") + "\n",
				TextPosition.BottomLeft, Brushes.Lime, gPnLFont,
					Brushes.Transparent , Brushes.Transparent , 100);
			if (UnrealizedPnL < 0) Draw.TextFixed(this, "PnLNumber1", "                                  " + (Math.Round(this.UnrealizedPnL, 2)).ToString("C2") + "\n",
				TextPosition.BottomLeft, Brushes.Red, gPnLFont,
					Brushes.Transparent , Brushes.Transparent , 100);
			if (UnrealizedPnL == 0) Draw.TextFixed(this, "PnLNumber1", "                                  " + (Math.Round(this.UnrealizedPnL, 2)).ToString("C2") + "\n",
				TextPosition.BottomLeft, Brushes.White, gPnLFont,
					Brushes.Transparent , Brushes.Transparent , 100);
	
				
			// PnLNumber2 has no trailing newline, so it sits on the bottom row, beside the Today
			// realized caption.
			if (RealizedPnL > 0) Draw.TextFixed(this, "PnLNumber2", "                                  " + (Math.Round(this.RealizedPnL, 2)).ToString("C2"),
				TextPosition.BottomLeft, Brushes.Lime, gPnLFont,
					Brushes.Transparent , Brushes.Transparent , 100);
			if (RealizedPnL < 0) Draw.TextFixed(this, "PnLNumber2", "                                  " + (Math.Round(this.RealizedPnL, 2)).ToString("C2"),
				TextPosition.BottomLeft, Brushes.Red, gPnLFont,
					Brushes.Transparent , Brushes.Transparent , 100);
			if (RealizedPnL == 0) Draw.TextFixed(this, "PnLNumber2", "                                  " + (Math.Round(this.RealizedPnL, 2)).ToString("C2"),
				TextPosition.BottomLeft, Brushes.White, gPnLFont,
					Brushes.Transparent , Brushes.Transparent , 100);
	
			
			// Two trailing newlines place this row above the two profit rows. The position enum
			// and quantity are printed as-is, for example "Long 2".
			Draw.TextFixed(this, "MarketPosition", "     Market Position:   " + Position.MarketPosition + " " + Position.Quantity + "\n\n",
				TextPosition.BottomLeft, Brushes.LightBlue, gPnLFont,
					Brushes.Transparent , Brushes.Transparent , 100);
			
			// Both texts use the tag DailyGolas, so the later draw wins. If pDailyMaxGain_On is
			// true but Daily_PLPT is false, the OFF text replaces the amount drawn here.
			if (pDailyMaxGain_On) Draw.TextFixed(this, "DailyGolas", "      DailyProfitLimit:  +$"+ pDailyMaxGain_Amt + " \n\n\n\n",
				TextPosition.BottomLeft, Brushes.LightGreen, gPnLFont,
					Brushes.Transparent , Brushes.Transparent , 100);
			if (pDailyMaxGain_On == false || Daily_PLPT == false) Draw.TextFixed(this, "DailyGolas", "      DailyProfitLimit:   OFF \n\n\n\n",
				TextPosition.BottomLeft, Brushes.LightGreen, gPnLFont,
					Brushes.Transparent , Brushes.Transparent , 100);
				
			
			// This uses the same tag-override pattern with pDailyMaxLoss_Amt as the tag, three
			// newlines up. The OFF text wins whenever the limit or Daily_LOSST is off.
			if (pDailyMaxLoss_On) Draw.TextFixed(this, "pDailyMaxLoss_Amt", "       DailyLossLimit:   -$" + pDailyMaxLoss_Amt + " \n\n\n",
				TextPosition.BottomLeft, Brushes.Pink, gPnLFont,
					Brushes.Transparent , Brushes.Transparent , 100);
			if (pDailyMaxLoss_On == false || Daily_LOSST == false) Draw.TextFixed(this, "pDailyMaxLoss_Amt", "       DailyLossLimit:   OFF \n\n\n",
				TextPosition.BottomLeft, Brushes.Pink, gPnLFont,
					Brushes.Transparent , Brushes.Transparent , 100);
			
					
			// The time rows follow the same pattern. TIME_ON_OFFT being false forces OFF even when
			// TIME is on, because the OFF draw runs second with the same tag.
			if (TIME == true) Draw.TextFixed(this, "ST", "1-StartTrading:" + STARTTIME + " \n\n\n\n\n\n\n\n",
				TextPosition.BottomLeft, Brushes.LightYellow, gPnLFont,
					Brushes.Transparent , Brushes.Transparent , 100);
			if (TIME == false || TIME_ON_OFFT == false)	Draw.TextFixed(this, "ST", "1-StartTradingTime:  OFF \n\n\n\n\n\n\n\n",
				TextPosition.BottomLeft, Brushes.LightYellow, gPnLFont,
					Brushes.Transparent , Brushes.Transparent , 100);
	
			
			if (TIME == true) Draw.TextFixed(this, "STop", "1-StopTrading:" + STOPTIME + " \n\n\n\n\n\n\n",
				TextPosition.BottomLeft, Brushes.LightYellow, gPnLFont,
					Brushes.Transparent , Brushes.Transparent , 100);
			if (TIME == false || TIME_ON_OFFT == false)	Draw.TextFixed(this, "STop", "1-StopTradingTime:  OFF \n\n\n\n\n\n\n", 
				TextPosition.BottomLeft, Brushes.LightYellow, gPnLFont,
					Brushes.Transparent , Brushes.Transparent , 100);
	

			if (TIME_2 == true) Draw.TextFixed(this, "ST_2", "2-StartTrading:" + STARTTIME_2 + " \n\n\n\n\n\n",
				TextPosition.BottomLeft, Brushes.Gold, gPnLFont,
					Brushes.Transparent , Brushes.Transparent , 100);
			if (TIME_2 == false || TIME_ON_OFFT == false) Draw.TextFixed(this, "ST_2", "2-StartTradingTime:  OFF \n\n\n\n\n\n",
				TextPosition.BottomLeft, Brushes.Gold, gPnLFont,
					Brushes.Transparent , Brushes.Transparent , 100);
						
			
			if (TIME_2 == true) Draw.TextFixed(this, "STop_2", "2-StopTrading:" + STOPTIME_2 + " \n\n\n\n\n", 
				TextPosition.BottomLeft, Brushes.Gold, gPnLFont,
					Brushes.Transparent , Brushes.Transparent , 100);
			if (TIME_2 == false || TIME_ON_OFFT == false) Draw.TextFixed(this, "STop_2", "2-StopTradingTime:  OFF \n\n\n\n\n",
				TextPosition.BottomLeft, Brushes.Gold, gPnLFont,
					Brushes.Transparent , Brushes.Transparent , 100);
			
			
			// DateTime.Now is the local machine clock, not the data timestamp. With nine newlines
			// this is the top row of the panel.
			Draw.TextFixed(this, "Time", "   CurrentDate:" + DateTime.Now + "\n\n\n\n\n\n\n\n\n",
				TextPosition.BottomLeft, Brushes.Cyan, gPnLFont,
					Brushes.Transparent , Brushes.Transparent , 100);
        	}
			
			
			// The White style keeps the same row layout and tags as the Black style above. Only
			// the text and box colours differ, with dark green and black replacing lime and white
			// for readability on a white box.
			if (PL_BOX == vQUARANOLorraVel_PL_BOX_SIZE.White)		
			{
			Draw.TextFixed(this, "BackgroundBox", "-----------------------------------------__------\n\n\n\n\n\n\n\n\n",
				TextPosition.BottomLeft, Brushes.Transparent, gPnLFont,
					Brushes.Black, Brushes.White , 100);
			
			Draw.TextFixed(this, "PnL", "      Unrealized PnL:\t\t\nToday realized PnL:",
				TextPosition.BottomLeft, Brushes.Black, gPnLFont,
					Brushes.Transparent, Brushes.Transparent , 100);
			
			if (UnrealizedPnL > 0) Draw.TextFixed(this, "PnLNumber1", "                                  " + (Math.Round(this.UnrealizedPnL, 2)).ToString("C2") + "\n",
				TextPosition.BottomLeft, Brushes.DarkGreen, gPnLFont,
					Brushes.Transparent, Brushes.Transparent , 100);
			if (UnrealizedPnL < 0) Draw.TextFixed(this, "PnLNumber1", "                                  " + (Math.Round(this.UnrealizedPnL, 2)).ToString("C2") + "\n", 
				TextPosition.BottomLeft, Brushes.Red, gPnLFont,
					Brushes.Transparent, Brushes.Transparent , 100);
			if (UnrealizedPnL == 0) Draw.TextFixed(this, "PnLNumber1", "                                  " + (Math.Round(this.UnrealizedPnL, 2)).ToString("C2") + "\n",
				TextPosition.BottomLeft, Brushes.Black, gPnLFont,
					Brushes.Transparent, Brushes.Transparent , 100);
	
				
			if (RealizedPnL > 0) Draw.TextFixed(this, "PnLNumber2", "                                  " + (Math.Round(this.RealizedPnL, 2)).ToString("C2"),
				TextPosition.BottomLeft, Brushes.DarkGreen, gPnLFont,
					Brushes.Transparent, Brushes.Transparent , 100);
			if (RealizedPnL < 0) Draw.TextFixed(this, "PnLNumber2", "                                  " + (Math.Round(this.RealizedPnL, 2)).ToString("C2"),
				TextPosition.BottomLeft, Brushes.Red, gPnLFont,
					Brushes.Transparent, Brushes.Transparent , 100);
			if (RealizedPnL == 0) Draw.TextFixed(this, "PnLNumber2", "                                  " + (Math.Round(this.RealizedPnL, 2)).ToString("C2"),
				TextPosition.BottomLeft, Brushes.Black, gPnLFont,
					Brushes.Transparent, Brushes.Transparent , 100);
	
			
			Draw.TextFixed(this, "MarketPosition", "     Market Position:   " + Position.MarketPosition + " " + Position.Quantity + "\n\n",
				TextPosition.BottomLeft, Brushes.Black, gPnLFont,
					Brushes.Transparent, Brushes.Transparent , 100);
			
			// Here the tag-override rule is written with braces, but it behaves the same as above:
			// the OFF draw runs second and replaces the amount.
			if (pDailyMaxGain_On)
			{
				Draw.TextFixed(this, "DailyGolas", "      DailyProfitLimit:  +$"+ pDailyMaxGain_Amt + " \n\n\n\n",	
				TextPosition.BottomLeft, Brushes.DarkGreen, gPnLFont,
					Brushes.Transparent, Brushes.Transparent , 100);
			}
			if (pDailyMaxGain_On == false || Daily_PLPT == false)
			{
				Draw.TextFixed(this, "DailyGolas", "      DailyProfitLimit:   OFF \n\n\n\n",	
				TextPosition.BottomLeft, Brushes.DarkGreen, gPnLFont,
					Brushes.Transparent, Brushes.Transparent , 100);
			}
				
			
			if (pDailyMaxLoss_On)
			{
				Draw.TextFixed(this, "pDailyMaxLoss_Amt", "       DailyLossLimit:   -$" + pDailyMaxLoss_Amt + " \n\n\n",
				TextPosition.BottomLeft, Brushes.Red, gPnLFont,
					Brushes.Transparent, Brushes.Transparent , 100);
			}
			if (pDailyMaxLoss_On == false || Daily_LOSST == false)
			{
				Draw.TextFixed(this, "pDailyMaxLoss_Amt", "       DailyLossLimit:   OFF \n\n\n",
				TextPosition.BottomLeft, Brushes.Red, gPnLFont,
					Brushes.Transparent, Brushes.Transparent , 100);
			}
					
			
			if (TIME == true)
			{
				Draw.TextFixed(this, "ST", "1-StartTrading:" + STARTTIME + " \n\n\n\n\n\n\n\n",	
				TextPosition.BottomLeft, Brushes.DarkBlue, gPnLFont,
					Brushes.Transparent, Brushes.Transparent , 100);
			}
			if (TIME == false || TIME_ON_OFFT == false)
			{
				Draw.TextFixed(this, "ST", "1-StartTradingTime:  OFF \n\n\n\n\n\n\n\n",	
				TextPosition.BottomLeft, Brushes.DarkBlue, gPnLFont,
					Brushes.Transparent , Brushes.Transparent , 100);
			}
			
			
			if (TIME == true)
			{
				Draw.TextFixed(this, "STop", "1-StopTrading:" + STOPTIME + " \n\n\n\n\n\n\n",  
				TextPosition.BottomLeft, Brushes.DarkBlue, gPnLFont,
					Brushes.Transparent, Brushes.Transparent , 100);
			}
			if (TIME == false || TIME_ON_OFFT == false)
			{
				Draw.TextFixed(this, "STop", "1-StopTradingTime:  OFF \n\n\n\n\n\n\n", 
				TextPosition.BottomLeft, Brushes.DarkBlue, gPnLFont,
					Brushes.Transparent, Brushes.Transparent , 100);
			}

			if (TIME_2 == true)
			{
				Draw.TextFixed(this, "ST_2", "2-StartTrading:" + STARTTIME_2 + " \n\n\n\n\n\n",  
				TextPosition.BottomLeft, Brushes.Blue, gPnLFont,
					Brushes.Transparent, Brushes.Transparent , 100);
			}
			if (TIME_2 == false || TIME_ON_OFFT == false)
			{
				Draw.TextFixed(this, "ST_2", "2-StartTradingTime:  OFF \n\n\n\n\n\n", 
				TextPosition.BottomLeft, Brushes.Blue, gPnLFont,
					Brushes.Transparent, Brushes.Transparent , 100);
			}
						
			
			if (TIME_2 == true)
			{
				Draw.TextFixed(this, "STop_2", "2-StopTrading:" + STOPTIME_2 + " \n\n\n\n\n",  
				TextPosition.BottomLeft, Brushes.Blue, gPnLFont,
					Brushes.Transparent, Brushes.Transparent , 100);
			}
			if (TIME_2 == false || TIME_ON_OFFT == false)
			{
				Draw.TextFixed(this, "STop_2", "2-StopTradingTime:  OFF \n\n\n\n\n", 
				TextPosition.BottomLeft, Brushes.Blue, gPnLFont,
					Brushes.Transparent, Brushes.Transparent , 100);
			}
			
			
			// This is the top row in the white style, also showing local clock time.
			Draw.TextFixed(this, "Time", "   CurrentDate:" + DateTime.Now + "\n\n\n\n\n\n\n\n\n",
				TextPosition.BottomLeft, Brushes.Black, gPnLFont,
					Brushes.Transparent, Brushes.Transparent , 100);
        	}
			
			
			// BreakEven_Stop		
		if (pStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.BreakEven_Stop 
			&& pStopLoss_Ticks > 1 
			&& pEntry_1_Qty > 0)
			{
			    // While flat, the stops for the long entry names of group 1 are set as a tick
			    // distance, so the next fill starts with a fixed distance from its entry. A
			    // price-mode stop from the previous trade would otherwise stay in force, because a
			    // stop set this way keeps its value until set again.
			    if (Position.MarketPosition == MarketPosition.Flat)
			    {
							// Each group applies the same stop to four entry signal names, one per
							// entry variant. A fill under any of those names is protected.
							SetStopLoss("LE1", CalculationMode.Ticks, pStopLoss_Ticks, false);
							SetStopLoss("LM_E1", CalculationMode.Ticks, pStopLoss_Ticks, false);
							SetStopLoss("TLE1", CalculationMode.Ticks, pStopLoss_Ticks, false);
							SetStopLoss("LE1H", CalculationMode.Ticks, pStopLoss_Ticks, false);
						

				}
			    else if (Position.MarketPosition == MarketPosition.Long 
						&& pStopLoss_Ticks > 1 
						&& pEntry_1_Qty > 0
						&& Close[0] > (Position.AveragePrice + pBreakEven_stop *TickSize))
			    {
							// Break-even move for a long position. Example: an average of 100.00,
							// a TickSize of 0.25 and pBreakEven_stop of 8 trigger once Close[0]
							// goes above 102.00. The stop then moves to 100.25, one tick above the
							// entry.
							SetStopLoss("LE1", CalculationMode.Price, Position.AveragePrice+1*TickSize, false);
							SetStopLoss("LM_E1", CalculationMode.Price, Position.AveragePrice+1*TickSize, false);
							SetStopLoss("TLE1", CalculationMode.Price, Position.AveragePrice+1*TickSize, false);
							SetStopLoss("LE1H", CalculationMode.Price, Position.AveragePrice+1*TickSize, false);
						
			    }
			}
			
		// Groups 2 to 4 repeat the break-even rule with their own stop type, tick and trigger
		// fields, and each acts only when its entry quantity is above zero. A stop tick value of 1
		// or less skips the group entirely.
		if (bStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.BreakEven_Stop 
			&& bStopLoss_Ticks > 1 
			&& pEntry_2_Qty > 0)
			{
			    if (Position.MarketPosition == MarketPosition.Flat)
			    {
							SetStopLoss("LE2", CalculationMode.Ticks, bStopLoss_Ticks, false);
							SetStopLoss("LM_E2", CalculationMode.Ticks, bStopLoss_Ticks, false);
							SetStopLoss("TLE2", CalculationMode.Ticks, bStopLoss_Ticks, false);
							SetStopLoss("LE2H", CalculationMode.Ticks, bStopLoss_Ticks, false);
						

				}
			    else if (Position.MarketPosition == MarketPosition.Long 
						&& bStopLoss_Ticks > 1 
						&& pEntry_2_Qty > 0
						&& Close[0] > (Position.AveragePrice + bBreakEven_stop *TickSize))
			    {
							SetStopLoss("LE2", CalculationMode.Price, Position.AveragePrice+1*TickSize, false);
							SetStopLoss("LM_E2", CalculationMode.Price, Position.AveragePrice+1*TickSize, false);
							SetStopLoss("TLE2", CalculationMode.Price, Position.AveragePrice+1*TickSize, false);
							SetStopLoss("LE2H", CalculationMode.Price, Position.AveragePrice+1*TickSize, false);
						
			    }
			}
			
		if (cStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.BreakEven_Stop 
			&& cStopLoss_Ticks > 1 
			&& pEntry_3_Qty > 0)
			{
			    if (Position.MarketPosition == MarketPosition.Flat)
			    {
							SetStopLoss("LE3", CalculationMode.Ticks, cStopLoss_Ticks, false);
							SetStopLoss("LM_E3", CalculationMode.Ticks, cStopLoss_Ticks, false);
							SetStopLoss("TLE3", CalculationMode.Ticks, cStopLoss_Ticks, false);
							SetStopLoss("LE3H", CalculationMode.Ticks, cStopLoss_Ticks, false);
						

				}
			    else if (Position.MarketPosition == MarketPosition.Long 
						&& cStopLoss_Ticks > 1 
						&& pEntry_3_Qty > 0
						&& Close[0] > (Position.AveragePrice + cBreakEven_stop *TickSize))
			    {
							SetStopLoss("LE3", CalculationMode.Price, Position.AveragePrice+1*TickSize, false);
							SetStopLoss("LM_E3", CalculationMode.Price, Position.AveragePrice+1*TickSize, false);
							SetStopLoss("TLE3", CalculationMode.Price, Position.AveragePrice+1*TickSize, false);
							SetStopLoss("LE3H", CalculationMode.Price, Position.AveragePrice+1*TickSize, false);
						
			    }
			}
			
		if (eStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.BreakEven_Stop 
			&& eStopLoss_Ticks > 1 
			&& pEntry_4_Qty > 0)
			{
			    if (Position.MarketPosition == MarketPosition.Flat)
			    {
							SetStopLoss("LE4", CalculationMode.Ticks, eStopLoss_Ticks, false);
							SetStopLoss("LM_E4", CalculationMode.Ticks, eStopLoss_Ticks, false);
							SetStopLoss("TLE4", CalculationMode.Ticks, eStopLoss_Ticks, false);
							SetStopLoss("LE4H", CalculationMode.Ticks, eStopLoss_Ticks, false);
						

				}
			    else if (Position.MarketPosition == MarketPosition.Long 
						&& eStopLoss_Ticks > 1 
						&& pEntry_4_Qty > 0
						&& Close[0] > (Position.AveragePrice + eBreakEven_stop *TickSize))
			    {
							SetStopLoss("LE4", CalculationMode.Price, Position.AveragePrice+1*TickSize, false);
							SetStopLoss("LM_E4", CalculationMode.Price, Position.AveragePrice+1*TickSize, false);
							SetStopLoss("TLE4", CalculationMode.Price, Position.AveragePrice+1*TickSize, false);
							SetStopLoss("LE4H", CalculationMode.Price, Position.AveragePrice+1*TickSize, false);
						
			    }
			}
			
		if (pStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.BreakEven_Stop 
			&& pStopLoss_Ticks > 1 
			&& pEntry_1_Qty > 0)
			{
			    // The short side mirrors the long side. The flat reset uses the short entry names,
			    // and the trigger is Close[0] below the average minus the trigger ticks. Example:
			    // an average of 100.00 and 8 ticks of 0.25 trigger below 98.00, moving the stop to
			    // 99.75.
			    if (Position.MarketPosition == MarketPosition.Flat)
			    {
							SetStopLoss("SE1", CalculationMode.Ticks, pStopLoss_Ticks, false);
							SetStopLoss("SM_E1", CalculationMode.Ticks, pStopLoss_Ticks, false);
							SetStopLoss("TSE1", CalculationMode.Ticks, pStopLoss_Ticks, false);	
							SetStopLoss("SE1H", CalculationMode.Ticks, pStopLoss_Ticks, false);
				}
			    else if (Position.MarketPosition == MarketPosition.Short 
						&& pStopLoss_Ticks > 1 
						&& pEntry_1_Qty > 0
						&& Close[0] < (Position.AveragePrice - pBreakEven_stop *TickSize))
			    {
							// The short break-even stop sits one tick below the entry price, so a
							// stop-out keeps one tick.
							SetStopLoss("SE1", CalculationMode.Price, Position.AveragePrice-1*TickSize, false);
							SetStopLoss("SM_E1", CalculationMode.Price, Position.AveragePrice-1*TickSize, false);
							SetStopLoss("TSE1", CalculationMode.Price, Position.AveragePrice-1*TickSize, false);
						SetStopLoss("SE1H", CalculationMode.Price, Position.AveragePrice-1*TickSize, false);
			    }
			}
			
		if (bStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.BreakEven_Stop 
			&& bStopLoss_Ticks > 1 
			&& pEntry_2_Qty > 0)
			{
			    if (Position.MarketPosition == MarketPosition.Flat)
			    {
							SetStopLoss("SE2", CalculationMode.Ticks, bStopLoss_Ticks, false);
							SetStopLoss("SM_E2", CalculationMode.Ticks, bStopLoss_Ticks, false);
							SetStopLoss("TSE2", CalculationMode.Ticks, bStopLoss_Ticks, false);	
							SetStopLoss("SE2H", CalculationMode.Ticks, bStopLoss_Ticks, false);
				}
			    else if (Position.MarketPosition == MarketPosition.Short 
						&& bStopLoss_Ticks > 1 
						&& pEntry_2_Qty > 0
						&& Close[0] < (Position.AveragePrice - bBreakEven_stop *TickSize))
			    {
							SetStopLoss("SE2", CalculationMode.Price, Position.AveragePrice-1*TickSize, false);
							SetStopLoss("SM_E2", CalculationMode.Price, Position.AveragePrice-1*TickSize, false);
							SetStopLoss("TSE2", CalculationMode.Price, Position.AveragePrice-1*TickSize, false);
						SetStopLoss("SE2H", CalculationMode.Price, Position.AveragePrice-1*TickSize, false);
			    }
			}
			
		if (cStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.BreakEven_Stop 
			&& cStopLoss_Ticks > 1 
			&& pEntry_3_Qty > 0)
			{
			    if (Position.MarketPosition == MarketPosition.Flat)
			    {
							SetStopLoss("SE3", CalculationMode.Ticks, cStopLoss_Ticks, false);
							SetStopLoss("SM_E3", CalculationMode.Ticks, cStopLoss_Ticks, false);
							SetStopLoss("TSE3", CalculationMode.Ticks, cStopLoss_Ticks, false);	
							SetStopLoss("SE3H", CalculationMode.Ticks, cStopLoss_Ticks, false);
				}
			    else if (Position.MarketPosition == MarketPosition.Short 
						&& cStopLoss_Ticks > 1 
						&& pEntry_3_Qty > 0
						&& Close[0] < (Position.AveragePrice - cBreakEven_stop *TickSize))
			    {
							SetStopLoss("SE3", CalculationMode.Price, Position.AveragePrice-1*TickSize, false);
							SetStopLoss("SM_E3", CalculationMode.Price, Position.AveragePrice-1*TickSize, false);
							SetStopLoss("TSE3", CalculationMode.Price, Position.AveragePrice-1*TickSize, false);
						SetStopLoss("SE3H", CalculationMode.Price, Position.AveragePrice-1*TickSize, false);
			    }
			}
			
		if (eStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.BreakEven_Stop 
			&& eStopLoss_Ticks > 1 
			&& pEntry_4_Qty > 0)
			{
			    if (Position.MarketPosition == MarketPosition.Flat)
			    {
							SetStopLoss("SE4", CalculationMode.Ticks, eStopLoss_Ticks, false);
							SetStopLoss("SM_E4", CalculationMode.Ticks, eStopLoss_Ticks, false);
							SetStopLoss("TSE4", CalculationMode.Ticks, eStopLoss_Ticks, false);	
							SetStopLoss("SE4H", CalculationMode.Ticks, eStopLoss_Ticks, false);
				}
			    else if (Position.MarketPosition == MarketPosition.Short 
						&& eStopLoss_Ticks > 1 
						&& pEntry_4_Qty > 0
						&& Close[0] < (Position.AveragePrice - eBreakEven_stop *TickSize))
			    {
							SetStopLoss("SE4", CalculationMode.Price, Position.AveragePrice-1*TickSize, false);
							SetStopLoss("SM_E4", CalculationMode.Price, Position.AveragePrice-1*TickSize, false);
							SetStopLoss("TSE4", CalculationMode.Price, Position.AveragePrice-1*TickSize, false);
						SetStopLoss("SE4H", CalculationMode.Price, Position.AveragePrice-1*TickSize, false);
			    }
			}
			
		// BreakEven_Stop END
		
			
		
		// Trail w. Bar
		
		
		if (pStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.TrailStop_by_Bar 
			&& pStopLoss_Ticks > 1 
			&& pEntry_1_Qty > 0)
			{
			    // For the bar trail, the flat reset is the same as for break-even. A stop type
			    // holds one value, so only one stop style acts on a group's entries during a call.
			    if (Position.MarketPosition == MarketPosition.Flat)
			    {
							SetStopLoss("LE1", CalculationMode.Ticks, pStopLoss_Ticks, false);
							SetStopLoss("LM_E1", CalculationMode.Ticks, pStopLoss_Ticks, false);
							SetStopLoss("TLE1", CalculationMode.Ticks, pStopLoss_Ticks, false);
							SetStopLoss("LE1H", CalculationMode.Ticks, pStopLoss_Ticks, false);
						

				}
			    else if (Position.MarketPosition == MarketPosition.Long 
						&& pStopLoss_Ticks > 1 
						&& pEntry_1_Qty > 0
						&& Close[0] > (Low[1]) 
						&& (Close[0] >= Position.AveragePrice+1*TickSize))
						
			    {
							// The long trail puts the stop below the previous bar's low. Example:
							// Low[1] of 99.50, pBreakEven_stop of 4 and a TickSize of 0.25 give
							// 98.50. Group 1 also waits until Close[0] is at least one tick above
							// the average price.
							SetStopLoss("LE1", CalculationMode.Price, Low[1] - pBreakEven_stop *TickSize, false);
							SetStopLoss("LM_E1", CalculationMode.Price, Low[1] - pBreakEven_stop *TickSize, false);
							SetStopLoss("TLE1", CalculationMode.Price, Low[1] - pBreakEven_stop *TickSize, false);
							SetStopLoss("LE1H", CalculationMode.Price, Low[1] - pBreakEven_stop *TickSize, false);
					
			    }
			}
			
		if (bStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.TrailStop_by_Bar 
			&& bStopLoss_Ticks > 1 
			&& pEntry_2_Qty > 0)
			{
			    if (Position.MarketPosition == MarketPosition.Flat)
			    {
							SetStopLoss("LE2", CalculationMode.Ticks, bStopLoss_Ticks, false);
							SetStopLoss("LM_E2", CalculationMode.Ticks, bStopLoss_Ticks, false);
							SetStopLoss("TLE2", CalculationMode.Ticks, bStopLoss_Ticks, false);
							SetStopLoss("LE2H", CalculationMode.Ticks, bStopLoss_Ticks, false);
						

				}
			    else if (Position.MarketPosition == MarketPosition.Long 
						&& bStopLoss_Ticks > 1 
						&& pEntry_2_Qty > 0
						&& Close[0] > (Low[1])) 
			    {
							// Groups 2 to 4 trail whenever Close[0] is above Low[1], with no
							// profit condition. The stop is recomputed from the latest completed
							// bar on every event, so it follows Low[1] in either direction.
							SetStopLoss("LE2", CalculationMode.Price, Low[1] - bBreakEven_stop *TickSize, false);
							SetStopLoss("LM_E2", CalculationMode.Price, Low[1] - bBreakEven_stop *TickSize, false);
							SetStopLoss("TLE2", CalculationMode.Price, Low[1] - bBreakEven_stop *TickSize, false);
							SetStopLoss("LE2H", CalculationMode.Price, Low[1] - bBreakEven_stop *TickSize, false);
						
			    }
			}
			
		if (cStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.TrailStop_by_Bar 
			&& cStopLoss_Ticks > 1 
			&& pEntry_3_Qty > 0)
			{
			    if (Position.MarketPosition == MarketPosition.Flat)
			    {
							SetStopLoss("LE3", CalculationMode.Ticks, cStopLoss_Ticks, false);
							SetStopLoss("LM_E3", CalculationMode.Ticks, cStopLoss_Ticks, false);
							SetStopLoss("TLE3", CalculationMode.Ticks, cStopLoss_Ticks, false);
							SetStopLoss("LE3H", CalculationMode.Ticks, cStopLoss_Ticks, false);
						

				}
			    else if (Position.MarketPosition == MarketPosition.Long 
						&& cStopLoss_Ticks > 1 
						&& pEntry_3_Qty > 0
						&& Close[0] > (Low[1])) 
			    {
							SetStopLoss("LE3", CalculationMode.Price, Low[1] - cBreakEven_stop *TickSize, false);
							SetStopLoss("LM_E3", CalculationMode.Price, Low[1] - cBreakEven_stop *TickSize, false);
							SetStopLoss("TLE3", CalculationMode.Price, Low[1] - cBreakEven_stop *TickSize, false);
							SetStopLoss("LE3H", CalculationMode.Price, Low[1] - cBreakEven_stop *TickSize, false);
						
			    }
			}
			
		if (eStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.TrailStop_by_Bar 
			&& eStopLoss_Ticks > 1 
			&& pEntry_4_Qty > 0)
			{
			    if (Position.MarketPosition == MarketPosition.Flat)
			    {
							SetStopLoss("LE4", CalculationMode.Ticks, eStopLoss_Ticks, false);
							SetStopLoss("LM_E4", CalculationMode.Ticks, eStopLoss_Ticks, false);
							SetStopLoss("TLE4", CalculationMode.Ticks, eStopLoss_Ticks, false);
							SetStopLoss("LE4H", CalculationMode.Ticks, eStopLoss_Ticks, false);
						

				}
			    else if (Position.MarketPosition == MarketPosition.Long 
						&& eStopLoss_Ticks > 1 
						&& pEntry_4_Qty > 0
						&& Close[0] > (Low[1])) 
			    {
							SetStopLoss("LE4", CalculationMode.Price, Low[1] - eBreakEven_stop *TickSize, false);
							SetStopLoss("LM_E4", CalculationMode.Price, Low[1] - eBreakEven_stop *TickSize, false);
							SetStopLoss("TLE4", CalculationMode.Price, Low[1] - eBreakEven_stop *TickSize, false);
							SetStopLoss("LE4H", CalculationMode.Price, Low[1] - eBreakEven_stop *TickSize, false);
						
			    }
			}
			
		// The short trail mirrors the long one, but while flat it resets the short entry names.
		if (pStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.TrailStop_by_Bar 
			&& pStopLoss_Ticks > 1 
			&& pEntry_1_Qty > 0)
			{
			    if (Position.MarketPosition == MarketPosition.Flat)
			    {
							SetStopLoss("SE1", CalculationMode.Ticks, pStopLoss_Ticks, false);
							SetStopLoss("SM_E1", CalculationMode.Ticks, pStopLoss_Ticks, false);
							SetStopLoss("TSE1", CalculationMode.Ticks, pStopLoss_Ticks, false);	
							SetStopLoss("SE1H", CalculationMode.Ticks, pStopLoss_Ticks, false);
				}
			    else if (Position.MarketPosition == MarketPosition.Short 
						&& pStopLoss_Ticks > 1 
						&& pEntry_1_Qty > 0
						&& Close[0] < (High[1]))
			    {
							// The short trail stop goes above the previous bar's high. Example:
							// High[1] of 101.00 plus 4 ticks of 0.25 gives 102.00. It applies
							// while Close[0] stays below High[1].
							SetStopLoss("SE1", CalculationMode.Price, High[1] + pBreakEven_stop *TickSize, false);
							SetStopLoss("SM_E1", CalculationMode.Price, High[1] + pBreakEven_stop *TickSize, false);
							SetStopLoss("TSE1", CalculationMode.Price, High[1] + pBreakEven_stop *TickSize, false);
						SetStopLoss("SE1H", CalculationMode.Price, High[1] + pBreakEven_stop *TickSize, false);
			    }
			}
			
		if (bStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.TrailStop_by_Bar 
			&& bStopLoss_Ticks > 1 
			&& pEntry_2_Qty > 0)
			{
			    if (Position.MarketPosition == MarketPosition.Flat)
			    {
							SetStopLoss("SE2", CalculationMode.Ticks, bStopLoss_Ticks, false);
							SetStopLoss("SM_E2", CalculationMode.Ticks, bStopLoss_Ticks, false);
							SetStopLoss("TSE2", CalculationMode.Ticks, bStopLoss_Ticks, false);	
							SetStopLoss("SE2H", CalculationMode.Ticks, bStopLoss_Ticks, false);
				}
			    else if (Position.MarketPosition == MarketPosition.Short 
						&& bStopLoss_Ticks > 1 
						&& pEntry_2_Qty > 0
						&& Close[0] < (High[1]))
			    {
							SetStopLoss("SE2", CalculationMode.Price, High[1] + bBreakEven_stop *TickSize, false);
							SetStopLoss("SM_E2", CalculationMode.Price, High[1] + bBreakEven_stop *TickSize, false);
							SetStopLoss("TSE2", CalculationMode.Price, High[1] + bBreakEven_stop *TickSize, false);
						SetStopLoss("SE2H", CalculationMode.Price, High[1] + bBreakEven_stop *TickSize, false);
			    }
			}
			
		if (cStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.TrailStop_by_Bar 
			&& cStopLoss_Ticks > 1 
			&& pEntry_3_Qty > 0)
			{
			    if (Position.MarketPosition == MarketPosition.Flat)
			    {
							SetStopLoss("SE3", CalculationMode.Ticks, cStopLoss_Ticks, false);
							SetStopLoss("SM_E3", CalculationMode.Ticks, cStopLoss_Ticks, false);
							SetStopLoss("TSE3", CalculationMode.Ticks, cStopLoss_Ticks, false);	
							SetStopLoss("SE3H", CalculationMode.Ticks, cStopLoss_Ticks, false);
				}
			    else if (Position.MarketPosition == MarketPosition.Short 
						&& cStopLoss_Ticks > 1 
						&& pEntry_3_Qty > 0
						&& Close[0] < (High[1]))
			    {
							SetStopLoss("SE3", CalculationMode.Price, High[1] + cBreakEven_stop *TickSize, false);
							SetStopLoss("SM_E3", CalculationMode.Price, High[1] + cBreakEven_stop *TickSize, false);
							SetStopLoss("TSE3", CalculationMode.Price, High[1] + cBreakEven_stop *TickSize, false);
						SetStopLoss("SE3H", CalculationMode.Price, High[1] + cBreakEven_stop *TickSize, false);
			    }
			}
			
		if (eStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.TrailStop_by_Bar 
			&& eStopLoss_Ticks > 1 
			&& pEntry_4_Qty > 0)
			{
			    if (Position.MarketPosition == MarketPosition.Flat)
			    {
							SetStopLoss("SE4", CalculationMode.Ticks, eStopLoss_Ticks, false);
							SetStopLoss("SM_E4", CalculationMode.Ticks, eStopLoss_Ticks, false);
							SetStopLoss("TSE4", CalculationMode.Ticks, eStopLoss_Ticks, false);	
							SetStopLoss("SE4H", CalculationMode.Ticks, eStopLoss_Ticks, false);
				}
			    else if (Position.MarketPosition == MarketPosition.Short 
						&& eStopLoss_Ticks > 1 
						&& pEntry_4_Qty > 0
						&& Close[0] < (High[1]))
			    {
							SetStopLoss("SE4", CalculationMode.Price, High[1] + eBreakEven_stop *TickSize, false);
							SetStopLoss("SM_E4", CalculationMode.Price, High[1] + eBreakEven_stop *TickSize, false);
							SetStopLoss("TSE4", CalculationMode.Price, High[1] + eBreakEven_stop *TickSize, false);
						SetStopLoss("SE4H", CalculationMode.Price, High[1] + eBreakEven_stop *TickSize, false);
			    }
			}
			
		// Trail w. Bar END
			
			
		//ENTRY PROFIT TARGET TICK
		// ProfitTarget_Bars
			
		if (ProfT_1_Currency == vQUARANOLorraVel_ProfTrgt_Type.ProfitTarget_Bars 
			&& pProfTrgt_1_Ticks > 1 
			&& pEntry_1_Qty > 0)
			{
			    // Profit targets follow the same pattern. While flat they are reset to a tick
			    // distance from entry. While in a position they are re-placed from the prior bar.
			    if (Position.MarketPosition == MarketPosition.Flat)
			    {
							SetProfitTarget("LE1", CalculationMode.Ticks, pProfTrgt_1_Ticks);
							SetProfitTarget("TLE1", CalculationMode.Ticks, pProfTrgt_1_Ticks);
							SetProfitTarget("LM_E1", CalculationMode.Ticks, pProfTrgt_1_Ticks);
							SetProfitTarget("LE1H", CalculationMode.Ticks, pProfTrgt_1_Ticks);
						

				}
			    else if (Position.MarketPosition == MarketPosition.Long 
						&& pProfTrgt_1_Ticks > 1 
						&& pEntry_1_Qty > 0
						&& Close[0] < (High[1]))
			    {
							// The long target is placed above the previous bar's high. Example:
							// High[1] of 101.00 and 8 ticks of 0.25 give 103.00. It is re-placed
							// only while Close[0] is below High[1].
							SetProfitTarget("LE1", CalculationMode.Price, High[1] + pProfTrgt_1_Ticks*TickSize, false);
							SetProfitTarget("LM_E1", CalculationMode.Price, High[1] + pProfTrgt_1_Ticks*TickSize, false);
							SetProfitTarget("TLE1", CalculationMode.Price, High[1] + pProfTrgt_1_Ticks*TickSize, false);
							SetProfitTarget("LE1H", CalculationMode.Price, High[1] + pProfTrgt_1_Ticks*TickSize, false);
						
			    }
			}
			
		// Groups 2 to 4 use their own target type, tick and quantity fields. A tick value of 1 or
		// less leaves that group's targets untouched here.
		if (ProfT_2_Currency == vQUARANOLorraVel_ProfTrgt_Type.ProfitTarget_Bars 
			&& pProfTrgt_2_Ticks > 1 
			&& pEntry_2_Qty > 0)
			{
			    if (Position.MarketPosition == MarketPosition.Flat)
			    {
							SetProfitTarget("LE2", CalculationMode.Ticks, pProfTrgt_2_Ticks);
							SetProfitTarget("TLE2", CalculationMode.Ticks, pProfTrgt_2_Ticks);
							SetProfitTarget("LM_E2", CalculationMode.Ticks, pProfTrgt_2_Ticks);
							SetProfitTarget("LE2H", CalculationMode.Ticks, pProfTrgt_2_Ticks);
						

				}
			    else if (Position.MarketPosition == MarketPosition.Long 
						&& pProfTrgt_2_Ticks > 1 
						&& pEntry_2_Qty > 0
						&& Close[0] < (High[1]))
			    {
							SetProfitTarget("LE2", CalculationMode.Price, High[1] + pProfTrgt_2_Ticks*TickSize, false);
							SetProfitTarget("LM_E2", CalculationMode.Price, High[1] + pProfTrgt_2_Ticks*TickSize, false);
							SetProfitTarget("TLE2", CalculationMode.Price, High[1] + pProfTrgt_2_Ticks*TickSize, false);
							SetProfitTarget("LE2H", CalculationMode.Price, High[1] + pProfTrgt_2_Ticks*TickSize, false);
						
			    }
			}
			
		if (ProfT_3_Currency == vQUARANOLorraVel_ProfTrgt_Type.ProfitTarget_Bars 
			&& pProfTrgt_3_Ticks > 1 
			&& pEntry_3_Qty > 0)
			{
			    if (Position.MarketPosition == MarketPosition.Flat)
			    {
							SetProfitTarget("LE3", CalculationMode.Ticks, pProfTrgt_3_Ticks);
							SetProfitTarget("TLE3", CalculationMode.Ticks, pProfTrgt_3_Ticks);
							SetProfitTarget("LM_E3", CalculationMode.Ticks, pProfTrgt_3_Ticks);
							SetProfitTarget("LE3H", CalculationMode.Ticks, pProfTrgt_3_Ticks);
						

				}
			    else if (Position.MarketPosition == MarketPosition.Long 
						&& pProfTrgt_3_Ticks > 1 
						&& pEntry_3_Qty > 0
						&& Close[0] < (High[1]))
			    {
							SetProfitTarget("LE3", CalculationMode.Price, High[1] + pProfTrgt_3_Ticks*TickSize, false);
							SetProfitTarget("LM_E3", CalculationMode.Price, High[1] + pProfTrgt_3_Ticks*TickSize, false);
							SetProfitTarget("TLE3", CalculationMode.Price, High[1] + pProfTrgt_3_Ticks*TickSize, false);
							SetProfitTarget("LE3H", CalculationMode.Price, High[1] + pProfTrgt_3_Ticks*TickSize, false);
						
			    }
			}
			
		if (ProfT_4_Currency == vQUARANOLorraVel_ProfTrgt_Type.ProfitTarget_Bars 
			&& pProfTrgt_4_Ticks > 1 
			&& pEntry_4_Qty > 0)
			{
			    if (Position.MarketPosition == MarketPosition.Flat)
			    {
							SetProfitTarget("LE4", CalculationMode.Ticks, pProfTrgt_4_Ticks);
							SetProfitTarget("TLE4", CalculationMode.Ticks, pProfTrgt_4_Ticks);
							SetProfitTarget("LM_E4", CalculationMode.Ticks, pProfTrgt_4_Ticks);
							SetProfitTarget("LE4H", CalculationMode.Ticks, pProfTrgt_4_Ticks);
						

				}
			    else if (Position.MarketPosition == MarketPosition.Long 
						&& pProfTrgt_4_Ticks > 1 
						&& pEntry_4_Qty > 0
						&& Close[0] < (High[1]))
			    {
							SetProfitTarget("LE4", CalculationMode.Price, High[1] + pProfTrgt_4_Ticks*TickSize, false);
							SetProfitTarget("LM_E4", CalculationMode.Price, High[1] + pProfTrgt_4_Ticks*TickSize, false);
							SetProfitTarget("TLE4", CalculationMode.Price, High[1] + pProfTrgt_4_Ticks*TickSize, false);
							SetProfitTarget("LE4H", CalculationMode.Price, High[1] + pProfTrgt_4_Ticks*TickSize, false);
						
			    }
			}
			
			
			// The short targets use the short entry names and mirror the long rule, resetting to
			// ticks while flat.
			if (ProfT_1_Currency == vQUARANOLorraVel_ProfTrgt_Type.ProfitTarget_Bars 
			&& pProfTrgt_1_Ticks > 1 
			&& pEntry_1_Qty > 0)
			{
			    if (Position.MarketPosition == MarketPosition.Flat)
			    {
							SetProfitTarget("SE1", CalculationMode.Ticks, pProfTrgt_1_Ticks);
							SetProfitTarget("TSE1", CalculationMode.Ticks, pProfTrgt_1_Ticks);
							SetProfitTarget("SM_E1", CalculationMode.Ticks, pProfTrgt_1_Ticks);
							SetProfitTarget("SE1H", CalculationMode.Ticks, pProfTrgt_1_Ticks);
						

				}
			    else if (Position.MarketPosition == MarketPosition.Short 
						&& pProfTrgt_1_Ticks > 1 
						&& pEntry_1_Qty > 0
						&& Close[0] > (Low[1]))
			    {
							// The short target is placed below the previous bar's low. Example:
							// Low[1] of 99.00 minus 8 ticks of 0.25 gives 97.00. It is re-placed
							// only while Close[0] is above Low[1].
							SetProfitTarget("SE1", CalculationMode.Price, Low[1] - pProfTrgt_1_Ticks*TickSize, false);
							SetProfitTarget("SM_E1", CalculationMode.Price, Low[1] - pProfTrgt_1_Ticks*TickSize, false);
							SetProfitTarget("TSE1", CalculationMode.Price, Low[1] - pProfTrgt_1_Ticks*TickSize, false);
							SetProfitTarget("SE1H", CalculationMode.Price, Low[1] - pProfTrgt_1_Ticks*TickSize, false);
						
			    }
			}
			
			if (ProfT_2_Currency == vQUARANOLorraVel_ProfTrgt_Type.ProfitTarget_Bars 
			&& pProfTrgt_2_Ticks > 1 
			&& pEntry_2_Qty > 0)
			{
			    if (Position.MarketPosition == MarketPosition.Flat)
			    {
							SetProfitTarget("SE2", CalculationMode.Ticks, pProfTrgt_2_Ticks);
							SetProfitTarget("TSE2", CalculationMode.Ticks, pProfTrgt_2_Ticks);
							SetProfitTarget("SM_E2", CalculationMode.Ticks, pProfTrgt_2_Ticks);
							SetProfitTarget("SE2H", CalculationMode.Ticks, pProfTrgt_2_Ticks);
						

				}
			    else if (Position.MarketPosition == MarketPosition.Short 
						&& pProfTrgt_2_Ticks > 1 
						&& pEntry_2_Qty > 0
						&& Close[0] > Low[1])
			    {
							SetProfitTarget("SE2", CalculationMode.Price, Low[1] - pProfTrgt_2_Ticks*TickSize, false);
							SetProfitTarget("SM_E2", CalculationMode.Price, Low[1] - pProfTrgt_2_Ticks*TickSize, false);
							SetProfitTarget("TSE2", CalculationMode.Price, Low[1] - pProfTrgt_2_Ticks*TickSize, false);
							SetProfitTarget("SE2H", CalculationMode.Price, Low[1] - pProfTrgt_2_Ticks*TickSize, false);
						
			    }
			}
			
			if (ProfT_3_Currency == vQUARANOLorraVel_ProfTrgt_Type.ProfitTarget_Bars 
			&& pProfTrgt_3_Ticks > 1 
			&& pEntry_3_Qty > 0)
			{
			    if (Position.MarketPosition == MarketPosition.Flat)
			    {
							SetProfitTarget("SE3", CalculationMode.Ticks, pProfTrgt_3_Ticks);
							SetProfitTarget("TSE3", CalculationMode.Ticks, pProfTrgt_3_Ticks);
							SetProfitTarget("SM_E3", CalculationMode.Ticks, pProfTrgt_3_Ticks);
							SetProfitTarget("SE3H", CalculationMode.Ticks, pProfTrgt_3_Ticks);
						

				}
			    else if (Position.MarketPosition == MarketPosition.Short 
						&& pProfTrgt_3_Ticks > 1 
						&& pEntry_3_Qty > 0
						&& Close[0] > Low[1])
			    {
							SetProfitTarget("SE3", CalculationMode.Price, Low[1] - pProfTrgt_3_Ticks*TickSize, false);
							SetProfitTarget("SM_E3", CalculationMode.Price, Low[1] - pProfTrgt_3_Ticks*TickSize, false);
							SetProfitTarget("TSE3", CalculationMode.Price, Low[1] - pProfTrgt_3_Ticks*TickSize, false);
							SetProfitTarget("SE3H", CalculationMode.Price, Low[1] - pProfTrgt_3_Ticks*TickSize, false);
						
			    }
			}
			
			if (ProfT_4_Currency == vQUARANOLorraVel_ProfTrgt_Type.ProfitTarget_Bars 
			&& pProfTrgt_4_Ticks > 1 
			&& pEntry_4_Qty > 0)
			{
			    if (Position.MarketPosition == MarketPosition.Flat)
			    {
							SetProfitTarget("SE4", CalculationMode.Ticks, pProfTrgt_4_Ticks);
							SetProfitTarget("TSE4", CalculationMode.Ticks, pProfTrgt_4_Ticks);
							SetProfitTarget("SM_E4", CalculationMode.Ticks, pProfTrgt_4_Ticks);
							SetProfitTarget("SE4H", CalculationMode.Ticks, pProfTrgt_4_Ticks);
					
				}
			    else if (Position.MarketPosition == MarketPosition.Short 
						&& pProfTrgt_4_Ticks > 1 
						&& pEntry_4_Qty > 0
						&& Close[0] > Low[1])
			    {
							SetProfitTarget("SE4", CalculationMode.Price, Low[1] - pProfTrgt_4_Ticks*TickSize, false);
							SetProfitTarget("SM_E4", CalculationMode.Price, Low[1] - pProfTrgt_4_Ticks*TickSize, false);
							SetProfitTarget("TSE4", CalculationMode.Price, Low[1] - pProfTrgt_4_Ticks*TickSize, false);
							SetProfitTarget("SE4H", CalculationMode.Price, Low[1] - pProfTrgt_4_Ticks*TickSize, false);
						
			    }
			}
			
			// StopLoss_Ticks

			
			if (pStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.StopLoss_Ticks 
			&& pStopLoss_Ticks > 1 
			&& pEntry_1_Qty > 0
			&& Position.MarketPosition == MarketPosition.Flat)
			{
							// For the fixed-tick stop type, the stop is only set while flat. After
							// entry the distance is not touched by this method, so it stays where
							// it was at the time of the fill.
							SetStopLoss("LE1", CalculationMode.Ticks, pStopLoss_Ticks, false);
							SetStopLoss("LM_E1", CalculationMode.Ticks, pStopLoss_Ticks, false);
							SetStopLoss("TLE1", CalculationMode.Ticks, pStopLoss_Ticks, false);
							SetStopLoss("LE1H", CalculationMode.Ticks, pStopLoss_Ticks, false);
			}
			
			if (bStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.StopLoss_Ticks 
			&& bStopLoss_Ticks > 1 
			&& pEntry_2_Qty > 0
			&& Position.MarketPosition == MarketPosition.Flat)
			{
							SetStopLoss("LE2", CalculationMode.Ticks, bStopLoss_Ticks, false);
							SetStopLoss("LM_E2", CalculationMode.Ticks, bStopLoss_Ticks, false);
							SetStopLoss("TLE2", CalculationMode.Ticks, bStopLoss_Ticks, false);
							SetStopLoss("LE2H", CalculationMode.Ticks, bStopLoss_Ticks, false);
						
			}
			
			if (cStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.StopLoss_Ticks 
			&& cStopLoss_Ticks > 1 
			&& pEntry_3_Qty > 0
			&& Position.MarketPosition == MarketPosition.Flat)
			{
							SetStopLoss("LE3", CalculationMode.Ticks, cStopLoss_Ticks, false);
							SetStopLoss("LM_E3", CalculationMode.Ticks, cStopLoss_Ticks, false);
							SetStopLoss("TLE3", CalculationMode.Ticks, cStopLoss_Ticks, false);
							SetStopLoss("LE3H", CalculationMode.Ticks, cStopLoss_Ticks, false);
						
			}
			
			if (eStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.StopLoss_Ticks 
			&& eStopLoss_Ticks > 1 
			&& pEntry_4_Qty > 0
			&& Position.MarketPosition == MarketPosition.Flat)
			{
							SetStopLoss("LE4", CalculationMode.Ticks, eStopLoss_Ticks, false);
							SetStopLoss("LM_E4", CalculationMode.Ticks, eStopLoss_Ticks, false);
							SetStopLoss("TLE4", CalculationMode.Ticks, eStopLoss_Ticks, false);
							SetStopLoss("LE4H", CalculationMode.Ticks, eStopLoss_Ticks, false);
						
			}
			
			
			

		// These are the fixed-tick stops for the short entry names of each group, also set only
		// while flat.
		if (pStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.StopLoss_Ticks 
			&& pStopLoss_Ticks >1 
			&& pEntry_1_Qty > 0
			&& Position.MarketPosition == MarketPosition.Flat)
			{
							SetStopLoss("SE1", CalculationMode.Ticks, pStopLoss_Ticks, false);
							SetStopLoss("SM_E1", CalculationMode.Ticks, pStopLoss_Ticks, false);
							SetStopLoss("TSE1", CalculationMode.Ticks, pStopLoss_Ticks, false);	
							SetStopLoss("SE1H", CalculationMode.Ticks, pStopLoss_Ticks, false);
						
			}
			
			if (bStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.StopLoss_Ticks 
			&& bStopLoss_Ticks >1 
			&& pEntry_2_Qty > 0
			&& Position.MarketPosition == MarketPosition.Flat)
			{
							SetStopLoss("SE2", CalculationMode.Ticks, bStopLoss_Ticks, false);
							SetStopLoss("SM_E2", CalculationMode.Ticks, bStopLoss_Ticks, false);
							SetStopLoss("TSE2", CalculationMode.Ticks, bStopLoss_Ticks, false);	
							SetStopLoss("SE2H", CalculationMode.Ticks, bStopLoss_Ticks, false);
						
			}
			
			if (cStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.StopLoss_Ticks 
			&& cStopLoss_Ticks >1 
			&& pEntry_3_Qty > 0
			&& Position.MarketPosition == MarketPosition.Flat)
			{
							SetStopLoss("SE3", CalculationMode.Ticks, cStopLoss_Ticks, false);
							SetStopLoss("SM_E3", CalculationMode.Ticks, cStopLoss_Ticks, false);
							SetStopLoss("TSE3", CalculationMode.Ticks, cStopLoss_Ticks, false);	
							SetStopLoss("SE3H", CalculationMode.Ticks, cStopLoss_Ticks, false);
						
			}
			
			if (eStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.StopLoss_Ticks 
			&& eStopLoss_Ticks >1 
			&& pEntry_4_Qty > 0
			&& Position.MarketPosition == MarketPosition.Flat)
			{			
							SetStopLoss("SE4", CalculationMode.Ticks, eStopLoss_Ticks, false);	
							SetStopLoss("SM_E4", CalculationMode.Ticks, eStopLoss_Ticks, false);					
							SetStopLoss("TSE4", CalculationMode.Ticks, eStopLoss_Ticks, false);	
							SetStopLoss("SE4H", CalculationMode.Ticks, eStopLoss_Ticks, false);
						
			}

			
			// StopLoss_Ticks END
			
			// StopLoss_Pips

			
			if (pStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.StopLoss_Pips 
			&& pStopLoss_Ticks > 1 
			&& pEntry_1_Qty > 0
			&& Position.MarketPosition == MarketPosition.Flat)
			{
							// The pips stop type reuses the same tick fields as its distance,
							// interpreted through CalculationMode.Pips instead of ticks. It is
							// likewise set only while flat.
							SetStopLoss("LE1", CalculationMode.Pips, pStopLoss_Ticks, false);
							SetStopLoss("LM_E1", CalculationMode.Pips, pStopLoss_Ticks, false);
							SetStopLoss("TLE1", CalculationMode.Pips, pStopLoss_Ticks, false);
							SetStopLoss("LE1H", CalculationMode.Pips, pStopLoss_Ticks, false);
			}
			
			if (bStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.StopLoss_Pips 
			&& bStopLoss_Ticks > 1 
			&& pEntry_2_Qty > 0
			&& Position.MarketPosition == MarketPosition.Flat)
			{
							SetStopLoss("LE2", CalculationMode.Pips, bStopLoss_Ticks, false);
							SetStopLoss("LM_E2", CalculationMode.Pips, bStopLoss_Ticks, false);
							SetStopLoss("TLE2", CalculationMode.Pips, bStopLoss_Ticks, false);
							SetStopLoss("LE2H", CalculationMode.Pips, bStopLoss_Ticks, false);
						
			}
			
			if (cStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.StopLoss_Pips 
			&& cStopLoss_Ticks > 1 
			&& pEntry_3_Qty > 0
			&& Position.MarketPosition == MarketPosition.Flat)
			{
							SetStopLoss("LE3", CalculationMode.Pips, cStopLoss_Ticks, false);
							SetStopLoss("LM_E3", CalculationMode.Pips, cStopLoss_Ticks, false);
							SetStopLoss("TLE3", CalculationMode.Pips, cStopLoss_Ticks, false);
							SetStopLoss("LE3H", CalculationMode.Pips, cStopLoss_Ticks, false);
						
			}
			
			if (eStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.StopLoss_Pips 
			&& eStopLoss_Ticks > 1 
			&& pEntry_4_Qty > 0
			&& Position.MarketPosition == MarketPosition.Flat)
			{
							SetStopLoss("LE4", CalculationMode.Pips, eStopLoss_Ticks, false);
							SetStopLoss("LM_E4", CalculationMode.Pips, eStopLoss_Ticks, false);
							SetStopLoss("TLE4", CalculationMode.Pips, eStopLoss_Ticks, false);
							SetStopLoss("LE4H", CalculationMode.Pips, eStopLoss_Ticks, false);
						
			}
			
			
			

		// These are the pips-mode stops for the short entry names, under the same flat-only rule.
		if (pStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.StopLoss_Pips 
			&& pStopLoss_Ticks >1 
			&& pEntry_1_Qty > 0
			&& Position.MarketPosition == MarketPosition.Flat)
			{
							SetStopLoss("SE1", CalculationMode.Pips, pStopLoss_Ticks, false);
							SetStopLoss("SM_E1", CalculationMode.Pips, pStopLoss_Ticks, false);
							SetStopLoss("TSE1", CalculationMode.Pips, pStopLoss_Ticks, false);	
							SetStopLoss("SE1H", CalculationMode.Pips, pStopLoss_Ticks, false);
						
			}
			
			if (bStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.StopLoss_Pips 
			&& bStopLoss_Ticks >1 
			&& pEntry_2_Qty > 0
			&& Position.MarketPosition == MarketPosition.Flat)
			{
							SetStopLoss("SE2", CalculationMode.Pips, bStopLoss_Ticks, false);
							SetStopLoss("SM_E2", CalculationMode.Pips, bStopLoss_Ticks, false);
							SetStopLoss("TSE2", CalculationMode.Pips, bStopLoss_Ticks, false);	
							SetStopLoss("SE2H", CalculationMode.Pips, bStopLoss_Ticks, false);
						
			}
			
			if (cStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.StopLoss_Pips 
			&& cStopLoss_Ticks >1 
			&& pEntry_3_Qty > 0
			&& Position.MarketPosition == MarketPosition.Flat)
			{
							SetStopLoss("SE3", CalculationMode.Pips, cStopLoss_Ticks, false);
							SetStopLoss("SM_E3", CalculationMode.Pips, cStopLoss_Ticks, false);
							SetStopLoss("TSE3", CalculationMode.Pips, cStopLoss_Ticks, false);	
							SetStopLoss("SE3H", CalculationMode.Pips, cStopLoss_Ticks, false);
						
			}
			
			if (eStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.StopLoss_Pips 
			&& eStopLoss_Ticks >1 
			&& pEntry_4_Qty > 0
			&& Position.MarketPosition == MarketPosition.Flat)
			{			
							SetStopLoss("SE4", CalculationMode.Pips, eStopLoss_Ticks, false);	
							SetStopLoss("SM_E4", CalculationMode.Pips, eStopLoss_Ticks, false);					
							SetStopLoss("TSE4", CalculationMode.Pips, eStopLoss_Ticks, false);	
							SetStopLoss("SE4H", CalculationMode.Pips, eStopLoss_Ticks, false);
						
			}

			
			// StopLoss_Pips END
			
			
			if (stopTSdrawing == false)
			{
			//----------------------
			// Put current Last Price into the queue
			if (marketDataUpdate.MarketDataType != MarketDataType.Last)
		    return;
			
			    // Trade colour is judged against the quote carried in the same update. Example:
			    // with a bid of 100.00 and an ask of 100.25, a trade at 100.25 is lime, a trade at
			    // 100.00 is red, and anything strictly between them is white.
			    if (marketDataUpdate.Price >= marketDataUpdate.Ask)
			    {
			        tapeBrushes.Enqueue(Brushes.Lime);
			    }
			    else if (marketDataUpdate.Price <= marketDataUpdate.Bid)
			    {
			        // A trade at or below the bid counts as selling. The ask test comes first, so
			        // a locked quote where bid equals ask colours the trade lime.
			        tapeBrushes.Enqueue(Brushes.Red);
			    }
			    else
			    {
			        // This is the inside-spread case.
			        tapeBrushes.Enqueue(Brushes.White);
			    }
			    // The check runs before the enqueue. The new color is already queued but the new
			    // text is not, so tapeBrushes can be one longer than tapeLines at this point. The tape
			    // keeps 17 lines once full.
			    if (tapeLines.Count > 16)
				{ 
				tapeLines.Dequeue(); // remove from head
				tapeBrushes.Dequeue();
				}
			
			    // Each line is the short time, the price and the volume. Example: a 2-lot trade at
			    // 4321.5 reads as the time, then "4321.50", then 2. The "#.00" format drops a
			    // leading zero, so 0.5 shows as ".50".
			    tapeLines.Enqueue(marketDataUpdate.Time.ToShortTimeString() + "  " + marketDataUpdate.Price.ToString("#.00") + "  " + marketDataUpdate.Volume); // Add to tail
			
			// Place queue contents on the chart
			   extraline= "";
			
				#region Button TS
			
				// Left draws the tape in the TopRight corner and Right draws it in TopLeft. The
				// text drawn is the same either way.
				if (switchbutton == vQUARANOLorraVel_switch_buttons.Left)
				
				{

			
					// Queue index 0 is the oldest trade. The extra newline added on each pass
					// pushes line i down i+1 rows below the header, so the newest trade ends up at
					// the bottom. Tags "T&S"+i are reused on every call, so old text is replaced
					// in place.
					for (int i = 0; i < tapeLines.Count; i++)
					{
							// Create price extra line
				extraline = extraline +"\n";
					// Each line takes the colour at the same queue position, so a colour and its
					// text must stay paired through the enqueue and dequeue steps above.
					Draw.TextFixed(this, "T&S"+i, extraline+ tapeLines.ElementAt(i), TextPosition.TopRight,
							tapeBrushes.ElementAt(i), new SimpleFont("Arial", TS_Size),
								Brushes.Transparent, Brushes.Transparent , 100);
					
					// The frame is drawn under one fixed tag, BackgroundBoxTS, so redrawing it on
					// each pass keeps a single box. Its twenty newlines leave room for the tape
					// lines under the header.
					Draw.TextFixed(this, "BackgroundBoxTS", "___TIMES & SALES___\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n^^^^^^^^^^^^^^^^^^^^^^^^\n||||||||||||||||||||||||||||||||||||||||||||",
				TextPosition.TopRight, Brushes.White, new SimpleFont("Arial", TS_Size),		
					Brushes.Yellow, Brushes.Black, 100);
					}
				}
				
				// This is the mirrored placement, with the same per-line tags and frame anchored
				// to the opposite corner.
				if (switchbutton == vQUARANOLorraVel_switch_buttons.Right)
				{

			
					for (int i = 0; i < tapeLines.Count; i++)
					{
							// Create price extra line
				extraline = extraline +"\n";
					// This uses the same row offset by accumulated newlines as the other corner,
					// so both layouts look alike.
					Draw.TextFixed(this, "T&S"+i, extraline+ tapeLines.ElementAt(i), TextPosition.TopLeft,
							tapeBrushes.ElementAt(i), new SimpleFont("Arial", TS_Size),
								Brushes.Transparent, Brushes.Transparent , 100);
					
					Draw.TextFixed(this, "BackgroundBoxTS", "___TIMES & SALES___\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n^^^^^^^^^^^^^^^^^^^^^^^^\n||||||||||||||||||||||||||||||||||||||||||||",
				TextPosition.TopLeft, Brushes.White, new SimpleFont("Arial", TS_Size),		
					Brushes.Yellow, Brushes.Black, 100);
					}
				}
				#endregion
			
				
			}

        }
    }
}
