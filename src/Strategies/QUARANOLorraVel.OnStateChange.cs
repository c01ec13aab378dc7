/*
 * Prepares the strategy through the platform's state sequence: starting values for every user
 * property, a P&L font once those properties are final, and, when data has loaded, a set of chart
 * indicators chosen by enum and flag properties plus exit orders registered for each entry signal
 * name. There are four entry groups, numbered 1 to 4, and each has its own quantity, stop kind and
 * amount, and profit-target mode. Each group's settings go to four long and four short signal
 * names, so an entry submitted under, say, "TLE2" gets group 2's stop and target. The indicator
 * and order fields set here are shared with the rest of the class. On entering real time, held
 * order references are converted and the button panel and toolbar controls are built on the
 * chart's UI thread; termination removes those controls and copies the toolbar quantities back
 * into the entry-quantity properties.
 */
#region Using declarations
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using System.Windows;
using System.Windows.Media;
using NinjaTrader.Cbi;
using NinjaTrader.NinjaScript;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Tools;
using NinjaTrader.Data;
using NinjaTrader.Diagnostics;
using NinjaTrader.NinjaScript.Indicators;
using NinjaTrader.Core.FloatingPoint;
using NinjaTrader.NinjaScript.Strategies;
using NinjaTrader.NinjaScript.DrawingTools;
#endregion
using System.Windows;
using System.Windows.Controls;

namespace NinjaTrader.NinjaScript.Strategies
{
    public partial class QUARANOLorraVel : Strategy
    {
        #region OnStateChange()
        /// <summary>
        /// The platform calls this on each state change. SetDefaults fills the property defaults,
        /// Configure builds the P&amp;L font, and DataLoaded builds the indicators and registers
        /// every stop and target. Realtime hands the historical order references over to their
        /// live orders and adds the chart buttons on the UI thread; Terminated removes them again.
        /// </summary>
        protected override void OnStateChange()
        {
            // SetDefaults runs before any data is loaded, so this branch only assigns starting
            // values and reads no bars or indicators. Values the user later sets in the properties
            // grid replace these before Configure and DataLoaded read them.
            if (State == State.SetDefaults)
            {
                // Description and Name are the texts the platform shows for the strategy. Name
                // must stay unique among strategies, because it identifies this class in the
                // platform's lists.
                Description							= @"TWSTlorravelFullyAutomated";
                Name								= "QUARANOLorraVel";
                // With OnBarClose, bar logic runs once for each completed bar. Index 0 therefore
                // refers to the last closed bar and not to the bar still forming.
                Calculate							= Calculate.OnBarClose;
                EntriesPerDirection					= 1;
                // One entry per direction with UniqueEntries means the limit counts each entry
                // signal name on its own. LE1 and LE2 can both be open together, but a second LE1
                // entry is ignored while the first is still open. The four groups of signal names
                // built below depend on this.
                EntryHandling						= EntryHandling.UniqueEntries;
                // Exit-on-session-close flattens the strategy position before the session ends,
                // which adds an exit path that does not depend on the stops and targets registered
                // at DataLoaded.
                IsExitOnSessionCloseStrategy		= true;
                // The session-close exit is sent 30 seconds before the session's end, for example
                // at 15:59:30 for a session ending at 16:00.
                ExitOnSessionCloseSeconds			= 30;
                IsFillLimitOnTouch					= false;
                // Custom series keep only the last 256 values under this setting, so code that
                // reads a Series more than 255 bars back cannot get a value.
                MaximumBarsLookBack					= MaximumBarsLookBack.TwoHundredFiftySix;
                // High fill resolution makes historical fills come from a finer secondary series
                // instead of only the bar's open, high, low and close, so backtest stop and target
                // fills follow the price path inside the bar more closely.
                OrderFillResolution					= OrderFillResolution.High;
                // Slippage of 0 means simulated fills are taken at the order price with no tick
                // adjustment.
                Slippage							= 0;
                // When the strategy reaches real time, it waits until its historical position is
                // flat and then brings the account position into line, so a position that existed
                // only in the historical run is never carried into live trading.
                StartBehavior						= StartBehavior.WaitUntilFlatSynchronizeAccount;
                // Good-till-cancelled time in force keeps working orders in place from one session
                // to the next until they fill or are cancelled.
                TimeInForce							= TimeInForce.Gtc;
                TraceOrders							= false;
                // On a real-time order error, this setting stops the strategy, cancels its working
                // orders and closes its position.
                RealtimeErrorHandling				= RealtimeErrorHandling.StopCancelClose;
                // ByStrategyPosition sizes stop and target orders to the whole strategy position
                // rather than to each entry execution.
                StopTargetHandling					= StopTargetHandling.ByStrategyPosition;
                // No orders are submitted until 20 bars have loaded, which gives the indicators
                // built at DataLoaded that many bars of history first.
                BarsRequiredToTrade					= 20;
                // The three pairs of rising and falling brushes share the same two colours by
                // default, green for rising and pink for falling.
                this.PanelColorRising                               = Brushes.MediumSeaGreen;
                this.PanelColorFalling                              = Brushes.Pink;
                this.PanelColorRising_2                     = Brushes.MediumSeaGreen;
                this.PanelColorFalling_2                     = Brushes.Pink;
                this.PanelColorRising_3                     = Brushes.MediumSeaGreen;
                this.PanelColorFalling_3                     = Brushes.Pink;
                // A fresh instance is created for each optimization iteration, so fields set
                // during one run cannot carry into the next.
                this.IsInstantiatedOnEachOptimizationIteration = true;
                // pPremStochFast becomes the period of the stochastic built at DataLoaded. With
                // the default 30, that is QUARANOStochastic(input, 30, 1).
                pPremStochFast = 30;
                // The default entry order type is a limit order. With an offset of 0 ticks, the
                // entry price is not shifted away from the price the entry code chooses.
                pEntryOrder_Type							= vQUARANOLorraVel_EntryOrder_Type.Limit;
                pEntryOffset_Ticks							= 0;
                // BarsAgo also gates the whole indicator build at DataLoaded, which runs only
                // while CurrentBar is no greater than this value, 3 by default.
                BarsAgo									= 3;
                // PaintBars and Arrows are passed into the supertrend call. PaintBars also decides
                // whether that supertrend is added to the chart.
                PaintBars									= true;
                Arrows									= true;
                // Smoth is turned into an integer with Convert.ToInt32 and passed as the
                // supertrend's smoothing period, so the default 3 becomes period 3.
                Smoth									= 3;
                // AUGfilter is the third argument of TWSTfilterLine, next to Poles, so the
                // defaults give TWSTfilterLine(input, 2, 22).
                AUGfilter								= 22;
                // Long and Short both start enabled, so neither direction is switched off by
                // default.
                Long										= true;
                Short										= true;
                // Channel is the period passed to every Donchian channel variant built at
                // DataLoaded, 100 by default.
                Channel									= 100;
                // TIME enables the first trading window (STARTTIME to STOPTIME) and TIME_2 the
                // second, so by default only the morning window is active.
                TIME									= true;
                TIME_2									= false;
                // The exit flags all start off. Several of them (PRMExit, BRExite,
                // Use_Channel_Exit, useOR_Exit) also decide whether their indicator is added to
                // the chart at DataLoaded.
                PRMExit									= false;
                BRExite									= false;
                Historicla								= false;
                // Use_Channel and Use_Channel_Exit together decide whether the Donchian channel is
                // displayed. The channel is built in either case when the EMA option is off.
                Use_Channel								= false;
                Use_Channel_Exit							= false;
                // useOR and useOR_Exit control display of the opening range in the non-EMA path.
                useOR									= false;
                useOR_Exit								= false;
                // The four entry quantities start at 1. A quantity of 0 makes the matching group
                // skip every stop and target registration at DataLoaded, because each registration
                // checks that its group's quantity is above 0.
                pEntry_1_Qty								= 1;
                pEntry_2_Qty								= 1;
                pEntry_3_Qty								= 1;
                pEntry_4_Qty								= 1;
                // TS_Size and POP_UP_BOX are only set here and are not read elsewhere in this
                // method.
                TS_Size									= 11;
                // trender is the second argument of TWSTtrendLiner, so the default builds
                // TWSTtrendLiner(Close, 15, 2, 50, true) together with number_of_lines.
                trender									= 15;
                // fontsize_BOX below, and not POP_UP_BOX, sets the P&L font size in Configure.
                POP_UP_BOX								= 35;
                // EXIT_LEVEL starts at 0 and is not read by this method.
                EXIT_LEVEL								= 0;
                // Fast and Slow are the periods of the two QuaranoEMA instances built in EMA mode:
                // 3 and 14 by default.
                Fast										= 3;
                Slow										= 14;
                // HighLow is the period argument of QUARANO_HighLow_AreaSuperTrend, 200 by
                // default, with every other numeric argument of that call fixed at 1.
                HighLow									= 200;
                // HighLow_entry and HighLow_Exit decide whether the high/low area supertrend is
                // shown on the chart.
                HighLow_entry							= false;
                HighLow_Exit								= false;
                // The target amounts per group are 20, 40, 60 and 60. Because registration needs a
                // value greater than 1, setting any of them to 0 or 1 turns that group's target
                // off.
                pProfTrgt_1_Ticks							= 20;
                pProfTrgt_2_Ticks							= 40;
                pProfTrgt_3_Ticks							= 60;
                pProfTrgt_4_Ticks							= 60;
                // fontsize_BOX is read in Configure, after user edits have been applied, so the
                // font gets the user's size and not only this default of 13.
                fontsize_BOX							= 13;
                // Group 1 uses the p-prefixed stop fields. The default is a fixed stop of 80
                // ticks.
                pStopLoss_Type							= vQUARANOLorraVel_StopLoss_Type.StopLoss_Ticks;
                pStopLoss_Ticks							= 80;
                // The parabolic defaults start the acceleration at 0.02 and raise it by 0.02 up to
                // 0.20. Traced: 0.02 plus nine steps of 0.02 reaches the 0.20 cap.
                pParabStop_Accel							= 0.02;
                pParabStop_AccelMax							= 0.20;
                pParabStop_AccelStep						= 0.02;
                // Group 2 uses the b-prefixed fields and is the only group that defaults to a tick
                // trailing stop instead of a fixed stop.
                bStopLoss_Type							= vQUARANOLorraVel_StopLoss_Type.TrailStop_Ticks;
                bStopLoss_Ticks							= 80;
                bParabStop_bAccel							= 0.02;
                bParabStop_bAccelMax						= 0.20;
                bParabStop_bAccelStep						= 0.02;
                // Group 3 uses the c-prefixed fields and group 4 the e-prefixed ones. Both default
                // to an 80-tick fixed stop with the same parabolic settings as group 1.
                cStopLoss_Type							= vQUARANOLorraVel_StopLoss_Type.StopLoss_Ticks;
                cStopLoss_Ticks							= 80;
                cParabStop_cAccel							= 0.02;
                cParabStop_cAccelMax						= 0.20;
                cParabStop_cAccelStep						= 0.02;
                eStopLoss_Type							= vQUARANOLorraVel_StopLoss_Type.StopLoss_Ticks;
                eStopLoss_Ticks							= 80;
                eParabStop_eAccel							= 0.02;
                eParabStop_eAccelMax						= 0.20;
                eParabStop_eAccelStep						= 0.02;
                // Entries starts at 4, matching the four numbered entry groups whose exits are
                // registered at DataLoaded.
                Entries									= 4;
                // SuperTrend_Type picks the moving-average type inside the nested supertrend
                // switch. With WMA and Close input by default, only the WMA branch is used unless
                // the user changes it.
                SuperTrend_Type							= vQUARANOLorraVel_Trend_Type.WMA;
                // Input_Data_Type picks the price series passed to the supertrend.
                Input_Data_Type							= vSuperTrend_Type_Input_Data.Close;
                // TWSTHACO1_Type, Stochastic_Type and BR_Filter_line_Tyoe each pick the input
                // series for their own indicator, and all default to Close.
                TWSTHACO1_Type							= vTWSTHACO_Type.Close;
                Stochastic_Type							= vQUARANOStochastic_Type.Close;
                BR_Filter_line_Tyoe						= vTWSTfilterLine_Tyoe.Close;
                // This assigns Close to Input_Data_Type again, the same value it already holds.
                Input_Data_Type							= vSuperTrend_Type_Input_Data.Close;
                // Four assignments in a row go to the same property, so Composite, the last one,
                // is the value that remains as the Donchian trend-mode default.
                D_TrendMode_Tyoe							= vDonchianTrendMode_Tyoe.Fast;
                D_TrendMode_Tyoe							= vDonchianTrendMode_Tyoe.Slow;
                D_TrendMode_Tyoe							= vDonchianTrendMode_Tyoe.Default;
                D_TrendMode_Tyoe							= vDonchianTrendMode_Tyoe.Composite;
                // SuperTrend_Exit starts off, so the supertrend is not used as an exit by default.
                SuperTrend_Exit							= false;
                // The daily gain and loss limits are both enabled at 500. These values match the
                // MaxGain-ON and MaxLoss-ON labels on the toolbar buttons built in real time.
                pDailyMaxGain_On							= true;
                pDailyMaxGain_Amt						= 500;
                // The daily loss limit is stored as a positive 500, like the gain limit.
                pDailyMaxLoss_On							= true;
                pDailyMaxLoss_Amt						= 500;
                // BR_Filter_line and PRM_Stochastiic start off, so their indicators are built but
                // not added to the chart by default.
                BR_Filter_line							= false;
                PRM_Stochastiic							= false;
                // Fibbcc and PriorFibbcc decide whether the Fibonacci indicators are built at all.
                // With both false, their fields stay unassigned.
                Fibbcc									= false;
                PriorFibbcc								= false;
                // D_On fills both period arguments of TWSTHACO, so the default 22 gives
                // TWSTHACO(input, 22, 22, 25).
                D_On = 22;
                // HACO123 and HACO_Exit start off and are not read in this method.
                HACO123									= false;
                HACO_Exit								= false;
                // Poles is the second argument of TWSTfilterLine, 2 by default.
                Poles = 2;
                // number_of_lines is the third argument of TWSTtrendLiner.
                number_of_lines							= 2;
                // ELineHeight is passed as the fourth argument of the market profile indicator, 30
                // by default.
                ELineHeight								= 30;
                // DateTime.Parse of "09:30" with the invariant culture yields today's date at
                // 09:30. The date part carries no meaning, because only time-of-day comparisons or
                // TimeOfDay values are expected from these properties.
                STARTTIME								= DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture);
                STOPTIME								= DateTime.Parse("11:30", System.Globalization.CultureInfo.InvariantCulture);
                // The second trading window runs from 14:30 to 16:00 but is off by default,
                // because TIME_2 is false.
                STARTTIME_2								= DateTime.Parse("14:30", System.Globalization.CultureInfo.InvariantCulture);
                STOPTIME_2								= DateTime.Parse("16:00", System.Globalization.CultureInfo.InvariantCulture);
                // StartRange and EndRange mark a one-minute opening range from 09:29 to 09:30. At
                // DataLoaded their TimeOfDay is turned into strings, for example "09:29:00" and
                // "09:30:00".
                StartRange			= DateTime.Parse("09:29", System.Globalization.CultureInfo.InvariantCulture);
                EndRange			= DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture);
            }
            else if (State == State.Configure)
            {
				// Configure runs after user property values are applied, so the Arial font gets
				// the user's fontsize_BOX. Building it in SetDefaults would fix it at the default
				// of 13.
				gPnLFont		= new Gui.Tools.SimpleFont("Arial",fontsize_BOX);
            }

			/// DATAS AND INDICATORS USED IN THE MAIN STRATEGY
            
            else if (State == State.DataLoaded)				
            {                      
            // The indicator construction and chart additions in this block run only while
            // CurrentBar is no greater than BarsAgo. The stop and target registration further down
            // sits outside this block.
            if (CurrentBar <= BarsAgo)
            {
			
            // The trend liner is always built here, so it is available to code that reads
            // TWSTtrendLiner1. AddChartIndicator only controls whether it is drawn.
            TWSTtrendLiner1										= TWSTtrendLiner(Close, trender, number_of_lines, 50, true);
            // The trend liner is drawn only when TRENDxite or entries is set.
            if (TRENDxite || entries) { AddChartIndicator(TWSTtrendLiner1); }

            // Both EMAs are built from Close whether or not EMA mode is on. Only their chart
            // display depends on USE_EMA_Option.
            QuaranoEMA1											= QuaranoEMA(Close, Fast);
            QuaranoEMA2											= QuaranoEMA(Close, Slow);
            // Blue for the fast EMA and red for the slow one tells the two lines apart when both
            // are drawn.
            QuaranoEMA1.Plots[0].Brush								= System.Windows.Media.Brushes.Blue;
			QuaranoEMA2.Plots[0].Brush								= System.Windows.Media.Brushes.Red;

            // The opening range is computed on Median. The start and end strings come from
            // StartRange and EndRange, e.g. "09:29:00" to "09:30:00", and the pre-session window
            // is fixed at "17:00" to "08:30", all in chart time.
            BamaOpeningRange1 									= QUARANOOpeningRange(Median, QUARANOTimeZonesOR.Chart_Time, Convert.ToString(StartRange.TimeOfDay), Convert.ToString(EndRange.TimeOfDay), QUARANOPreSessionTypeOR.Full_Period, QUARANOTimeZonesOR.Chart_Time, "17:00", "08:30");
			// Setting Plots[0] through Plots[6] requires the opening range indicator to expose at
			// least seven plots. Plots 0, 4, 5 and 6 are hidden, and plots 1 to 3 are blue, red
			// and black.
			BamaOpeningRange1.Plots[0].Brush						= Brushes.Transparent;
			BamaOpeningRange1.Plots[1].Brush 						= Brushes.Blue;
			BamaOpeningRange1.Plots[2].Brush 						= Brushes.Red;		
			BamaOpeningRange1.Plots[3].Brush 						= Brushes.Black;		
			BamaOpeningRange1.Plots[4].Brush 						= Brushes.Transparent;
			BamaOpeningRange1.Plots[5].Brush						= Brushes.Transparent;		
			BamaOpeningRange1.Plots[6].Brush						= Brushes.Transparent;		
			
			// In EMA mode, the opening range is drawn only when OpenRange_Visual_ONLY is also set.
			// The non-EMA path has its own display check further down.
			if (OpenRange_Visual_ONLY && USE_EMA_Option) { AddChartIndicator(BamaOpeningRange1); }
			
			
            // In EMA mode, only the fast and slow EMAs are added here, and the whole block of
            // other indicators that follows is skipped.
            if (USE_EMA_Option)
            {
			// Adding both EMAs keeps the fast/slow pair visible together whenever EMA mode is
			// active.
			AddChartIndicator(QuaranoEMA1);
			AddChartIndicator(QuaranoEMA2);
			}
			
			        // The remaining indicators (market profile, area supertrend, Donchian, HACO,
			        // filter line, stochastic, Fibonacci levels and supertrend) are built only
			        // when EMA mode is off. In EMA mode their fields stay unassigned, so code that
			        // reads them must check the same flag.
			        if (!USE_EMA_Option)
        {
			// The market profile is built inline and handed straight to AddChartIndicator without
			// storing a reference, so it serves only as a chart display. Its session start is
			// fixed at TimeSpan.Parse("9:30"), and ELineHeight is its fourth argument.
			if (UseDValueArea) { AddChartIndicator(TWSTmarketProfile(60, 2, 0, ELineHeight, false, TimeSpan.Parse("9:30"), 300, 2, 2, _TWSTdValueEnums.TWSTmarketProfile.VWTPO, 0, (40), 2, 8, true, 2, true, 2,30,300, false,2,false)); }
			
            // This switch picks the price series for the area supertrend. The lines after it read
            // Plots from QUARANO_HighLow_AreaSuperTrend1, so every value of QUARANO_HighLow_Type
            // needs a case that assigns the field.
            switch (QUARANO_HighLow_Type)
            { 	case	vQUARANO_HighLow_AreaSuperTrend1_Type.Close			:	QUARANO_HighLow_AreaSuperTrend1 = QUARANO_HighLow_AreaSuperTrend(Close,1,1,HighLow,1,1); 	break; 
				case	vQUARANO_HighLow_AreaSuperTrend1_Type.Open				: 	QUARANO_HighLow_AreaSuperTrend1 = QUARANO_HighLow_AreaSuperTrend(Open,1,1,HighLow,1,1); 	break; 
				case	vQUARANO_HighLow_AreaSuperTrend1_Type.High				: 	QUARANO_HighLow_AreaSuperTrend1 = QUARANO_HighLow_AreaSuperTrend(High,1,1,HighLow,1,1); 	break; 
				case	vQUARANO_HighLow_AreaSuperTrend1_Type.Low				: 	QUARANO_HighLow_AreaSuperTrend1 = QUARANO_HighLow_AreaSuperTrend(Low,1,1,HighLow,1,1); 	break; 
				case	vQUARANO_HighLow_AreaSuperTrend1_Type.Median			: 	QUARANO_HighLow_AreaSuperTrend1 = QUARANO_HighLow_AreaSuperTrend(Median,1,1,HighLow,1,1); 	break; 
				case	vQUARANO_HighLow_AreaSuperTrend1_Type.Typical			: 	QUARANO_HighLow_AreaSuperTrend1 = QUARANO_HighLow_AreaSuperTrend(Typical,1,1,HighLow,1,1); 	break; 
				case	vQUARANO_HighLow_AreaSuperTrend1_Type.Weighted			:	QUARANO_HighLow_AreaSuperTrend1 = QUARANO_HighLow_AreaSuperTrend(Weighted,1,1,HighLow,1,1); 	break;}
			// All six area supertrend plots are grey, which requires the indicator to expose at
			// least six plots.
			QUARANO_HighLow_AreaSuperTrend1.Plots[0].Brush					= System.Windows.Media.Brushes.Gray;
			QUARANO_HighLow_AreaSuperTrend1.Plots[1].Brush					= System.Windows.Media.Brushes.Gray;
			QUARANO_HighLow_AreaSuperTrend1.Plots[2].Brush					= System.Windows.Media.Brushes.Gray;
			QUARANO_HighLow_AreaSuperTrend1.Plots[3].Brush					= System.Windows.Media.Brushes.Gray;
			QUARANO_HighLow_AreaSuperTrend1.Plots[4].Brush					= System.Windows.Media.Brushes.Gray;
			QUARANO_HighLow_AreaSuperTrend1.Plots[5].Brush					= System.Windows.Media.Brushes.Gray;

			// The area supertrend is drawn only when HighLow_entry or HighLow_Exit is set, but it
			// is built either way.
			if (HighLow_entry || HighLow_Exit) { AddChartIndicator(QUARANO_HighLow_AreaSuperTrend1); }
			
			///D VALUE CHANNEL 3
			if (D_TrendMode_Tyoe == vDonchianTrendMode_Tyoe.Fast && D_TrendMode_input_Tyoe == vDonchianTrendMode_input_data_Tyoe.Close)
                    QUARANO123DonchianChannel1 	= QUARANO123DonchianChannel(Close,mamaDonchianInput.Close,Channel,mamaDonchianTrendMode.Fast,1,1);
            // The Donchian checks cover four trend modes times seven inputs plus High_Low, 32
            // pairs in all. Each mode and input pair matches at most one check, so at most one of
            // these assignments runs.
            if (D_TrendMode_Tyoe == vDonchianTrendMode_Tyoe.Slow && D_TrendMode_input_Tyoe == vDonchianTrendMode_input_data_Tyoe.Close)
                    QUARANO123DonchianChannel1 	= QUARANO123DonchianChannel(Close,mamaDonchianInput.Close,Channel,mamaDonchianTrendMode.Slow,1,1);
            if (D_TrendMode_Tyoe == vDonchianTrendMode_Tyoe.Default && D_TrendMode_input_Tyoe == vDonchianTrendMode_input_data_Tyoe.Close)
                    QUARANO123DonchianChannel1 	= QUARANO123DonchianChannel(Close,mamaDonchianInput.Close,Channel,mamaDonchianTrendMode.Default,1,1);
            if (D_TrendMode_Tyoe == vDonchianTrendMode_Tyoe.Composite && D_TrendMode_input_Tyoe == vDonchianTrendMode_input_data_Tyoe.Close)
                    QUARANO123DonchianChannel1 	= QUARANO123DonchianChannel(Close,mamaDonchianInput.Close,Channel,mamaDonchianTrendMode.Composite,1,1);
            // For the Open input, both the series and the input-mode argument are Open, following
            // the same pattern as Close.
            if (D_TrendMode_Tyoe == vDonchianTrendMode_Tyoe.Fast && D_TrendMode_input_Tyoe == vDonchianTrendMode_input_data_Tyoe.Open)
                    QUARANO123DonchianChannel1 	= QUARANO123DonchianChannel(Open,mamaDonchianInput.Open,Channel,mamaDonchianTrendMode.Fast,1,1);
            if (D_TrendMode_Tyoe == vDonchianTrendMode_Tyoe.Slow && D_TrendMode_input_Tyoe == vDonchianTrendMode_input_data_Tyoe.Open)
                    QUARANO123DonchianChannel1 	= QUARANO123DonchianChannel(Open,mamaDonchianInput.Open,Channel,mamaDonchianTrendMode.Slow,1,1);
            if (D_TrendMode_Tyoe == vDonchianTrendMode_Tyoe.Default && D_TrendMode_input_Tyoe == vDonchianTrendMode_input_data_Tyoe.Open)
                    QUARANO123DonchianChannel1 	= QUARANO123DonchianChannel(Open,mamaDonchianInput.Open,Channel,mamaDonchianTrendMode.Default,1,1);
            if (D_TrendMode_Tyoe == vDonchianTrendMode_Tyoe.Composite && D_TrendMode_input_Tyoe == vDonchianTrendMode_input_data_Tyoe.Open)
                    QUARANO123DonchianChannel1 	= QUARANO123DonchianChannel(Open,mamaDonchianInput.Open,Channel,mamaDonchianTrendMode.Composite,1,1);
            // For High and Low inputs, the series passed is High or Low while the input-mode
            // argument stays mamaDonchianInput.Close.
            if (D_TrendMode_Tyoe == vDonchianTrendMode_Tyoe.Fast && D_TrendMode_input_Tyoe == vDonchianTrendMode_input_data_Tyoe.High)
                    QUARANO123DonchianChannel1 	= QUARANO123DonchianChannel(High,mamaDonchianInput.Close,Channel,mamaDonchianTrendMode.Fast,1,1);
            if (D_TrendMode_Tyoe == vDonchianTrendMode_Tyoe.Slow && D_TrendMode_input_Tyoe == vDonchianTrendMode_input_data_Tyoe.High)
                    QUARANO123DonchianChannel1 	= QUARANO123DonchianChannel(High,mamaDonchianInput.Close,Channel,mamaDonchianTrendMode.Slow,1,1);
            if (D_TrendMode_Tyoe == vDonchianTrendMode_Tyoe.Default && D_TrendMode_input_Tyoe == vDonchianTrendMode_input_data_Tyoe.High)
                    QUARANO123DonchianChannel1 	= QUARANO123DonchianChannel(High,mamaDonchianInput.Close,Channel,mamaDonchianTrendMode.Default,1,1);
            if (D_TrendMode_Tyoe == vDonchianTrendMode_Tyoe.Composite && D_TrendMode_input_Tyoe == vDonchianTrendMode_input_data_Tyoe.High)
                    QUARANO123DonchianChannel1 	= QUARANO123DonchianChannel(High,mamaDonchianInput.Close,Channel,mamaDonchianTrendMode.Composite,1,1);
            if (D_TrendMode_Tyoe == vDonchianTrendMode_Tyoe.Fast && D_TrendMode_input_Tyoe == vDonchianTrendMode_input_data_Tyoe.Low)
                    QUARANO123DonchianChannel1 	= QUARANO123DonchianChannel(Low,mamaDonchianInput.Close,Channel,mamaDonchianTrendMode.Fast,1,1);
            if (D_TrendMode_Tyoe == vDonchianTrendMode_Tyoe.Slow && D_TrendMode_input_Tyoe == vDonchianTrendMode_input_data_Tyoe.Low)
                    QUARANO123DonchianChannel1 	= QUARANO123DonchianChannel(Low,mamaDonchianInput.Close,Channel,mamaDonchianTrendMode.Slow,1,1);
            if (D_TrendMode_Tyoe == vDonchianTrendMode_Tyoe.Default && D_TrendMode_input_Tyoe == vDonchianTrendMode_input_data_Tyoe.Low)
                    QUARANO123DonchianChannel1 	= QUARANO123DonchianChannel(Low,mamaDonchianInput.Close,Channel,mamaDonchianTrendMode.Default,1,1);
            if (D_TrendMode_Tyoe == vDonchianTrendMode_Tyoe.Composite && D_TrendMode_input_Tyoe == vDonchianTrendMode_input_data_Tyoe.Low)
                    QUARANO123DonchianChannel1 	= QUARANO123DonchianChannel(Low,mamaDonchianInput.Close,Channel,mamaDonchianTrendMode.Composite,1,1);
            // Median, Typical and Weighted inputs pass matching series and input-mode arguments,
            // the same as Close and Open.
            if (D_TrendMode_Tyoe == vDonchianTrendMode_Tyoe.Fast && D_TrendMode_input_Tyoe == vDonchianTrendMode_input_data_Tyoe.Median)
                    QUARANO123DonchianChannel1 	= QUARANO123DonchianChannel(Median,mamaDonchianInput.Median,Channel,mamaDonchianTrendMode.Fast,1,1);
            if (D_TrendMode_Tyoe == vDonchianTrendMode_Tyoe.Slow && D_TrendMode_input_Tyoe == vDonchianTrendMode_input_data_Tyoe.Median)
                    QUARANO123DonchianChannel1 	= QUARANO123DonchianChannel(Median,mamaDonchianInput.Median,Channel,mamaDonchianTrendMode.Slow,1,1);
            if (D_TrendMode_Tyoe == vDonchianTrendMode_Tyoe.Default && D_TrendMode_input_Tyoe == vDonchianTrendMode_input_data_Tyoe.Median)
                    QUARANO123DonchianChannel1 	= QUARANO123DonchianChannel(Median,mamaDonchianInput.Median,Channel,mamaDonchianTrendMode.Default,1,1);
            if (D_TrendMode_Tyoe == vDonchianTrendMode_Tyoe.Composite && D_TrendMode_input_Tyoe == vDonchianTrendMode_input_data_Tyoe.Median)
                    QUARANO123DonchianChannel1 	= QUARANO123DonchianChannel(Median,mamaDonchianInput.Median,Channel,mamaDonchianTrendMode.Composite,1,1);
            // Typical input with the default Composite trend mode resolves to
            // QUARANO123DonchianChannel(Typical, Typical, 100, Composite, 1, 1).
            if (D_TrendMode_Tyoe == vDonchianTrendMode_Tyoe.Fast && D_TrendMode_input_Tyoe == vDonchianTrendMode_input_data_Tyoe.Typical)
                    QUARANO123DonchianChannel1 	= QUARANO123DonchianChannel(Typical,mamaDonchianInput.Typical,Channel,mamaDonchianTrendMode.Fast,1,1);
            if (D_TrendMode_Tyoe == vDonchianTrendMode_Tyoe.Slow && D_TrendMode_input_Tyoe == vDonchianTrendMode_input_data_Tyoe.Typical)
                    QUARANO123DonchianChannel1 	= QUARANO123DonchianChannel(Typical,mamaDonchianInput.Typical,Channel,mamaDonchianTrendMode.Slow,1,1);
            if (D_TrendMode_Tyoe == vDonchianTrendMode_Tyoe.Default && D_TrendMode_input_Tyoe == vDonchianTrendMode_input_data_Tyoe.Typical)
                    QUARANO123DonchianChannel1 	= QUARANO123DonchianChannel(Typical,mamaDonchianInput.Typical,Channel,mamaDonchianTrendMode.Default,1,1);
            if (D_TrendMode_Tyoe == vDonchianTrendMode_Tyoe.Composite && D_TrendMode_input_Tyoe == vDonchianTrendMode_input_data_Tyoe.Typical)
                    QUARANO123DonchianChannel1 	= QUARANO123DonchianChannel(Typical,mamaDonchianInput.Typical,Channel,mamaDonchianTrendMode.Composite,1,1);
            // With the default Channel of 100, every variant uses a 100-bar period and fixed
            // trailing arguments of 1 and 1.
            if (D_TrendMode_Tyoe == vDonchianTrendMode_Tyoe.Fast && D_TrendMode_input_Tyoe == vDonchianTrendMode_input_data_Tyoe.Weighted)
                    QUARANO123DonchianChannel1 	= QUARANO123DonchianChannel(Weighted,mamaDonchianInput.Weighted,Channel,mamaDonchianTrendMode.Fast,1,1);
            if (D_TrendMode_Tyoe == vDonchianTrendMode_Tyoe.Slow && D_TrendMode_input_Tyoe == vDonchianTrendMode_input_data_Tyoe.Weighted)
                    QUARANO123DonchianChannel1 	= QUARANO123DonchianChannel(Weighted,mamaDonchianInput.Weighted,Channel,mamaDonchianTrendMode.Slow,1,1);
            if (D_TrendMode_Tyoe == vDonchianTrendMode_Tyoe.Default && D_TrendMode_input_Tyoe == vDonchianTrendMode_input_data_Tyoe.Weighted)
                    QUARANO123DonchianChannel1 	= QUARANO123DonchianChannel(Weighted,mamaDonchianInput.Weighted,Channel,mamaDonchianTrendMode.Default,1,1);
            if (D_TrendMode_Tyoe == vDonchianTrendMode_Tyoe.Composite && D_TrendMode_input_Tyoe == vDonchianTrendMode_input_data_Tyoe.Weighted)
                    QUARANO123DonchianChannel1 	= QUARANO123DonchianChannel(Weighted,mamaDonchianInput.Weighted,Channel,mamaDonchianTrendMode.Composite,1,1);
// High_Low is the one input that passes Close as the series and carries the input choice only in
// the mode argument mamaDonchianInput.High_Low.
if (D_TrendMode_Tyoe == vDonchianTrendMode_Tyoe.Fast && D_TrendMode_input_Tyoe == vDonchianTrendMode_input_data_Tyoe.High_Low)
                QUARANO123DonchianChannel1 = QUARANO123DonchianChannel(Close, mamaDonchianInput.High_Low, Channel, mamaDonchianTrendMode.Fast, 1, 1);
            if (D_TrendMode_Tyoe == vDonchianTrendMode_Tyoe.Slow && D_TrendMode_input_Tyoe == vDonchianTrendMode_input_data_Tyoe.High_Low)
                QUARANO123DonchianChannel1 = QUARANO123DonchianChannel(Close, mamaDonchianInput.High_Low, Channel, mamaDonchianTrendMode.Slow, 1, 1);
            if (D_TrendMode_Tyoe == vDonchianTrendMode_Tyoe.Default && D_TrendMode_input_Tyoe == vDonchianTrendMode_input_data_Tyoe.High_Low)
                QUARANO123DonchianChannel1 = QUARANO123DonchianChannel(Close, mamaDonchianInput.High_Low, Channel, mamaDonchianTrendMode.Default, 1, 1);
            if (D_TrendMode_Tyoe == vDonchianTrendMode_Tyoe.Composite && D_TrendMode_input_Tyoe == vDonchianTrendMode_input_data_Tyoe.High_Low)
                QUARANO123DonchianChannel1 = QUARANO123DonchianChannel(Close, mamaDonchianInput.High_Low, Channel, mamaDonchianTrendMode.Composite, 1, 1);
			// Plots[0] to Plots[6] are read from QUARANO123DonchianChannel1, so the chosen mode
			// and input pair must have matched one of the checks above. The channel also needs at
			// least seven plots.
			QUARANO123DonchianChannel1.Plots[0].Brush						= System.Windows.Media.Brushes.Gray;
			QUARANO123DonchianChannel1.Plots[1].Brush						= System.Windows.Media.Brushes.Gray;
			QUARANO123DonchianChannel1.Plots[2].Brush						= System.Windows.Media.Brushes.Gray;
			QUARANO123DonchianChannel1.Plots[3].Brush						= System.Windows.Media.Brushes.Gray;
			QUARANO123DonchianChannel1.Plots[4].Brush						= System.Windows.Media.Brushes.Gray;
			QUARANO123DonchianChannel1.Plots[5].Brush						= System.Windows.Media.Brushes.Gray;
			QUARANO123DonchianChannel1.Plots[6].Brush						= System.Windows.Media.Brushes.Gray;

			// The channel is drawn when either Use_Channel or Use_Channel_Exit is set.
			if (Use_Channel || Use_Channel_Exit) { AddChartIndicator(QUARANO123DonchianChannel1); }


			//HA-CO1
            switch (TWSTHACO1_Type)
            { 	case	vTWSTHACO_Type.Close			:	TWSTHACO1 = TWSTHACO(Close,D_On,D_On,25); break; 
				// Every HACO case differs only in the input series. D_On is used for both periods
				// and 25 is fixed as the third argument.
				case	vTWSTHACO_Type.Open			:	TWSTHACO1 = TWSTHACO(Open,D_On,D_On,25); break; 
				case	vTWSTHACO_Type.High			:	TWSTHACO1 = TWSTHACO(High,D_On,D_On,25); break; 
				case	vTWSTHACO_Type.Low			:	TWSTHACO1 = TWSTHACO(Low,D_On,D_On,25); break; 
				case	vTWSTHACO_Type.Median		:	TWSTHACO1 = TWSTHACO(Median,D_On,D_On,25); break; 
				case	vTWSTHACO_Type.Typical		:	TWSTHACO1 = TWSTHACO(Typical,D_On,D_On,25); break; 
				case	vTWSTHACO_Type.Weighted		: 	TWSTHACO1 = TWSTHACO(Weighted,D_On,D_On,25); break;}


			// HACO's first plot is made transparent, and TWSTHACO1 is not added to the chart in
			// this method, so it exists only for code that reads its values.
			TWSTHACO1.Plots[0].Brush = Brushes.Transparent;

			// In the non-EMA path the opening range is built a second time with the same arguments
			// as above, and BamaOpeningRange1 refers to this instance from here on.
			BamaOpeningRange1 									= QUARANOOpeningRange(Median, QUARANOTimeZonesOR.Chart_Time, Convert.ToString(StartRange.TimeOfDay), Convert.ToString(EndRange.TimeOfDay), QUARANOPreSessionTypeOR.Full_Period, QUARANOTimeZonesOR.Chart_Time, "17:00", "08:30");
			// The plot colours repeat the settings above, so the displayed range looks the same
			// whichever construction produced the reference.
			BamaOpeningRange1.Plots[0].Brush						= Brushes.Transparent;
			BamaOpeningRange1.Plots[1].Brush 						= Brushes.Blue;
			BamaOpeningRange1.Plots[2].Brush 						= Brushes.Red;		
			BamaOpeningRange1.Plots[3].Brush 						= Brushes.Black;		
			BamaOpeningRange1.Plots[4].Brush 						= Brushes.Transparent;
			BamaOpeningRange1.Plots[5].Brush						= Brushes.Transparent;		
			BamaOpeningRange1.Plots[6].Brush						= Brushes.Transparent;		
			
			// The range is added again here when useOR or useOR_Exit is set, independent of the
			// EMA-mode display above.
			if (useOR|| useOR_Exit) { AddChartIndicator(BamaOpeningRange1); }


			//BR1

            switch (BR_Filter_line_Tyoe)
            { 	case	vTWSTfilterLine_Tyoe.Close			:	mTWSTfilterLine1 = TWSTfilterLine(Close,Poles,AUGfilter); break; 
				// The filter line switch mirrors the other input-series switches. Each case passes
				// Poles and AUGfilter, and the following lines need mTWSTfilterLine1 assigned by
				// one of them.
				case	vTWSTfilterLine_Tyoe.Open			:	mTWSTfilterLine1 = TWSTfilterLine(Open,Poles,AUGfilter); break; 
				case	vTWSTfilterLine_Tyoe.High			:	mTWSTfilterLine1 = TWSTfilterLine(High,Poles,AUGfilter); break; 
				case	vTWSTfilterLine_Tyoe.Low			:	mTWSTfilterLine1 = TWSTfilterLine(Low,Poles,AUGfilter); break; 
				case	vTWSTfilterLine_Tyoe.Median			:	mTWSTfilterLine1 = TWSTfilterLine(Median,Poles,AUGfilter); break; 
				case	vTWSTfilterLine_Tyoe.Typical		:	mTWSTfilterLine1 = TWSTfilterLine(Typical,Poles,AUGfilter); break; 
				case	vTWSTfilterLine_Tyoe.Weighted		: 	mTWSTfilterLine1 = TWSTfilterLine(Weighted,Poles,AUGfilter); break;}
				
			// Both filter-line plots are transparent, so adding it to the chart below shows no
			// lines from these two plots.
			mTWSTfilterLine1.Plots[0].Brush = Brushes.Transparent;
			mTWSTfilterLine1.Plots[1].Brush = Brushes.Transparent;
						
			// The filter line is added when BR_Filter_line or BRExite is set.
			if (BR_Filter_line || BRExite) { AddChartIndicator(mTWSTfilterLine1); }
			
			///////////// HT-PRM1
            switch (Stochastic_Type)
            { 	case	vQUARANOStochastic_Type.Close			:	mQUARANOStochastic1 = QUARANOStochastic(Close,pPremStochFast,1); break; 
				// The stochastic uses pPremStochFast as its period and 1 as its second argument.
				// With the default 30 and Close, the call is QUARANOStochastic(Close, 30, 1).
				case	vQUARANOStochastic_Type.Open			:	mQUARANOStochastic1 = QUARANOStochastic(Open,pPremStochFast,1); break; 
				case	vQUARANOStochastic_Type.High			:	mQUARANOStochastic1 = QUARANOStochastic(High,pPremStochFast,1); break; 
				case	vQUARANOStochastic_Type.Low			:	mQUARANOStochastic1 = QUARANOStochastic(Low,pPremStochFast,1); break; 
				case	vQUARANOStochastic_Type.Median			:	mQUARANOStochastic1 = QUARANOStochastic(Median,pPremStochFast,1); break; 
				case	vQUARANOStochastic_Type.Typical		:	mQUARANOStochastic1 = QUARANOStochastic(Typical,pPremStochFast,1); break; 
				case	vQUARANOStochastic_Type.Weighted		: 	mQUARANOStochastic1 = QUARANOStochastic(Weighted,pPremStochFast,1); break;}
				
			// The three stochastic plots are lime green, crimson and aqua, so the indicator must
			// expose at least three plots.
			mQUARANOStochastic1.Plots[0].Brush = Brushes.LimeGreen;
			mQUARANOStochastic1.Plots[1].Brush = Brushes.Crimson;
			mQUARANOStochastic1.Plots[2].Brush = Brushes.Aqua;

			// The stochastic is drawn when PRM_Stochastiic, PRMExit or PRMExit_mTWSTsuperTrend1 is
			// set.
			if (PRM_Stochastiic || PRMExit || PRMExit_mTWSTsuperTrend1) { AddChartIndicator(mQUARANOStochastic1); }
			
			// The current-day Fibonacci levels are built only when Fibbcc is set. Otherwise
			// QUARANOFibsFromCurrentDay1 stays unassigned.
			if (Fibbcc)
			{	QUARANOFibsFromCurrentDay1 = QUARANOFibsFromCurrentDay(Close, QUARANOCalcModeFCD.Intraday_Data, 11.4, 23.6, 38.2, 50, 61.8, 76.4, 88.8);
				// Plots 0 to 10 are coloured, so this call assumes at least eleven plots, four
				// more than the seven level arguments.
				QUARANOFibsFromCurrentDay1.Plots[0].Brush = Brushes.Yellow;
				QUARANOFibsFromCurrentDay1.Plots[1].Brush = Brushes.Yellow;	
				QUARANOFibsFromCurrentDay1.Plots[2].Brush = Brushes.Lime;		
				QUARANOFibsFromCurrentDay1.Plots[3].Brush = Brushes.Red;		
				QUARANOFibsFromCurrentDay1.Plots[4].Brush = Brushes.Blue;	
				QUARANOFibsFromCurrentDay1.Plots[5].Brush = Brushes.LightPink;		
				QUARANOFibsFromCurrentDay1.Plots[6].Brush = Brushes.Gold;	
				QUARANOFibsFromCurrentDay1.Plots[7].Brush = Brushes.Yellow;		
				QUARANOFibsFromCurrentDay1.Plots[8].Brush = Brushes.LightGreen;		
				QUARANOFibsFromCurrentDay1.Plots[9].Brush = Brushes.Cyan;		
				QUARANOFibsFromCurrentDay1.Plots[10].Brush = Brushes.Red;
                // Adding the indicator inside the Fibbcc branch keeps display and construction
                // tied to the same flag.
                AddChartIndicator(QUARANOFibsFromCurrentDay1);  
			}
			
			// The prior-day levels are built only when PriorFibbcc is set, using trading-hours
			// sessions and intraday data.
			if (PriorFibbcc)
				{
				// Ten percentage arguments are passed here, from 23.6 up to 300.
				QUARANOFibsFromPriorDay1 = QUARANOFibsFromPriorDay(Close,QUARANOSessionTypeFPD.Trading_Hours, QUARANOCalcModeFPD.Intraday_Data, 23.6, 38.2, 50, 61.8,78.6,138.2, 161.8, 200, 261.8, 300);
				// Plots 0 through 18 are coloured, so the prior-day indicator must expose at least
				// nineteen plots.
				QUARANOFibsFromPriorDay1.Plots[0].Brush = Brushes.LightGreen;
				QUARANOFibsFromPriorDay1.Plots[1].Brush = Brushes.Green;
				
				QUARANOFibsFromPriorDay1.Plots[2].Brush = Brushes.Brown;
				QUARANOFibsFromPriorDay1.Plots[3].Brush = Brushes.Yellow;
				QUARANOFibsFromPriorDay1.Plots[4].Brush = Brushes.Cyan;
				QUARANOFibsFromPriorDay1.Plots[5].Brush = Brushes.DarkRed;
				QUARANOFibsFromPriorDay1.Plots[6].Brush = Brushes.DarkBlue;
				QUARANOFibsFromPriorDay1.Plots[7].Brush = Brushes.Gold;
				QUARANOFibsFromPriorDay1.Plots[8].Brush = Brushes.Blue;
				// Plots 9 to 18 are made transparent, so only the first nine prior-day plots are
				// visible.
				QUARANOFibsFromPriorDay1.Plots[9].Brush = Brushes.Transparent;
				QUARANOFibsFromPriorDay1.Plots[10].Brush = Brushes.Transparent;
				QUARANOFibsFromPriorDay1.Plots[11].Brush = Brushes.Transparent;
				QUARANOFibsFromPriorDay1.Plots[12].Brush = Brushes.Transparent;
				QUARANOFibsFromPriorDay1.Plots[13].Brush = Brushes.Transparent;
				QUARANOFibsFromPriorDay1.Plots[14].Brush = Brushes.Transparent;
				QUARANOFibsFromPriorDay1.Plots[15].Brush = Brushes.Transparent;
				QUARANOFibsFromPriorDay1.Plots[16].Brush = Brushes.Transparent;
				QUARANOFibsFromPriorDay1.Plots[17].Brush = Brushes.Transparent;
				QUARANOFibsFromPriorDay1.Plots[18].Brush = Brushes.Transparent;
				// The prior-day levels are added to the chart whenever they are built.
				AddChartIndicator(QUARANOFibsFromPriorDay1);
			}
			
		// The supertrend is built only when CurrentBar is at most 1. This condition sits inside
		// both the BarsAgo and the non-EMA conditions above.
		if (CurrentBar <= 1) 
        	{ 
			// The supertrend call depends on three settings: the band mode (ATR or Adaptive), the
			// moving-average type (SMA, WMA, VWMA, TEMA, HMA, EMA, VMA, TMA) and the input series.
			// That gives 2 × 8 × 7 = 112 calls that differ only in those arguments.
			switch (SuperTrend_Type_ATR)
            { 	case	vQUARANOLorraVel_ATR_Type.ATR			:				switch (SuperTrend_Type)
            																	{	case	vQUARANOLorraVel_Trend_Type.SMA			:	switch (Input_Data_Type)
																																				{ 	case	vSuperTrend_Type_Input_Data.Close			:	mTWSTsuperTrend1 = TWSTsuperTrend(Close,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.SMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Open			:	mTWSTsuperTrend1 = TWSTsuperTrend(Open,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.SMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.High			:	mTWSTsuperTrend1 = TWSTsuperTrend(High,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.SMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Low				:	mTWSTsuperTrend1 = TWSTsuperTrend(Low,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.SMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Median			:	mTWSTsuperTrend1 = TWSTsuperTrend(Median,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.SMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Typical			:	mTWSTsuperTrend1 = TWSTsuperTrend(Typical,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.SMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					// The first break ends the input switch, and the
																																					// second ends the SMA case of the moving-average
																																					// switch.
																																					case	vSuperTrend_Type_Input_Data.Weighted		: 	mTWSTsuperTrend1 = TWSTsuperTrend(Weighted,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.SMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break;} break;
            																		// The WMA case is the one the SetDefaults values
            																		// select, because SuperTrend_Type defaults to WMA.
            																		case	vQUARANOLorraVel_Trend_Type.WMA			:	switch (Input_Data_Type)
																																				{ 	case	vSuperTrend_Type_Input_Data.Close			:	mTWSTsuperTrend1 = TWSTsuperTrend(Close,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.WMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Open			:	mTWSTsuperTrend1 = TWSTsuperTrend(Open,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.WMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.High			:	mTWSTsuperTrend1 = TWSTsuperTrend(High,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.WMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Low				:	mTWSTsuperTrend1 = TWSTsuperTrend(Low,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.WMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Median			:	mTWSTsuperTrend1 = TWSTsuperTrend(Median,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.WMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Typical			:	mTWSTsuperTrend1 = TWSTsuperTrend(Typical,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.WMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Weighted		: 	mTWSTsuperTrend1 = TWSTsuperTrend(Weighted,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.WMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break;} break;
            																		case	vQUARANOLorraVel_Trend_Type.VWMA				:	switch (Input_Data_Type)
																																				{ 	case	vSuperTrend_Type_Input_Data.Close			:	mTWSTsuperTrend1 = TWSTsuperTrend(Close,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.VWMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Open			:	mTWSTsuperTrend1 = TWSTsuperTrend(Open,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.VWMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.High			:	mTWSTsuperTrend1 = TWSTsuperTrend(High,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.VWMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Low				:	mTWSTsuperTrend1 = TWSTsuperTrend(Low,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.VWMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Median			:	mTWSTsuperTrend1 = TWSTsuperTrend(Median,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.VWMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Typical			:	mTWSTsuperTrend1 = TWSTsuperTrend(Typical,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.VWMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Weighted		: 	mTWSTsuperTrend1 = TWSTsuperTrend(Weighted,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.VWMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break;} break;
            																		case	vQUARANOLorraVel_Trend_Type.TEMA				:	switch (Input_Data_Type)
																																				{ 	case	vSuperTrend_Type_Input_Data.Close			:	mTWSTsuperTrend1 = TWSTsuperTrend(Close,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.TEMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Open			:	mTWSTsuperTrend1 = TWSTsuperTrend(Open,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.TEMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.High			:	mTWSTsuperTrend1 = TWSTsuperTrend(High,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.TEMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Low				:	mTWSTsuperTrend1 = TWSTsuperTrend(Low,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.TEMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Median			:	mTWSTsuperTrend1 = TWSTsuperTrend(Median,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.TEMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Typical			:	mTWSTsuperTrend1 = TWSTsuperTrend(Typical,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.TEMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Weighted		: 	mTWSTsuperTrend1 = TWSTsuperTrend(Weighted,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.TEMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break;} break;
																							case	vQUARANOLorraVel_Trend_Type.HMA				:	switch (Input_Data_Type)
																																				{ 	case	vSuperTrend_Type_Input_Data.Close			:	mTWSTsuperTrend1 = TWSTsuperTrend(Close,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.HMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Open			:	mTWSTsuperTrend1 = TWSTsuperTrend(Open,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.HMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.High			:	mTWSTsuperTrend1 = TWSTsuperTrend(High,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.HMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Low				:	mTWSTsuperTrend1 = TWSTsuperTrend(Low,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.HMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Median			:	mTWSTsuperTrend1 = TWSTsuperTrend(Median,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.HMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Typical			:	mTWSTsuperTrend1 = TWSTsuperTrend(Typical,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.HMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Weighted		: 	mTWSTsuperTrend1 = TWSTsuperTrend(Weighted,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.HMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break;} break;
						            											case	vQUARANOLorraVel_Trend_Type.EMA					:	switch (Input_Data_Type)
																																				{ 	case	vSuperTrend_Type_Input_Data.Close			:	mTWSTsuperTrend1 = TWSTsuperTrend(Close,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.EMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Open			:	mTWSTsuperTrend1 = TWSTsuperTrend(Open,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.EMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.High			:	mTWSTsuperTrend1 = TWSTsuperTrend(High,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.EMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Low				:	mTWSTsuperTrend1 = TWSTsuperTrend(Low,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.EMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Median			:	mTWSTsuperTrend1 = TWSTsuperTrend(Median,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.EMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Typical			:	mTWSTsuperTrend1 = TWSTsuperTrend(Typical,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.EMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Weighted		: 	mTWSTsuperTrend1 = TWSTsuperTrend(Weighted,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.EMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break;} break;
											            								case	vQUARANOLorraVel_Trend_Type.VMA					:	switch (Input_Data_Type)
																																				{ 	case	vSuperTrend_Type_Input_Data.Close			:	mTWSTsuperTrend1 = TWSTsuperTrend(Close,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.VMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Open			:	mTWSTsuperTrend1 = TWSTsuperTrend(Open,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.VMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.High			:	mTWSTsuperTrend1 = TWSTsuperTrend(High,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.VMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Low				:	mTWSTsuperTrend1 = TWSTsuperTrend(Low,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.VMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Median			:	mTWSTsuperTrend1 = TWSTsuperTrend(Median,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.VMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Typical			:	mTWSTsuperTrend1 = TWSTsuperTrend(Typical,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.VMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Weighted		: 	mTWSTsuperTrend1 = TWSTsuperTrend(Weighted,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.VMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break;} break;
            																			case	vQUARANOLorraVel_Trend_Type.TMA					:	switch (Input_Data_Type)
																																				{ 	case	vSuperTrend_Type_Input_Data.Close			:	mTWSTsuperTrend1 = TWSTsuperTrend(Close,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.TMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Open			:	mTWSTsuperTrend1 = TWSTsuperTrend(Open,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.TMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.High			:	mTWSTsuperTrend1 = TWSTsuperTrend(High,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.TMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Low				:	mTWSTsuperTrend1 = TWSTsuperTrend(Low,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.TMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Median			:	mTWSTsuperTrend1 = TWSTsuperTrend(Median,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.TMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Typical			:	mTWSTsuperTrend1 = TWSTsuperTrend(Typical,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.TMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					// This closing sequence ends the TMA input switch,
																																					// the TMA case, the moving-average switch and the
																																					// ATR case of the outer switch in turn.
																																					case	vSuperTrend_Type_Input_Data.Weighted		: 	mTWSTsuperTrend1 = TWSTsuperTrend(Weighted,QUARANOSuperTrendMode.ATR,QUARANOMovingAverageType.TMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break;} break;} break;
									 // The Adaptive branch repeats the ATR branch case for case,
									 // with QUARANOSuperTrendMode.Adaptive in place of ATR.
									 case	vQUARANOLorraVel_ATR_Type.Adaptive		:				switch (SuperTrend_Type)
            																	{	case	vQUARANOLorraVel_Trend_Type.SMA			:	switch (Input_Data_Type)
																																				{ 	case	vSuperTrend_Type_Input_Data.Close			:	mTWSTsuperTrend1 = TWSTsuperTrend(Close,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.SMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Open			:	mTWSTsuperTrend1 = TWSTsuperTrend(Open,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.SMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.High			:	mTWSTsuperTrend1 = TWSTsuperTrend(High,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.SMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Low				:	mTWSTsuperTrend1 = TWSTsuperTrend(Low,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.SMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Median			:	mTWSTsuperTrend1 = TWSTsuperTrend(Median,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.SMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Typical			:	mTWSTsuperTrend1 = TWSTsuperTrend(Typical,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.SMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Weighted		: 	mTWSTsuperTrend1 = TWSTsuperTrend(Weighted,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.SMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break;} break;
            																		case	vQUARANOLorraVel_Trend_Type.WMA			:	switch (Input_Data_Type)
																																				{ 	case	vSuperTrend_Type_Input_Data.Close			:	mTWSTsuperTrend1 = TWSTsuperTrend(Close,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.WMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Open			:	mTWSTsuperTrend1 = TWSTsuperTrend(Open,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.WMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.High			:	mTWSTsuperTrend1 = TWSTsuperTrend(High,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.WMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Low				:	mTWSTsuperTrend1 = TWSTsuperTrend(Low,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.WMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Median			:	mTWSTsuperTrend1 = TWSTsuperTrend(Median,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.WMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Typical			:	mTWSTsuperTrend1 = TWSTsuperTrend(Typical,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.WMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Weighted		: 	mTWSTsuperTrend1 = TWSTsuperTrend(Weighted,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.WMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break;} break;
            																		case	vQUARANOLorraVel_Trend_Type.VWMA				:	switch (Input_Data_Type)
																																				{ 	case	vSuperTrend_Type_Input_Data.Close			:	mTWSTsuperTrend1 = TWSTsuperTrend(Close,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.VWMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Open			:	mTWSTsuperTrend1 = TWSTsuperTrend(Open,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.VWMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.High			:	mTWSTsuperTrend1 = TWSTsuperTrend(High,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.VWMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Low				:	mTWSTsuperTrend1 = TWSTsuperTrend(Low,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.VWMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Median			:	mTWSTsuperTrend1 = TWSTsuperTrend(Median,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.VWMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Typical			:	mTWSTsuperTrend1 = TWSTsuperTrend(Typical,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.VWMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Weighted		: 	mTWSTsuperTrend1 = TWSTsuperTrend(Weighted,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.VWMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break;} break;
            																		case	vQUARANOLorraVel_Trend_Type.TEMA				:	switch (Input_Data_Type)
																																				{ 	case	vSuperTrend_Type_Input_Data.Close			:	mTWSTsuperTrend1 = TWSTsuperTrend(Close,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.TEMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Open			:	mTWSTsuperTrend1 = TWSTsuperTrend(Open,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.TEMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.High			:	mTWSTsuperTrend1 = TWSTsuperTrend(High,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.TEMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Low				:	mTWSTsuperTrend1 = TWSTsuperTrend(Low,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.TEMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Median			:	mTWSTsuperTrend1 = TWSTsuperTrend(Median,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.TEMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Typical			:	mTWSTsuperTrend1 = TWSTsuperTrend(Typical,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.TEMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Weighted		: 	mTWSTsuperTrend1 = TWSTsuperTrend(Weighted,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.TEMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break;} break;
																							case	vQUARANOLorraVel_Trend_Type.HMA				:	switch (Input_Data_Type)
																																				{ 	case	vSuperTrend_Type_Input_Data.Close			:	mTWSTsuperTrend1 = TWSTsuperTrend(Close,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.HMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Open			:	mTWSTsuperTrend1 = TWSTsuperTrend(Open,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.HMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.High			:	mTWSTsuperTrend1 = TWSTsuperTrend(High,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.HMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Low				:	mTWSTsuperTrend1 = TWSTsuperTrend(Low,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.HMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Median			:	mTWSTsuperTrend1 = TWSTsuperTrend(Median,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.HMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Typical			:	mTWSTsuperTrend1 = TWSTsuperTrend(Typical,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.HMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Weighted		: 	mTWSTsuperTrend1 = TWSTsuperTrend(Weighted,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.HMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break;} break;
						            											case	vQUARANOLorraVel_Trend_Type.EMA					:	switch (Input_Data_Type)
																																				{ 	case	vSuperTrend_Type_Input_Data.Close			:	mTWSTsuperTrend1 = TWSTsuperTrend(Close,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.EMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Open			:	mTWSTsuperTrend1 = TWSTsuperTrend(Open,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.EMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.High			:	mTWSTsuperTrend1 = TWSTsuperTrend(High,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.EMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Low				:	mTWSTsuperTrend1 = TWSTsuperTrend(Low,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.EMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Median			:	mTWSTsuperTrend1 = TWSTsuperTrend(Median,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.EMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Typical			:	mTWSTsuperTrend1 = TWSTsuperTrend(Typical,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.EMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Weighted		: 	mTWSTsuperTrend1 = TWSTsuperTrend(Weighted,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.EMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break;} break;
											            								case	vQUARANOLorraVel_Trend_Type.VMA					:	switch (Input_Data_Type)
																																				{ 	case	vSuperTrend_Type_Input_Data.Close			:	mTWSTsuperTrend1 = TWSTsuperTrend(Close,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.VMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Open			:	mTWSTsuperTrend1 = TWSTsuperTrend(Open,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.VMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.High			:	mTWSTsuperTrend1 = TWSTsuperTrend(High,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.VMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Low				:	mTWSTsuperTrend1 = TWSTsuperTrend(Low,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.VMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Median			:	mTWSTsuperTrend1 = TWSTsuperTrend(Median,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.VMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Typical			:	mTWSTsuperTrend1 = TWSTsuperTrend(Typical,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.VMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Weighted		: 	mTWSTsuperTrend1 = TWSTsuperTrend(Weighted,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.VMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break;} break;
            																			case	vQUARANOLorraVel_Trend_Type.TMA					:	switch (Input_Data_Type)
																																				{ 	case	vSuperTrend_Type_Input_Data.Close			:	mTWSTsuperTrend1 = TWSTsuperTrend(Close,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.TMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Open			:	mTWSTsuperTrend1 = TWSTsuperTrend(Open,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.TMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.High			:	mTWSTsuperTrend1 = TWSTsuperTrend(High,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.TMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Low				:	mTWSTsuperTrend1 = TWSTsuperTrend(Low,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.TMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Median			:	mTWSTsuperTrend1 = TWSTsuperTrend(Median,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.TMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					case	vSuperTrend_Type_Input_Data.Typical			:	mTWSTsuperTrend1 = TWSTsuperTrend(Typical,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.TMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break; 
																																					// The final braces and breaks close the Adaptive
																																					// branch and the outer switch, so each combination
																																					// reaches exactly one assignment.
																																					case	vSuperTrend_Type_Input_Data.Weighted		: 	mTWSTsuperTrend1 = TWSTsuperTrend(Weighted,QUARANOSuperTrendMode.Adaptive,QUARANOMovingAverageType.TMA,Convert.ToInt32(Smoth),Arrows,PaintBars,false); break;} break;} break;}

				
				// The supertrend's first two plots are transparent, so adding it to the chart
				// shows its arrows or bar colouring without drawing those lines.
				mTWSTsuperTrend1.Plots[0].Brush = Brushes.Transparent;
				mTWSTsuperTrend1.Plots[1].Brush = Brushes.Transparent;
				
				// The supertrend is added to the chart only when PaintBars is set, so with
				// PaintBars off it is computed but has no chart presence.
				if (PaintBars)
					{
						AddChartIndicator(mTWSTsuperTrend1);
					}	
        	}
        }
         
		if (extra_PnL)
		{
			// With extra_PnL on, a fixed "Extra Profit" label is drawn in the bottom-right corner
			// in 15-point Arial with a lime outline, black fill and opacity 50. The fixed tag
			// "tag133" means a later draw with the same tag replaces it.
			Draw.TextFixed(this,"tag133", "Extra Profit", TextPosition.BottomRight,Brushes.Lime,new Gui.Tools.SimpleFont("Arial",15) , Brushes.Lime,Brushes.Black,50);
		}
		}
	///// POSITION MANAGEMENT
		if (pStopLoss_Type							== vQUARANOLorraVel_StopLoss_Type.TrailStop_Percent)
		{
            // The percent amount is pStopLoss_Ticks divided by 100, and the final true registers
            // the trail as simulated. Every line in this block checks the same group-1 quantity.
            if (pEntry_1_Qty							> 0){    SetTrailStop( @"LE1", CalculationMode.Percent, pStopLoss_Ticks / 100, true); }
			// Registering the same stop under LE1, TLE1, LM_E1 and LE1H gives group 1 the same
			// stop whichever of these signal names opened the entry.
			if (pEntry_1_Qty							> 0){    SetTrailStop( @"TLE1", CalculationMode.Percent, pStopLoss_Ticks / 100, true); }
			if (pEntry_1_Qty							> 0){    SetTrailStop( @"LM_E1", CalculationMode.Percent, pStopLoss_Ticks / 100, true); }
			if (pEntry_1_Qty							> 0){    SetTrailStop( @"LE1H", CalculationMode.Percent, pStopLoss_Ticks / 100, true); }
			if (pEntry_1_Qty							> 0){    SetTrailStop( @"SE1", CalculationMode.Percent, pStopLoss_Ticks / 100, true); }
			if (pEntry_1_Qty							> 0){    SetTrailStop( @"TSE1", CalculationMode.Percent, pStopLoss_Ticks / 100, true); }
			if (pEntry_1_Qty							> 0){    SetTrailStop( @"SM_E1", CalculationMode.Percent, pStopLoss_Ticks / 100, true); }
			if (pEntry_1_Qty							> 0){    SetTrailStop( @"SE1H", CalculationMode.Percent, pStopLoss_Ticks / 100, true); }
		}
		// Group 2 uses bStopLoss_Type and bStopLoss_Ticks with the same percent scaling. Because
		// bStopLoss_Type defaults to TrailStop_Ticks, this block does not run with the defaults.
		if (bStopLoss_Type							== vQUARANOLorraVel_StopLoss_Type.TrailStop_Percent)
		{
            // The LE2 to SE2H names are tied to pEntry_2_Qty, so setting group 2's quantity to 0
            // also removes its percent trail.
            if (pEntry_2_Qty							> 0){    SetTrailStop( @"LE2", CalculationMode.Percent, bStopLoss_Ticks / 100, true); }
			if (pEntry_2_Qty							> 0){    SetTrailStop( @"TLE2", CalculationMode.Percent, bStopLoss_Ticks / 100, true); }
			if (pEntry_2_Qty							> 0){    SetTrailStop( @"LM_E2", CalculationMode.Percent, bStopLoss_Ticks / 100, true); }
            if (pEntry_2_Qty							> 0){    SetTrailStop( @"LE2H", CalculationMode.Percent, bStopLoss_Ticks / 100, true); }
			if (pEntry_2_Qty							> 0){    SetTrailStop( @"SE2", CalculationMode.Percent, bStopLoss_Ticks / 100, true); }
			if (pEntry_2_Qty							> 0){    SetTrailStop( @"TSE2", CalculationMode.Percent, bStopLoss_Ticks / 100, true); }
			if (pEntry_2_Qty							> 0){    SetTrailStop( @"SM_E2", CalculationMode.Percent, bStopLoss_Ticks / 100, true); }
            if (pEntry_2_Qty							> 0){    SetTrailStop( @"SE2H", CalculationMode.Percent, bStopLoss_Ticks / 100, true); }
		}
		// Group 3 follows the same pattern with the c-prefixed fields and pEntry_3_Qty.
		if (cStopLoss_Type							== vQUARANOLorraVel_StopLoss_Type.TrailStop_Percent)
		{
            if (pEntry_3_Qty							> 0){    SetTrailStop( @"LE3", CalculationMode.Percent, cStopLoss_Ticks / 100, true); }
			if (pEntry_3_Qty							> 0){    SetTrailStop( @"TLE3", CalculationMode.Percent, cStopLoss_Ticks / 100, true); }
			if (pEntry_3_Qty							> 0){    SetTrailStop( @"LM_E3", CalculationMode.Percent, cStopLoss_Ticks / 100, true); }
            if (pEntry_3_Qty							> 0){    SetTrailStop( @"LE3H", CalculationMode.Percent, cStopLoss_Ticks / 100, true); }
			if (pEntry_3_Qty							> 0){    SetTrailStop( @"SE3", CalculationMode.Percent, cStopLoss_Ticks / 100, true); }
			if (pEntry_3_Qty							> 0){    SetTrailStop( @"TSE3", CalculationMode.Percent, cStopLoss_Ticks / 100, true); }
			if (pEntry_3_Qty							> 0){    SetTrailStop( @"SM_E3", CalculationMode.Percent, cStopLoss_Ticks / 100, true); }
            if (pEntry_3_Qty							> 0){    SetTrailStop( @"SE3H", CalculationMode.Percent, cStopLoss_Ticks / 100, true); }
		}
		// Group 4 follows the same pattern with the e-prefixed fields and pEntry_4_Qty.
		if (eStopLoss_Type							== vQUARANOLorraVel_StopLoss_Type.TrailStop_Percent)
		{
            if (pEntry_4_Qty							> 0){    SetTrailStop( @"LE4", CalculationMode.Percent, eStopLoss_Ticks / 100, true); }
			if (pEntry_4_Qty							> 0){    SetTrailStop( @"TLE4", CalculationMode.Percent, eStopLoss_Ticks / 100, true); }
			if (pEntry_4_Qty							> 0){    SetTrailStop( @"LM_E4", CalculationMode.Percent, eStopLoss_Ticks / 100, true); }
            if (pEntry_4_Qty							> 0){    SetTrailStop( @"LE4H", CalculationMode.Percent, eStopLoss_Ticks / 100, true); }
			if (pEntry_4_Qty							> 0){    SetTrailStop( @"SE4", CalculationMode.Percent, eStopLoss_Ticks / 100, true); }
			if (pEntry_4_Qty							> 0){    SetTrailStop( @"TSE4", CalculationMode.Percent, eStopLoss_Ticks / 100, true); }
			if (pEntry_4_Qty							> 0){    SetTrailStop( @"SM_E4", CalculationMode.Percent, eStopLoss_Ticks / 100, true); }
            if (pEntry_4_Qty							> 0){    SetTrailStop( @"SE4H", CalculationMode.Percent, eStopLoss_Ticks / 100, true); }
		}

        // The long profit targets for group 1 are chosen by ProfT_1_Currency. Ticks, Currency and
        // Pips are separate checks on one enum, so at most one mode registers a target for each
        // name.
        if (ProfT_1_Currency							== vQUARANOLorraVel_ProfTrgt_Type.Ticks && pProfTrgt_1_Ticks > 1)
        {
            // The cast to double matches the value parameter of SetProfitTarget. With the default
            // 20 ticks, an LE1 long entry gets a target 20 ticks above its fill.
            if (pEntry_1_Qty							> 0){    SetProfitTarget( @"LE1", CalculationMode.Ticks, ((double)pProfTrgt_1_Ticks)); }	
            if (pEntry_1_Qty							> 0){    SetProfitTarget( @"TLE1", CalculationMode.Ticks, ((double)pProfTrgt_1_Ticks)); }	
            if (pEntry_1_Qty							> 0){    SetProfitTarget( @"LM_E1", CalculationMode.Ticks, ((double)pProfTrgt_1_Ticks)); }	
			if (pEntry_1_Qty							> 0){    SetProfitTarget( "LE1H", CalculationMode.Ticks, ((double)pProfTrgt_1_Ticks)); }	
        }
        // Currency mode reuses pProfTrgt_1_Ticks as a money amount, so the same 20 means a target
        // of 20 units of account currency instead of 20 ticks.
        if (ProfT_1_Currency							== vQUARANOLorraVel_ProfTrgt_Type.Currency && pProfTrgt_1_Ticks > 1)
        {
            // The greater-than-1 rule holds in currency mode too, so a currency target of 1 is
            // never registered.
            if (pEntry_1_Qty							> 0){    SetProfitTarget( @"LE1", CalculationMode.Currency, ((double)pProfTrgt_1_Ticks)); }	
            if (pEntry_1_Qty							> 0){    SetProfitTarget( @"TLE1", CalculationMode.Currency, ((double)pProfTrgt_1_Ticks)); }	
            if (pEntry_1_Qty							> 0){    SetProfitTarget( @"LM_E1", CalculationMode.Currency, ((double)pProfTrgt_1_Ticks)); }	
			if (pEntry_1_Qty							> 0){    SetProfitTarget( "LE1H", CalculationMode.Currency, ((double)pProfTrgt_1_Ticks)); }	
        }

		// The fixed, tick-trail and parabolic stops for group 1 form one if/else chain on
		// pStopLoss_Type, so at most one of them is registered. The percent and pip blocks check
		// other values of the same enum, so they never combine with this chain.
		if (pStopLoss_Type							== vQUARANOLorraVel_StopLoss_Type.StopLoss_Ticks)
		{
		// Stop amounts of 0 or 1 skip registration. With the default 80, LE1 gets a stop 80 ticks
		// below its entry price.
		if (pStopLoss_Ticks							> 1)
			{
			// The final false makes this a real stop order and not a simulated one held locally
			// until triggered.
			if (pEntry_1_Qty							> 0){	SetStopLoss( @"LE1", CalculationMode.Ticks, pStopLoss_Ticks, false); }
			if (pEntry_1_Qty							> 0){	SetStopLoss( @"TLE1", CalculationMode.Ticks, pStopLoss_Ticks, false); }
			if (pEntry_1_Qty								> 0){    SetStopLoss( @"LM_E1", CalculationMode.Ticks, pStopLoss_Ticks, false); }	
			if (pEntry_1_Qty							> 0){    SetStopLoss( "LE1H", CalculationMode.Ticks, pStopLoss_Ticks, false); }
			}
		}
		else if (pStopLoss_Type						== vQUARANOLorraVel_StopLoss_Type.TrailStop_Ticks)
		{
		// The tick trailing stop also needs an amount above 1, so 80 ticks by default trails 80
		// ticks behind the best price since entry.
		if (pStopLoss_Ticks							> 1)
			{
			// The final true makes the tick trail simulated, unlike the fixed tick stop above,
			// which passes false.
			if (pEntry_1_Qty							> 0){	SetTrailStop( @"LE1", CalculationMode.Ticks, pStopLoss_Ticks, true); }
			if (pEntry_1_Qty							> 0){	SetTrailStop( @"TLE1", CalculationMode.Ticks, pStopLoss_Ticks, true); }
			if (pEntry_1_Qty							> 0){    SetTrailStop( @"LM_E1", CalculationMode.Ticks, pStopLoss_Ticks, true); }	
			if (pEntry_1_Qty							> 0){    SetTrailStop( "LE1H", CalculationMode.Ticks, pStopLoss_Ticks, true); }
			}
		}
		else if (pStopLoss_Type						== vQUARANOLorraVel_StopLoss_Type.ParabolicStop && pStopLoss_Ticks > 1)
		{
            // The parabolic stop starts 80 ticks from entry by default. Its acceleration begins at
            // pParabStop_Accel and rises by pParabStop_AccelStep up to pParabStop_AccelMax, for
            // example from 0.02 to 0.20 in nine steps.
            if (pEntry_1_Qty							> 0){    SetParabolicStop( @"LE1", CalculationMode.Ticks, pStopLoss_Ticks, true, pParabStop_Accel, pParabStop_AccelMax, pParabStop_AccelStep); }
            if (pEntry_1_Qty							> 0){    SetParabolicStop( @"TLE1", CalculationMode.Ticks, pStopLoss_Ticks, true, pParabStop_Accel, pParabStop_AccelMax, pParabStop_AccelStep); }
            if (pEntry_1_Qty							> 0){    SetParabolicStop( @"LM_E1", CalculationMode.Ticks, pStopLoss_Ticks, true, pParabStop_Accel, pParabStop_AccelMax, pParabStop_AccelStep); }
            if (pEntry_1_Qty							> 0){    SetParabolicStop( @"LE1H", CalculationMode.Ticks, pStopLoss_Ticks, true, pParabStop_Accel, pParabStop_AccelMax, pParabStop_AccelStep); }
		}
		
		// Group 2's long targets default to 40 ticks, twice group 1's 20, using the same Ticks,
		// Currency and Pips modes.
		if (ProfT_2_Currency							== vQUARANOLorraVel_ProfTrgt_Type.Ticks && pProfTrgt_2_Ticks > 1)
        {
            if (pEntry_2_Qty							> 0){    SetProfitTarget( @"LE2", CalculationMode.Ticks, ((double)pProfTrgt_2_Ticks)); }	
            if (pEntry_2_Qty							> 0){    SetProfitTarget( @"TLE2", CalculationMode.Ticks, ((double)pProfTrgt_2_Ticks)); }	
            if (pEntry_2_Qty							> 0){    SetProfitTarget( @"LM_E2", CalculationMode.Ticks, ((double)pProfTrgt_2_Ticks)); }	
			if (pEntry_2_Qty							> 0){    SetProfitTarget( "LE2H", CalculationMode.Ticks, ((double)pProfTrgt_2_Ticks)); }
        }
        // In currency mode the default 40 means a target of 40 units of account currency for each
        // long name in group 2.
        if (ProfT_2_Currency							== vQUARANOLorraVel_ProfTrgt_Type.Currency && pProfTrgt_2_Ticks > 1)
        {
            if (pEntry_2_Qty							> 0){    SetProfitTarget( @"LE2", CalculationMode.Currency, ((double)pProfTrgt_2_Ticks)); }	
            if (pEntry_2_Qty							> 0){    SetProfitTarget( @"TLE2", CalculationMode.Currency, ((double)pProfTrgt_2_Ticks)); }	
            if (pEntry_2_Qty							> 0){    SetProfitTarget( @"LM_E2", CalculationMode.Currency, ((double)pProfTrgt_2_Ticks)); }	
			if (pEntry_2_Qty							> 0){    SetProfitTarget( "LE2H", CalculationMode.Currency, ((double)pProfTrgt_2_Ticks)); }	
        }

		// Group 2's stop chain works like group 1's but reads bStopLoss_Type. With the defaults it
		// skips this fixed-stop branch and takes the tick-trail branch.
		if (bStopLoss_Type							== vQUARANOLorraVel_StopLoss_Type.StopLoss_Ticks)
		{
		// A bStopLoss_Ticks of 0 or 1 means no fixed stop for the group-2 long names.
		if (bStopLoss_Ticks							> 1)
			{
			if (pEntry_2_Qty							> 0){	SetStopLoss( @"LE2", CalculationMode.Ticks, bStopLoss_Ticks, false); }
			if (pEntry_2_Qty							> 0){	SetStopLoss( @"TLE2", CalculationMode.Ticks, bStopLoss_Ticks, false); }
			if (pEntry_2_Qty							> 0){    SetStopLoss( @"LM_E2", CalculationMode.Ticks, bStopLoss_Ticks, false); }	
			if (pEntry_2_Qty							> 0){    SetStopLoss( "LE2H", CalculationMode.Ticks, bStopLoss_Ticks, false); }	
			}
		}
		else if (bStopLoss_Type						== vQUARANOLorraVel_StopLoss_Type.TrailStop_Ticks)
		{
		// This is the branch that runs for group 2 with the defaults: an 80-tick simulated
		// trailing stop on LE2, TLE2, LM_E2 and LE2H.
		if (bStopLoss_Ticks							> 1)
			{
			// Because the simulated flag is true, the platform tracks the trail itself and submits
			// the stop only when it is hit.
			if (pEntry_2_Qty							> 0){	SetTrailStop( @"LE2", CalculationMode.Ticks, bStopLoss_Ticks, true); }
			if (pEntry_2_Qty							> 0){	SetTrailStop( @"TLE2", CalculationMode.Ticks, bStopLoss_Ticks, true); }
			if (pEntry_2_Qty							> 0){    SetTrailStop( @"LM_E2", CalculationMode.Ticks, bStopLoss_Ticks, true); }	
			if (pEntry_2_Qty							> 0){    SetTrailStop( "LE2H", CalculationMode.Ticks, bStopLoss_Ticks, true); }	
			}
		}
		else if (bStopLoss_Type						== vQUARANOLorraVel_StopLoss_Type.ParabolicStop && bStopLoss_Ticks > 1)
		{
            // Group 2's parabolic stop takes its acceleration from the b-prefixed fields, which
            // default to the same 0.02, 0.20 and 0.02 as group 1.
            if (pEntry_2_Qty							> 0){    SetParabolicStop( @"LE2", CalculationMode.Ticks, bStopLoss_Ticks, true, bParabStop_bAccel, bParabStop_bAccelMax, bParabStop_bAccelStep); }
            if (pEntry_2_Qty							> 0){    SetParabolicStop( @"TLE2", CalculationMode.Ticks, bStopLoss_Ticks, true, bParabStop_bAccel, bParabStop_bAccelMax, bParabStop_bAccelStep); }
            if (pEntry_2_Qty							> 0){    SetParabolicStop( @"LM_E2", CalculationMode.Ticks, bStopLoss_Ticks, true, bParabStop_bAccel, bParabStop_bAccelMax, bParabStop_bAccelStep); }
            if (pEntry_2_Qty							> 0){    SetParabolicStop( @"LE2H", CalculationMode.Ticks, bStopLoss_Ticks, true, bParabStop_bAccel, bParabStop_bAccelMax, bParabStop_bAccelStep); }
		}
		
		// Group 3's long targets default to 60 ticks.
		if (ProfT_3_Currency							== vQUARANOLorraVel_ProfTrgt_Type.Ticks && pProfTrgt_3_Ticks > 1)
        {
            if (pEntry_3_Qty							> 0){    SetProfitTarget( @"LE3", CalculationMode.Ticks, ((double)pProfTrgt_3_Ticks)); }	
            if (pEntry_3_Qty							> 0){    SetProfitTarget( @"TLE3", CalculationMode.Ticks, ((double)pProfTrgt_3_Ticks)); }	
            if (pEntry_3_Qty							> 0){    SetProfitTarget( @"LM_E3", CalculationMode.Ticks, ((double)pProfTrgt_3_Ticks)); }	
			if (pEntry_3_Qty							> 0){    SetProfitTarget( "LE3H", CalculationMode.Ticks, ((double)pProfTrgt_3_Ticks)); }	
        }
        // Currency mode for group 3 reads the same pProfTrgt_3_Ticks, so 60 becomes 60 in account
        // currency.
        if (ProfT_3_Currency							== vQUARANOLorraVel_ProfTrgt_Type.Currency && pProfTrgt_3_Ticks > 1)
        {
            if (pEntry_3_Qty							> 0){    SetProfitTarget( @"LE3", CalculationMode.Currency, ((double)pProfTrgt_3_Ticks)); }	
            if (pEntry_3_Qty							> 0){    SetProfitTarget( @"TLE3", CalculationMode.Currency, ((double)pProfTrgt_3_Ticks)); }	
            if (pEntry_3_Qty							> 0){    SetProfitTarget( @"LM_E3", CalculationMode.Currency, ((double)pProfTrgt_3_Ticks)); }	
			if (pEntry_3_Qty							> 0){    SetProfitTarget( "LE3H", CalculationMode.Currency, ((double)pProfTrgt_3_Ticks)); }	
        }

		// Group 3's stop chain reads cStopLoss_Type and cStopLoss_Ticks. With the default fixed
		// type, this branch sets an 80-tick stop on LE3, TLE3, LM_E3 and LE3H.
		if (cStopLoss_Type							== vQUARANOLorraVel_StopLoss_Type.StopLoss_Ticks)
		{
		if (cStopLoss_Ticks							> 1)
			{
			if (pEntry_3_Qty							> 0){	SetStopLoss( @"LE3", CalculationMode.Ticks, cStopLoss_Ticks, false); }
			if (pEntry_3_Qty							> 0){	SetStopLoss( @"TLE3", CalculationMode.Ticks, cStopLoss_Ticks, false); }
			if (pEntry_3_Qty							> 0){    SetStopLoss( @"LM_E3", CalculationMode.Ticks, cStopLoss_Ticks, false); }	
			if (pEntry_3_Qty							> 0){    SetStopLoss( "LE3H", CalculationMode.Ticks, cStopLoss_Ticks, false); }
			}
		}
		else if (cStopLoss_Type						== vQUARANOLorraVel_StopLoss_Type.TrailStop_Ticks)
		{
		// The group-3 tick trail needs cStopLoss_Ticks above 1, the same rule as the other groups.
		if (cStopLoss_Ticks							> 1)
			{
			if (pEntry_3_Qty							> 0){	SetTrailStop( @"LE3", CalculationMode.Ticks, cStopLoss_Ticks, true); }
			if (pEntry_3_Qty							> 0){	SetTrailStop( @"TLE3", CalculationMode.Ticks, cStopLoss_Ticks, true); }
			if (pEntry_3_Qty							> 0){    SetTrailStop( @"LM_E3", CalculationMode.Ticks, cStopLoss_Ticks, true); }	
			if (pEntry_3_Qty							> 0){    SetTrailStop( "LE3H", CalculationMode.Ticks, cStopLoss_Ticks, true); } 
			}
		}
		else if (cStopLoss_Type						== vQUARANOLorraVel_StopLoss_Type.ParabolicStop && cStopLoss_Ticks > 1)
		{
            // Group 3's parabolic stop uses the c-prefixed acceleration fields.
            if (pEntry_3_Qty							> 0){    SetParabolicStop( @"LE3", CalculationMode.Ticks, cStopLoss_Ticks, true, cParabStop_cAccel, cParabStop_cAccelMax, cParabStop_cAccelStep); }
            if (pEntry_3_Qty							> 0){    SetParabolicStop( @"TLE3", CalculationMode.Ticks, cStopLoss_Ticks, true, cParabStop_cAccel, cParabStop_cAccelMax, cParabStop_cAccelStep); }
            if (pEntry_3_Qty							> 0){    SetParabolicStop( @"LM_E3", CalculationMode.Ticks, cStopLoss_Ticks, true, cParabStop_cAccel, cParabStop_cAccelMax, cParabStop_cAccelStep); }
            if (pEntry_3_Qty							> 0){    SetParabolicStop( @"LE3H", CalculationMode.Ticks, cStopLoss_Ticks, true, cParabStop_cAccel, cParabStop_cAccelMax, cParabStop_cAccelStep); }
		}
		
		// Group 4's long targets also default to 60 ticks, the same distance as group 3.
		if (ProfT_4_Currency							== vQUARANOLorraVel_ProfTrgt_Type.Ticks && pProfTrgt_4_Ticks > 1)
        {
            if (pEntry_4_Qty							> 0){    SetProfitTarget( @"LE4", CalculationMode.Ticks, ((double)pProfTrgt_4_Ticks)); }	
            if (pEntry_4_Qty							> 0){    SetProfitTarget( @"TLE4", CalculationMode.Ticks, ((double)pProfTrgt_4_Ticks)); }	
            if (pEntry_4_Qty							> 0){    SetProfitTarget( @"LM_E4", CalculationMode.Ticks, ((double)pProfTrgt_4_Ticks)); }	
			if (pEntry_4_Qty							> 0){    SetProfitTarget( "LE4H", CalculationMode.Ticks, ((double)pProfTrgt_4_Ticks)); }	
        }
        // Group 4's currency-mode targets read pProfTrgt_4_Ticks as a money amount.
        if (ProfT_4_Currency							== vQUARANOLorraVel_ProfTrgt_Type.Currency && pProfTrgt_4_Ticks > 1)
        {
            if (pEntry_4_Qty							> 0){    SetProfitTarget( @"LE4", CalculationMode.Currency, ((double)pProfTrgt_4_Ticks)); }	
            if (pEntry_4_Qty							> 0){    SetProfitTarget( @"TLE4", CalculationMode.Currency, ((double)pProfTrgt_4_Ticks)); }	
            if (pEntry_4_Qty							> 0){    SetProfitTarget( @"LM_E4", CalculationMode.Currency, ((double)pProfTrgt_4_Ticks)); }	
			if (pEntry_4_Qty							> 0){    SetProfitTarget( "LE4H", CalculationMode.Currency, ((double)pProfTrgt_4_Ticks)); }	
        }

		// Group 4's stop chain reads eStopLoss_Type and eStopLoss_Ticks. With the defaults, it
		// places an 80-tick fixed stop on each group-4 long name.
		if (eStopLoss_Type							== vQUARANOLorraVel_StopLoss_Type.StopLoss_Ticks)
		{
		if (eStopLoss_Ticks							> 1)
			{
			if (pEntry_4_Qty							> 0){	SetStopLoss( @"LE4", CalculationMode.Ticks, eStopLoss_Ticks, false); }
			if (pEntry_4_Qty							> 0){	SetStopLoss( @"TLE4", CalculationMode.Ticks, eStopLoss_Ticks, false); }
			if (pEntry_4_Qty							> 0){    SetStopLoss( @"LM_E4", CalculationMode.Ticks, eStopLoss_Ticks, false); }	
			if (pEntry_4_Qty							> 0){    SetStopLoss( "LE4H", CalculationMode.Ticks, eStopLoss_Ticks, false); } 
			}
		}
		else if (eStopLoss_Type						== vQUARANOLorraVel_StopLoss_Type.TrailStop_Ticks)
		{
		// The group-4 tick trail follows the same amount rule and simulated flag as groups 1 to 3.
		if (eStopLoss_Ticks							> 1)
			{
			if (pEntry_4_Qty							> 0){	SetTrailStop( @"LE4", CalculationMode.Ticks, eStopLoss_Ticks, true); }
			if (pEntry_4_Qty							> 0){	SetTrailStop( @"TLE4", CalculationMode.Ticks, eStopLoss_Ticks, true); }
			if (pEntry_4_Qty							> 0){    SetTrailStop( @"LM_E4", CalculationMode.Ticks, eStopLoss_Ticks, true); }	
			if (pEntry_4_Qty							> 0){    SetTrailStop( "LE4H", CalculationMode.Ticks, eStopLoss_Ticks, true); }
			}
		}
		else if (eStopLoss_Type						== vQUARANOLorraVel_StopLoss_Type.ParabolicStop && eStopLoss_Ticks > 1)
		{
            // Group 4's parabolic stop uses the e-prefixed acceleration fields.
            if (pEntry_4_Qty							> 0){    SetParabolicStop( @"LE4", CalculationMode.Ticks, eStopLoss_Ticks, true, eParabStop_eAccel, eParabStop_eAccelMax, eParabStop_eAccelStep); }
            if (pEntry_4_Qty							> 0){    SetParabolicStop( @"TLE4", CalculationMode.Ticks, eStopLoss_Ticks, true, eParabStop_eAccel, eParabStop_eAccelMax, eParabStop_eAccelStep); }
            if (pEntry_4_Qty							> 0){    SetParabolicStop( @"LM_E4", CalculationMode.Ticks, eStopLoss_Ticks, true, eParabStop_eAccel, eParabStop_eAccelMax, eParabStop_eAccelStep); }
            if (pEntry_4_Qty							> 0){    SetParabolicStop( @"LE4H", CalculationMode.Ticks, eStopLoss_Ticks, true, eParabStop_eAccel, eParabStop_eAccelMax, eParabStop_eAccelStep); }
		}
///// SHORT
        if (ProfT_1_Currency							== vQUARANOLorraVel_ProfTrgt_Type.Ticks && pProfTrgt_1_Ticks > 1)
        {
            // With the default 20 ticks, an SE1 short filled at a given price gets a target 20
            // ticks below that fill.
            if (pEntry_1_Qty							> 0){    SetProfitTarget( @"SE1", CalculationMode.Ticks, ((double)pProfTrgt_1_Ticks)); }	
            if (pEntry_1_Qty							> 0){    SetProfitTarget( @"TSE1", CalculationMode.Ticks, ((double)pProfTrgt_1_Ticks)); }	
            if (pEntry_1_Qty							> 0){    SetProfitTarget( @"SM_E1", CalculationMode.Ticks, ((double)pProfTrgt_1_Ticks)); }	
			if (pEntry_1_Qty							> 0){    SetProfitTarget( "SE1H", CalculationMode.Ticks, ((double)pProfTrgt_1_Ticks)); }	
        }
        // Short currency targets for group 1 use the same amount as the long side, so both
        // directions aim for the same money gain.
        if (ProfT_1_Currency							== vQUARANOLorraVel_ProfTrgt_Type.Currency && pProfTrgt_1_Ticks > 1)
        {
            if (pEntry_1_Qty							> 0){    SetProfitTarget( @"SE1", CalculationMode.Currency, ((double)pProfTrgt_1_Ticks)); }	
            if (pEntry_1_Qty							> 0){    SetProfitTarget( @"TSE1", CalculationMode.Currency, ((double)pProfTrgt_1_Ticks)); }	
            if (pEntry_1_Qty							> 0){    SetProfitTarget( @"SM_E1", CalculationMode.Currency, ((double)pProfTrgt_1_Ticks)); }	
			if (pEntry_1_Qty							> 0){    SetProfitTarget( "SE1H", CalculationMode.Currency, ((double)pProfTrgt_1_Ticks)); }	
        }

		// The short stops for group 1 come from the same pStopLoss_Type chain as the long stops,
		// so both directions always get the same stop kind.
		if (pStopLoss_Type							== vQUARANOLorraVel_StopLoss_Type.StopLoss_Ticks)
		{
		if (pStopLoss_Ticks							> 1)
			{
			if (pEntry_1_Qty							> 0){	SetStopLoss( @"SE1", CalculationMode.Ticks, pStopLoss_Ticks, false); }
			if (pEntry_1_Qty							> 0){	SetStopLoss( @"TSE1", CalculationMode.Ticks, pStopLoss_Ticks, false); }
			if (pEntry_1_Qty							> 0){    SetStopLoss( @"SM_E1", CalculationMode.Ticks, pStopLoss_Ticks, false); }	
			if (pEntry_1_Qty							> 0){    SetStopLoss( "SE1H", CalculationMode.Ticks, pStopLoss_Ticks, false); }
			}
		}
		else if (pStopLoss_Type						== vQUARANOLorraVel_StopLoss_Type.TrailStop_Ticks)
		{
		// The short tick trail for group 1 is simulated, the same as on the long side.
		if (pStopLoss_Ticks							> 1)
			{
			if (pEntry_1_Qty							> 0){	SetTrailStop( @"SE1", CalculationMode.Ticks, pStopLoss_Ticks, true); }
			if (pEntry_1_Qty							> 0){	SetTrailStop( @"TSE1", CalculationMode.Ticks, pStopLoss_Ticks, true); }
			if (pEntry_1_Qty							> 0){    SetTrailStop( @"SM_E1", CalculationMode.Ticks, pStopLoss_Ticks, true); }	
			if (pEntry_1_Qty							> 0){    SetTrailStop( "SE1H", CalculationMode.Ticks, pStopLoss_Ticks, true); }
			}
		}
		else if (pStopLoss_Type						== vQUARANOLorraVel_StopLoss_Type.ParabolicStop && pStopLoss_Ticks > 1)
		{
            // Short parabolic stops reuse the group-1 acceleration settings, so their behaviour
            // matches the long side.
            if (pEntry_1_Qty							> 0){    SetParabolicStop( @"SE1", CalculationMode.Ticks, pStopLoss_Ticks, true, pParabStop_Accel, pParabStop_AccelMax, pParabStop_AccelStep); }
            if (pEntry_1_Qty							> 0){    SetParabolicStop( @"TSE1", CalculationMode.Ticks, pStopLoss_Ticks, true, pParabStop_Accel, pParabStop_AccelMax, pParabStop_AccelStep); }
            if (pEntry_1_Qty							> 0){    SetParabolicStop( @"SM_E1", CalculationMode.Ticks, pStopLoss_Ticks, true, pParabStop_Accel, pParabStop_AccelMax, pParabStop_AccelStep); }
            if (pEntry_1_Qty							> 0){    SetParabolicStop( @"SE1H", CalculationMode.Ticks, pStopLoss_Ticks, true, pParabStop_Accel, pParabStop_AccelMax, pParabStop_AccelStep); }
		}
		
		// Group 2's short targets default to 40 ticks below entry.
		if (ProfT_2_Currency							== vQUARANOLorraVel_ProfTrgt_Type.Ticks && pProfTrgt_2_Ticks > 1)
        {
            if (pEntry_2_Qty							> 0){    SetProfitTarget( @"SE2", CalculationMode.Ticks, ((double)pProfTrgt_2_Ticks)); }	
            if (pEntry_2_Qty							> 0){    SetProfitTarget( @"TSE2", CalculationMode.Ticks, ((double)pProfTrgt_2_Ticks)); }	
            if (pEntry_2_Qty							> 0){    SetProfitTarget( @"SM_E2", CalculationMode.Ticks, ((double)pProfTrgt_2_Ticks)); }	
			if (pEntry_2_Qty							> 0){    SetProfitTarget( "SE2H", CalculationMode.Ticks, ((double)pProfTrgt_2_Ticks)); }	
        }
        if (ProfT_2_Currency							== vQUARANOLorraVel_ProfTrgt_Type.Currency && pProfTrgt_2_Ticks > 1)
        {
            if (pEntry_2_Qty							> 0){    SetProfitTarget( @"SE2", CalculationMode.Currency, ((double)pProfTrgt_2_Ticks)); }	
            if (pEntry_2_Qty							> 0){    SetProfitTarget( @"TSE2", CalculationMode.Currency, ((double)pProfTrgt_2_Ticks)); }	
            if (pEntry_2_Qty							> 0){    SetProfitTarget( @"SM_E2", CalculationMode.Currency, ((double)pProfTrgt_2_Ticks)); }	
			if (pEntry_2_Qty							> 0){    SetProfitTarget( "SE2H", CalculationMode.Currency, ((double)pProfTrgt_2_Ticks)); }	
        }

		// Group 2's short stops follow bStopLoss_Type. With the defaults, that is the 80-tick
		// simulated trail in the next branch.
		if (bStopLoss_Type							== vQUARANOLorraVel_StopLoss_Type.StopLoss_Ticks)
		{
		if (bStopLoss_Ticks							> 1)
			{
			if (pEntry_2_Qty							> 0){	SetStopLoss( @"SE2", CalculationMode.Ticks, bStopLoss_Ticks, false); }
			if (pEntry_2_Qty							> 0){	SetStopLoss( @"TSE2", CalculationMode.Ticks, bStopLoss_Ticks, false); }
			if (pEntry_2_Qty							> 0){    SetStopLoss( @"SM_E2", CalculationMode.Ticks, bStopLoss_Ticks, false); }	
			if (pEntry_2_Qty							> 0){    SetStopLoss( "SE2H", CalculationMode.Ticks, bStopLoss_Ticks, false); }	
			}
		}
		else if (bStopLoss_Type						== vQUARANOLorraVel_StopLoss_Type.TrailStop_Ticks)
		{
		if (bStopLoss_Ticks							> 1)
			{
			if (pEntry_2_Qty							> 0){	SetTrailStop( @"SE2", CalculationMode.Ticks, bStopLoss_Ticks, true); }
			if (pEntry_2_Qty							> 0){	SetTrailStop( @"TSE2", CalculationMode.Ticks, bStopLoss_Ticks, true); }
			if (pEntry_2_Qty							> 0){    SetTrailStop( @"SM_E2", CalculationMode.Ticks, bStopLoss_Ticks, true); }	
			if (pEntry_2_Qty							> 0){    SetTrailStop( "SE2H", CalculationMode.Ticks, bStopLoss_Ticks, true); }	
			}
		}
		else if (bStopLoss_Type						== vQUARANOLorraVel_StopLoss_Type.ParabolicStop && bStopLoss_Ticks > 1)
		{
            // Group 2's short parabolic stops use the b-prefixed acceleration fields.
            if (pEntry_2_Qty							> 0){    SetParabolicStop( @"SE2", CalculationMode.Ticks, bStopLoss_Ticks, true, bParabStop_bAccel, bParabStop_bAccelMax, bParabStop_bAccelStep); }
            if (pEntry_2_Qty							> 0){    SetParabolicStop( @"TSE2", CalculationMode.Ticks, bStopLoss_Ticks, true, bParabStop_bAccel, bParabStop_bAccelMax, bParabStop_bAccelStep); }
            if (pEntry_2_Qty							> 0){    SetParabolicStop( @"SM_E2", CalculationMode.Ticks, bStopLoss_Ticks, true, bParabStop_bAccel, bParabStop_bAccelMax, bParabStop_bAccelStep); }
            if (pEntry_2_Qty							> 0){    SetParabolicStop( @"SE2H", CalculationMode.Ticks, bStopLoss_Ticks, true, bParabStop_bAccel, bParabStop_bAccelMax, bParabStop_bAccelStep); } 
		}
		
		// Group 3's short targets default to 60 ticks.
		if (ProfT_3_Currency							== vQUARANOLorraVel_ProfTrgt_Type.Ticks && pProfTrgt_3_Ticks > 1)
        {
            if (pEntry_3_Qty							> 0){    SetProfitTarget( @"SE3", CalculationMode.Ticks, ((double)pProfTrgt_3_Ticks)); }	
            if (pEntry_3_Qty							> 0){    SetProfitTarget( @"TSE3", CalculationMode.Ticks, ((double)pProfTrgt_3_Ticks)); }	
            if (pEntry_3_Qty							> 0){    SetProfitTarget( @"SM_E3", CalculationMode.Ticks, ((double)pProfTrgt_3_Ticks)); }	
			if (pEntry_3_Qty							> 0){    SetProfitTarget( "SE3H", CalculationMode.Ticks, ((double)pProfTrgt_3_Ticks)); }	
        
		}
        // Group 3's short currency targets use pProfTrgt_3_Ticks as a money amount.
        if (ProfT_3_Currency							== vQUARANOLorraVel_ProfTrgt_Type.Currency && pProfTrgt_3_Ticks > 1)
        {
            if (pEntry_3_Qty							> 0){    SetProfitTarget( @"SE3", CalculationMode.Currency, ((double)pProfTrgt_3_Ticks)); }	
            if (pEntry_3_Qty							> 0){    SetProfitTarget( @"TSE3", CalculationMode.Currency, ((double)pProfTrgt_3_Ticks)); }	
            if (pEntry_3_Qty							> 0){    SetProfitTarget( @"SM_E3", CalculationMode.Currency, ((double)pProfTrgt_3_Ticks)); }	
			if (pEntry_3_Qty							> 0){    SetProfitTarget( "SE3H", CalculationMode.Currency, ((double)pProfTrgt_3_Ticks)); }	  
		}

		// Group 3's short stops default to an 80-tick fixed stop above entry.
		if (cStopLoss_Type							== vQUARANOLorraVel_StopLoss_Type.StopLoss_Ticks)
		{
		if (cStopLoss_Ticks							> 1)
			{
			if (pEntry_3_Qty							> 0){	SetStopLoss( @"SE3", CalculationMode.Ticks, cStopLoss_Ticks, false); }
			if (pEntry_3_Qty							> 0){	SetStopLoss( @"TSE3", CalculationMode.Ticks, cStopLoss_Ticks, false); }
			if (pEntry_3_Qty							> 0){    SetStopLoss( @"SM_E3", CalculationMode.Ticks, cStopLoss_Ticks, false); }	
			if (pEntry_3_Qty							> 0){    SetStopLoss( "SE3H", CalculationMode.Ticks, cStopLoss_Ticks, false); }
			}
		}
		else if (cStopLoss_Type						== vQUARANOLorraVel_StopLoss_Type.TrailStop_Ticks)
		{
		if (cStopLoss_Ticks							> 1)
			{
			if (pEntry_3_Qty							> 0){	SetTrailStop( @"SE3", CalculationMode.Ticks, cStopLoss_Ticks, true); }
			if (pEntry_3_Qty							> 0){	SetTrailStop( @"TSE3", CalculationMode.Ticks, cStopLoss_Ticks, true); }
			if (pEntry_3_Qty							> 0){    SetTrailStop( @"SM_E3", CalculationMode.Ticks, cStopLoss_Ticks, true); }	
			if (pEntry_3_Qty							> 0){    SetTrailStop( "SE3H", CalculationMode.Ticks, cStopLoss_Ticks, true); } 
			}
		}
		else if (cStopLoss_Type						== vQUARANOLorraVel_StopLoss_Type.ParabolicStop && cStopLoss_Ticks > 1)
		{
            // Group 3's short parabolic stops use the c-prefixed acceleration fields.
            if (pEntry_3_Qty							> 0){    SetParabolicStop( @"SE3", CalculationMode.Ticks, cStopLoss_Ticks, true, cParabStop_cAccel, cParabStop_cAccelMax, cParabStop_cAccelStep); }
            if (pEntry_3_Qty							> 0){    SetParabolicStop( @"TSE3", CalculationMode.Ticks, cStopLoss_Ticks, true, cParabStop_cAccel, cParabStop_cAccelMax, cParabStop_cAccelStep); }
            if (pEntry_3_Qty							> 0){    SetParabolicStop( @"SM_E3", CalculationMode.Ticks, cStopLoss_Ticks, true, cParabStop_cAccel, cParabStop_cAccelMax, cParabStop_cAccelStep); }
            if (pEntry_3_Qty							> 0){    SetParabolicStop( @"SE3H", CalculationMode.Ticks, cStopLoss_Ticks, true, cParabStop_cAccel, cParabStop_cAccelMax, cParabStop_cAccelStep); } 
		}
		
		// Group 4's short targets default to 60 ticks.
		if (ProfT_4_Currency							== vQUARANOLorraVel_ProfTrgt_Type.Ticks && pProfTrgt_4_Ticks > 1)
        {
            if (pEntry_4_Qty							> 0){    SetProfitTarget( @"SE4", CalculationMode.Ticks, ((double)pProfTrgt_4_Ticks)); }	
            if (pEntry_4_Qty							> 0){    SetProfitTarget( @"TSE4", CalculationMode.Ticks, ((double)pProfTrgt_4_Ticks)); }	
            if (pEntry_4_Qty							> 0){    SetProfitTarget( @"SM_E4", CalculationMode.Ticks, ((double)pProfTrgt_4_Ticks)); }	
			if (pEntry_4_Qty							> 0){    SetProfitTarget( "SE4H", CalculationMode.Ticks, ((double)pProfTrgt_4_Ticks)); }
        }
        // Group 4's short currency targets use pProfTrgt_4_Ticks as a money amount.
        if (ProfT_4_Currency							== vQUARANOLorraVel_ProfTrgt_Type.Currency && pProfTrgt_4_Ticks > 1)
        {
            if (pEntry_4_Qty							> 0){    SetProfitTarget( @"SE4", CalculationMode.Currency, ((double)pProfTrgt_4_Ticks)); }	
            if (pEntry_4_Qty							> 0){    SetProfitTarget( @"TSE4", CalculationMode.Currency, ((double)pProfTrgt_4_Ticks)); }	
            if (pEntry_4_Qty							> 0){    SetProfitTarget( @"SM_E4", CalculationMode.Currency, ((double)pProfTrgt_4_Ticks)); }	
			if (pEntry_4_Qty							> 0){    SetProfitTarget( "SE4H", CalculationMode.Currency, ((double)pProfTrgt_4_Ticks)); }
        }

		// Group 4's short stops default to an 80-tick fixed stop.
		if (eStopLoss_Type							== vQUARANOLorraVel_StopLoss_Type.StopLoss_Ticks)
		{
		if (eStopLoss_Ticks							> 1)
			{
			if (pEntry_4_Qty							> 0){	SetStopLoss( @"SE4", CalculationMode.Ticks, eStopLoss_Ticks, false); }
			if (pEntry_4_Qty							> 0){	SetStopLoss( @"TSE4", CalculationMode.Ticks, eStopLoss_Ticks, false); }
			if (pEntry_4_Qty							> 0){    SetStopLoss( @"SM_E4", CalculationMode.Ticks, eStopLoss_Ticks, false); }	
			if (pEntry_4_Qty							> 0){    SetStopLoss( "SE4H", CalculationMode.Ticks, eStopLoss_Ticks, false); }
			}
		}
		else if (eStopLoss_Type						== vQUARANOLorraVel_StopLoss_Type.TrailStop_Ticks)
		{
		// Group 4's short tick trail uses eStopLoss_Ticks with the simulated flag set.
		if (eStopLoss_Ticks							> 1)
			{
			if (pEntry_4_Qty							> 0){	SetTrailStop( @"SE4", CalculationMode.Ticks, eStopLoss_Ticks, true); }
			if (pEntry_4_Qty							> 0){	SetTrailStop( @"TSE4", CalculationMode.Ticks, eStopLoss_Ticks, true); }
			if (pEntry_4_Qty							> 0){    SetTrailStop( @"SM_E4", CalculationMode.Ticks, eStopLoss_Ticks, true); }	
			if (pEntry_4_Qty							> 0){    SetTrailStop( "SE4H", CalculationMode.Ticks, eStopLoss_Ticks, true); }
			}
		}
		else if (eStopLoss_Type						== vQUARANOLorraVel_StopLoss_Type.ParabolicStop && eStopLoss_Ticks > 1)
		{
            // Group 4's short parabolic stops use the e-prefixed acceleration fields.
            if (pEntry_4_Qty							> 0){    SetParabolicStop( @"SE4", CalculationMode.Ticks, eStopLoss_Ticks, true, eParabStop_eAccel, eParabStop_eAccelMax, eParabStop_eAccelStep); }
            if (pEntry_4_Qty							> 0){    SetParabolicStop( @"TSE4", CalculationMode.Ticks, eStopLoss_Ticks, true, eParabStop_eAccel, eParabStop_eAccelMax, eParabStop_eAccelStep); }
            if (pEntry_4_Qty							> 0){    SetParabolicStop( @"SM_E4", CalculationMode.Ticks, eStopLoss_Ticks, true, eParabStop_eAccel, eParabStop_eAccelMax, eParabStop_eAccelStep); }
            if (pEntry_4_Qty							> 0){    SetParabolicStop( @"SE4H", CalculationMode.Ticks, eStopLoss_Ticks, true, eParabStop_eAccel, eParabStop_eAccelMax, eParabStop_eAccelStep); } 
		}

		// The pip stops sit outside the tick chains but check the StopLoss_Pips value of the same
		// enum, so they run only when that value is chosen. The amount field is still named Ticks
		// but is read as pips here.
		if (pStopLoss_Type							== vQUARANOLorraVel_StopLoss_Type.StopLoss_Pips && pStopLoss_Ticks					> 1)
		{
			// With StopLoss_Pips and an amount of 80, LE1 gets a fixed stop 80 pips from entry,
			// registered as a real order because of the final false.
			if (pEntry_1_Qty							> 0){    SetStopLoss( @"LE1", CalculationMode.Pips, pStopLoss_Ticks, false); }
			if (pEntry_1_Qty							> 0){    SetStopLoss( @"TLE1", CalculationMode.Pips, pStopLoss_Ticks, false); }
			if (pEntry_1_Qty							> 0){    SetStopLoss( @"LM_E1", CalculationMode.Pips, pStopLoss_Ticks, false); }	
			if (pEntry_1_Qty							> 0){    SetStopLoss( "LE1H", CalculationMode.Pips, pStopLoss_Ticks, false); }
		}
		// Groups 2, 3 and 4 repeat the long pip stop with their own amount and quantity fields.
		if (bStopLoss_Type							== vQUARANOLorraVel_StopLoss_Type.StopLoss_Pips && bStopLoss_Ticks					> 1)
		{
			if (pEntry_2_Qty							> 0){    SetStopLoss( @"LE2", CalculationMode.Pips, bStopLoss_Ticks, false); }
			if (pEntry_2_Qty							> 0){    SetStopLoss( @"TLE2", CalculationMode.Pips, bStopLoss_Ticks, false); }
			if (pEntry_2_Qty							> 0){    SetStopLoss( @"LM_E2", CalculationMode.Pips, bStopLoss_Ticks, false); }	
			if (pEntry_2_Qty							> 0){    SetStopLoss( "LE2H", CalculationMode.Pips, bStopLoss_Ticks, false); }
		}
		if (cStopLoss_Type							== vQUARANOLorraVel_StopLoss_Type.StopLoss_Pips && cStopLoss_Ticks					> 1)
		{
			if (pEntry_3_Qty							> 0){    SetStopLoss( @"LE3", CalculationMode.Pips, cStopLoss_Ticks, false); }
			if (pEntry_3_Qty							> 0){    SetStopLoss( @"TLE3", CalculationMode.Pips, cStopLoss_Ticks, false); }
			if (pEntry_3_Qty							> 0){    SetStopLoss( @"LM_E3", CalculationMode.Pips, cStopLoss_Ticks, false); }	
			if (pEntry_3_Qty							> 0){    SetStopLoss( "LE3H", CalculationMode.Pips, cStopLoss_Ticks, false); }
		}
		if (eStopLoss_Type							== vQUARANOLorraVel_StopLoss_Type.StopLoss_Pips && eStopLoss_Ticks					> 1)
		{
			if (pEntry_4_Qty							> 0){    SetStopLoss( @"LE4", CalculationMode.Pips, eStopLoss_Ticks, false); }
			if (pEntry_4_Qty							> 0){    SetStopLoss( @"TLE4", CalculationMode.Pips, eStopLoss_Ticks, false); }
			if (pEntry_4_Qty							> 0){    SetStopLoss( @"LM_E4", CalculationMode.Pips, eStopLoss_Ticks, false); }	
			if (pEntry_4_Qty							> 0){    SetStopLoss( "LE4H", CalculationMode.Pips, eStopLoss_Ticks, false); }
		}
		// The short pip stops for each group repeat the long blocks above with the same condition,
		// so long and short get the same distance.
		if (pStopLoss_Type							== vQUARANOLorraVel_StopLoss_Type.StopLoss_Pips && pStopLoss_Ticks					> 1)
		{
			if (pEntry_1_Qty							> 0){    SetStopLoss( @"SE1", CalculationMode.Pips, pStopLoss_Ticks, false); }
			if (pEntry_1_Qty							> 0){    SetStopLoss( @"TSE1", CalculationMode.Pips, pStopLoss_Ticks, false); }
			if (pEntry_1_Qty							> 0){    SetStopLoss( @"SM_E1", CalculationMode.Pips, pStopLoss_Ticks, false); }	
			if (pEntry_1_Qty							> 0){    SetStopLoss( "SE1H", CalculationMode.Pips, pStopLoss_Ticks, false); }
		}
		if (bStopLoss_Type							== vQUARANOLorraVel_StopLoss_Type.StopLoss_Pips && bStopLoss_Ticks					> 1)
		{
			if (pEntry_2_Qty							> 0){    SetStopLoss( @"SE2", CalculationMode.Pips, bStopLoss_Ticks, false); }
			if (pEntry_2_Qty							> 0){    SetStopLoss( @"TSE2", CalculationMode.Pips, bStopLoss_Ticks, false); }
			if (pEntry_2_Qty							> 0){    SetStopLoss( @"SM_E2", CalculationMode.Pips, bStopLoss_Ticks, false); }	
			if (pEntry_2_Qty							> 0){    SetStopLoss( "SE2H", CalculationMode.Pips, bStopLoss_Ticks, false); }
		}
		if (cStopLoss_Type							== vQUARANOLorraVel_StopLoss_Type.StopLoss_Pips && cStopLoss_Ticks					> 1)
		{
			if (pEntry_3_Qty							> 0){    SetStopLoss( @"SE3", CalculationMode.Pips, cStopLoss_Ticks, false); }
			if (pEntry_3_Qty							> 0){    SetStopLoss( @"TSE3", CalculationMode.Pips, cStopLoss_Ticks, false); }
			if (pEntry_3_Qty							> 0){    SetStopLoss( @"SM_E3", CalculationMode.Pips, cStopLoss_Ticks, false); }	
			if (pEntry_3_Qty							> 0){    SetStopLoss( "SE3H", CalculationMode.Pips, cStopLoss_Ticks, false); }
		}
		if (eStopLoss_Type							== vQUARANOLorraVel_StopLoss_Type.StopLoss_Pips && eStopLoss_Ticks					> 1)
		{
			if (pEntry_4_Qty							> 0){    SetStopLoss( @"SE4", CalculationMode.Pips, eStopLoss_Ticks, false); }
			if (pEntry_4_Qty							> 0){    SetStopLoss( @"TSE4", CalculationMode.Pips, eStopLoss_Ticks, false); }
			if (pEntry_4_Qty							> 0){    SetStopLoss( @"SM_E4", CalculationMode.Pips, eStopLoss_Ticks, false); }	
			if (pEntry_4_Qty							> 0){    SetStopLoss( "SE4H", CalculationMode.Pips, eStopLoss_Ticks, false); }
		}
        // The pip trailing stops pass false for the simulated flag, while the tick trailing stops
        // pass true. So a pip trail is sent as a live order from the start.
        if (pStopLoss_Type							== vQUARANOLorraVel_StopLoss_Type.TrailStop_Pips && pStopLoss_Ticks					> 1)
		{
            // With TrailStop_Pips and 80, LE1's stop trails 80 pips behind the best price since
            // entry.
            if (pEntry_1_Qty							> 0){    SetTrailStop( @"LE1", CalculationMode.Pips, pStopLoss_Ticks, false); }	
            if (pEntry_1_Qty							> 0){    SetTrailStop( @"TLE1", CalculationMode.Pips, pStopLoss_Ticks, false); }	
            if (pEntry_1_Qty							> 0){    SetTrailStop( @"LM_E1", CalculationMode.Pips, pStopLoss_Ticks, false); }
			if (pEntry_1_Qty							> 0){    SetTrailStop( "LE1H", CalculationMode.Pips, pStopLoss_Ticks, false); } 
		}
		if (bStopLoss_Type							== vQUARANOLorraVel_StopLoss_Type.TrailStop_Pips && bStopLoss_Ticks					> 1)
		{
            if (pEntry_2_Qty							> 0){    SetTrailStop( @"LE2", CalculationMode.Pips, bStopLoss_Ticks, false); }	
            if (pEntry_2_Qty							> 0){    SetTrailStop( @"TLE2", CalculationMode.Pips, bStopLoss_Ticks, false); }	
            if (pEntry_2_Qty							> 0){    SetTrailStop( @"LM_E2", CalculationMode.Pips, bStopLoss_Ticks, false); }
			if (pEntry_2_Qty							> 0){    SetTrailStop( "LE2H", CalculationMode.Pips, bStopLoss_Ticks, false); } 
		}
		if (cStopLoss_Type							== vQUARANOLorraVel_StopLoss_Type.TrailStop_Pips && cStopLoss_Ticks					> 1)
		{
            if (pEntry_3_Qty							> 0){    SetTrailStop( @"LE3", CalculationMode.Pips, cStopLoss_Ticks, false); }	
            if (pEntry_3_Qty							> 0){    SetTrailStop( @"TLE3", CalculationMode.Pips, cStopLoss_Ticks, false); }	
            if (pEntry_3_Qty							> 0){    SetTrailStop( @"LM_E3", CalculationMode.Pips, cStopLoss_Ticks, false); }
			if (pEntry_3_Qty							> 0){    SetTrailStop( "LE3H", CalculationMode.Pips, cStopLoss_Ticks, false); }
		}
		if (eStopLoss_Type							== vQUARANOLorraVel_StopLoss_Type.TrailStop_Pips && eStopLoss_Ticks					> 1)
		{
            if (pEntry_4_Qty							> 0){    SetTrailStop( @"LE4", CalculationMode.Pips, eStopLoss_Ticks, false); }	
            if (pEntry_4_Qty							> 0){    SetTrailStop( @"TLE4", CalculationMode.Pips, eStopLoss_Ticks, false); }	
            if (pEntry_4_Qty							> 0){    SetTrailStop( @"LM_E4", CalculationMode.Pips, eStopLoss_Ticks, false); }
			if (pEntry_4_Qty							> 0){    SetTrailStop( "LE4H", CalculationMode.Pips, eStopLoss_Ticks, false); }
		}

        // The short pip trails repeat the long blocks above with the same amounts and the same
        // non-simulated flag.
        if (pStopLoss_Type							== vQUARANOLorraVel_StopLoss_Type.TrailStop_Pips && pStopLoss_Ticks					> 1)
		{
	        if (pEntry_1_Qty							> 0){    SetTrailStop( @"SE1", CalculationMode.Pips, pStopLoss_Ticks, false); }	
		    if (pEntry_1_Qty							> 0){    SetTrailStop( @"TSE1", CalculationMode.Pips, pStopLoss_Ticks, false); }	
		    if (pEntry_1_Qty							> 0){    SetTrailStop( @"SM_E1", CalculationMode.Pips, pStopLoss_Ticks, false); }
			if (pEntry_1_Qty							> 0){    SetTrailStop( "SE1H", CalculationMode.Pips, pStopLoss_Ticks, false); }
		}
		if (bStopLoss_Type							== vQUARANOLorraVel_StopLoss_Type.TrailStop_Pips && bStopLoss_Ticks					> 1)
		{
	        if (pEntry_2_Qty							> 0){    SetTrailStop( @"SE2", CalculationMode.Pips, bStopLoss_Ticks, false); }	
		    if (pEntry_2_Qty							> 0){    SetTrailStop( @"TSE2", CalculationMode.Pips, bStopLoss_Ticks, false); }	
		    if (pEntry_2_Qty							> 0){    SetTrailStop( @"SM_E2", CalculationMode.Pips, bStopLoss_Ticks, false); }
			if (pEntry_2_Qty							> 0){    SetTrailStop( "SE2H", CalculationMode.Pips, bStopLoss_Ticks, false); }
		}
		if (cStopLoss_Type							== vQUARANOLorraVel_StopLoss_Type.TrailStop_Pips && cStopLoss_Ticks					> 1)
		{
	        if (pEntry_3_Qty							> 0){    SetTrailStop( @"SE3", CalculationMode.Pips, cStopLoss_Ticks, false); }	
		    if (pEntry_3_Qty							> 0){    SetTrailStop( @"TSE3", CalculationMode.Pips, cStopLoss_Ticks, false); }	
		    if (pEntry_3_Qty							> 0){    SetTrailStop( @"SM_E3", CalculationMode.Pips, cStopLoss_Ticks, false); }
			if (pEntry_3_Qty							> 0){    SetTrailStop( "SE3H", CalculationMode.Pips, cStopLoss_Ticks, false); }
		}
		if (eStopLoss_Type							== vQUARANOLorraVel_StopLoss_Type.TrailStop_Pips && eStopLoss_Ticks					> 1)
		{
	        if (pEntry_4_Qty							> 0){    SetTrailStop( @"SE4", CalculationMode.Pips, eStopLoss_Ticks, false); }	
		    if (pEntry_4_Qty							> 0){    SetTrailStop( @"TSE4", CalculationMode.Pips, eStopLoss_Ticks, false); }	
		    if (pEntry_4_Qty							> 0){    SetTrailStop( @"SM_E4", CalculationMode.Pips, eStopLoss_Ticks, false); }
			if (pEntry_4_Qty							> 0){    SetTrailStop( "SE4H", CalculationMode.Pips, eStopLoss_Ticks, false); }
		}
		
		//StopTargetPips
        if (ProfT_1_Currency == vQUARANOLorraVel_ProfTrgt_Type.Pips && pProfTrgt_1_Ticks > 1)
        {
            // Pip targets for group 1 use the same amount field as the tick and currency modes.
            // For example, 20 sets each long name's target 20 pips from entry.
            if (pEntry_1_Qty							> 0){    SetProfitTarget( @"LE1", CalculationMode.Pips, ((double)pProfTrgt_1_Ticks)); }	
            if (pEntry_1_Qty							> 0){    SetProfitTarget( @"TLE1", CalculationMode.Pips, ((double)pProfTrgt_1_Ticks)); }	
            if (pEntry_1_Qty							> 0){    SetProfitTarget( @"LM_E1", CalculationMode.Pips, ((double)pProfTrgt_1_Ticks)); }	
			if (pEntry_1_Qty							> 0){    SetProfitTarget( "LE1H", CalculationMode.Pips, ((double)pProfTrgt_1_Ticks)); }	
        }
        // Group 2's pip targets default to 40 pips when ProfT_2_Currency is Pips.
        if (ProfT_2_Currency == vQUARANOLorraVel_ProfTrgt_Type.Pips && pProfTrgt_2_Ticks > 1)
        {
            if (pEntry_2_Qty							> 0){    SetProfitTarget( @"LE2", CalculationMode.Pips, ((double)pProfTrgt_2_Ticks)); }	
            if (pEntry_2_Qty							> 0){    SetProfitTarget( @"TLE2", CalculationMode.Pips, ((double)pProfTrgt_2_Ticks)); }	
            if (pEntry_2_Qty							> 0){    SetProfitTarget( @"LM_E2", CalculationMode.Pips, ((double)pProfTrgt_2_Ticks)); }	
			if (pEntry_2_Qty							> 0){    SetProfitTarget( "LE2H", CalculationMode.Pips, ((double)pProfTrgt_2_Ticks)); }	
        }
        // Group 3's pip targets default to 60 pips.
        if (ProfT_3_Currency == vQUARANOLorraVel_ProfTrgt_Type.Pips && pProfTrgt_3_Ticks > 1)
        {
            if (pEntry_3_Qty							> 0){    SetProfitTarget( @"LE3", CalculationMode.Pips, ((double)pProfTrgt_3_Ticks)); }	
            if (pEntry_3_Qty							> 0){    SetProfitTarget( @"TLE3", CalculationMode.Pips, ((double)pProfTrgt_3_Ticks)); }	
            if (pEntry_3_Qty							> 0){    SetProfitTarget( @"LM_E3", CalculationMode.Pips, ((double)pProfTrgt_3_Ticks)); }	
			if (pEntry_3_Qty							> 0){    SetProfitTarget( "LE3H", CalculationMode.Pips, ((double)pProfTrgt_3_Ticks)); }	
        }
        // Group 4's pip targets default to 60 pips, the same as group 3.
        if (ProfT_4_Currency == vQUARANOLorraVel_ProfTrgt_Type.Pips && pProfTrgt_4_Ticks > 1)
        {
            if (pEntry_4_Qty							> 0){    SetProfitTarget( @"LE4", CalculationMode.Pips, ((double)pProfTrgt_4_Ticks)); }	
            if (pEntry_4_Qty							> 0){    SetProfitTarget( @"TLE4", CalculationMode.Pips, ((double)pProfTrgt_4_Ticks)); }	
            if (pEntry_4_Qty							> 0){    SetProfitTarget( @"LM_E4", CalculationMode.Pips, ((double)pProfTrgt_4_Ticks)); }	
			if (pEntry_4_Qty							> 0){    SetProfitTarget( "LE4H", CalculationMode.Pips, ((double)pProfTrgt_4_Ticks)); }	
        }
        // The short pip targets repeat the long blocks, so both directions in a group share the
        // same pip distance.
        if (ProfT_1_Currency						== vQUARANOLorraVel_ProfTrgt_Type.Pips && pProfTrgt_1_Ticks > 1)
        {
            if (pEntry_1_Qty							> 0){    SetProfitTarget( @"SE1", CalculationMode.Pips, ((double)pProfTrgt_1_Ticks)); }	
            if (pEntry_1_Qty							> 0){    SetProfitTarget( @"TSE1", CalculationMode.Pips, ((double)pProfTrgt_1_Ticks)); }	
            if (pEntry_1_Qty							> 0){    SetProfitTarget( @"SM_E1", CalculationMode.Pips, ((double)pProfTrgt_1_Ticks)); }	
			if (pEntry_1_Qty							> 0){    SetProfitTarget( "SE1H", CalculationMode.Pips, ((double)pProfTrgt_1_Ticks)); }	
        }
        if (ProfT_2_Currency						== vQUARANOLorraVel_ProfTrgt_Type.Pips && pProfTrgt_2_Ticks > 1)
        {
            if (pEntry_2_Qty							> 0){    SetProfitTarget( @"SE2", CalculationMode.Pips, ((double)pProfTrgt_2_Ticks)); }	
            if (pEntry_2_Qty							> 0){    SetProfitTarget( @"TSE2", CalculationMode.Pips, ((double)pProfTrgt_2_Ticks)); }	
            if (pEntry_2_Qty							> 0){    SetProfitTarget( @"SM_E2", CalculationMode.Pips, ((double)pProfTrgt_2_Ticks)); }	
			if (pEntry_2_Qty							> 0){    SetProfitTarget( "SE2H", CalculationMode.Pips, ((double)pProfTrgt_2_Ticks)); }	
        }
        if (ProfT_3_Currency						== vQUARANOLorraVel_ProfTrgt_Type.Pips && pProfTrgt_3_Ticks > 1)
        {
            if (pEntry_3_Qty							> 0){    SetProfitTarget( @"SE3", CalculationMode.Pips, ((double)pProfTrgt_3_Ticks)); }	
            if (pEntry_3_Qty							> 0){    SetProfitTarget( @"TSE3", CalculationMode.Pips, ((double)pProfTrgt_3_Ticks)); }	
            if (pEntry_3_Qty							> 0){    SetProfitTarget( @"SM_E3", CalculationMode.Pips, ((double)pProfTrgt_3_Ticks)); }	
			if (pEntry_3_Qty							> 0){    SetProfitTarget( "SE3H", CalculationMode.Pips, ((double)pProfTrgt_3_Ticks)); }	
        }
        // Group 4 is the last short pip block, after which every entry group has had its stop and
        // target set for all eight signal names.
        if (ProfT_4_Currency						== vQUARANOLorraVel_ProfTrgt_Type.Pips && pProfTrgt_4_Ticks > 1)
        {
            if (pEntry_4_Qty							> 0){    SetProfitTarget( @"SE4", CalculationMode.Pips, ((double)pProfTrgt_4_Ticks)); }	
            if (pEntry_4_Qty							> 0){    SetProfitTarget( @"TSE4", CalculationMode.Pips, ((double)pProfTrgt_4_Ticks)); }	
            if (pEntry_4_Qty							> 0){    SetProfitTarget( @"SM_E4", CalculationMode.Pips, ((double)pProfTrgt_4_Ticks)); }	
			if (pEntry_4_Qty							> 0){    SetProfitTarget( "SE4H", CalculationMode.Pips, ((double)pProfTrgt_4_Ticks)); }	
		}		
		}


///// USER INTERFACE VISUALS and BUTTONS
        else if (State == State.Realtime)
		{
                // The outer branch has already matched State.Realtime, so this check is always
                // true here.
                if (State == State.Realtime)
				{
                    // GetRealtimeOrder swaps an order object from historical processing for its
                    // live counterpart. Later comparisons against orders seen in real-time order
                    // updates then refer to the same objects.
                    if (entryOrder != null)
                        entryOrder			= GetRealtimeOrder(entryOrder);
                    // Each reference is converted only if it is set, so a group that never placed
                    // an order keeps a null reference.
                    if (stopOrder != null)
                        stopOrder			= GetRealtimeOrder(stopOrder);
                    if (targetOrder != null)
                        targetOrder			= GetRealtimeOrder(targetOrder);
                    // The group-2 entry, stop and target references are converted the same way as
                    // group 1's.
                    if (entryOrder2 != null)
                        entryOrder2			= GetRealtimeOrder(entryOrder2);
                    if (stopOrder_2 != null)
                        stopOrder_2			= GetRealtimeOrder(stopOrder_2);
                    if (targetOrder_2 != null)
                        targetOrder_2		= GetRealtimeOrder(targetOrder_2);
                    // Group 3's references follow the same null-checked conversion.
                    if (entryOrder3 != null)
                        entryOrder3			= GetRealtimeOrder(entryOrder3);
                    if (stopOrder_3 != null)
                        stopOrder_3			= GetRealtimeOrder(stopOrder_3);
                    if (targetOrder_3 != null)
                        targetOrder_3		= GetRealtimeOrder(targetOrder_3);
                    // Group 4's references complete the set of twelve order fields converted on
                    // entering real time.
                    if (entryOrder4 != null)
                        entryOrder4			= GetRealtimeOrder(entryOrder4);
                    if (stopOrder_4 != null)
                        stopOrder_4			= GetRealtimeOrder(stopOrder_4);
                    if (targetOrder_4 != null)
                        targetOrder_4		= GetRealtimeOrder(targetOrder_4);
				}
				// This second block converts the three group-1 references again, in the same
				// state.
				if (State == State.Realtime)
				{
					if (entryOrder != null)
                        entryOrder			= GetRealtimeOrder(entryOrder);
					if (stopOrder != null)
						stopOrder			= GetRealtimeOrder(stopOrder);
					if (targetOrder != null)
						targetOrder			= GetRealtimeOrder(targetOrder);
				}
					// ChartControl is null when the strategy runs without a chart, and then no
					// panel or toolbar controls are built. WPF controls must be created on the
					// chart's UI thread, hence the dispatcher call.
					if (ChartControl != null)
						ChartControl.Dispatcher.InvokeAsync(() =>
						{
							// If the grid is already registered, the whole build is skipped, so a
							// repeated real-time transition does not add a second panel.
							if (UserControlCollection.Contains(myGrid)) { return; }

							// Only the Left and Right values create a grid. The row definitions
							// below need myGrid set, so switchbutton must hold one of these two
							// values.
							if (switchbutton == vQUARANOLorraVel_switch_buttons.Left)
							{
								// The grid is anchored top-left and holds all the buttons in one
								// column.
								myGrid = new Grid { Name = @"MyCustomGrid", HorizontalAlignment = System.Windows.HorizontalAlignment.Left, VerticalAlignment = System.Windows.VerticalAlignment.Top };
							}
							// The Right option builds the same grid anchored at the top-right
							// corner instead.
							if (switchbutton == vQUARANOLorraVel_switch_buttons.Right)
							{
								myGrid = new Grid { Name = @"MyCustomGrid", HorizontalAlignment = System.Windows.HorizontalAlignment.Right, VerticalAlignment = System.Windows.VerticalAlignment.Top };

							}
							// Thirteen row definitions give rows 0 to 12, one for each panel
							// button placed with Grid.SetRow below.
							myGrid.RowDefinitions.Add(new System.Windows.Controls.RowDefinition());
							myGrid.RowDefinitions.Add(new System.Windows.Controls.RowDefinition());
							myGrid.RowDefinitions.Add(new System.Windows.Controls.RowDefinition());
							myGrid.RowDefinitions.Add(new System.Windows.Controls.RowDefinition());
							myGrid.RowDefinitions.Add(new System.Windows.Controls.RowDefinition());
							myGrid.RowDefinitions.Add(new System.Windows.Controls.RowDefinition());
							myGrid.RowDefinitions.Add(new System.Windows.Controls.RowDefinition());
							myGrid.RowDefinitions.Add(new System.Windows.Controls.RowDefinition());
							myGrid.RowDefinitions.Add(new System.Windows.Controls.RowDefinition());
							myGrid.RowDefinitions.Add(new System.Windows.Controls.RowDefinition());
							myGrid.RowDefinitions.Add(new System.Windows.Controls.RowDefinition());
							myGrid.RowDefinitions.Add(new System.Windows.Controls.RowDefinition());
							myGrid.RowDefinitions.Add(new System.Windows.Controls.RowDefinition());

							// The toggle buttons start with "/OFF" labels, which describe their
							// starting state to the user.
							longButton = new System.Windows.Controls.Button { Name = "LongButton", Content = "Long /OFF", Foreground = Brushes.LimeGreen, Background = Brushes.Black, FontSize = 12, Height = 27, MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = System.Windows.HorizontalAlignment.Center, BorderBrush = Brushes.Cyan, BorderThickness = new System.Windows.Thickness(1, 1, 1, 1) };
							shortButton = new System.Windows.Controls.Button { Name = "ShortButton", Content = "Short /OFF", Foreground = Brushes.Pink, Background = Brushes.Black, FontSize = 12, Height = 27, MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = System.Windows.HorizontalAlignment.Center, BorderBrush = Brushes.Cyan, BorderThickness = new System.Windows.Thickness(1, 1, 1, 1) };
							// The auto toggle is shown in yellow and placed in the top row of the
							// panel.
							autoButton = new System.Windows.Controls.Button { Name = "ExitButton", Content = "AUTO /OFF", Foreground = Brushes.Yellow, Background = Brushes.Black, FontSize = 12, Height = 27, MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = System.Windows.HorizontalAlignment.Center, BorderBrush = Brushes.Cyan, BorderThickness = new System.Windows.Thickness(1, 1, 1, 1) };
							// The indicator-exit toggle uses a smaller 9-point font, so its longer
							// label fits the same 80-pixel minimum width.
							indiExitButton = new System.Windows.Controls.Button { Name = "CloseButton", Content = "Indi-Exit /OFF", Foreground = Brushes.Cyan, Background = Brushes.Black, FontSize = 9, Height = 27, MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = System.Windows.HorizontalAlignment.Center, BorderBrush = Brushes.Cyan, BorderThickness = new System.Windows.Thickness(1, 1, 1, 1) };

							// BUY and SELL use larger 15-point text on green and brown backgrounds
							// to set them apart from the toggles.
							btnBUYTrades = new System.Windows.Controls.Button { Name = "btnBUYTrades", Content = "BUY", Foreground = Brushes.White, Background = Brushes.DarkGreen, FontSize = 15, Height = 27, MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = System.Windows.HorizontalAlignment.Center, BorderBrush = Brushes.Cyan, BorderThickness = new System.Windows.Thickness(1, 1, 1, 1) };
							btnSELLTrades = new System.Windows.Controls.Button { Name = "btnSELLTrades", Content = "SELL", Foreground = Brushes.White, Background = Brushes.Brown, FontSize = 15, Height = 27, MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = System.Windows.HorizontalAlignment.Center, BorderBrush = Brushes.Cyan, BorderThickness = new System.Windows.Thickness(1, 1, 1, 1) };
							// CLOSE sits in the bottom row, under the four per-group close
							// buttons.
							btnExitTrades = new System.Windows.Controls.Button { Name = "btnExitTrades", Content = "CLOSE", Foreground = Brushes.White, Background = Brushes.Black, FontSize = 12, Height = 28, MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = System.Windows.HorizontalAlignment.Center, BorderBrush = Brushes.Cyan, BorderThickness = new System.Windows.Thickness(1, 1, 1, 1) };
							// Close_1 to Close_4 each have their own click handler, one for each
							// entry group.
							Close_1 = new System.Windows.Controls.Button { Name = "Close_1", Content = "Close-1", Foreground = Brushes.Black, Background = Brushes.LightGreen, FontSize = 12, Height = 28, MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = System.Windows.HorizontalAlignment.Center, BorderBrush = Brushes.Cyan, BorderThickness = new System.Windows.Thickness(1, 1, 1, 1) };
							Close_2 = new System.Windows.Controls.Button { Name = "Close_2", Content = "Close-2", Foreground = Brushes.Black, Background = Brushes.LightGreen, FontSize = 12, Height = 28, MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = System.Windows.HorizontalAlignment.Center, BorderBrush = Brushes.Cyan, BorderThickness = new System.Windows.Thickness(1, 1, 1, 1) };
							Close_3 = new System.Windows.Controls.Button { Name = "Close_3", Content = "Close-3", Foreground = Brushes.Black, Background = Brushes.LightGreen, FontSize = 12, Height = 28, MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = System.Windows.HorizontalAlignment.Center, BorderBrush = Brushes.Cyan, BorderThickness = new System.Windows.Thickness(1, 1, 1, 1) };
							Close_4 = new System.Windows.Controls.Button { Name = "Close_4", Content = "Close-4", Foreground = Brushes.Black, Background = Brushes.LightGreen, FontSize = 12, Height = 28, MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = System.Windows.HorizontalAlignment.Center, BorderBrush = Brushes.Cyan, BorderThickness = new System.Windows.Thickness(1, 1, 1, 1) };
							// The break-even button is yellow and sits in row 4, between the
							// toggles and the trade buttons.
							BEvenStop = new System.Windows.Controls.Button { Name = "BEvenStop", Content = "BEvenStop", Foreground = Brushes.Black, Background = Brushes.Yellow, FontSize = 12, Height = 28, MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = System.Windows.HorizontalAlignment.Center, BorderBrush = Brushes.Cyan, BorderThickness = new System.Windows.Thickness(1, 1, 1, 1) };
							// The Reverse button uses the largest panel font, 17 points, on an
							// orange background.
							ReversTrade = new System.Windows.Controls.Button { Name = "ReversTrade", Content = "Reverse", Foreground = Brushes.Black, Background = Brushes.Orange, FontSize = 17, Height = 28, MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = System.Windows.HorizontalAlignment.Center, BorderBrush = Brushes.Cyan, BorderThickness = new System.Windows.Thickness(1, 1, 1, 1) };

							// Four quantity boxes go into the chart toolbar, one for each entry
							// group's quantity.
							myQuantityUpDown1 = new NinjaTrader.Gui.Tools.QuantityUpDown();
							myQuantityUpDown2 = new NinjaTrader.Gui.Tools.QuantityUpDown();
							myQuantityUpDown3 = new NinjaTrader.Gui.Tools.QuantityUpDown();
							myQuantityUpDown4 = new NinjaTrader.Gui.Tools.QuantityUpDown();
							
							// Each box starts at its group's current quantity, so the toolbar
							// shows the values in use, 1 each by default.
							myQuantityUpDown1.Value = pEntry_1_Qty;
							myQuantityUpDown2.Value = pEntry_2_Qty;
							myQuantityUpDown3.Value = pEntry_3_Qty;
							myQuantityUpDown4.Value = pEntry_4_Qty;
							// All four boxes share one ValueChanged handler, so that handler runs
							// for an edit in any of the four boxes.
							myQuantityUpDown1.ValueChanged						+= myQuantityUpDownValueChanged;
							myQuantityUpDown2.ValueChanged						+= myQuantityUpDownValueChanged;
							myQuantityUpDown3.ValueChanged						+= myQuantityUpDownValueChanged;
							myQuantityUpDown4.ValueChanged						+= myQuantityUpDownValueChanged;

							// The toolbar buttons use 22-point text at a height of 20 and go into
							// the chart's main menu rather than the grid.
							btnTS				= new System.Windows.Controls.Button { Name = "btnTS", Content = "_T&S_OFF_", Foreground = Brushes.Black, Background = Brushes.Yellow, FontSize = 22, Height = 20, MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = System.Windows.HorizontalAlignment.Center, BorderBrush = Brushes.Cyan, BorderThickness = new System.Windows.Thickness(1, 1, 1, 1) };
							// TIME_ON_OFF starts labelled "_Time-ON", matching TIME's default of
							// true.
							TIME_ON_OFF				= new System.Windows.Controls.Button { Name = "TIME_ON_OFF", Content = "_Time-ON", Foreground = Brushes.White, Background = Brushes.DeepPink, FontSize = 22, Height = 20, MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = System.Windows.HorizontalAlignment.Center, BorderBrush = Brushes.Cyan, BorderThickness = new System.Windows.Thickness(1, 1, 1, 1) };
							Daily_PLT				= new System.Windows.Controls.Button { Name = "Daily_PLT", Content = "MaxGain-ON", Foreground = Brushes.White, Background = Brushes.Blue, FontSize = 22, Height = 20, MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = System.Windows.HorizontalAlignment.Center, BorderBrush = Brushes.Cyan, BorderThickness = new System.Windows.Thickness(1, 1, 1, 1) };
							Daily_LOSS				= new System.Windows.Controls.Button { Name = "Daily_LOSS", Content = "MaxLoss-ON", Foreground = Brushes.White, Background = Brushes.Red, FontSize = 22, Height = 20, MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = System.Windows.HorizontalAlignment.Center, BorderBrush = Brushes.Cyan, BorderThickness = new System.Windows.Thickness(1, 1, 1, 1) };
							Manually_trades				= new System.Windows.Controls.Button { Name = "Mkt_Trades", Content = "Mkt_Trades-OFF", Foreground = Brushes.Black , Background = Brushes.WhiteSmoke, FontSize = 22, Height = 20, MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = System.Windows.HorizontalAlignment.Center, BorderBrush = Brushes.Cyan, BorderThickness = new System.Windows.Thickness(1, 1, 1, 1) };
							// The settings button sets only name, text and colours, so it takes
							// the toolbar's default sizing.
							btnStrategySettings		= new System.Windows.Controls.Button { Name = "btnStrategySettings", Content = "Control_Panel", Foreground = Brushes.Black, Background = Brushes.Cyan };
							// btnEntries starts labelled "Entries=1", although the Entries
							// property defaults to 4.
							btnEntries				= new System.Windows.Controls.Button { Name = "btnEntries", Content = "Entries=1", Foreground = Brushes.Lime, Background = Brushes.Black, FontSize = 22, Height = 20, MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = System.Windows.HorizontalAlignment.Center, BorderBrush = Brushes.Cyan, BorderThickness = new System.Windows.Thickness(1, 1, 1, 1) };

							// One handler serves the long, short, auto and indicator-exit toggles.
							// Each of the other buttons gets its own handler.
							longButton.Click += OnButtonClick;
							shortButton.Click += OnButtonClick;
							autoButton.Click += OnButtonClick;
							indiExitButton.Click += OnButtonClick;
							// The trade buttons (CLOSE, BUY, SELL) are wired to separate handlers.
							btnExitTrades.Click += btnExitTradesClick;
							btnBUYTrades.Click += btnBUYTradesClick;
							btnSELLTrades.Click += btnSELLTradesClick;
							btnTS.Click += btnTSClick;
							TIME_ON_OFF.Click += TIME_ON_OFFClick;
							Daily_PLT.Click += Daily_PLTClick;
							Daily_LOSS.Click += Daily_LOSSClick;
							btnEntries.Click += btnEntriesClick;

							// Every handler added here is removed again in the Terminated branch,
							// except the quantity boxes' ValueChanged subscriptions.
							btnStrategySettings.Click += btnStrategySettingsClick;
							Manually_trades.Click += Manually_tradesClick;
							Close_1.Click += Close_1Click;
							Close_2.Click += Close_2Click;
							Close_3.Click += Close_3Click;
							Close_4.Click += Close_4Click;
							BEvenStop.Click += BEvenStopClick;
							ReversTrade.Click += ReversTradeClick;

							// Row order sets the panel from top to bottom: AUTO, Long, Short,
							// Indi-Exit, BEvenStop, Reverse, BUY, SELL, Close-1 to Close-4, then
							// CLOSE.
							Grid.SetRow(autoButton, 0);
							Grid.SetRow(longButton, 1);
							Grid.SetRow(shortButton, 2);
							Grid.SetRow(indiExitButton, 3);
							Grid.SetRow(BEvenStop, 4);
							Grid.SetRow(ReversTrade, 5);
							Grid.SetRow(btnBUYTrades, 6);
							Grid.SetRow(btnSELLTrades, 7);
							// The four per-group close buttons take rows 8 to 11, in group order.
							Grid.SetRow(Close_1, 8);
							Grid.SetRow(Close_2, 9);
							Grid.SetRow(Close_3, 10);
							Grid.SetRow(Close_4, 11);
							// CLOSE takes row 12, the last of the thirteen rows defined above.
							Grid.SetRow(btnExitTrades, 12);

							// The order of adding children does not change the layout, because
							// each button's row was fixed above.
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

							// The chart window is found from ChartControl's parent. The cast gives
							// null if that window is not a chart, and the MainMenu calls below
							// need it to be a chart.
							chartWindow = System.Windows.Window.GetWindow(ChartControl.Parent) as NinjaTrader.Gui.Chart.Chart;
							// Quantity boxes and toolbar buttons go into the chart's main menu,
							// while the button grid is registered separately as a user control.
							chartWindow.MainMenu.Add(myQuantityUpDown1);
							chartWindow.MainMenu.Add(myQuantityUpDown2);
							chartWindow.MainMenu.Add(myQuantityUpDown3);
							chartWindow.MainMenu.Add(myQuantityUpDown4);
							// The T&S, time, settings, gain, loss, market-trades and entries
							// buttons follow the quantity boxes in the toolbar.
							chartWindow.MainMenu.Add(btnTS);
							chartWindow.MainMenu.Add(TIME_ON_OFF);
							chartWindow.MainMenu.Add(btnStrategySettings);
							chartWindow.MainMenu.Add(Daily_PLT);
							chartWindow.MainMenu.Add(Daily_LOSS);
							chartWindow.MainMenu.Add(Manually_trades);
							chartWindow.MainMenu.Add(btnEntries);
							// The grid is registered last. This keeps the Contains(myGrid) check at the
							// top of this block from seeing a half-built panel.
							UserControlCollection.Add(myGrid);

						});
			
		}
        else if (this.State == State.Terminated)
        {
        // Without a chart control, the Realtime branch built nothing, so there is nothing to
        // remove and the method returns.
        if (this.ChartControl == null)
            return;
        // Removing WPF controls must happen on the UI thread, so the cleanup is queued on the
        // dispatcher.
        this.Dispatcher.InvokeAsync(() =>
        {
            // All grid and toolbar cleanup depends on myGrid having been created. If real time was
            // never reached with a chart, every control field is still null.
            if (this.myGrid != null)
            {
                // Each grid button is removed from the grid, its click handler detached and its
                // field set to null. Removing with a new RoutedEventHandler works because
                // delegates compare equal by target and method.
                if (this.ReversTrade != null)
                {
                    // Removing the button from the grid takes it off the chart panel.
                    this.myGrid.Children.Remove(this.ReversTrade);
                    // Detaching the handler drops the button's reference back to this strategy
                    // instance.
                    this.ReversTrade.Click -= new RoutedEventHandler(this.ReversTradeClick);
                    // Setting the field to null stops a later cleanup from handling this button
                    // twice.
                    this.ReversTrade = null;
                }
                if (this.BEvenStop != null)
                {
                    this.myGrid.Children.Remove(this.BEvenStop);
                    this.BEvenStop.Click -= new RoutedEventHandler(this.BEvenStopClick);
                    this.BEvenStop = null;
                }
                // The four group close buttons are removed one by one with the same three steps.
                if (this.Close_1 != null)
                {
                    this.myGrid.Children.Remove(this.Close_1);
                    this.Close_1.Click -= new RoutedEventHandler(this.Close_1Click);
                    this.Close_1 = null;
                }
                if (this.Close_2 != null)
                {
                    this.myGrid.Children.Remove(this.Close_2);
                    this.Close_2.Click -= new RoutedEventHandler(this.Close_2Click);
                    this.Close_2 = null;
                }
                if (this.Close_3 != null)
                {
                    this.myGrid.Children.Remove(this.Close_3);
                    this.Close_3.Click -= new RoutedEventHandler(this.Close_3Click);
                    this.Close_3 = null;
                }
                if (this.Close_4 != null)
                {
                    this.myGrid.Children.Remove(this.Close_4);
                    this.Close_4.Click -= new RoutedEventHandler(this.Close_4Click);
                    this.Close_4 = null;
                }
                // The long toggle shares OnButtonClick with three other buttons, so only this
                // button's subscription is removed here.
                if (this.longButton != null)
                {
                    this.myGrid.Children.Remove(this.longButton);
                    this.longButton.Click -= new RoutedEventHandler(this.OnButtonClick);
                    this.longButton = null;
                }
                // Everything from the auto toggle to the quantity write-back sits inside this
                // shortButton branch, so it runs only when shortButton was set. Realtime creates
                // all of these controls in the same pass.
                if (this.shortButton != null)
                {
                    this.myGrid.Children.Remove(this.shortButton);
                    this.shortButton.Click -= new RoutedEventHandler(this.OnButtonClick);
                    this.shortButton = null;
                    // The auto and indicator-exit toggles also detach OnButtonClick, which removes
                    // that handler from every button that used it.
                    if (this.autoButton != null)
                    {
                        this.myGrid.Children.Remove(this.autoButton);
                        this.autoButton.Click -= new RoutedEventHandler(this.OnButtonClick);
                        this.autoButton = null;
                    }
                    if (this.indiExitButton != null)
                    {
                        this.myGrid.Children.Remove(this.indiExitButton);
                        this.indiExitButton.Click -= new RoutedEventHandler(this.OnButtonClick);
                        this.indiExitButton = null;
                    }
                    // CLOSE, BUY and SELL are removed and unsubscribed like the other grid
                    // buttons.
                    if (this.btnExitTrades != null)
                    {
                        this.myGrid.Children.Remove(this.btnExitTrades);
                        this.btnExitTrades.Click -= new RoutedEventHandler(this.btnExitTradesClick);
                        this.btnExitTrades = null;
                    }
                    if (this.btnBUYTrades != null)
                    {
                        this.myGrid.Children.Remove(this.btnBUYTrades);
                        this.btnBUYTrades.Click -= new RoutedEventHandler(this.btnBUYTradesClick);
                        this.btnBUYTrades = null;
                    }
                    if (this.btnSELLTrades != null)
                    {
                        this.myGrid.Children.Remove(this.btnSELLTrades);
                        this.btnSELLTrades.Click -= new RoutedEventHandler(this.btnSELLTradesClick);
                        this.btnSELLTrades = null;
                    }
                    // Toolbar buttons are removed from the chart's main menu rather than from the
                    // grid, and their handlers are detached. Their fields keep their references.
                    if (this.btnTS != null)
                    {
                        // Taking the button out of MainMenu removes it from the chart toolbar.
                        this.chartWindow.MainMenu.Remove(this.btnTS);
                        // Detaching btnTSClick stops further toolbar clicks from reaching this
                        // instance.
                        this.btnTS.Click -= new RoutedEventHandler(this.btnTSClick);
                    }
                    if (this.TIME_ON_OFF != null)
                    {
                        this.chartWindow.MainMenu.Remove(this.TIME_ON_OFF);
                        this.TIME_ON_OFF.Click -= new RoutedEventHandler(this.TIME_ON_OFFClick);
                    }
                    if (this.Daily_PLT != null)
                    {
                        this.chartWindow.MainMenu.Remove(this.Daily_PLT);
                        this.Daily_PLT.Click -= new RoutedEventHandler(this.Daily_PLTClick);
                    }
                    if (this.Daily_LOSS != null)
                    {
                        this.chartWindow.MainMenu.Remove(this.Daily_LOSS);
                        this.Daily_LOSS.Click -= new RoutedEventHandler(this.Daily_LOSSClick);
                    }
                    if (this.Manually_trades != null)
                    {
                        this.chartWindow.MainMenu.Remove(this.Manually_trades);
                        this.Manually_trades.Click -= new RoutedEventHandler(this.Manually_tradesClick);
                    }
                    if (this.btnEntries != null)
                    {
                        this.chartWindow.MainMenu.Remove(this.btnEntries);
                        this.btnEntries.Click -= new RoutedEventHandler(this.btnEntriesClick);
                    }
                    if (this.btnStrategySettings != null)
                    {
                        this.chartWindow.MainMenu.Remove(this.btnStrategySettings);
                        this.btnStrategySettings.Click -= new RoutedEventHandler(this.btnStrategySettingsClick);
                    }
                    // The quantity boxes are removed from the toolbar. Their ValueChanged
                    // subscriptions are not detached in this method.
                    if (this.myQuantityUpDown1 != null)
                        this.chartWindow.MainMenu.Remove(this.myQuantityUpDown1);
                    if (this.myQuantityUpDown2 != null)
                        this.chartWindow.MainMenu.Remove(this.myQuantityUpDown2);
                    if (this.myQuantityUpDown3 != null)
                        this.chartWindow.MainMenu.Remove(this.myQuantityUpDown3);
                    if (this.myQuantityUpDown4 != null)
                        this.chartWindow.MainMenu.Remove(this.myQuantityUpDown4);
                    // The entry quantities are copied back from the boxes, so a quantity the user
                    // changed in the toolbar is kept in the properties. Only the first box is
                    // checked for null, because all four are created together.
                    if (this.myQuantityUpDown1 != null)
                        this.Dispatcher.Invoke(() =>
                        {
                            // For example, if the user raised box 1 from 1 to 3, pEntry_1_Qty
                            // becomes 3. Unchanged values are left as they are.
                            if (this.pEntry_1_Qty != this.myQuantityUpDown1.Value)
                                this.pEntry_1_Qty = this.myQuantityUpDown1.Value;
                            if (this.pEntry_2_Qty != this.myQuantityUpDown2.Value)
                                this.pEntry_2_Qty = this.myQuantityUpDown2.Value;
                            if (this.pEntry_3_Qty != this.myQuantityUpDown3.Value)
                                this.pEntry_3_Qty = this.myQuantityUpDown3.Value;
                            // The fourth quantity completes the write-back, so all four groups'
                            // quantities match the toolbar values as the strategy terminates.
                            if (this.pEntry_4_Qty != this.myQuantityUpDown4.Value)
                                this.pEntry_4_Qty = this.myQuantityUpDown4.Value;
                        });
                }
            }
        });
			
		}

        }
		#endregion
	}
}
