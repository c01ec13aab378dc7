/*
 * Builds and tears down the strategy's on-chart controls: a column of thirteen trade buttons
 * stacked in a WPF Grid that is added to the chart's UserControlCollection, plus seven buttons and
 * four quantity up-down boxes placed in the chart window's main menu. NinjaTraderFeatures creates
 * every control, seeds the four up-downs from pEntry_1_Qty through pEntry_4_Qty, wires each Click
 * or ValueChanged event to a handler defined elsewhere in the partial class, and stores the host
 * window in chartWindow. CleanUp walks back through those same fields: it detaches handlers,
 * removes controls from the grid or the menu, and writes the up-down values back into the quantity
 * properties. CleanUp reaches the menu through chartWindow, so it depends on an earlier
 * NinjaTraderFeatures call having set that field.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using NinjaTrader.NinjaScript; 
using NinjaTrader.Gui.Tools;
using NinjaTrader.Gui.Chart;
#region Using declarations
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using NinjaTrader.NinjaScript.Indicators;
using NinjaTrader.Data;
using NinjaTrader.NinjaScript.DrawingTools;
using System.Windows.Threading; 
using System.ComponentModel.DataAnnotations;

#endregion

namespace NinjaTrader.NinjaScript.Strategies
{
    public partial class QUARANOLorraVel : Strategy
    {
//=================================================================================================================
        private void NinjaTraderFeatures()
        {
		    // The grid is added to UserControlCollection as the very last step, so a repeated call
		    // after a full build returns here and does not stack a second panel or add the menu
		    // items a second time. The check compares the current myGrid reference, so it only
		    // matches the panel built by the previous call.
		    if (UserControlCollection.Contains(myGrid))
		        return;
		
		   // switchbutton decides which side of the chart the panel hugs, Left or Right, and both
		   // branches pin it to the top. Apart from the horizontal alignment, the two branches
		   // build the same grid, named MyCustomGrid.
		   if (switchbutton == vQUARANOLorraVel_switch_buttons.Left){	
			    myGrid = new Grid
			    {
			        Name = "MyCustomGrid",
			        HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
			        VerticalAlignment = VerticalAlignment.Top
			    };
		    }
		    if (switchbutton == vQUARANOLorraVel_switch_buttons.Right){	    
			    myGrid = new Grid
			    {
			        Name = "MyCustomGrid",
			        HorizontalAlignment = System.Windows.HorizontalAlignment.Right,
			        VerticalAlignment = VerticalAlignment.Top
			    };
		   }

		    // Define as many RowDefinitions as needed for the number of rows you want
		    myGrid.RowDefinitions.Add(new RowDefinition());
		    // Thirteen rows in total, one per grid button, indexed 0 to 12 by the Grid.SetRow
		    // calls below. WPF places a button whose row index is past the last definition in the
		    // last row, so a new panel button also needs another RowDefinition here.
		    myGrid.RowDefinitions.Add(new RowDefinition());
		    myGrid.RowDefinitions.Add(new RowDefinition());
		    myGrid.RowDefinitions.Add(new RowDefinition());
		    myGrid.RowDefinitions.Add(new RowDefinition());
		    myGrid.RowDefinitions.Add(new RowDefinition());
		    myGrid.RowDefinitions.Add(new RowDefinition());
		    myGrid.RowDefinitions.Add(new RowDefinition());
		    myGrid.RowDefinitions.Add(new RowDefinition());
		    myGrid.RowDefinitions.Add(new RowDefinition());
		    myGrid.RowDefinitions.Add(new RowDefinition());
		    myGrid.RowDefinitions.Add(new RowDefinition());
		    myGrid.RowDefinitions.Add(new RowDefinition());


		    // The four mode buttons start with labels ending in /OFF and share one click handler,
		    // OnButtonClick. MinWidth 80 keeps every grid button at least 80 wide even when its
		    // label is as short as BUY.
		    longButton = new Button {
		        Name = "LongButton", Content = "Long /OFF",  Foreground = System.Windows.Media.Brushes.LimeGreen,
				    Background = System.Windows.Media.Brushes.Black, FontSize = 12, Height = 27,
				    MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
				    BorderBrush = Brushes.Cyan, // Set the border color
         				BorderThickness = new System.Windows.Thickness(1, 1, 1, 1) // Set the border thickness
		    };
		    shortButton = new Button {
		        Name = "ShortButton", Content = "Short /OFF", Foreground = System.Windows.Media.Brushes.Pink,
				    Background = System.Windows.Media.Brushes.Black, FontSize = 12, Height = 27,
				    MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
				    BorderBrush = Brushes.Cyan, // Set the border color
         				BorderThickness = new System.Windows.Thickness(1, 1, 1, 1) // Set the border thickness
		    };
		    // autoButton's WPF Name is ExitButton and indiExitButton's is CloseButton. This code
		    // reaches them only through their fields, so these Name strings play no part in what
		    // is shown here.
		    autoButton = new Button {
		        Name = "ExitButton", Content = "AUTO /OFF",  Foreground = System.Windows.Media.Brushes.Yellow,
				    Background = System.Windows.Media.Brushes.Black, FontSize = 12, Height = 27,
				    MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
				    BorderBrush = Brushes.Cyan, // Set the border color
         				BorderThickness = new System.Windows.Thickness(1, 1, 1, 1) // Set the border thickness
		    };
		    indiExitButton = new Button {
		        Name = "CloseButton", Content = "Indi-Exit /OFF", Foreground = System.Windows.Media.Brushes.Cyan,
				    Background = System.Windows.Media.Brushes.Black, FontSize = 9, Height = 27,
				    MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
				    BorderBrush = Brushes.Cyan, // Set the border color
         				BorderThickness = new System.Windows.Thickness(1, 1, 1, 1) // Set the border thickness
		    };
		    // BUY and SELL each get their own handler, btnBUYTradesClick and btnSELLTradesClick,
		    // instead of the shared OnButtonClick.
		    btnBUYTrades =  new Button {
		        Name = "btnBUYTrades", Content = "BUY", Foreground = System.Windows.Media.Brushes.White,
				    Background = System.Windows.Media.Brushes.DarkGreen, FontSize = 15, Height = 27, 
				    MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
				    BorderBrush = Brushes.Cyan, // Set the border color
         				BorderThickness = new System.Windows.Thickness(1, 1, 1, 1) // Set the border thickness
		    };
		    btnSELLTrades =  new Button {
		        Name = "btnSELLTrades", Content = "SELL", Foreground = System.Windows.Media.Brushes.White,
				    Background = System.Windows.Media.Brushes.Brown, FontSize = 15, Height = 27, 
				    MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
				    BorderBrush = Brushes.Cyan, // Set the border color
         				BorderThickness = new System.Windows.Thickness(1, 1, 1, 1) // Set the border thickness
		    };
		    btnExitTrades =  new Button {
		        Name = "btnExitTrades", Content = "CLOSE", Foreground = System.Windows.Media.Brushes.White,
				    Background = System.Windows.Media.Brushes.Black, FontSize = 12, Height = 28,
				    MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
				    BorderBrush = Brushes.Cyan, // Set the border color
         				BorderThickness = new System.Windows.Thickness(1, 1, 1, 1) // Set the border thickness
		    };
		    // Close-1 through Close-4 differ only in name and label, and each has its own handler,
		    // Close_1Click to Close_4Click. Adding a fifth would take a field, a handler, a row
		    // definition, a SetRow, a Children.Add and a matching block in CleanUp.
		    Close_1 =  new Button {
		        Name = "Close_1", Content = "Close-1", Foreground = System.Windows.Media.Brushes.Black,
				    Background = System.Windows.Media.Brushes.LightGreen, FontSize = 12, Height = 28,
				    MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
				    BorderBrush = Brushes.Cyan, // Set the border color
         				BorderThickness = new System.Windows.Thickness(1, 1, 1, 1) // Set the border thickness
		    };
		    Close_2 =  new Button {
		        Name = "Close_2", Content = "Close-2", Foreground = System.Windows.Media.Brushes.Black,
				    Background = System.Windows.Media.Brushes.LightGreen, FontSize = 12, Height = 28,
				    MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
				    BorderBrush = Brushes.Cyan, // Set the border color
         				BorderThickness = new System.Windows.Thickness(1, 1, 1, 1) // Set the border thickness
		    };
		    Close_3 =  new Button {
		        Name = "Close_3", Content = "Close-3", Foreground = System.Windows.Media.Brushes.Black,
				    Background = System.Windows.Media.Brushes.LightGreen, FontSize = 12, Height = 28,
				    MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
				    BorderBrush = Brushes.Cyan, // Set the border color
         				BorderThickness = new System.Windows.Thickness(1, 1, 1, 1) // Set the border thickness
		    };
		    Close_4 =  new Button {
		        Name = "Close_4", Content = "Close-4", Foreground = System.Windows.Media.Brushes.Black,
				    Background = System.Windows.Media.Brushes.LightGreen, FontSize = 12, Height = 28,
				    MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
				    BorderBrush = Brushes.Cyan, // Set the border color
         				BorderThickness = new System.Windows.Thickness(1, 1, 1, 1) // Set the border thickness
		    };
		    // BEvenStop and ReversTrade end up in rows 4 and 5, between the mode buttons and
		    // BUY/SELL.
		    BEvenStop =  new Button {
		        Name = "BEvenStop", Content = "BEvenStop", Foreground = System.Windows.Media.Brushes.Black,
				    Background = System.Windows.Media.Brushes.Yellow, FontSize = 12, Height = 28, 
				    MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
				    BorderBrush = Brushes.Cyan, // Set the border color
         				BorderThickness = new System.Windows.Thickness(1, 1, 1, 1) // Set the border thickness
		    };
		    ReversTrade =  new Button {
		        Name = "ReversTrade", Content = "Reverse", Foreground = System.Windows.Media.Brushes.Black,
				    Background = System.Windows.Media.Brushes.Orange, FontSize = 17, Height = 28, 
				    MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
				    BorderBrush = Brushes.Cyan, // Set the border color
         				BorderThickness = new System.Windows.Thickness(1, 1, 1, 1) // Set the border thickness
		    };
		    
		    
		    // The four up-downs go into the chart menu, not the grid. Each starts at its
		    // pEntry_n_Qty value. For example, a pEntry_1_Qty of 2 shows 2 in the first box; if
		    // the user changes it to 3, CleanUp later writes 3 back into pEntry_1_Qty.
		    myQuantityUpDown1 = new QuantityUpDown();
			myQuantityUpDown2 = new QuantityUpDown();
			myQuantityUpDown3 = new QuantityUpDown();
			myQuantityUpDown4 = new QuantityUpDown();
		    myQuantityUpDown1.Value = pEntry_1_Qty;
		    myQuantityUpDown2.Value = pEntry_2_Qty;
		    myQuantityUpDown3.Value = pEntry_3_Qty;
		    myQuantityUpDown4.Value = pEntry_4_Qty;
		    // All four boxes report to the single handler myQuantityUpDownValueChanged, so any
		    // logic that depends on which box changed has to take it from the sender.
		    myQuantityUpDown1.ValueChanged += myQuantityUpDownValueChanged;
		    myQuantityUpDown2.ValueChanged += myQuantityUpDownValueChanged;
		    myQuantityUpDown3.ValueChanged += myQuantityUpDownValueChanged;
		    myQuantityUpDown4.ValueChanged += myQuantityUpDownValueChanged;
		    
		    
		    // This button and the six that follow go into the chart window's main menu rather than
		    // the grid, so CleanUp removes them from chartWindow.MainMenu instead of from
		    // myGrid.Children. Their labels show a starting state, such as _T&S_OFF_ or _Time-ON.
		    btnTS = new Button {
			    Name = "btnTS", Content = "_T&S_OFF_",  Foreground = System.Windows.Media.Brushes.Black,
				    Background = System.Windows.Media.Brushes.Yellow, FontSize = 22, Height = 20, 
				    MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
				    BorderBrush = Brushes.Cyan, // Set the border color
         				BorderThickness = new System.Windows.Thickness(1, 1, 1, 1) // Set the border thickness
		    };
		    TIME_ON_OFF = new Button {
			    Name = "TIME_ON_OFF", Content = "_Time-ON", Foreground = System.Windows.Media.Brushes.White,
				    Background = System.Windows.Media.Brushes.DeepPink, FontSize = 22, Height = 20, 
				    MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
				    BorderBrush = Brushes.Cyan, // Set the border color
         				BorderThickness = new System.Windows.Thickness(1, 1, 1, 1) // Set the border thickness
		    };
		    Daily_PLT = new Button {
			    Name = "Daily_PLT", Content = "MaxGain-ON",  Foreground = System.Windows.Media.Brushes.White,
				    Background = System.Windows.Media.Brushes.Blue, FontSize = 22, Height = 20,
				    MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
				    BorderBrush = Brushes.Cyan, // Set the border color
         				BorderThickness = new System.Windows.Thickness(1, 1, 1, 1) // Set the border thickness
		    };
		    Daily_LOSS = new Button {
			    Name = "Daily_LOSS", Content = "MaxLoss-ON", Foreground = System.Windows.Media.Brushes.White, 
				    Background = System.Windows.Media.Brushes.Red, FontSize = 22, Height = 20, 
				    MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
				    BorderBrush = Brushes.Cyan, // Set the border color
         				BorderThickness = new System.Windows.Thickness(1, 1, 1, 1) // Set the border thickness
		    };
		    
		    Manually_trades = new Button {
			    Name = "Mkt_Trades", Content = "Mkt_Trades-OFF", Foreground = System.Windows.Media.Brushes.Black, 
				    Background = System.Windows.Media.Brushes.WhiteSmoke, FontSize = 22, Height = 20,
				    MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
				    BorderBrush = Brushes.Cyan, // Set the border color
         				BorderThickness = new System.Windows.Thickness(1, 1, 1, 1) // Set the border thickness
		    };
		    // btnStrategySettings is the only menu button left at default size and font; only its
		    // name, label and colors are set.
		    btnStrategySettings = new Button {
		        	Name = "btnStrategySettings", Content = "Control_Panel", Foreground = System.Windows.Media.Brushes.Black,
				    Background = System.Windows.Media.Brushes.Cyan
		    };
		    btnEntries = new Button {
			    Name = "btnEntries", Content = "Entries=1", Foreground = System.Windows.Media.Brushes.Lime, 
				    Background = System.Windows.Media.Brushes.Black, FontSize = 22, Height = 20, 
				    MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
				    BorderBrush = Brushes.Cyan, // Set the border color
         				BorderThickness = new System.Windows.Thickness(1, 1, 1, 1) // Set the border thickness
		    };

		    // Each += here has a matching -= in CleanUp that names the same handler, so renaming
		    // or swapping a handler means changing both places. The four mode buttons all go to
		    // OnButtonClick.
		    longButton.Click += OnButtonClick;
		    shortButton.Click += OnButtonClick;
		    autoButton.Click += OnButtonClick;
		    indiExitButton.Click += OnButtonClick;
		    btnExitTrades.Click += btnExitTradesClick;
		    btnBUYTrades.Click += btnBUYTradesClick;
		    btnSELLTrades.Click += btnSELLTradesClick;
		    btnTS.Click += btnTSClick;
		    TIME_ON_OFF.Click += TIME_ON_OFFClick;
		    Daily_PLT.Click += Daily_PLTClick;
		    Daily_LOSS.Click += Daily_LOSSClick;
		    btnEntries.Click += btnEntriesClick;
		    btnStrategySettings.Click +=btnStrategySettingsClick;
		    Manually_trades.Click +=Manually_tradesClick;
		    Close_1.Click +=Close_1Click;
		    Close_2.Click +=Close_2Click;
		    Close_3.Click +=Close_3Click;
		    Close_4.Click +=Close_4Click;
		    BEvenStop.Click +=BEvenStopClick;
		    ReversTrade.Click += ReversTradeClick;

		    // Row order, top to bottom: AUTO, Long, Short, Indi-Exit, BEvenStop, Reverse, BUY,
		    // SELL, Close-1 to Close-4, then CLOSE. Position comes from these attached row values,
		    // not from the Children.Add order below, which differs.
		    Grid.SetRow(autoButton, 0);
		    Grid.SetRow(longButton, 1);
		    Grid.SetRow(shortButton, 2);
		    Grid.SetRow(indiExitButton, 3);
		    Grid.SetRow(BEvenStop, 4);
		    Grid.SetRow(ReversTrade, 5);
		    Grid.SetRow(btnBUYTrades, 6);
		    Grid.SetRow(btnSELLTrades, 7);
		    Grid.SetRow(Close_1, 8);
		    Grid.SetRow(Close_2, 9);
		    Grid.SetRow(Close_3, 10);
		    Grid.SetRow(Close_4, 11);
		    // CLOSE takes index 12, the highest row the thirteen definitions allow.
		    Grid.SetRow(btnExitTrades, 12);

		    // A button given a row but never added to Children would not show, so each of the
		    // thirteen is added here exactly once.
		    myGrid.Children.Add(longButton);
		    myGrid.Children.Add(shortButton);
		    myGrid.Children.Add(autoButton);
		    myGrid.Children.Add(indiExitButton);
		    myGrid.Children.Add(btnExitTrades);
		    myGrid.Children.Add(btnBUYTrades);
		    myGrid.Children.Add(btnSELLTrades);
		    myGrid.Children.Add(Close_1);
		    myGrid.Children.Add(Close_2);
		    myGrid.Children.Add(Close_3);
		    myGrid.Children.Add(Close_4);
		    myGrid.Children.Add(BEvenStop);
		    myGrid.Children.Add(ReversTrade);
		    // Window.GetWindow walks up from ChartControl's parent to its hosting window, cast to
		    // Chart so that MainMenu can be reached. The reference is kept in chartWindow because
		    // CleanUp must remove these items from the same menu.
		    chartWindow = Window.GetWindow(ChartControl.Parent) as Chart;
			// Add appends, so these items follow whatever the menu already holds, in this order:
			// the four quantity boxes, then T&S, Time, Control_Panel, MaxGain, MaxLoss, Mkt_Trades
			// and Entries.
			chartWindow.MainMenu.Add(myQuantityUpDown1);
			chartWindow.MainMenu.Add(myQuantityUpDown2);
			chartWindow.MainMenu.Add(myQuantityUpDown3);
			chartWindow.MainMenu.Add(myQuantityUpDown4);
		    chartWindow.MainMenu.Add(btnTS);
		    chartWindow.MainMenu.Add(TIME_ON_OFF);
		    chartWindow.MainMenu.Add(btnStrategySettings);
		    chartWindow.MainMenu.Add(Daily_PLT);
		    chartWindow.MainMenu.Add(Daily_LOSS);
		    chartWindow.MainMenu.Add(Manually_trades);
		    chartWindow.MainMenu.Add(btnEntries);
		    // Coming last, this is what makes the Contains check at the top see the panel, and
		    // only after every control and menu item is in place.
		    UserControlCollection.Add(myGrid);
        }

        /// <summary>
        /// Undoes NinjaTraderFeatures control by control: each is removed from its container and
        /// its handler detached, and the grid buttons also have their fields cleared. The whole
        /// body is skipped when myGrid is null, so nothing happens if the panel was never built.
        /// </summary>
        private void CleanUp()
        {
		    if (myGrid != null)
		    {
		        // Every grid block keeps the same order: remove from myGrid.Children, unsubscribe,
		        // then set the field to null. Because of the null check, a second call skips the
		        // buttons that the first call already cleared.
		        if (ReversTrade != null)
		        {
		            myGrid.Children.Remove(ReversTrade);
		            ReversTrade.Click -= ReversTradeClick;
		            ReversTrade = null;
		    		}
		        if (BEvenStop != null)
		        {
		            myGrid.Children.Remove(BEvenStop);
		            BEvenStop.Click -= BEvenStopClick;
		            BEvenStop = null;
		    		}
		        if (Close_1 != null)
		        {
		            myGrid.Children.Remove(Close_1);
		            Close_1.Click -= Close_1Click;
		            Close_1 = null;
		    		}
		        if (Close_2 != null)
		        {
		            myGrid.Children.Remove(Close_2);
		            Close_2.Click -= Close_2Click;
		            Close_2 = null;
		    		}
		        if (Close_3 != null)
		        {
		            myGrid.Children.Remove(Close_3);
		            Close_3.Click -= Close_3Click;
		            Close_3 = null;
		    		}
		        if (Close_4 != null)
		        {
		            myGrid.Children.Remove(Close_4);
		            Close_4.Click -= Close_4Click;
		            Close_4 = null;
		    		}
		        if (longButton != null)
		        {
		            myGrid.Children.Remove(longButton);
		            longButton.Click -= OnButtonClick;
		            longButton = null;
		    		}
		
		        // This block's braces stay open to the end of the method, so everything from
		        // autoButton onward runs only when shortButton is not null at this point. That
		        // includes the menu removals and the quantity write-back.
		        if (shortButton != null)
		        {
		            myGrid.Children.Remove(shortButton);
		            shortButton.Click -= OnButtonClick;
		            shortButton = null;
		
		if (autoButton != null)
		        {
		            myGrid.Children.Remove(autoButton);
		            autoButton.Click -= OnButtonClick;
		            autoButton = null;
		    }

		if (indiExitButton != null)
		        {
		            myGrid.Children.Remove(indiExitButton);
		            indiExitButton.Click -= OnButtonClick;
		            indiExitButton = null;
		    }

		        if (btnExitTrades != null)
		        {
		            myGrid.Children.Remove(btnExitTrades);
		            btnExitTrades.Click -= btnExitTradesClick;
		            btnExitTrades = null;
		    }

		        if (btnBUYTrades != null)
		        {
		            myGrid.Children.Remove(btnBUYTrades);
		            btnBUYTrades.Click -= btnBUYTradesClick;
		            btnBUYTrades = null;
		    }
		        if (btnSELLTrades != null)
		        {
		            myGrid.Children.Remove(btnSELLTrades);
		            btnSELLTrades.Click -= btnSELLTradesClick;
		            btnSELLTrades = null;
		    }


				    // The menu buttons are taken out of chartWindow.MainMenu and unsubscribed, but
				    // unlike the grid buttons their fields keep their references.
				    if (btnTS != null) {
				        chartWindow.MainMenu.Remove(btnTS);
				        btnTS.Click -= btnTSClick;
				    }

				    if (TIME_ON_OFF != null) {
				        chartWindow.MainMenu.Remove(TIME_ON_OFF);
				        TIME_ON_OFF.Click -= TIME_ON_OFFClick;
				    }

				    if (Daily_PLT != null) {
				        chartWindow.MainMenu.Remove(Daily_PLT);
				        Daily_PLT.Click -= Daily_PLTClick;
				    }
				    if (Daily_LOSS != null) {
				        chartWindow.MainMenu.Remove(Daily_LOSS);
				        Daily_LOSS.Click -= Daily_LOSSClick;
				    }
				    if (Manually_trades != null) {
				        chartWindow.MainMenu.Remove(Manually_trades);
				        Manually_trades.Click -= Manually_tradesClick;
				    }
				    if (btnEntries != null) {
				        chartWindow.MainMenu.Remove(btnEntries);
				        btnEntries.Click -= btnEntriesClick;
				    }

				    if (btnStrategySettings != null) {
				        chartWindow.MainMenu.Remove(btnStrategySettings);
				        btnStrategySettings.Click -= btnStrategySettingsClick;
				    }

				    // The quantity boxes are only removed from the menu here, and they still hold
				    // their values afterwards; the write-back below relies on that.
				    if (myQuantityUpDown1 != null) {
				        chartWindow.MainMenu.Remove(myQuantityUpDown1);
				    }
				    if (myQuantityUpDown2 != null) {
				        chartWindow.MainMenu.Remove(myQuantityUpDown2);
				    }
				    if (myQuantityUpDown3 != null) {
				        chartWindow.MainMenu.Remove(myQuantityUpDown3);
				    }
				    if (myQuantityUpDown4 != null) {
				        chartWindow.MainMenu.Remove(myQuantityUpDown4);
				    }
				    if (myQuantityUpDown1 != null) {
				        // Dispatcher.Invoke blocks until the copy has run on the dispatcher's
				        // thread, so the four pEntry_n_Qty properties hold the boxes' final values
				        // by the time CleanUp returns. The next NinjaTraderFeatures call then
				        // starts the boxes from those values.
				        Dispatcher.Invoke(new Action(() => {
				            pEntry_1_Qty = myQuantityUpDown1.Value;
				            pEntry_2_Qty = myQuantityUpDown2.Value;
				            pEntry_3_Qty = myQuantityUpDown3.Value;
				            pEntry_4_Qty = myQuantityUpDown4.Value;
				        }));
				    }



		    }
		}
        }
    }
} 
