/*
 * These handlers back the chart-menu buttons of the strategy. The buy, sell and reverse buttons
 * send market entries split into up to four legs, each with its own signal name. Each leg's
 * quantity comes from pEntry_1_Qty..pEntry_4_Qty, and Entries sets how many legs are active. Those
 * fields are written by myQuantityUpDownValueChanged and btnEntriesClick, so a click on an entry
 * button uses whatever values they last stored. The toggle buttons read their own label to decide
 * their state, then swap the label and colors and set a bool field. DisposeCleanUp takes the
 * buttons off the menu.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.Tools;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;
using System.Windows.Controls;


namespace NinjaTrader.NinjaScript.Strategies
{
	public partial class QUARANOLorraVel : Strategy
	{
		#region UDFs/Methods
		
		/// <summary>
		/// Reverses an open position with one click. It acts only when autoTradingOn is set,
		/// the equity check passes and the strategy is not processing historical data. The entries
		/// go in the opposite direction of the current position, so a flat position is never
		/// touched here.
		/// </summary>
		private void ReversTradeClick(object sender, RoutedEventArgs e)
		{
			// The guard covers any sender that is not a Button; then nothing is sent.
			Button b = sender as Button;
			if( b != null )
			{
				if(EquityOkayToTrade && autoTradingOn && Historicla==false && Position.MarketPosition == MarketPosition.Short)
				{
					// In NinjaTrader's managed order handling, an EnterLong sent while short first
					// closes the short and then opens the long. Example: short, Entries=2,
					// quantities 1 and 2, gives EnterLong(1,"LM_E1") and EnterLong(2,"LM_E2").
					if(pEntry_1_Qty!= 0){EnterLong(pEntry_1_Qty , "LM_E1");}
					if(Entries >=2 && pEntry_2_Qty != 0){EnterLong(pEntry_2_Qty , "LM_E2");}
					if(Entries >=3 && pEntry_3_Qty != 0){EnterLong(pEntry_3_Qty , "LM_E3");}
					if(Entries >=4 && pEntry_4_Qty != 0){EnterLong(pEntry_4_Qty , "LM_E4");}
				}
				else if(EquityOkayToTrade &&  autoTradingOn && Historicla==false && Position.MarketPosition == MarketPosition.Long)
				{
					// This mirrors the short case: while long, the SM_E legs close the long and
					// open a short with the same leg rules.
					if(pEntry_1_Qty!= 0){EnterShort(pEntry_1_Qty , "SM_E1");}
					if(Entries >=2 && pEntry_2_Qty != 0){EnterShort(pEntry_2_Qty , "SM_E2");}
					if(Entries >=3 && pEntry_3_Qty != 0){EnterShort(pEntry_3_Qty , "SM_E3");}
					if(Entries >=4 && pEntry_4_Qty != 0){EnterShort(pEntry_4_Qty , "SM_E4");}
				}
			}
		}
		
		/// <summary>
		/// Buying is allowed only when flat or already long, so repeated clicks add to a long
		/// position. Unlike ReversTradeClick, this handler does not check autoTradingOn.
		/// </summary>
		private void btnBUYTradesClick(object sender, RoutedEventArgs e)
		{
			Button b = sender as Button;
			if( b != null && EquityOkayToTrade && Historicla==false && (Position.MarketPosition == MarketPosition.Flat || Position.MarketPosition == MarketPosition.Long))
			{
				// Leg 1 needs only a nonzero quantity, while leg n also needs Entries >= n.
				// Example: Entries=3 with quantities 2,0,1,5 sends LM_E1 for 2 and LM_E3 for 1,
				// which is 3 contracts in total.
				if(pEntry_1_Qty!= 0){EnterLong(pEntry_1_Qty , "LM_E1");}
				if(Entries >=2 && pEntry_2_Qty != 0){EnterLong(pEntry_2_Qty , "LM_E2");}
				if(Entries >=3 && pEntry_3_Qty != 0){EnterLong(pEntry_3_Qty , "LM_E3");}
				if(Entries >=4 && pEntry_4_Qty != 0){EnterLong(pEntry_4_Qty , "LM_E4");}
			}
		}
		
		/// <summary>
		/// Selling is the short-side mirror of btnBUYTradesClick: it acts only when flat or already
		/// short and uses the SM_E signal names.
		/// </summary>
		private void btnSELLTradesClick(object sender, RoutedEventArgs e)
		{
			Button b = sender as Button;
			if( b != null && EquityOkayToTrade && Historicla==false && (Position.MarketPosition == MarketPosition.Flat || Position.MarketPosition == MarketPosition.Short))
			{
				if(pEntry_1_Qty!= 0){EnterShort(pEntry_1_Qty , "SM_E1");}
				if(Entries >=2 && pEntry_2_Qty != 0){EnterShort(pEntry_2_Qty , "SM_E2");}
				if(Entries >=3 && pEntry_3_Qty != 0){EnterShort(pEntry_3_Qty , "SM_E3");}
				if(Entries >=4 && pEntry_4_Qty != 0){EnterShort(pEntry_4_Qty , "SM_E4");}
			}
		}
		private void btnTSClick(object sender, RoutedEventArgs e)
		{
			Button b = sender as Button;
			if( b != null )
			{
				// The button's current label is the only record of its state, so changing the
				// label text in one place but not the other breaks the toggle.
				if (btnTS.Content== "_T&S_OFF_")
				{
					btnTS.Content= "_T&S_ON_";
					btnTS.Background = System.Windows.Media.Brushes.Lime;
	            	btnTS.Foreground = System.Windows.Media.Brushes.Black;
	            	btnTS.BorderBrush = System.Windows.Media.Brushes.White;
					// Clearing stopTSdrawing lets T&S drawing resume.
					stopTSdrawing = false;
				}
				else
				{
					
					btnTS.Content= "_T&S_OFF_";
					// Turning the panel off deletes the seventeen objects named T&S0 through
					// T&S16, plus their background box. This clears what is already on the chart,
					// not just what would be drawn later.
					RemoveDrawObject("T&S0");
					RemoveDrawObject("T&S1");
					RemoveDrawObject("T&S2");
					RemoveDrawObject("T&S3");
					RemoveDrawObject("T&S4");
					RemoveDrawObject("T&S5");
					RemoveDrawObject("T&S6");
					RemoveDrawObject("T&S7");
					RemoveDrawObject("T&S8");
					RemoveDrawObject("T&S9");
					RemoveDrawObject("T&S10");
					RemoveDrawObject("T&S11");
					RemoveDrawObject("T&S12");
					RemoveDrawObject("T&S13");
					RemoveDrawObject("T&S14");
					RemoveDrawObject("T&S15");
					RemoveDrawObject("T&S16");
					RemoveDrawObject("BackgroundBoxTS");
					
					btnTS.Background = System.Windows.Media.Brushes.Yellow;
	            	btnTS.Foreground = System.Windows.Media.Brushes.Black;
	            	btnTS.BorderBrush = System.Windows.Media.Brushes.White;
					stopTSdrawing = true;
				}
			}
		}
		
		/// <summary>
		/// The label alternates between TIME-OFF and TIME-ON, and TIME_ON_OFFT is true only while
		/// the label reads TIME-ON.
		/// </summary>
		private void TIME_ON_OFFClick(object sender, RoutedEventArgs e)
		{
			Button b = sender as Button;
			if( b != null )
			{
				if (TIME_ON_OFF.Content== "TIME-OFF")
				{
					TIME_ON_OFF.Content= "TIME-ON";
					TIME_ON_OFF.Background = System.Windows.Media.Brushes.DeepPink;
	            	TIME_ON_OFF.Foreground = System.Windows.Media.Brushes.White;
	            	TIME_ON_OFF.BorderBrush = System.Windows.Media.Brushes.White;
					TIME_ON_OFFT = true;
				}
				else
				{
					TIME_ON_OFF.Content= "TIME-OFF";
					TIME_ON_OFF.Background = System.Windows.Media.Brushes.White;
	            	TIME_ON_OFF.Foreground = System.Windows.Media.Brushes.DeepPink;
	            	TIME_ON_OFF.BorderBrush = System.Windows.Media.Brushes.White;
					TIME_ON_OFFT = false;
				}
			}
		}
		
		/// <summary>
		/// The label alternates between MaxGain-OFF and MaxGain-ON, and Daily_PLPT follows the
		/// label the same way.
		/// </summary>
		private void Daily_PLTClick(object sender, RoutedEventArgs e)
		{
			Button b = sender as Button;
			if( b != null )
			{
				if (Daily_PLT.Content== "MaxGain-OFF")
				{
					Daily_PLT.Content= "MaxGain-ON";
					Daily_PLT.Background = System.Windows.Media.Brushes.Blue;
	            	Daily_PLT.Foreground = System.Windows.Media.Brushes.White;
	            	Daily_PLT.BorderBrush = System.Windows.Media.Brushes.White;
					Daily_PLPT = true;
				}
				else
				{
					Daily_PLT.Content= "MaxGain-OFF";
					Daily_PLT.Background = System.Windows.Media.Brushes.WhiteSmoke;
	            	Daily_PLT.Foreground = System.Windows.Media.Brushes.Blue;
	            	Daily_PLT.BorderBrush = System.Windows.Media.Brushes.White;
					Daily_PLPT = false;
				}
			}
		}
		
		/// <summary>
		/// The label alternates between MaxLoss-OFF and MaxLoss-ON, and Daily_LOSST is true only
		/// while the label reads MaxLoss-ON.
		/// </summary>
		private void Daily_LOSSClick(object sender, RoutedEventArgs e)
		{
			Button b = sender as Button;
			if( b != null )
			{
				if (Daily_LOSS.Content== "MaxLoss-OFF")
				{
					Daily_LOSS.Content= "MaxLoss-ON";
					Daily_LOSS.Background = System.Windows.Media.Brushes.Red;
	            	Daily_LOSS.Foreground = System.Windows.Media.Brushes.White;
	            	Daily_LOSS.BorderBrush = System.Windows.Media.Brushes.White;
					Daily_LOSST = true;
				}
				else
				{
					Daily_LOSS.Content= "MaxLoss-OFF";
					Daily_LOSS.Background = System.Windows.Media.Brushes.WhiteSmoke;
	            	Daily_LOSS.Foreground = System.Windows.Media.Brushes.Red;
	            	Daily_LOSS.BorderBrush = System.Windows.Media.Brushes.White;
					Daily_LOSST = false;
				}
			}
		}
		
		/// <summary>
		/// The sender is ignored: a change to any one up-down control copies all four values, so
		/// the four leg quantities always match the controls together.
		/// </summary>
		private void myQuantityUpDownValueChanged(object sender, RoutedEventArgs e)
		{
			pEntry_1_Qty = myQuantityUpDown1.Value;
			pEntry_2_Qty = myQuantityUpDown2.Value;
			pEntry_3_Qty = myQuantityUpDown3.Value;
			pEntry_4_Qty = myQuantityUpDown4.Value;
	    }
		
		private void Manually_tradesClick(object sender, RoutedEventArgs e)
		{
			Button b = sender as Button;
			if( b != null )
			{
				// The flag is true while the label reads "Mkt_Trades-OFF".
				if (Manually_trades.Content== "Mkt_Trades-OFF")
				{
					// Switching to ON sets manualTradesOff to false, so the flag is the inverse of
					// the label.
					Manually_trades.Content= "Mkt_Trades-ON";
					Manually_trades.Background = System.Windows.Media.Brushes.Green;
	            	Manually_trades.Foreground = System.Windows.Media.Brushes.Yellow;
	            	Manually_trades.BorderBrush = System.Windows.Media.Brushes.White;
					manualTradesOff = false;
				}
				else
				{
					Manually_trades.Content= "Mkt_Trades-OFF";
					Manually_trades.Background = System.Windows.Media.Brushes.WhiteSmoke;
	            	Manually_trades.Foreground = System.Windows.Media.Brushes.Black;
	            	Manually_trades.BorderBrush = System.Windows.Media.Brushes.White;
					manualTradesOff = true;
				}
			}
		}

		private void btnEntriesClick(object sender, RoutedEventArgs e) 
		{
			Button b = sender as Button;
			if( b != null )
			{
				// Each click steps Entries through the cycle 1→2→3→4→1 and writes the new value
				// into the label. A value outside 1–4 matches no case, so both Entries and the
				// label stay unchanged.
				switch (Entries) 
				{
					case 1:
						btnEntries.Content = "Entries=" + 2;
						Entries = 2;
						break;
					case 2:
						btnEntries.Content = "Entries=" + 3;
						Entries = 3;
						break;
					case 3:
						btnEntries.Content = "Entries=" + 4;
						Entries = 4;
						break;
					case 4:
						btnEntries.Content = "Entries=" + 1;
						Entries = 1;
						break;		
				}
			}
		}
		
		private void btnStrategySettingsClick(object sender, RoutedEventArgs e)
		{
			Button b = sender as Button;
			if( b != null )
			{
				// An open position is closed under the signal name "Strgy-Closed"; a flat position
				// skips straight to closing the strategy.
				if(Position.MarketPosition == MarketPosition.Long)
				{
					ExitLong("Strgy-Closed" ,"");
				}
				else if(Position.MarketPosition == MarketPosition.Short)
				{
					ExitShort("Strgy-Closed" ,"");
				}
				
				// The exits are sent before CloseStrategy is called, because that call ends the
				// strategy.
				CloseStrategy("Editing Strategy Settings");
				// After the strategy closes, the clicked button is pointed at the chart's
				// Strategies command.
				b.Command = ChartCommands.Strategies;
			}
		}
		
		/// <summary>
		/// Each button that was built is removed from the chart menu and its Click handler is
		/// detached, so the removed buttons no longer call into this strategy.
		/// </summary>
		private void DisposeCleanUp(){
				 // Each block checks for null first, because a button that was never built has
				 // nothing to remove. Detaching with a new RoutedEventHandler works because
				 // delegates compare equal when they share a target and a method.
				 if(btnExitTrades!= null){		chartWindow.MainMenu.Remove(btnExitTrades);
			   btnExitTrades.Click -= new RoutedEventHandler(btnExitTradesClick);}
			
				 if(Close_1!= null){		chartWindow.MainMenu.Remove(Close_1);
			   Close_1.Click -= new RoutedEventHandler(Close_1Click);}
			
				 if(Close_2!= null){		chartWindow.MainMenu.Remove(Close_2);
			   Close_2.Click -= new RoutedEventHandler(Close_2Click);}
			
				 if(Close_3!= null){		chartWindow.MainMenu.Remove(Close_3);
			   Close_3.Click -= new RoutedEventHandler(Close_3Click);}
			
				 if(Close_4!= null){		chartWindow.MainMenu.Remove(Close_4);
			   Close_4.Click -= new RoutedEventHandler(Close_4Click);}
			
				 if(btnBUYTrades!= null){		chartWindow.MainMenu.Remove(btnBUYTrades);
			   btnBUYTrades.Click -= new RoutedEventHandler(btnBUYTradesClick);}
			
				 if(btnSELLTrades!= null){		chartWindow.MainMenu.Remove(btnSELLTrades);
			   btnSELLTrades.Click -= new RoutedEventHandler(btnSELLTradesClick);}
			
				 if(btnEntries!= null){		chartWindow.MainMenu.Remove(btnEntries);
			   btnEntries.Click -= new RoutedEventHandler(btnEntriesClick);}
			
				 // The same remove-then-detach step is applied to the break-even and reverse
				 // buttons.
				 if(BEvenStop!= null){		chartWindow.MainMenu.Remove(BEvenStop);
			   BEvenStop.Click -= new RoutedEventHandler(BEvenStopClick);}
			
				 if(ReversTrade!= null){		chartWindow.MainMenu.Remove(ReversTrade);
			   ReversTrade.Click -= new RoutedEventHandler(ReversTradeClick);}
			
				 // The btnExitTrades block runs once here and again below, so after the first pass
				 // the later passes remove and detach the same button again.
				 if(btnExitTrades!= null){		chartWindow.MainMenu.Remove(btnExitTrades);
			   btnExitTrades.Click -= new RoutedEventHandler(btnExitTradesClick);}
			
				 if(btnExitTrades!= null){		chartWindow.MainMenu.Remove(btnExitTrades);
			   btnExitTrades.Click -= new RoutedEventHandler(btnExitTradesClick);}
			
				 if(btnExitTrades!= null){		chartWindow.MainMenu.Remove(btnExitTrades);
			   btnExitTrades.Click -= new RoutedEventHandler(btnExitTradesClick);}
		}
		#endregion
	}
}
